/*
 * Routes each asynchronous packet from the reader to a handler chosen by the current
 * CardFlowStatus, then wakes whichever thread waits on ManualEvent. A first pass drops some idle
 * or status replies for certain DLLMode values. A second pass takes a short ASCII header from
 * framed packets and sends header and buffer to the handler for the current EMV or card step.
 * Other packets go to the serial-number, kernel-version, track-data or remove-card paths. Once a
 * packet is past the first pass, ManualEvent is set on every exit unless stopreset asks to skip
 * one signal.
 */
using SYLEDOR.PacketCommand;

namespace BrataLio
{
    using System;
    using System.Text;

    public partial class CardReaderBase
    {
        /// <summary>
        /// callback function by TA
        /// </summary>
        /// <param name="type"></param>
        /// <param name="BufferData"></param>
        protected void Async_Handler(ElementType type, byte[] BufferData)
        {

            WriteLog("Async_Handler123 :");
            string TempResult = "";
            try
            {
                // For these modes, the ASCII reply "QK0" while waiting for a card is dropped. This
                // try has no finally, so returning here skips the finally below and ManualEvent is
                // not signalled for that packet.
                if ((DLLMode == "SPAD001") || (DLLMode == "SPAD001_TA") || (DLLMode == "BEZEL8"))
                {
                    TempResult = Encoding.ASCII.GetString(BufferData);
                    if ((CardFlowStatus == eCardFlow.WaitInsertCard) && (TempResult == @"QK0"))
                    {
                        return;
                    }
                }
                else if (DLLMode == "SCR215E_PT_A10P")
                {
                    TempResult = Encoding.ASCII.GetString(BufferData);
                    if ((CardFlowStatus == eCardFlow.WaitInsertCard) && (TempResult == @"QK0"))
                    {
                        return;
                    }
                    else if (BufferData[0] == 0x04) //IFM POST READY
                    {
                        return;
                    }
                }
            }
            catch (Exception ex1)
            {
                // Errors while filtering are only logged; the packet still goes on to dispatch.
                WriteLog(ex1.ToString());
            }

            // The finally of this try runs on every exit from here, including the early returns
            // inside it.
            try
            {
                WriteLog("Async_Handler :");
                ConsoleWrite(BufferData);

                /**********Jul.13.2010 : get the right header data STX-small size********/
                if ((type == ElementType.PKT_STX) || (type == ElementType.PKT_USI2))
                {
                    // SPAD001 modes waiting for a card with more than 5 bytes read the two
                    // characters at offsets 11 and 12. A 20-byte buffer gives those two bytes,
                    // while a 4-byte buffer gives bytes 0 to 2. A 6 to 12 byte buffer makes
                    // GetString throw; the catch logs it and the finally still signals.
                    string CurrHeaderData;
                    if ((DLLMode == "SPAD001") || (DLLMode == "SPAD001_TA"))
                    {
                        if ((CardFlowStatus == eCardFlow.WaitInsertCard) && (BufferData.Length > 5))
                        {
                            CurrHeaderData = Encoding.ASCII.GetString(BufferData, 11, 2);
                        }
                        else
                        {
                            CurrHeaderData = Encoding.ASCII.GetString(BufferData, 0, 3);
                        }
                    }
                    else
                    {
                        CurrHeaderData = Encoding.ASCII.GetString(BufferData, 0, 3);
                    }

                    Console.WriteLine("CardFlowStatus = " + CardFlowStatus);
                    Console.WriteLine("HeaderData = " + CurrHeaderData);

                    // States not listed here match no branch, so the packet is only logged before
                    // returning.
                    if (CardFlowStatus == eCardFlow.WaitInsertCard)
                    {
                        WriteLog("Detailed debug : WaitInsertCard_handler");
                        WaitInsertCard_handler(type, CurrHeaderData, BufferData);
                    }

                    /******20121217 add for handling EMV tansaction*****/
                    else if (CardFlowStatus == eCardFlow.Emv_T11_SelectAP)
                    {
                        WriteLog("Detailed debug : T12_SelectApp_handler");
                        T12_SelectApp_handler(CurrHeaderData, BufferData);
                    }
                    else if (CardFlowStatus == eCardFlow.Emv_T15_StartTxn)
                    {
                        WriteLog("Detailed debug : T16_StartTxnResult_handler");
                        T16_StartTxnResult_handler(CurrHeaderData, BufferData);
                    }
                    else if (CardFlowStatus == eCardFlow.Emv_T17_ResponseAuthCode)
                    {
                        WriteLog("Detailed debug : T16_GetEmvResult_handler");
                        T16_GetEmvResult_handler(CurrHeaderData, BufferData);
                    }
                    else if (CardFlowStatus == eCardFlow.Emv_T19_SendIssueScript)
                    {
                        WriteLog("Detailed debug : Emv_T20_SendIssueScript_Reply");
                        // No parsing is done in this state; any framed packet just moves the flow
                        // on to the reply state for other code to see.
                        CardFlowStatus = eCardFlow.Emv_T20_SendIssueScript_Reply;
                    }
                    else if (CardFlowStatus == eCardFlow.Emv_T27_GetOnlineAuthData)
                    {
                        WriteLog("Detailed debug : T28_GetOnlineAuthData_handler");
                        T28_GetOnlineAuthData_handler(CurrHeaderData, BufferData);
                    }

                    /***setup for quick chip****/
                    else if (CardFlowStatus == eCardFlow.Emv_T33_StartTxn_QuickChip)
                    {
                        WriteLog("Detailed debug : T34_StartTxnResult_handler");
                        T34_StartTxnResult_handler(CurrHeaderData, BufferData);
                    }
                    else if (CardFlowStatus == eCardFlow.Emv_T41_GetETB)
                    {
                        WriteLog("Detailed debug : T42_GetETB_handler");
                        T42_GetETB_handler(CurrHeaderData, BufferData);
                    }

                    //20140305 add for remove card workaround in STX mode & TA
                    else if (CardFlowStatus == eCardFlow.WaitRemoveCard)
                    {
                        WriteLog("Detailed debug : WaitRemoveCard_handler");
                        WaitRemoveCard_handler(CurrHeaderData, BufferData);
                    }

                    //20150902, MW-008 CR for EMV contactless transaction
                    else if (CardFlowStatus == eCardFlow.EMV_Contactless_tr_completion)
                    {
                        WriteLog("Detailed debug : EMV_Contactless_tr_completion");
                        tr_completion_handler(type, CurrHeaderData, BufferData);
                    }

                    // Framed packets never reach the SI, track or remove-card branches below, even
                    // when the state would match one.
                    return;
                }

                /***CQ mode common cmd 19 & 06 process*****/
                if ((type == ElementType.PKT_SI) && (CardFlowStatus == eCardFlow.Emv_19_KernelVerNo))
                {
                    TSYS_19_GetKernelVerNo_handler(BufferData);
                }
                else if ((type == ElementType.PKT_SI) && (CardFlowStatus == eCardFlow.Emv_06_GetSerialNo))
                {
                    TSYS_06_GetDevSerialNo_handler(BufferData);
                }

                /****** 20140305 modify for track data in STX & TA mode *****/
                else if ((CardFlowStatus == eCardFlow.WaitInsertCard) && (type == ElementType.TRK))
                {
                    // Both SPAD001 modes use their own track parser, and every other mode uses the
                    // general one.
                    if ((DLLMode == "SPAD001") || (DLLMode == "SPAD001_TA"))
                    {
                        WaitInsertCard_handler_SPAD001_TRK(BufferData);
                    }
                    else
                    {
                        WaitInsertCard_TRK_handler(BufferData);
                    }

                    // Outside TA mode the event is set here and then, unless stopreset is true,
                    // set again by the finally.
                    if (DLLMode != "TA")
                    {
                        ManualEvent.Set();
                    }
                    return;
                }

                /****** 20140305 modify for remove card workaround in STX & TA mode *****/
                else if (CardFlowStatus == eCardFlow.WaitRemoveCard)
                {
                    // Any unframed packet that is not track data releases the remove-card wait
                    // through its own event, apart from ManualEvent.
                    ManualReset_WaitRemove.Set();
                }

                return;
            }
            catch (System.Exception err)
            {
                WriteLog(err.ToString());
                return;
            }
            finally
            {
                // stopreset skips exactly one signal and clears itself, so the next packet that
                // gets this far signals again.
                if (stopreset)
                {
                    stopreset = false;
                }
                else
                {
                    ManualEvent.Set();
                }
            }
        }

        /// <summary>
        /// added in 2015//09, for EMV contactless transaction, switch interface to TA mode to check the transaction result and switch back
        /// </summary>
        /// <param name="type"></param>
        /// <param name="HeaderData"></param>
        /// <param name="BufferData"></param>
        protected void tr_completion_handler(ElementType type, string HeaderData, byte[] BufferData)
        {
            // Only a three-byte USI2 packet changes the state; any other packet leaves
            // EMV_Contactless_tr_completion in place so a later packet can settle it.
            if ((type == ElementType.PKT_USI2) && (BufferData.Length == 3))
            {
                // Pass needs first byte 0xCD and second byte 0x64 or 0x60. For example {0xCD,
                // 0x60, 0x00} passes, {0xCD, 0x61, 0x00} fails, and so does any three-byte packet
                // not starting with 0xCD.
                if (BufferData[0] == 0xCD)
                {
                    if ((BufferData[1] == 0x64) || (BufferData[1] == 0x60))
                    {
                        CardFlowStatus = eCardFlow.EMV_Contactless_tr_completion_Pass;
                        WriteLog(@"EMV_Contactless_tr_completion pass");
                    }
                    else
                    {
                        CardFlowStatus = eCardFlow.EMV_Contactless_tr_completion_Fail;
                        WriteLog(@"EMV_Contactless_tr_completion fail");
                    }
                }
                else
                {
                    CardFlowStatus = eCardFlow.EMV_Contactless_tr_completion_Fail;
                    WriteLog(@"EMV_Contactless_tr_completion fail");
                }
            }
        }
    }
}

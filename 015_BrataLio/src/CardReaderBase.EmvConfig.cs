/*
 * Handles the card reader's EMV replies and loads EMV configuration files into the device, as one
 * part of the CardReaderBase partial class. Reply handlers turn ASCII replies into CardInfo
 * fields, the T2I_TagPool_Txn tag pool and a CardFlowStatus value that callers poll; ParsingEmv
 * and GetTagData walk hex tag-length-value strings for them. The Load_* methods pick a folder
 * under the application's TMS\Config tree by DLLMode, keep files whose first-line id from
 * GetFirstLineCount matches a type, and push each file through a dev call while logging the ASCII
 * reply code. EmvSndIssuerScript and Transaction_Complete Reset ManualEvent before calling dev,
 * block up to 10 seconds for it to be signalled, and then check the result.
 */
using System;
using LogLib;
using System.Threading;
using System.Linq;
using System.Collections.Concurrent;
using System.IO.Ports;
using UPE_FileIO;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace BrataLio
{
    /// <summary>
    /// Card Reader Base Class
    /// </summary>
    public partial class CardReaderBase
    {
        #region EMV Kernel
        #region Card Init
        #endregion

        #region Start Transaction
        #endregion

        #region Contact EMV
        /// <summary>
        /// Handler of T34 EMV Start Transaction Result
        /// </summary>
        /// <param name="BufferData">Return data</param>
        protected void T34_StartTxnResult_handler(string HeaderData, byte[] BufferData)
        {
            // Any exception, such as a Substring past the end of a short reply, lands in the catch
            // below and sets CardFlowStatus to Error.
            try
            {
                // A "SIG" header is handled further down; any other header only sets Unknown.
                if (HeaderData.Equals("T34"))
                {
                    WriteLog("^^^^^ T34 Response (Quick Chip Start Txn Result) :");
                    // Reply layout: three command characters, then one result character at index 3
                    // that selects a branch below; the rest depends on that branch.
                    string sRetMsg = System.Text.Encoding.ASCII.GetString(BufferData);
                    // Command and ErrCode are kept to start CardInfo.CloudT34 later.
                    string Command = sRetMsg.Substring(0, 3);
                    string ErrCode = sRetMsg.Substring(3, 1);
                    string T98_Data = "";
                    string T98_Status = "";
                    string F55 = "";
                    string ICCError_AID = "";

                    // Result "0" layout: a two-character decision at 4–5, a status character at 7,
                    // and tag data from index 9, whose segments are separated by 0x1A characters.
                    if (ErrCode == "0")
                    {
                        CardFlowStatus = eCardFlow.Emv_T34_StartTxn_QuickChip_Pass;

                        // The decision code is read before any length check, so a reply shorter
                        // than six characters throws and ends as Error.
                        T98_Data = sRetMsg.Substring(4, 2);

                        if (sRetMsg.Length > 6)
                            T98_Status = sRetMsg.Substring(7, 1);

                        if (sRetMsg.Length > 7)
                            sRetMsg.Substring(8, 1);

                        // Everything from index 9 on is kept as one string and split into segments
                        // below.
                        if (sRetMsg.Length > 8)
                            F55 = sRetMsg.Substring(9);

                        // Y1, Y3 and Z3 go on to parse the tag data with Emv_Result set; Z1 and
                        // any unknown code return before it.
                        if (T98_Data.Equals("Y1"))
                        {
                            CardInfo.Emv_Result = eEMVresult.Offline_Approved;
                            WriteLog("====> Offline Approved\r\n");
                        }
                        else if (T98_Data.Equals("Z1"))
                        {
                            // Z1 is the only decision that changes the flow to the failed state,
                            // and it returns before any tag data is parsed.
                            CardFlowStatus = eCardFlow.Emv_T34_StartTxn_QuickChip_Fail;
                            CardInfo.Emv_Result = eEMVresult.Offline_Declined;
                            WriteLog("====> Offline Declined\r\n");
                            return;
                        }
                        else if (T98_Data.Equals("Y3"))
                        {
                            CardInfo.Emv_Result = eEMVresult.Offline_Approved_Unable_Online;
                            WriteLog("====> Y3 - Offline Approved (Unable Online)");
                        }
                        else if (T98_Data.Equals("Z3"))
                        {
                            CardInfo.Emv_Result = eEMVresult.Offline_Declined_Unable_Online;
                            WriteLog("====> Z3 - Offline Declined (Unable Online)");
                        }
                        else
                        {
                            // Any code other than Y1, Z1, Y3 or Z3 leaves Emv_Result as it was and
                            // skips all parsing.
                            CardFlowStatus = eCardFlow.Unknown;
                            return;
                        }

                        // Separator for segments; RemoveEmptyEntries drops the empty entries that
                        // adjacent or trailing separators would make.
                        string[] F55Strarry = { "\u001A" };
                        string[] SplitF55Stararry = F55.Split(F55Strarry, StringSplitOptions.RemoveEmptyEntries);

                        //cloud T34 data
                        CardInfo.CloudT34 = Command + ErrCode;
                        // CloudT34 is the command and result character followed by every segment
                        // except those starting with "57", e.g. segments "57..." and "9F26..."
                        // keep only "9F26...". A segment shorter than two characters throws here.
                        foreach (string SingleF55 in SplitF55Stararry)
                        {
                            if (SingleF55.Substring(0, 2) != "57")
                                CardInfo.CloudT34 += SingleF55;//Make CloudT34 data  
                        }

                        // The pool is cleared only in this branch, so a 0x1A continuation packet
                        // adds to the tags of the packet before it.
                        T2I_TagPool_Txn.Clear();
                        for (int i = 0; i < SplitF55Stararry.Length; i++)
                        {
                            ParsingEmv(SplitF55Stararry[i]);
                        }

                        // Runs after every segment is parsed, so it sees the whole pool for this
                        // reply.
                        Get_CardInfo_EmvData();
                        // Status "0" leaves the flow at Emv_T34_MultiPacket; status "1" keeps the
                        // pass state; any other value keeps whatever the decision step set.
                        if (T98_Status == "0")
                        {
                            CardFlowStatus = eCardFlow.Emv_T34_MultiPacket;
                            WriteLog("T34_Status_data 0 T34_Pass_Control Status " + T98_Status);

                        }
                        else if (T98_Status == "1")
                        {
                            WriteLog("T34_Status_data 0 T34_Pass_Control Status " + T98_Status);
                            CardFlowStatus = eCardFlow.Emv_T34_StartTxn_QuickChip_Pass;
                        }
                    }
                    else if (ErrCode == "\u001A")
                    {
                        // Result 0x1A layout: status at index 4, another flag at index 5, tag data
                        // from index 6; no decision code is checked in this branch.
                        CardFlowStatus = eCardFlow.Emv_T34_StartTxn_QuickChip_Pass;
                        T98_Data = sRetMsg.Substring(4, 2);
                        T98_Status = sRetMsg.Substring(4, 1);
                        // MultiStaus is read but nothing below uses it.
                        string MultiStaus = sRetMsg.Substring(5, 1);
                        F55 = sRetMsg.Substring(6);
                        string[] F55Strarry = { "\u001A" };
                        string[] SplitF55Stararry = F55.Split(F55Strarry, StringSplitOptions.RemoveEmptyEntries);

                        //cloud T34 data
                        CardInfo.CloudT34 = Command + ErrCode;
                        // CloudT34 is rebuilt from this packet alone, since the line above assigns
                        // rather than appends.
                        foreach (string SingleF55 in SplitF55Stararry)
                        {
                            if (SingleF55.Substring(0, 2) != "57")
                                CardInfo.CloudT34 += SingleF55;//Make CloudT34 data  
                        }

                        // ParsingEmv updates the pool by tag, so a tag seen again in this packet
                        // replaces the earlier value.
                        for (int i = 0; i < SplitF55Stararry.Length; i++)
                        {
                            ParsingEmv(SplitF55Stararry[i]);
                        }

                        Get_CardInfo_EmvData();
                        if (T98_Status == "0")
                        {
                            CardFlowStatus = eCardFlow.Emv_T34_MultiPacket;
                            WriteLog("T34_Status_data \u001A T34_Pass_Control Status " + T98_Status);

                        }
                        else if (T98_Status == "1")
                        {
                            WriteLog("T34_Status_data \u001A  T34_Pass_Control Status" + T98_Status);
                        }
                    }
                    else if (ErrCode == "1")
                    {
                        // Result "1" layout: an error code at index 4, then, if present, eight
                        // characters from index 5 that are compared below; a reply 6 to 12
                        // characters long throws on that read.
                        CardFlowStatus = eCardFlow.Emv_T34_StartTxn_QuickChip_Fail;
                        // Result characters other than "0", 0x1A and "1" match no branch and leave
                        // CardFlowStatus unchanged.
                        T98_Status = sRetMsg.Substring(4, 1);//R30-6-9-2 Error_Code

                        if (sRetMsg.Length > 5)
                            ICCError_AID = sRetMsg.Substring(5, 8);

                        string sICCError = "";
                        if (!string.IsNullOrEmpty(ICCError_AID))
                            sICCError = ICCError_AID + ". ";

                        #region //R30-6-9-2：Error_Code
                        // Error code 1 picks among three T34_Status values by the eight
                        // characters; codes 2, 3 and 4 map directly; any other code leaves
                        // T34_Status unchanged.
                        if (T98_Status == "1")
                        {
                            sICCError += "Fatal Error";
                            // Exact, case-sensitive string matches; any other eight characters, or
                            // none, fall to Fatal_Error.
                            if (ICCError_AID == "A0000003" || ICCError_AID == "8FFFFF1C")
                                T34_Status = eT34_Status.ICC_Error_Fallback_NoMatchAID;
                            else if (ICCError_AID == "8FFFFFF1")
                                T34_Status = eT34_Status.ICC_Error_Fallback;
                            else
                                T34_Status = eT34_Status.Fatal_Error;
                        }
                        else if (T98_Status == "2")
                        {
                            sICCError += "Command Format Error";
                            T34_Status = eT34_Status.Command_Format_Error;
                        }
                        else if (T98_Status == "3")
                        {
                            sICCError += "Transaction Canceled or timed out";
                            T34_Status = eT34_Status.Transaction_Canceled;
                        }
                        else if (T98_Status == "4")
                        {
                            sICCError += "ICC error, fallback to MSR processing";
                            T34_Status = eT34_Status.ICC_Error_Fallback;
                        }
                        else
                        {
                            sICCError += "Unknown Error";
                        }
                        #endregion

                        // sICCError holds the eight characters, if any, followed by the text
                        // chosen above.
                        WriteLog("EMV Quick Chip Start Transaction Failed, ErrCode = " + T98_Status + ", ErrMsg = " + sICCError + "\r\n");

                    }
                }
                else if (HeaderData.Equals("SIG"))
                {
                    // The whole buffer is decoded as ASCII and passed on; the hash returned
                    // through ReturnHash is not used here.
                    string TempMsg = System.Text.Encoding.ASCII.GetString(BufferData, 0, BufferData.Length);
                    string ReturnHash;
                    ShowData_SIG(TempMsg, out ReturnHash);
                    CardFlowStatus = eCardFlow.Emv_SIG_Select_AP;
                }
                else
                {
                    // Headers other than "T34" and "SIG" are not handled.
                    CardFlowStatus = eCardFlow.Unknown;
                }

            }
            catch (Exception Ex)
            {
                // Exceptions are logged and turned into a flow state rather than thrown to the
                // caller.
                CardFlowStatus = eCardFlow.Error;
                WriteLog(Ex.ToString() + "\r\n");
            }
        }
        #endregion
        #region Contacless EMV T42
        /// <summary>
        /// Handles the T42 reply: the fourth byte tells pass or fail, and on pass the ASCII text
        /// from index 5 becomes CardInfo.ETB.
        /// </summary>
        protected void T42_GetETB_handler(string HeaderData, byte[] BufferData)
        {
            try
            {
                if (HeaderData.Equals("T42"))
                {
                    WriteLog("^^^^^ T42 Response (ETB Data) :");
                    // A buffer shorter than four bytes throws here and the catch sets Error.
                    if (BufferData[3] == 0x31)
                    {
                        CardFlowStatus = eCardFlow.Emv_T42_GetETB_Pass;
                        // Characters 0–4 hold the command, the result byte and one more character,
                        // which are dropped; the rest is stored as-is.
                        CardInfo.ETB = System.Text.Encoding.ASCII.GetString(BufferData).Substring(5);
                    }
                    else
                    {
                        CardFlowStatus = eCardFlow.Emv_T42_GetETB_Fail;
                        // Logs the result byte itself as one ASCII character.
                        WriteLog("Get ETB Failed, Reason = " + System.Text.Encoding.ASCII.GetString(BufferData, 3, 1));
                    }
                }
                else
                {
                    // Any header other than "T42" only sets Unknown.
                    CardFlowStatus = eCardFlow.Unknown;
                }
            }
            catch (Exception Ex)
            {
                CardFlowStatus = eCardFlow.Error;
                WriteLog(Ex.ToString());
            }

        }
        #endregion

        #region Combined DIP EMV
        #endregion
        #region End Transaction
        /// <summary>
        /// Console Write
        /// </summary>
        /// <param name="ByteData">Log Data</param>
        protected void ConsoleWrite(byte[] ByteData)
        {
            try
            {
                // Writes bytes in readable form: printable ASCII 0x20–0x7E as the character,
                // anything else as two hex digits in angle brackets, e.g. {0x41, 0x02} becomes
                // "A<02>".
                StringBuilder LogBuilder = new StringBuilder();
                for (int i = 0; i < ByteData.Length; i++)
                {
                    // Both ends are inclusive, so space and '~' print as characters while 0x7F and
                    // above print in hex.
                    if (0x20 <= ByteData[i] && ByteData[i] <= 0x7E)
                        LogBuilder.Append(System.Text.Encoding.ASCII.GetString(ByteData, i, 1));
                    else
                        LogBuilder.Append("<" + BitConverter.ToString(ByteData, i, 1) + ">");
                }
                WriteLog(LogBuilder.ToString());
                WriteLog("\r\n");
            }
            catch (Exception)
            { }
        }
        #endregion
        #endregion

        #region Config Ex

        /// <summary>
        /// 自動找出EMV Data Format下載檔案(.txt)並下載
        /// </summary>
        public void Load_Data_Format()
        {
            try
            {
                // Unlike the other loaders, this folder is not switched by DLLMode.
                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\ICC";

                // A missing folder ends the load quietly with nothing logged.
                if (!FolderExist(CfgPath))
                    return;

                // Only files whose first-line id is 5 are kept, in the order GetFileList returns
                // them.
                List<string> ListFileName = GetFileList(CfgPath);
                List<string> NewFileList = new List<string>();

                for (int i = 0; i < ListFileName.Count; i++)
                {
                    int id = GetFirstLineCount(ListFileName[i]);
                    if (id == 5)
                        NewFileList.Add(ListFileName[i]);
                }
                // The overload taking a list does the device work; the public method only selects
                // files.
                Load_Data_Format(NewFileList);
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }

        /// <summary>
        /// Sends each selected data-format file with SetEmvDataFmtTbl; success is a reply of
        /// exactly "T080". Each file has its own try, so one failing file is logged and the next is
        /// still sent.
        /// </summary>
        private void Load_Data_Format(List<string> FileList)
        {
            // An empty list only logs a count of 0.
            WriteLog("Total File : " + FileList.Count);
            for (int i = 0; i < FileList.Count; i++)
            {
                try
                {
                    WriteLog(" ( " + (i + 1).ToString() + " / " + FileList.Count + " ) : " + FileList[i]);
                    byte[] ReplyCode;
                    // ReplyCode is read as ASCII right after the call; if it comes back null,
                    // GetString throws and that file's catch logs it.
                    dev.SetEmvDataFmtTbl(FileList[i], out ReplyCode);
                    string T080 = System.Text.Encoding.ASCII.GetString(ReplyCode);
                    if (T080 == "T080")
                        WriteLog("Success (" + T080 + ")");
                    else
                        WriteLog("Fail (" + T080 + ")");
                    // Pauses one second after each file, or half a second after a failure, before
                    // sending the next.
                    Thread.Sleep(1000);                    
                }
                catch (Exception Ex)
                {
                    LogLib.Log.Error(Ex.ToString());
                    Thread.Sleep(500);
                }
            }
        }

        #endregion

        #region Config Terminal

        /// <summary>
        /// 自動找出EMV Common Terminal Configuration下載檔案(.txt)並下載
        /// </summary>
        public void Load_Terminal_Data()
        {
            try
            {
                // The first value is always replaced by the if/else below.
                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\ICC";

                // Mode "A10P" reads from A10P_Config itself, not an ICC subfolder as the
                // application loader does; any other mode uses the ICC folder.
                if (DLLMode == "A10P")
                    CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\A10P_Config";
                else
                    CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\ICC";

                if (!FolderExist(CfgPath))
                    return;

                // Files whose first-line id is 3 count as terminal configuration.
                List<string> ListFileName = GetFileList(CfgPath);
                List<string> NewFileList = new List<string>();

                for (int i = 0; i < ListFileName.Count; i++)
                {
                    int id = GetFirstLineCount(ListFileName[i]);
                    if (id == 3)
                        NewFileList.Add(ListFileName[i]);
                }
                // A missing folder returns above, so this runs only when the folder exists, even
                // if no file matched.
                Load_Terminal_Data(NewFileList);
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }

        /// <summary>
        /// Sends each terminal file with SetEmvTermConf and treats only the reply "T020" as
        /// success; per-file errors are logged and the loop goes on.
        /// </summary>
        private void Load_Terminal_Data(List<string> FileList)
        {
            WriteLog("Total File : " + FileList.Count);
            for (int i = 0; i < FileList.Count; i++)
            {
                try
                {
                    WriteLog(" ( " + (i + 1).ToString() + " / " + FileList.Count + " ) : " + FileList[i]);

                    byte[] ReplyCode;
                    // The device reads the file from its path; the file's contents are not opened
                    // here.
                    dev.SetEmvTermConf(FileList[i], out ReplyCode);
                    string T020 = System.Text.Encoding.ASCII.GetString(ReplyCode);

                    if (T020 == "T020")
                        WriteLog("Success (" + T020 + ")");
                    else
                        WriteLog("Fail (" + T020 + ")");

                    // Same pacing as the other loaders: one second after a reply, half a second
                    // after an exception.
                    Thread.Sleep(1000);
                }
                catch (Exception Ex)
                {
                    LogLib.Log.Error(Ex.ToString());
                    Thread.Sleep(500);
                }
            }

        }

        #endregion

        #region Config AID

        /// <summary>
        /// 自動找出EMV Common Terminal EMV Application下載檔案(.txt)並下載
        /// </summary>
        public void Load_Application_Data()
        {
            try
            {
                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\ICC";

                // Mode "A10P" reads A10P_Config\ICC; any other mode uses the ICC folder also
                // scanned by the data-format and terminal loaders, where first-line ids keep the
                // file types apart.
                if (DLLMode == "A10P")
                    CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\A10P_Config\ICC";
                else
                    CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\ICC";

                if (!FolderExist(CfgPath))
                    return;

                List<string> ListFileName = GetFileList(CfgPath);
                List<string> NewFileList = new List<string>();

                for (int i = 0; i < ListFileName.Count; i++)
                {
                    int id = GetFirstLineCount(ListFileName[i]);
                    // Id 1 marks application files.
                    if (id == 1)
                        NewFileList.Add(ListFileName[i]);
                }
                Load_Application_Data(NewFileList);
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }

        /// <summary>
        /// Sends each application file with SetEmvAppConf, expecting "T060", between turning MSR
        /// off and back on.
        /// </summary>
        private void Load_Application_Data(List<string> FileList)
        {
            //下載AID前先關閉MSR，下載完成後再開啟
            dev.EnableMSR(false);
            // Per-file exceptions are caught inside the loop, so MSR is turned back on after every
            // file has been tried unless a call outside the loop throws.
            WriteLog("Total File : " + FileList.Count);
            for (int i = 0; i < FileList.Count; i++)
            {
                try
                {
                    WriteLog(" ( " + (i + 1).ToString() + " / " + FileList.Count + " ) : " + FileList[i]);
                    byte[] ReplyCode;
                    // Files are sent one at a time in list order, each waiting for its reply code.
                    dev.SetEmvAppConf(FileList[i], out ReplyCode);
                    string T060 = System.Text.Encoding.ASCII.GetString(ReplyCode);
                    if (T060 == "T060")
                        WriteLog("Success (" + T060 + ")");
                    else
                        WriteLog("Fail (" + T060 + ")");
                    Thread.Sleep(1000);
                }
                catch (Exception Ex)
                {
                    LogLib.Log.Error(Ex.ToString());
                    Thread.Sleep(500);
                }
            }
            // Turns MSR back on only after the last file.
            dev.EnableMSR(true);
        }

        #endregion

        #region Config CAPK

        /// <summary>
        /// 自動找出EMV Key Management下載檔案(.txt)並下載
        /// NewPath:AP自己設定的CAPK路徑
        /// </summary>
        public void Load_Public_Key(string NewPath)
        {
            try
            {
                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\CAPK";

                if (DLLMode == "A10P")
                    CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\A10P_Config\CAPK";
                else
                    CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\CAPK";

                // A non-empty NewPath replaces the folder chosen above in every mode; null or
                // empty keeps the default.
                if (!string.IsNullOrEmpty(NewPath))
                {
                    CfgPath = NewPath;
                }

                if (!FolderExist(CfgPath))
                    return;

                List<string> ListFileName = GetFileList(CfgPath);
                List<string> NewFileList = new List<string>();

                for (int i = 0; i < ListFileName.Count; i++)
                {
                    int id = GetFirstLineCount(ListFileName[i]);
                    // Id 2 marks key files.
                    if (id == 2)
                        NewFileList.Add(ListFileName[i]);
                }
                Load_Public_Key(NewFileList);
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }
        /// <summary>
        /// Sends each key file with SetEmvCapk; either "T0410" or "T0420" is logged as success, any
        /// other reply as failure.
        /// </summary>
        private void Load_Public_Key(List<string> FileList)
        {
            WriteLog("Total File : " + FileList.Count);
            for (int i = 0; i < FileList.Count; i++)
            {
                try
                {
                    WriteLog(" ( " + (i + 1).ToString() + " / " + FileList.Count + " ) : " + FileList[i]);
                    byte[] ReplyCode;
                    dev.SetEmvCapk(FileList[i], out ReplyCode);
                    string CapkResult = System.Text.Encoding.ASCII.GetString(ReplyCode);
                    // Both reply codes count as success here, so the log does not tell them apart.
                    if (CapkResult == "T0410" || CapkResult == "T0420")
                        WriteLog("Success (" + CapkResult + ")");
                    else
                        WriteLog("Fail (" + CapkResult + ")");

                    Thread.Sleep(1000);
                }
                catch (Exception Ex)
                {
                    LogLib.Log.Error(Ex.ToString());
                    Thread.Sleep(500);
                }
            }
        }

        #endregion

        #region Config TORLERIX
        /// <summary>
        /// 自動找出UIC680 Terminal檔案(Terminal.txt)並下載
        /// </summary>
        public void Load_TORLERIX_Terminal_Data()
        {
            try
            {
                WriteLog("Load TORLERIX Terminal Start.");

                // One fixed file is loaded, not a folder scan; if it is missing the method returns
                // after logging only the start message.
                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\SYLEDOR680Config\Terminal.txt";

                if (!File.Exists(CfgPath))
                    return;

                WriteLog("Load TORLERIX Terminal 1.");
                string data = "";
                byte[] ByteData;
                // The using block disposes the reader even if hex decoding throws.
                using (StreamReader SR = new StreamReader(CfgPath))
                {
                    data = SR.ReadToEnd();
                    // Strips tabs, line breaks, spaces and angle brackets so only hex digits
                    // should remain, e.g. "<9F 1A>\r\n02" becomes "9F1A02" and then three bytes.
                    data = Regex.Replace(data, "\\t|\\n|\\r|[ ]|[<]|[>]", "");
                    // Any non-hex character left in the text makes HexToByte throw, and the outer
                    // catch ends the method with nothing sent.
                    ByteData = HexToByte(data);
                    
                }
                WriteLog("Load TORLERIX Terminal 2.");
                // Result is the boolean from dev; there is no reply code to decode.
                if (dev.Load_TORLERIX_Termianl(ByteData))
                    WriteLog("Load TORLERIX Terminal Success.");
                else
                    WriteLog("Load TORLERIX Terminal Fail.");

                WriteLog("Load TORLERIX Terminal End.");
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }


        /// <summary>
        /// 自動找出UIC680 CAPK
        /// </summary>
        public void Load_TORLERIX_CAPK_Data()
        {
            try
            {
                WriteLog("Load TORLERIX CAPK Start.");

                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\SYLEDOR680Config\CAPK";

                if (!FolderExist(CfgPath))
                    return;

                // All files in the folder are read, with no first-line id filter and no filter on
                // extension.
                string[] ListFileName = Directory.GetFiles(CfgPath);
                Dictionary<string, string> CAPKPairs = new Dictionary<string, string>();

                int i = 0;
                // Any exception in one file, including those below, leaves the loop, so later
                // files are not loaded.
                foreach (string strFile in ListFileName)
                {
                    using (StreamReader SR = new StreamReader(strFile))
                    {
                        string line;
                        while ((line = SR.ReadLine()) != null)
                        {
                            // Each line is split on single spaces and used only if it gives
                            // exactly two parts, e.g. "RID A000000003"; other lines are skipped.
                            string[] tmp = line.Split(' ');
                            // A key appearing twice in one file makes Add throw.
                            if (tmp.Length == 2) 
                                CAPKPairs.Add(tmp[0], tmp[1]);
                        }
                    }
                    // All eight keys must be present or the lookup throws; values are joined in
                    // this fixed order with no separators.
                    string ConFile = CAPKPairs["RID"] + CAPKPairs["PKI"] + CAPKPairs["HashAlgorithm"] + CAPKPairs["HashValue"]
                        + CAPKPairs["PKAlgorithm"] + CAPKPairs["PKLen"] + CAPKPairs["PKExp"] + CAPKPairs["PKModulus"];
                    // Values are sent as their ASCII characters, not hex-decoded as in the
                    // terminal and CAC loaders.
                    byte[] ConByte = Encoding.ASCII.GetBytes(ConFile);
                    var result = dev.Load_TORLERIX_CAPK(ConByte);
                    // The counter counts every file sent, failed or not, so the log shows progress
                    // as i of the folder's file count.
                    i++;
                    if (result)
                    {
                        WriteLog(strFile + Environment.NewLine + i + "/" + ListFileName.Length);
                        WriteLog("Load TORLERIX Load CAPK Success.");
                    }
                    else
                    {
                        WriteLog(strFile + Environment.NewLine + i + "/" + ListFileName.Length);

                        WriteLog("Load TORLERIX Load CAPK Fail.");
                    }
                   

                    // Emptying the dictionary after each file keeps one file's keys out of the
                    // next.
                    CAPKPairs.Clear();
                }

                WriteLog("Load TORLERIX CAPK End.");
           
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }


        /// <summary>
        /// 自動找出UIC680 CAC
        /// </summary>
        public void Load_TORLERIX_CAC_Data()
        {
            try
            {
                WriteLog("Load TORLERIX CAC Start.");

                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\SYLEDOR680Config\CAC";

                if (!FolderExist(CfgPath))
                    return;

                int i = 0;
                // Every file in the folder is loaded, each on its own; there is no per-file catch,
                // so one error stops the rest.
                string[] ListFileName = Directory.GetFiles(CfgPath);
                foreach (string strFile in ListFileName)
                {
                    string data = "";
                    byte[] ByteData;
                    using (StreamReader SR = new StreamReader(strFile))
                    {
                        // The first line of each file is skipped and only the remaining lines are
                        // decoded.
                        SR.ReadLine();
                        string temp = SR.ReadToEnd();
                        // Same cleanup as the terminal file: only hex digits should remain for
                        // HexToByte.
                        temp = Regex.Replace(temp, "\\t|\\n|\\r|[ ]|[<]|[>]", "");
                        data += temp;
                        // data starts empty for each file, so it equals that file's cleaned text.
                        ByteData = HexToByte(data);
                    }
                    // Each file's bytes go to the device in a separate call.
                    var result = dev.Load_TORLERIX_CAC(ByteData);
                    i++;
                    if (result)
                    {
                        WriteLog(strFile + Environment.NewLine + i + "/" + ListFileName.Length);
                        WriteLog("Load TORLERIX Load CAC Success.");
                    }
                    else
                    {
                        WriteLog(strFile + Environment.NewLine + i + "/" + ListFileName.Length);

                        WriteLog("Load TORLERIX Load CAC Fail.");
                    }

                }
                WriteLog("Load TORLERIX CAC End.");
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }


        /// <summary>
        /// 自動找出A10P CAC
        /// </summary>
        public void Load_A10P_CAC_Data()
        {
            try
            {
                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\A10P_Config\PCD";

                // Mode "BEZEL8" reads TMS\Config\PCD; every other mode uses A10P_Config\PCD.
                if (DLLMode == "BEZEL8")
                    CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\PCD";
                else
                    CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\A10P_Config\PCD";

                if (!FolderExist(CfgPath))
                    return;

                List<string> ListFileName = GetFileList(CfgPath);
                List<string> NewFileList = new List<string>();

                for (int i = 0; i < ListFileName.Count; i++)
                {
                    int id = GetFirstLineCount(ListFileName[i]);
                    // Id 3 is the same id the terminal loader uses, but this scans a different
                    // folder.
                    if (id == 3)
                        NewFileList.Add(ListFileName[i]);
                }
                WriteLog("Total File : " + NewFileList.Count);
                for (int i = 0; i < NewFileList.Count; i++)
                {
                    try
                    {
                        WriteLog(" ( " + (i + 1).ToString() + " / " + NewFileList.Count + " ) : " + NewFileList[i]);
                        byte[] ReplyCode;
                        // Sends each file with SetPCDAppl; only "T560" is logged as success, and
                        // each file has its own try so the loop goes on.
                        dev.SetPCDAppl(NewFileList[i], out ReplyCode);
                        string T560 = System.Text.Encoding.ASCII.GetString(ReplyCode);
                        if (T560 == "T560")
                            WriteLog("Success (" + T560 + ")");
                        else
                            WriteLog("Fail (" + T560 + ")");
                        // One second between files, half a second after an exception.
                        Thread.Sleep(1000);
                    }
                    catch (Exception Ex)
                    {
                        LogLib.Log.Error(Ex.ToString());
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }

        /// <summary>
        /// 自動找出A10P Terminal檔案(Terminal.txt)並下載
        /// </summary>
        public void Load_A10P_Terminal_Data()
        {
            try
            {
                // One fixed path is used in all modes; a missing file returns without logging.
                string CfgPath = AppDomain.CurrentDomain.BaseDirectory + @"TMS\Config\A10P_Config\Terminal.txt";

                if (!File.Exists(CfgPath))
                    return;

                byte[] ReplyCode;
                // The reply "T520" is success; no pause follows because only one file is sent.
                dev.SetPCDTerminal(CfgPath, out ReplyCode);
                string T520 = System.Text.Encoding.ASCII.GetString(ReplyCode);

                if (T520 == "T520")
                    WriteLog("Success (" + T520 + ")");
                else
                    WriteLog("Fail (" + T520 + ")");
            }
            catch (Exception Ex)
            {
                LogLib.Log.Error(Ex.ToString());
            }
        }

        /// <summary>
        /// 清除PLUSSCR800中UIC680所有的Config
        /// </summary>
        public void Delete_TORLERIX_ALLConfig()
        {
            try
            {
                WriteLog("Delete TORLERIX Config Start.");

                // Any exception from the device call is swallowed by the empty catch, without a
                // log entry.
                if (dev.Clear_TORLERIX_Config())
                    WriteLog("Delete TORLERIX Config SUCCESS.");
                else
                    WriteLog("Delete TORLERIX Config FAIL.");

                WriteLog("Delete TORLERIX Config End.");
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region 工具

        /// <summary>
        /// Hex To Byte
        /// </summary>
        /// <param name="hexString">hex String</param>
        /// <returns>Byte Array</returns>
        public byte[] HexToByte(string hexString)
        {
            // Two hex characters make one byte, e.g. "0A1F" gives {0x0A, 0x1F}. An odd length
            // makes the last Substring run past the end and throw; a non-hex pair throws from
            // Convert.ToByte.
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < hexString.Length; i += 2)
                returnBytes[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);

            return returnBytes;
        }

        /// <summary>
        /// Ascii To Str
        /// </summary>
        /// <param name="ASCII_Data">ASCII Data</param>
        public string AscToStr(string ASCII_Data)
        {
            string str = string.Empty;
            // Reads pairs of hex digits as character codes, e.g. "4142" gives "AB"; a trailing odd
            // character is ignored because the pair count is Length / 2.
            foreach (string hex in Enumerable.Range(0, ASCII_Data.Length / 2).Select(i => ASCII_Data.Substring(i * 2, 2)))
                str += Convert.ToChar(Convert.ToInt32(hex, 16)).ToString();
            return str;
        }

        /// <summary>
        /// 解析F55
        /// </summary>
        /// <param name="F55">EMV Data</param>
        public void ParsingEmv(string F55)
        {
            int F55_index = 0;
            byte ByteMapMask = 0x1F;

            // Walks the hex string tag by tag; the loop needs every element to be whole, or a
            // Substring throws.
            while (F55_index < F55.Length)
            {
                // If the low five bits of the first byte are all set the tag is two bytes (four
                // hex characters), else one, e.g. 0x9F & 0x1F = 0x1F gives "9F02" while 0x82 gives
                // "82".
                int TagLength = ((Convert.ToByte(F55.Substring(F55_index, 2).ToUpper(), 16) & ByteMapMask) == ByteMapMask) ? 4 : 2;
                string Tag = F55.Substring(F55_index, TagLength).ToUpper();
                string Format = F55.Substring(F55_index + TagLength, 2);
                // The single length byte counts value bytes; doubling gives hex characters, e.g.
                // "06" gives 12 characters.
                int Length = Convert.ToInt32(Format, 16) * 2;
                string Value = F55.Substring(F55_index + TagLength + 2, Length);
                TagFormat mTagFormat = new TagFormat(Tag, Format, Value);
                // A tag already in the pool is replaced, so the last occurrence wins; earlier tags
                // stay until a caller clears the pool.
                T2I_TagPool_Txn.AddOrUpdate(Tag, mTagFormat,
                                        (N, S) => mTagFormat);
                // Jumps past tag, length byte and value, e.g. "9F0206000000001000" advances 4 + 2
                // + 12 = 18.
                F55_index = F55_index + TagLength + 2 + Length;
            }


            // After each call these fields copy whatever the pool holds for the six tags,
            // including tags left from earlier calls; fields for absent tags keep their old
            // values.
            if (T2I_TagPool_Txn.ContainsKey("82"))
                CardInfo.Cloud_Emv_Tag82 = T2I_TagPool_Txn["82"].Name + T2I_TagPool_Txn["82"].Format + T2I_TagPool_Txn["82"].Value;
            if (T2I_TagPool_Txn.ContainsKey("84"))
                CardInfo.Cloud_Emv_Tag84 = T2I_TagPool_Txn["84"].Name + T2I_TagPool_Txn["84"].Format + T2I_TagPool_Txn["84"].Value;
            if (T2I_TagPool_Txn.ContainsKey("9F10"))
                CardInfo.Cloud_Emv_Tag9F10 = T2I_TagPool_Txn["9F10"].Name + T2I_TagPool_Txn["9F10"].Format + T2I_TagPool_Txn["9F10"].Value;
            if (T2I_TagPool_Txn.ContainsKey("95"))
                CardInfo.Cloud_Emv_Tag95 = T2I_TagPool_Txn["95"].Name + T2I_TagPool_Txn["95"].Format + T2I_TagPool_Txn["95"].Value;
            if (T2I_TagPool_Txn.ContainsKey("9B"))
                CardInfo.Cloud_Emv_Tag9B = T2I_TagPool_Txn["9B"].Name + T2I_TagPool_Txn["9B"].Format + T2I_TagPool_Txn["9B"].Value;
            if (T2I_TagPool_Txn.ContainsKey("9F34"))
                CardInfo.Cloud_Emv_Tag9F34 = T2I_TagPool_Txn["9F34"].Name + T2I_TagPool_Txn["9F34"].Format + T2I_TagPool_Txn["9F34"].Value;
        }


        /// <summary>
        /// 取得TAG Data
        /// </summary>
        /// <param name="AllTagData">ALL Tag Data</param>
        /// <param name="FindTagName">TAG Name</param>
        /// <returns>Format + Value</returns>
        public string GetTagData(string AllTagData, string FindTagName)
        {
            int F55_index = 0;

            int TagLength;   // Tag長度(根據First byte轉換)
            string Tag;      // 提出Tag
            string Format;      // 提出length
            int Length;      // 長度(*2)
            string retTag = "";

            // Same walk as ParsingEmv, but the two-byte tag test uses the DoubleByteMask field and
            // nothing is stored.
            while (F55_index < AllTagData.Length)
            {
                TagLength = (Convert.ToByte(AllTagData.Substring(F55_index, 2).ToUpper(), 16) & DoubleByteMask) == DoubleByteMask ? 4 : 2;
                Tag = AllTagData.Substring(F55_index, TagLength).ToUpper();
                Format = AllTagData.Substring(F55_index + TagLength, 2);
                Length = Convert.ToInt32(Format, 16) * 2;

                // Every occurrence of the tag is appended as tag + length + value, so a repeated
                // tag returns both copies; "" means not found.
                if (FindTagName == Tag)
                {
                    // The compare is case-sensitive against the upper-cased tag, so FindTagName
                    // must be upper case to match.
                    retTag += Tag + Format + AllTagData.Substring(F55_index + TagLength + 2, Length);
                }
                F55_index = F55_index + TagLength + 2 + Length;
            }
            return retTag;
        }



        /// <summary>
        /// Set SSL ROOT KEY
        /// </summary>
        /// <param name="CertType">Cert Type</param>
        /// <param name="x509CertBuf">Cert data</param>
        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            return dev.SetCerts(CertType, x509CertBuf);
        }

        /// <summary>
        /// Send Issuer Script 雲端回復57,71或72
        /// </summary>
        /// <param name="RetTagData">雲端回復內容</param>
        public int EmvSndIssuerScript(string RetTagData)
        {

            // Returns 1 without touching the device or CardFlowStatus when there is nothing to
            // send.
            if (string.IsNullOrEmpty(RetTagData))
                return 1;

            // Only tags 71, 72 and 9F18 are kept from the cloud data, in that order.
            string cCmdData = GetIssuerScriptTag(RetTagData);

            // Data without any of those tags also returns 1, before the flow state is changed.
            if (string.IsNullOrEmpty(cCmdData))
                return 1;

            CardFlowStatus = eCardFlow.Emv_T19_SendIssueScript;
            WriteLog("Send T19 (Issue Script)");
            WriteLog("Dada = " + cCmdData);
            // Reset comes before the device call so the reply can release the wait. The wait below
            // is skipped if the device call fails and gives up after 10 seconds without a reply.
            ManualEvent.Reset();
            // The hex text is sent as its ASCII characters, not decoded to bytes.
            byte[] cAryData = System.Text.Encoding.ASCII.GetBytes(cCmdData);
            int iRet = dev.EmvSndIssuerScript(cAryData);
            string Msg = (iRet == 0) ? "OK" : "Fail";
            WriteLog("T20 Reply : " + Msg);
            WriteLog("");
            if (iRet == 0 && !ManualEvent.WaitOne(10000))
            {
                ManualEvent.Set();
                WriteLog("ManualEvent T19 timeout.");
            }
            // Returns the device result: 0 when the call succeeds, whether or not the reply
            // arrived in time.
            return iRet;
        }

        /// <summary>
        /// 組Issuer Script tag
        /// 參考Ingenico T19
        /// </summary>
        /// <param name="RetTagData"></param>
        public string GetIssuerScriptTag(string RetTagData)
        {
            // Each part is "" when its tag is absent, so the result can be empty, which the sender
            // treats as nothing to send.
            string tag71 = GetTagData(RetTagData, "71");
            string tag72 = GetTagData(RetTagData, "72");
            string tag9f18 = GetTagData(RetTagData, "9F18");
            return tag71 + tag72 + tag9f18;
        }

        protected void TSYS_19_GetKernelVerNo_handler(byte[] BufferData)
        {
            try
            {
                // Handles the "19." reply: fields after the prefix are split on 0x1C, and a
                // version string is turned into a DF79 tag in CardInfo.
                string sRetMsg = System.Text.Encoding.ASCII.GetString(BufferData);
                // Other replies return at once, but the finally block still sets Idle.
                if (sRetMsg.Length < 3 || !sRetMsg.StartsWith("19."))
                    return;

                WriteLog("^^^^^ 19 Response (Kernel Version Number) : ");
                //19.(Kernel Version Number) <FS> (Host Data(application version<FS>))
                string KernelVerNo = "";
                // One field is taken as the version; with two or more the second field is used.
                string[] Ary19 = sRetMsg.Substring(3).Split('\x1C');
                if (Ary19.Length == 1)
                {
                    KernelVerNo = Ary19[0];
                }
                else if (Ary19.Length > 1)
                {
                    KernelVerNo = Ary19[1];
                }

                // An empty version stores the fixed default tag shown.
                if (string.IsNullOrEmpty(KernelVerNo))
                {
                    CardInfo.TagDF79_KernelVerNo = "DF790430312E30"; //Test = "0.0"  -> DF79 04 30312E30
                }
                else
                {
                    string[] KernelVerNoAry = KernelVerNo.Split('.');
                    if (KernelVerNoAry.Length > 1)
                    {
                        string VerDescRemoveFirst = KernelVerNoAry[1];

                        // A version without '.' fails the check above and leaves
                        // TagDF79_KernelVerNo as it was.
                        for (int i = 2; i < KernelVerNoAry.Length - 1; i++)
                        {
                            VerDescRemoveFirst = VerDescRemoveFirst + "." + KernelVerNoAry[i];
                        }

                        // Hex-encodes the ASCII bytes: "2.3" gives "322E33", three bytes, so the
                        // tag is "DF7903322E33".
                        string VerDescAsciiHex = System.BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(VerDescRemoveFirst));
                        VerDescAsciiHex = VerDescAsciiHex.Replace("-", "");

                        // The length is the byte count in two hex digits; 256 or more would print
                        // three digits.
                        string VerDescAsciiHexLen = (VerDescAsciiHex.Length / 2).ToString("X2");
                        CardInfo.TagDF79_KernelVerNo = "DF79" + VerDescAsciiHexLen + VerDescAsciiHex;
                    }                    
                }

                WriteLogAndConsole("Kernel Version Number (DF79) = " + CardInfo.TagDF79_KernelVerNo + "\r\n");
            }
            catch (Exception Ex)
            {
                WriteLog(Ex.ToString());
                return;
            }
            finally
            {
                // Runs on every exit path, including the early return and the catch, so the flow
                // always ends Idle.
                CardFlowStatus = eCardFlow.Idle;
            }
        }


        protected void TSYS_06_GetDevSerialNo_handler(byte[] BufferData)
        {
            try
            {
                // Handles the "06" reply: the rest of the text is the serial, stored as plain text
                // and as a DF78 tag.
                string sRetMsg = System.Text.Encoding.ASCII.GetString(BufferData);
                // Non-matching replies return, and the finally still sets Idle.
                if (sRetMsg.Length < 2 || !sRetMsg.StartsWith("06"))
                    return;

                WriteLog("^^^^^ 06 Response (Device Serial Number) : ");
                //06(Command) + (Device Serial Number)
                string DeviceSnTxt = sRetMsg.Substring(2);

                // Builds the tag the same way as DF79: e.g. serial "AB1" gives "414231", length
                // "03", tag "DF7803414231".
                string DeviceSnAsciiHex = System.BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(DeviceSnTxt));
                DeviceSnAsciiHex = DeviceSnAsciiHex.Replace("-", "");

                // An empty serial still gives a tag, "DF7800".
                string DeviceSnHexLen = (DeviceSnAsciiHex.Length / 2).ToString("X2");
                CardInfo.DeviceSn = DeviceSnTxt;
                CardInfo.TagDF78_DevSerialNo = "DF78" + DeviceSnHexLen + DeviceSnAsciiHex;
                WriteLogAndConsole("Device Serial Number (DF78) = " + CardInfo.TagDF78_DevSerialNo);
            }
            catch (Exception Ex)
            {
                WriteLog(Ex.ToString());
                return;
            }
            finally
            {
                // Idle is set whether the reply matched, failed or threw.
                CardFlowStatus = eCardFlow.Idle;
            }
        }

        #endregion



        /// <summary>
        /// 下載 MCH Parameter (bb param)
        /// </summary>
        /// <returns>
        /// 成功回傳 0
        /// 失敗回傳 !0
        /// </returns>
        public int Load_bbprams(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            // Both buffers go to the device as Base64 text; note the signature is passed first and
            // the parameter buffer second.
            string b64_bbParam = Convert.ToBase64String(bbParamBuf);
            string b64_Sig = Convert.ToBase64String(SignatureBuf);
            byte[] aryParam = System.Text.Encoding.Default.GetBytes(b64_bbParam);
            byte[] aryB64Sig = System.Text.Encoding.Default.GetBytes(b64_Sig);
            // The device return value is passed back as-is.
            return dev.SetBbParam(aryB64Sig, aryParam);
        }

        public int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            // Unlike Load_bbprams, both buffers are passed raw, with no Base64 step.
            return dev.SetBinExceptionTbl(SignatureBuf, bbParamBuf);
        }

        public int Load_MCH200_Exception_Tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            // Another raw pass-through to a different device call.
            return dev.SetExceptionTbl(SignatureBuf, bbParamBuf);
        }




        /// <summary>
        /// Call Sent Transaction Completion
        /// </summary>
        public bool Transaction_Complete()
        {
            // Three header bytes: byte 0 is 0x02 when there is no ARC and 0x00 otherwise; bytes
            // 1–2 are 0x30 0x30 only for ARC "00", and any other ARC, even empty, gets 0x30 0x35.
            byte[] ToAcquirer = new byte[3];
            if (string.IsNullOrEmpty(CardInfo.Tag8A_ARC))
                ToAcquirer[0] = 0x02;
            else
                ToAcquirer[0] = 0x00;
            // null or empty ARC fails this compare, so no ARC gives 0x02, 0x30, 0x35.
            if (CardInfo.Tag8A_ARC == "00")
            {
                ToAcquirer[1] = 0x30;     //success
                ToAcquirer[2] = 0x30;
            }
            else
            {
                ToAcquirer[1] = 0x30;
                ToAcquirer[2] = 0x35;
            }


            //組合Base data
            byte[] AryRetTag = new byte[] { };
            byte[] AryIAD = new byte[] { };
            byte[] arrayTotal;

            // Return tags get a two-byte big-endian length prefix, e.g. "0102030405" is 5 bytes,
            // prefix 0x00 0x05, 7 bytes in all.
            if (!string.IsNullOrEmpty(CardInfo.RetTagData))
            {
                AryRetTag = HexToByte(CardInfo.RetTagData);
                var lenRetTag = AryRetTag.Length;
                // The array is rebuilt two bytes longer and refilled from a fresh decode of the
                // same hex.
                AryRetTag = new byte[lenRetTag + 2];
                AryRetTag[0] = (byte)(lenRetTag >> 8);
                AryRetTag[1] = (byte)(lenRetTag);
                System.Buffer.BlockCopy(HexToByte(CardInfo.RetTagData), 0, AryRetTag, 2, lenRetTag);
            }

            // The IAD block gets a one-byte length; an IAD of 256 bytes or more would keep only
            // the low byte of its length.
            AryIAD = new byte[] { };
            if (!string.IsNullOrEmpty(CardInfo.IAD))
            {
                AryIAD = HexToByte(CardInfo.IAD);
                var lenIAD = AryIAD.Length;
                // Same rebuild as the return tags, with a one-byte prefix instead of two.
                AryIAD = new byte[lenIAD + 1];
                AryIAD[0] = (byte)(lenIAD);
                System.Buffer.BlockCopy(HexToByte(CardInfo.IAD), 0, AryIAD, 1, lenIAD);
            }

            //要送的Completion
            arrayTotal = new byte[ToAcquirer.Length + AryRetTag.Length + AryIAD.Length];
            // Layout: three header bytes, then the return-tag block, then the IAD block; missing
            // parts add no bytes, e.g. 3 + 7 + 0 = 10.
            Buffer.BlockCopy(ToAcquirer, 0, arrayTotal, 0, ToAcquirer.Length);
            Buffer.BlockCopy(AryRetTag, 0, arrayTotal, ToAcquirer.Length, AryRetTag.Length);
            Buffer.BlockCopy(AryIAD, 0, arrayTotal, ToAcquirer.Length + AryRetTag.Length, AryIAD.Length);

            // Set before the call so a reply can be told apart from a stale state.
            CardFlowStatus = eCardFlow.EMV_Contactless_tr_completion;
            // Reset must come before the device call so a quick reply can signal the wait below.
            ManualEvent.Reset();
            // Blocks up to 10 seconds; on timeout the event is Set and the status is checked
            // anyway.
            dev.transaction_completion(arrayTotal);
            // 等待EMV_Contactless_tr_completion回覆0x31 
            if (!ManualEvent.WaitOne(10000))
            {
                ManualEvent.Set();
                WriteLog("ManualEvent TORLERIX CC timeout.");
            }

            // Only a change to the _Pass state before this check counts as success; a timeout or
            // any other state returns false.
            if (CardFlowStatus == eCardFlow.EMV_Contactless_tr_completion_Pass)
                return true;
            else
            {
                WriteLog("Fail to Get CD");
                return false;
            }
        }


        #region 初始化UIC680-(IXBELIO.CoreAP.UPE_Device.SCR215E.dev.initSYLEDOR680setting())
        /// <summary>
        ///若開啟reader類別時，偵測到USB參數有UIC本來設定會呼叫本段，開啟後會先初始化UIC680設定
        /// </summary>
        public bool initTORLERIX()
        {
            // Always returns true, whatever the device setup does.
            dev.initSYLEDOR680setting();
            return true;
        }
        #endregion
    }
}

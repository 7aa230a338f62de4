/*
 * Turns one message from a card reader into card-flow state. The message is an element type, a
 * header string and the raw bytes. The method returns nothing: its result is what it leaves in
 * CardFlowStatus and the CardInfo fields, and on some paths also in stopreset, ManualEvent or a
 * command sent through dev. The chip-insert and swipe headers are tested first, for every mode
 * except SPAD001. Later branches keyed on DLLMode handle contactless results, EMV result codes and
 * reader-specific swipe headers. MaskForLog replaces characters with asterisks for most
 * card-derived values written to the log, so the log shows their lengths.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Text.RegularExpressions;

using SYLEDOR.PacketCommand;

namespace BrataLio
{
    public partial class CardReaderBase
    {
        /// <summary>
        /// Entry point for every reader message while waiting for a card. HeaderData selects the
        /// branch, and DLLMode selects the reader-specific parsing. Any exception is caught at the
        /// bottom and turns into eCardFlow.Error, so a short or malformed packet never reaches the
        /// caller as an exception.
        /// </summary>
        protected void WaitInsertCard_handler(ElementType type, string HeaderData, byte[] BufferData)
        {
            // The header goes to the console before the SPAD001 test, so messages that are handed
            // to the SPAD001 handler are printed here as well.
            Console.WriteLine("================ HeaderData ================= ");
            Console.WriteLine("HeaderData = " + HeaderData);
            // SPAD001 modes have their own handler and skip everything below, including the shared
            // exception handling.
            if (DLLMode == "SPAD001" || DLLMode == "SPAD001_TA") { WaitInsertCard_handler_SPAD001(HeaderData, BufferData); return; }
            // A short BufferData, a short track, bad hex text or a null HeaderData all raise
            // exceptions inside this block. IndexOutOfRange, ArgumentOutOfRange, Format and
            // NullReference errors all end in the catch at the bottom, which sets eCardFlow.Error.
            try
            {
                // A chip-insert header only records the insert mode. The EMV data itself is read
                // later in the GetEMV step, so nothing is parsed from BufferData here.
                if (HeaderData.Equals("I00") || HeaderData.Equals("QK2"))  //QK2 is A10P's mode which only can check contact card insert(not come in the contactless mode)
                {
                    // This test comes before any DLLMode check, so I00 and QK2 mean a chip insert
                    // in every non-SPAD001 mode. The A10P and SCR215E_PT_A10P branches further
                    // down never receive these two headers.
                    CardFlowStatus = eCardFlow.GetEMV;
                    CardInfo.CardInsertMode = eCardInsertMode.EMV;
                    return;
                }
                else if (HeaderData.Equals(RespStrMSR))
                {
                    // RespStrMSR is also tested before DLLMode, so a swipe header equal to it is
                    // handled here in every mode. The per-mode swipe headers further down ("83.",
                    // "81^", "E3.", "E1.") are reached only when they differ from RespStrMSR.
                    System.Console.WriteLine("HeaderData.Equals(RespStrMSR)");
                    // The flow status and insert mode are set before any parsing. If a later line
                    // in this branch throws, the catch replaces CardFlowStatus with Error, but
                    // CardInsertMode stays MSR.
                    CardFlowStatus = eCardFlow.GetMSR;
                    CardInfo.CardInsertMode = eCardInsertMode.MSR;
                    //--- get track data and set parameter value to arrays ---
                    TrackData trks;
                    // Every branch below reads index 0 and index 1 of the arrays in trks, and
                    // several also read TrkContents[2]. An array with fewer entries than a branch
                    // reads raises an exception, and the message ends as Error.
                    dev.ParseTrkData(false, MSRDataType.Pkt81, BufferData, out trks);
                    // ETB is copied before the per-mode split, so it is stored for every mode,
                    // gift cards included.
                    CardInfo.ETB = trks.EtbData;
                    // This mode treats track 2 as clear text and fills the card number, expiry and
                    // service code directly from it. It also sets ManualEvent, which no other
                    // swipe branch does.
                    if (DLLMode == "TELLENEX")//codes copy from SCH-001&MCH-200 mode
                    {
                        string Track2_1 = trks.ObfuscatedTrks[1];
                        CardInfo.Track2_1_Obfuscated_Track = Track2_1;
                        CardInfo.Track1_2_Encrypted_Track = "";
                        CardInfo.Track2_2_Encrypted_Track = Track2_1;
                        CardInfo.Track2_3_Encrypted_PAN = "";
                        CardInfo.ClearTextData = true;
                        WriteLog("ClearText : " + MaskForLog(CardInfo.Track2_1_Obfuscated_Track));
                        // Splitting on ";" and "=" with empty entries removed turns
                        // ";1234567890123456=2512101?" into ["1234567890123456", "2512101?"]. From
                        // that, ExpDate is "2512" and ServiceCode is "101". A track with no "="
                        // leaves a single element, so the index 1 below throws.
                        string[] Track2_1array = Track2_1.Split(new string[] { ";", "=" }, StringSplitOptions.RemoveEmptyEntries);
                        // MaskCardID and CardID get the same unmasked number. Unless the card is a
                        // gift card, the common block after the mode branches splits the same
                        // track again and rewrites MaskCardID, ExpDate and ServiceCode. For
                        // ";1234567890123456=2512101?" both splits give the same values.
                        CardInfo.MaskCardID = Track2_1array[0];
                        CardInfo.CardID = Track2_1array[0];
                        CardInfo.ExpDate = Track2_1array[1].Substring(0, 4);
                        CardInfo.ServiceCode = Track2_1array[1].Substring(4, 3);
                        CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                        // Set is called only after the card number, expiry, service code and track
                        // type from this branch have been stored in CardInfo.
                        ManualEvent.Set();
                    }
                    else if (DLLMode == "PT")//codes copy from PT mode
                    {
                        // These console lines read TrkContents[2]. A TrkContents with fewer than
                        // three entries therefore raises an exception here, before any field is
                        // set, and the message ends as Error.
                        System.Console.WriteLine("EncryptedTrks[0] " + MaskForLog(trks.TrkContents[0]));
                        System.Console.WriteLine("EncryptedTrks[1] " + MaskForLog(trks.TrkContents[1]));
                        System.Console.WriteLine("EncryptedTrks[2] " + MaskForLog(trks.TrkContents[2]));
                        // Each entry of TrkContents is logged masked with a 1-based row number, so
                        // three tracks appear as Row 1, Row 2 and Row 3.
                        for (int i = 0; i < trks.TrkContents.Length; i++)
                        {
                            WriteLog("Track 2 (Row " + (i + 1) + ") : " + MaskForLog(trks.TrkContents[i]));
                        }
                        WriteLog("");
                        CardInfo.Track2_1_Obfuscated_Track = trks.TrkContents[1];
                        CardInfo.Track1_2_Encrypted_Track = trks.TrkContents[0];
                        CardInfo.Track2_2_Encrypted_Track = trks.TrkContents[1];

                        // Track1 and Track2 keep the raw track text, including any ";" and "?"
                        // sentinels. The A10P and BEZEL8 branch strips those characters instead.
                        CardInfo.Track1 = trks.TrkContents[0];
                        CardInfo.Track2 = trks.TrkContents[1];
                        System.Console.WriteLine("CardInfo.Track1_2_Encrypted_Track = " + MaskForLog(CardInfo.Track1_2_Encrypted_Track));
                        System.Console.WriteLine("CardInfo.Track2_2_Encrypted_Track = " + MaskForLog(CardInfo.Track2_2_Encrypted_Track));
                        if (!string.IsNullOrEmpty(trks.ObfuscatedTrks[0]))
                        {
                            // The lookbehind and lookahead match the text between the first and
                            // the last "^" without the carets themselves, because ".+" is greedy.
                            // For "B4111111111111111^NAME/TEST^2512" the match is "NAME/TEST".
                            // IgnoreCase has no effect on this pattern.
                            string pattern1 = @"(?<=[\^]).+(?=[\^])";
                            Match m1 = Regex.Match(trks.ObfuscatedTrks[0], pattern1, RegexOptions.IgnoreCase);
                            if (m1.Success)
                            {
                                CardInfo.CardholderName = m1.Value;
                            }
                        }
                        else if (!string.IsNullOrEmpty(trks.EncryptedTrks[0]))
                        {
                            string pattern2 = @"(?<=[\^]).+(?=[\^])";
                            Match m2 = Regex.Match(trks.EncryptedTrks[0], pattern2, RegexOptions.IgnoreCase);
                            if (m2.Success)
                            {
                                CardInfo.CardholderName = m2.Value;
                            }
                        }
                        // ClearTextData is not set in this branch. The common block below decides
                        // it from whether Track2_2_Encrypted_Track is empty.
                        CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                    }
                    else if (DLLMode == "A10P" || DLLMode == "BEZEL8")//codes copy from A10P mode
                    {
                        // Gift cards keep all three raw tracks and skip the card number, expiry
                        // and service code parsing. The clear-text check after the mode branches
                        // is also skipped for them.
                        if (CardInfo.Isgiftcard)
                        {
                            CardInfo.Track1 = trks.TrkContents[0];
                            CardInfo.Track2 = trks.TrkContents[1];
                            // Reading TrkContents[2] means a gift card swipe needs three track
                            // entries. Fewer than three ends in the catch with Error.
                            CardInfo.Track3 = trks.TrkContents[2];
                        }
                        else
                        {
                            CardInfo.Track2_1_Obfuscated_Track = trks.TrkContents[1];
                            CardInfo.Track2 = trks.TrkContents[1].Replace(";", "").Replace("?", "");
                            WriteLog("CardInfo.Track2 = " + MaskForLog(CardInfo.Track2));
                            CardInfo.Track1_2_Encrypted_Track = trks.TrkContents[0];
                            CardInfo.Track2_2_Encrypted_Track = trks.TrkContents[1];
                            // Unlike the PT branch, the name is taken only from TrkContents[0],
                            // with no fallback to another track array.
                            if (!string.IsNullOrEmpty(trks.TrkContents[0]))
                            {
                                string pattern1 = @"(?<=[\^]).+(?=[\^])";
                                Match m1 = Regex.Match(trks.TrkContents[0], pattern1, RegexOptions.IgnoreCase);
                                if (m1.Success)
                                {
                                    CardInfo.CardholderName = m1.Value;
                                }
                            }
                            // The layout is the same as the TELLENEX branch: element 0 is the
                            // card number, element 1 starts with four expiry digits followed by
                            // three service-code digits.
                            string[] Track2_1array = CardInfo.Track2_1_Obfuscated_Track.Split(new string[] { ";", "=", }, StringSplitOptions.RemoveEmptyEntries);
                            CardInfo.MaskCardID = Track2_1array[0];
                            CardInfo.CardID = Track2_1array[0];
                            CardInfo.ExpDate = Track2_1array[1].Substring(0, 4);
                            CardInfo.ServiceCode = Track2_1array[1].Substring(4, 3);
                            CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                        }
                    }
                    else if (DLLMode == "SCR215E_PT_A10P")
                    {
                        // SCR215E_PT_A10P comes here when its swipe header equals RespStrMSR. It
                        // fills the same fields as the non-gift A10P path and logs each value
                        // masked, but it has no Isgiftcard test.
                        WriteLog("EncryptedTrks[0] " + MaskForLog(trks.TrkContents[0]));
                        WriteLog("EncryptedTrks[1] " + MaskForLog(trks.TrkContents[1]));
                        WriteLog("EncryptedTrks[2] " + MaskForLog(trks.TrkContents[2]));

                        CardInfo.Track2_1_Obfuscated_Track = trks.TrkContents[1];
                        CardInfo.Track2 = trks.TrkContents[1].Replace(";", "").Replace("?", "");
                        WriteLog("CardInfo.Track2 123 = " + MaskForLog(CardInfo.Track2));
                        CardInfo.Track1_2_Encrypted_Track = trks.TrkContents[0];
                        CardInfo.Track2_2_Encrypted_Track = trks.TrkContents[1];
                        if (!string.IsNullOrEmpty(trks.TrkContents[0]))
                        {
                            string pattern1 = @"(?<=[\^]).+(?=[\^])";
                            Match m1 = Regex.Match(trks.TrkContents[0], pattern1, RegexOptions.IgnoreCase);
                            if (m1.Success)
                            {
                                CardInfo.CardholderName = m1.Value;
                            }
                        }
                        // The name is logged masked, so a null or empty name shows as nothing and
                        // "NAME/TEST" shows as nine asterisks.
                        WriteLog("CardInfo.CardholderName = " + MaskForLog(CardInfo.CardholderName));
                        string[] Track2_1array = CardInfo.Track2_1_Obfuscated_Track.Split(new string[] { ";", "=", }, StringSplitOptions.RemoveEmptyEntries);
                        CardInfo.MaskCardID = Track2_1array[0];
                        CardInfo.CardID = Track2_1array[0];
                        WriteLog("CardInfo.MaskCardID = " + MaskForLog(CardInfo.MaskCardID));
                        WriteLog("CardInfo.CardID = " + MaskForLog(CardInfo.CardID));
                        CardInfo.ExpDate = Track2_1array[1].Substring(0, 4);
                        WriteLog("CardInfo.ExpDate = " + MaskForLog(CardInfo.ExpDate));
                        CardInfo.ServiceCode = Track2_1array[1].Substring(4, 3);
                        WriteLog("CardInfo.ServiceCode = " + MaskForLog(CardInfo.ServiceCode));
                        CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                    }
                    else
                    {
                        // Reader models with no branch of their own get only the name and the raw
                        // tracks here. The card number, expiry and service code come from the
                        // common block that follows.
                        if (!string.IsNullOrEmpty(trks.ObfuscatedTrks[0]))
                        {
                            string pattern1 = @"(?<=[\^]).+(?=[\^])";
                            Match m1 = Regex.Match(trks.ObfuscatedTrks[0], pattern1, RegexOptions.IgnoreCase);
                            if (m1.Success)
                            {
                                CardInfo.CardholderName = m1.Value;
                            }
                        }
                        else if (!string.IsNullOrEmpty(trks.EncryptedTrks[0]))
                        {
                            string pattern2 = @"(?<=[\^]).+(?=[\^])";
                            Match m2 = Regex.Match(trks.EncryptedTrks[0], pattern2, RegexOptions.IgnoreCase);
                            if (m2.Success)
                            {
                                CardInfo.CardholderName = m2.Value;
                            }
                        }
                        // Each encrypted track is logged masked with a 1-based row number,
                        // followed by a blank log line.
                        for (int i = 0; i < trks.EncryptedTrks.Length; i++)
                        {
                            WriteLog("Track 2 (Row " + (i + 1) + ") : " + MaskForLog(trks.EncryptedTrks[i]));
                        }
                        WriteLog("");
                        CardInfo.Track2_1_Obfuscated_Track = trks.ObfuscatedTrks[1];
                        CardInfo.Track1_2_Encrypted_Track = trks.EncryptedTrks[0];
                        CardInfo.Track2_2_Encrypted_Track = trks.EncryptedTrks[1];
                    }
                    if (!CardInfo.Isgiftcard)
                    {
                        // These four console lines print ClearTextData before and after the
                        // fallback, so the output shows whether the fallback changed it.
                        Console.WriteLine("CardInfo.ClearTextData1 = " + CardInfo.ClearTextData.ToString());
                        if (string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track))
                        {
                            Console.WriteLine("CardInfo.ClearTextData2 = " + CardInfo.ClearTextData.ToString());
                            if (!string.IsNullOrEmpty(CardInfo.Track1_2_Encrypted_Track))
                            {
                                if (!string.IsNullOrEmpty(CardInfo.Track1_2_Encrypted_Track))
                                {
                                    // This method only sets UseTrack1 to true and never clears it.
                                    CardInfo.UseTrack1 = true;
                                }
                            }
                            else
                            {
                                CardInfo.ClearTextData = true;
                                CardInfo.Track2_2_Encrypted_Track = CardInfo.Track2_1_Obfuscated_Track;
                                WriteLog("ClearText : " + MaskForLog(CardInfo.Track2_1_Obfuscated_Track));
                                WriteLog("");
                            }
                            Console.WriteLine("CardInfo.ClearTextData3 = " + CardInfo.ClearTextData.ToString());
                        }
                        Console.WriteLine("CardInfo.ClearTextData4 = " + CardInfo.ClearTextData.ToString());
                        // The encrypted PAN field is emptied for every non-gift swipe, whichever
                        // mode branch ran above.
                        CardInfo.Track2_3_Encrypted_PAN = "";
                        WriteLog("CardInfo.Track2_1_Obfuscated_Track = " + MaskForLog(CardInfo.Track2_1_Obfuscated_Track));
                        // Substring(1) drops the leading ";" before splitting on "=". For
                        // ";1234567890123456=2512101?" this gives "1234567890123456" and
                        // "2512101?". An empty track throws on Substring.
                        string[] TrackArray = CardInfo.Track2_1_Obfuscated_Track.Substring(1).Split('=');
                        // Only MaskCardID, ExpDate and ServiceCode are written here; CardID is
                        // not. In the branch for modes without their own parsing, CardID therefore
                        // keeps the value it had before this swipe.
                        CardInfo.MaskCardID = TrackArray[0];
                        // The part after "=" needs at least seven characters. A shorter part makes
                        // a Substring throw, and the catch turns the status already set to GetMSR
                        // into Error.
                        CardInfo.ExpDate = TrackArray[1].Substring(0, 4);
                        CardInfo.ServiceCode = TrackArray[1].Substring(4, 3);
                    }
                    // Returning here keeps a RespStrMSR swipe away from the DLLMode branches
                    // below.
                    return;
                }
                else if (DLLMode == "TELLENEX_TORLERIX" || DLLMode == "TORLERIX")
                {
                    // A contactless result needs more than five bytes, because four header bytes
                    // and one trailing byte are removed before the container is read.
                    if (type == ElementType.PKT_USI2 && BufferData.Length > 5)//contactless card
                    {
                        // This code runs only for PKT_USI2 packets longer than five bytes. Any
                        // other packet in these two modes passes through the method with every
                        // field left as it was.
                        CardFlowStatus = eCardFlow.GetContactless;
                        CardInfo.CardInsertMode = eCardInsertMode.Contactless;
                        //--- get raw data of C5/C9 container from the received packet ---
                        byte[] DataArray = new byte[BufferData.Length - 5];
                        // DataArray is BufferData without its first four bytes and its last byte.
                        // A 20-byte packet gives 15 bytes, and DataArray[0] is the container tag.
                        Array.Copy(BufferData, 4, DataArray, 0, BufferData.Length - 5);
                        //--- check containers ---
                        string taginfo = "";
                        // taginfo only labels the two log lines that follow. The decision about
                        // how to parse is made again below.
                        if (DataArray[0] == 0xC5)
                        {
                            taginfo = "C5";
                        }
                        else if (DataArray[0] == 0xC9)
                        {
                            taginfo = "C9";
                        }
                        else
                        {
                            taginfo = "UNKNOW";
                        }
                        // Both the whole packet and the trimmed array are logged masked, at two
                        // characters per byte. A 20-byte packet logs 40 asterisks, then 30.
                        WriteLog(taginfo + " Data : " + MaskForLog(BitConverter.ToString(BufferData).Replace("-", "")));
                        WriteLog(taginfo + " Array data : " + MaskForLog(BitConverter.ToString(DataArray).Replace("-", "")));
                        // Any tag other than C5, including one logged as UNKNOW, is parsed by the
                        // C9 code in the else branch.
                        if (DataArray[0] == 0xC5)
                        {
                            // BitConverter.ToString writes uppercase hex pairs joined by "-". Once
                            // the dashes are removed, the uppercase search text "DF8106" can
                            // match.
                            var data = BitConverter.ToString(DataArray).Replace("-", "");
                            // The search runs on the hex text, so positions are counted in
                            // characters. Two hex characters after the tag give the length in bytes.
                            // For "DF81060A..." the length is 0x0A = 10, and 20 characters, meaning
                            // 10 bytes, are copied starting just past the length.
                            int dF8106pos = data.IndexOf("DF8106");
                            if (dF8106pos != -1)
                            {
                                // If fewer than two characters follow the tag, Substring throws
                                // and the message ends as Error. A length of "00" stores DF8106len
                                // but leaves DF8106data as it was.
                                string len = data.Substring(dF8106pos + 6, 2);
                                CardInfo.DF8106len = len;
                                int length = int.Parse(len, System.Globalization.NumberStyles.HexNumber);
                                if (length > 0)
                                {
                                    //==mpos 上原的値可先填入==
                                    CardInfo.DF8106data = data.Substring(dF8106pos + 8, length * 2);
                                }
                            }

                            // A C5 container does not finish the card read. The flow returns to
                            // waiting, stopreset is set, and the reader is sent the DET/DEK
                            // command.
                            CardFlowStatus = eCardFlow.WaitInsertCard;
                            stopreset = true;
                            byte[] RspDataArray1;
                            dev.DET_DEK_command(null, out RspDataArray1);

                            // Returning here keeps a C5 container out of the C9 parsing.
                            return;
                        }
                        else
                        {
                            // cloudC9 holds the first three container bytes as six hex characters:
                            // the tag, the result byte and the POS entry byte.
                            CardInfo.cloudC9 = BitConverter.ToString(DataArray).Replace("-", "").Substring(0, 6);
                            //--- parse Track 2 data from C9 container ---
                            byte[] DataArray2 = new byte[DataArray.Length - 3];
                            // The track 2 payload starts after those three bytes. Within it, the
                            // first byte and the last two bytes are not part of the ASCII track,
                            // so a payload of three bytes or fewer leaves Track2 empty.
                            Array.Copy(DataArray, 3, DataArray2, 0, DataArray.Length - 3);
                            // A DataArray shorter than three bytes fails earlier, in the cloudC9
                            // Substring or in the DataArray2 allocation, and the message ends as
                            // Error.
                            WriteLog(taginfo + " DataArray data : " + MaskForLog(BitConverter.ToString(DataArray2).Replace("-", "")));
                            //--- get Track 2 ---
                            CardInfo.Track2 = "";
                            if (DataArray2.Length > 3)
                            {
                                // The text starts at payload byte 1 and stops two bytes before the
                                // end. A 10-byte payload gives the seven characters at bytes 1 to
                                // 7.
                                CardInfo.Track2 = System.Text.Encoding.ASCII.GetString(DataArray2, 1, DataArray2.Length - 3);
                            }
                            WriteLog(" CardInfo.Track2 data : " + MaskForLog(CardInfo.Track2));
                            // CardID is set only when the track holds "="; otherwise it keeps its
                            // earlier value.
                            if (CardInfo.Track2.Contains("="))
                            {
                                // Only the text before the first "=" is kept.
                                // "1234567890123456=2512101" gives "1234567890123456". This path
                                // never sets MaskCardID, ExpDate or ServiceCode.
                                CardInfo.CardID = CardInfo.Track2.Split('=')[0];
                            }
                            WriteLog(" CardInfo.CardID data : " + MaskForLog(CardInfo.CardID));
                            //--- get EMV result ---
                            if (DataArray[1] == 0x00)
                            {
                                // DataArray[1] is the result byte. A value other than the six
                                // handled here leaves Emv_Result as it was before this packet.
                                CardInfo.Emv_Result = eEMVresult.Online_Auth_Required;
                            }
                            else if (DataArray[1] == 0x01)
                            {
                                CardInfo.Emv_Result = eEMVresult.Offline_Approved;
                            }
                            else if (DataArray[1] == 0x02)
                            {
                                CardInfo.Emv_Result = eEMVresult.Offline_Declined;
                            }
                            else if (DataArray[1] == 0x12)
                            {
                                CardInfo.Emv_Result = eEMVresult.Try_Again;
                            }
                            else if (DataArray[1] == 0x20)
                            {
                                CardInfo.Emv_Result = eEMVresult.See_Phone;
                            }
                            else if (DataArray[1] == 0x39)
                            {
                                CardInfo.Emv_Result = eEMVresult.Transaction_Terminate;
                            }
                            //--- get POS entry code ---
                            int tempposentry = (int)DataArray[2] & 0x000f;
                            // Only the low four bits of DataArray[2] are used. 0x23 gives 3, which
                            // means EMV entry and PayPass, and 0x14 gives 4, which means MSR entry
                            // and PayPass. Values above 15 cannot occur after the mask.
                            Console.WriteLine("tempposentry = " + tempposentry);
                            switch (tempposentry)
                            {
                                case 1:
                                case 3:
                                case 5:
                                case 7:
                                case 13:
                                    // 13 is the only value above 8 that maps to EMV entry. Every
                                    // value not listed, such as 0 or 9, gets "MSR".
                                    CardInfo.ContactlessPOSEntry = "EMV";
                                    break;
                                case 2:
                                case 4:
                                case 6:
                                case 8:
                                    CardInfo.ContactlessPOSEntry = "MSR";
                                    break;
                                default:
                                    CardInfo.ContactlessPOSEntry = "MSR";
                                    break;
                            }
                            //--- get card type from card info ---
                            if (tempposentry == 1 || tempposentry == 2)
                            {
                                // Each card type pairs an odd code with the following even code.
                                // The odd code selects EMV entry and the even code selects MSR
                                // entry. 13 gives CUP, and every other value gives Visa.
                                CardInfo.CardType = "Visa";
                            }
                            else if (tempposentry == 3 || tempposentry == 4)
                            {
                                CardInfo.CardType = "PayPass";
                            }
                            else if (tempposentry == 5 || tempposentry == 6)
                            {
                                CardInfo.CardType = "AMEX";
                            }
                            else if (tempposentry == 7 || tempposentry == 8)
                            {
                                CardInfo.CardType = "Discover";
                            }
                            else if (tempposentry == 13)
                            {
                                CardInfo.CardType = "CUP";
                            }
                            else
                            {
                                //--- we don't have such card type, but we still set a value to return ---
                                CardInfo.CardType = "Visa";
                            }
                        }
                    }
                }
                else if (DLLMode == "A10P")
                {
                    // QK1 re-arms the swipe reader and returns without changing the flow state.
                    // stopreset is set on this path.
                    if (HeaderData.Equals("QK1"))
                    {
                        dev.MsrSwipeInit();
                        stopreset = true;
                        return;
                    }
                    else if (HeaderData.Equals("QK3"))
                    {
                        // QK3 does not read BufferData. It records a contactless attempt with
                        // Try_Again and returns at once.
                        CardFlowStatus = eCardFlow.GetContactless;
                        CardInfo.CardInsertMode = eCardInsertMode.Contactless;
                        CardInfo.Emv_Result = eEMVresult.Try_Again;
                        return;
                    }
                    else if (HeaderData.Equals("QK0") && BufferData[3] == 0x33)
                    {
                        // BufferData[3] must exist before the comparison runs. A QK0 packet of
                        // three bytes or fewer throws and ends as Error anyway. A QK0 with any
                        // other byte at index 3 changes nothing.
                        Console.WriteLine("HeaderData.Equals(QK0) && BufferData[3] == 0x33");
                        CardFlowStatus = eCardFlow.Error;
                    }
                    else if (HeaderData.Equals("T62"))
                    {
                        // Apart from the Unknown case, T62 only sets Emv_Result and leaves
                        // CardFlowStatus as it was. Reading bytes 4 and 5 requires at least six
                        // bytes; a shorter packet ends as Error.
                        WriteLog("T62 = " + Encoding.ASCII.GetString(BufferData));
                        // Byte 3 is an ASCII status character. Only "0" carries a two-character
                        // result at bytes 4 and 5; any other status terminates the transaction.
                        if (Encoding.ASCII.GetString(BufferData, 3, 1) == "0")
                        {
                            // If bytes 3 to 5 read "0A1", the status is "0" and the code is "A1",
                            // so the result is Online_Auth_Required. If byte 3 is "1", the two
                            // code bytes are never read.
                            string TC_AC_ARQC = Encoding.ASCII.GetString(BufferData, 4, 2);
                            if (TC_AC_ARQC.Equals("Y1"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Offline_Approved;
                                WriteLog("====> Offline Approved\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("Z1"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Offline_Declined;
                                WriteLog("====> Offline Declined\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("A1") || TC_AC_ARQC.Equals("Z3"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Online_Auth_Required;
                                WriteLog("====> Need to Go-Online\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("B0"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Try_Again;
                                WriteLog("====> Try_Again\r\n");
                            }
                            else
                            {
                                // An unrecognised result code terminates the transaction and also
                                // marks the flow as Unknown, which the known codes never do.
                                CardInfo.Emv_Result = eEMVresult.Transaction_Terminate;//undefine
                                CardFlowStatus = eCardFlow.Unknown;
                            }
                        }
                        else
                        {
                            // A non-zero status sets only Emv_Result. CardFlowStatus keeps its
                            // earlier value.
                            CardInfo.Emv_Result = eEMVresult.Transaction_Terminate;//do QK1
                            WriteLog("====> Transaction_Terminate\r\n");
                        }

                    }
                }
                else if (DLLMode == "BEZEL8")
                {
                    // The status and result-code layout matches the T62 handling in the A10P
                    // branch.
                    if (HeaderData.Equals("84."))//contactless result
                    {
                        // The contactless status is set before the packet is examined. The only
                        // later change is to Unknown, for an unrecognised result code after a "0"
                        // status.
                        CardFlowStatus = eCardFlow.GetContactless;
                        CardInfo.CardInsertMode = eCardInsertMode.Contactless;
                        WriteLog("84. = " + Encoding.ASCII.GetString(BufferData));
                        if (Encoding.ASCII.GetString(BufferData, 3, 1) == "0")
                        {
                            string TC_AC_ARQC = Encoding.ASCII.GetString(BufferData, 4, 2);
                            if (TC_AC_ARQC.Equals("Y1"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Offline_Approved;
                                WriteLog("====> Offline Approved\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("Z1"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Offline_Declined;
                                WriteLog("====> Offline Declined\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("A1") || TC_AC_ARQC.Equals("Z3"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Online_Auth_Required;
                                WriteLog("====> Need to Go-Online\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("B0"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Try_Again;
                                WriteLog("====> Try_Again\r\n");
                            }
                            else
                            {
                                CardInfo.Emv_Result = eEMVresult.Transaction_Terminate;//undefine
                                CardFlowStatus = eCardFlow.Unknown;
                            }
                        }
                        else
                        {
                            CardInfo.Emv_Result = eEMVresult.Transaction_Terminate;//do QK1
                            WriteLog("====> Transaction_Terminate\r\n");
                        }
                    }
                    else if (HeaderData.Equals("83."))//MSR result
                    {
                        // This branch is reached only when "83." differs from RespStrMSR. It fills
                        // the same fields as the non-gift A10P swipe path, but it has no
                        // Isgiftcard test and skips the common clear-text block, because that
                        // block belongs to the RespStrMSR branch.
                        CardInfo.ContactlessPOSEntry = "MSR";
                        CardFlowStatus = eCardFlow.GetMSR;
                        // An MSR result from this reader is recorded as a contactless insert, with
                        // ContactlessPOSEntry set to "MSR".
                        CardInfo.CardInsertMode = eCardInsertMode.Contactless;
                        //--- get track data and set parameter value to arrays ---
                        TrackData trks;
                        dev.ParseTrkData(false, MSRDataType.Pkt81, BufferData, out trks);
                        CardInfo.ETB = trks.EtbData;
                        {
                            // The plain braces around this block only limit the scope of the
                            // locals; they do not make anything conditional.
                            CardInfo.Track2_1_Obfuscated_Track = trks.TrkContents[1];
                            CardInfo.Track2 = trks.TrkContents[1].Replace(";", "").Replace("?", "");
                            WriteLog("CardInfo.Track2 = " + MaskForLog(CardInfo.Track2));
                            CardInfo.Track1_2_Encrypted_Track = trks.TrkContents[0];
                            CardInfo.Track2_2_Encrypted_Track = trks.TrkContents[1];
                            if (!string.IsNullOrEmpty(trks.TrkContents[0]))
                            {
                                string pattern1 = @"(?<=[\^]).+(?=[\^])";
                                Match m1 = Regex.Match(trks.TrkContents[0], pattern1, RegexOptions.IgnoreCase);
                                if (m1.Success)
                                {
                                    CardInfo.CardholderName = m1.Value;
                                }
                            }
                            string[] Track2_1array = CardInfo.Track2_1_Obfuscated_Track.Split(new string[] { ";", "=", }, StringSplitOptions.RemoveEmptyEntries);
                            CardInfo.MaskCardID = Track2_1array[0];
                            CardInfo.CardID = Track2_1array[0];
                            CardInfo.ExpDate = Track2_1array[1].Substring(0, 4);
                            CardInfo.ServiceCode = Track2_1array[1].Substring(4, 3);
                            CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                        }
                    }
                }
                else if (DLLMode == "SCR215E_PT_A10P")
                {
                    // Only this header returns at once after parsing. The E3. and E1. branches
                    // fall through to the end of the method, which has the same effect.
                    if (HeaderData.Equals("81^"))
                    { 
                        // When "81^" equals RespStrMSR, the swipe branch at the top takes the
                        // header instead and this branch is never reached.
                        Console.WriteLine("HeaderData.Equals(81^)");
                        CardFlowStatus = eCardFlow.GetMSR;
                        CardInfo.CardInsertMode = eCardInsertMode.MSR;
                        //--- get track data and set parameter value to arrays ---
                        TrackData trks;
                        dev.ParseTrkData(false, MSRDataType.Pkt81, BufferData, out trks);
                        CardInfo.ETB = trks.EtbData;
                        WriteLog("EncryptedTrks[0] " + MaskForLog(trks.TrkContents[0]));
                        WriteLog("EncryptedTrks[1] " + MaskForLog(trks.TrkContents[1]));
                        WriteLog("EncryptedTrks[2] " + MaskForLog(trks.TrkContents[2]));

                        CardInfo.Track2_1_Obfuscated_Track = trks.TrkContents[1];
                        CardInfo.Track2 = trks.TrkContents[1].Replace(";", "").Replace("?", "");
                        WriteLog("CardInfo.Track2 123 = " + MaskForLog(CardInfo.Track2));
                        CardInfo.Track1_2_Encrypted_Track = trks.TrkContents[0];
                        CardInfo.Track2_2_Encrypted_Track = trks.TrkContents[1];
                        if (!string.IsNullOrEmpty(trks.TrkContents[0]))
                        {
                            string pattern1 = @"(?<=[\^]).+(?=[\^])";
                            Match m1 = Regex.Match(trks.TrkContents[0], pattern1, RegexOptions.IgnoreCase);
                            if (m1.Success)
                            {
                                CardInfo.CardholderName = m1.Value;
                            }
                        }
                        WriteLog("CardInfo.CardholderName = " + MaskForLog(CardInfo.CardholderName));
                        // The split uses the kept ";" and "?" form of the track.
                        // ";1234567890123456=2512101?" gives "1234567890123456" as the card
                        // number, "2512" as the expiry and "101" as the service code.
                        string[] Track2_1array = CardInfo.Track2_1_Obfuscated_Track.Split(new string[] { ";", "=", }, StringSplitOptions.RemoveEmptyEntries);
                        CardInfo.MaskCardID = Track2_1array[0];
                        CardInfo.CardID = Track2_1array[0];
                        WriteLog("CardInfo.MaskCardID = " + MaskForLog(CardInfo.MaskCardID));
                        WriteLog("CardInfo.CardID = " + MaskForLog(CardInfo.CardID));
                        CardInfo.ExpDate = Track2_1array[1].Substring(0, 4);
                        WriteLog("CardInfo.ExpDate = " + MaskForLog(CardInfo.ExpDate));
                        CardInfo.ServiceCode = Track2_1array[1].Substring(4, 3);
                        WriteLog("CardInfo.ServiceCode = " + MaskForLog(CardInfo.ServiceCode));
                        CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                        return;
                    }
                    else if (HeaderData.Equals("E3."))//E3 is MSR only reader
                    {
                        // E3. parses its buffer with the same Pkt81 call and the same field layout
                        // as 81^. The branch then falls through to the end of the method, leaving
                        // GetMSR as the status.
                        CardFlowStatus = eCardFlow.GetMSR;
                        CardInfo.CardInsertMode = eCardInsertMode.MSR;
                        //--- get track data and set parameter value to arrays ---
                        TrackData trks;
                        dev.ParseTrkData(false, MSRDataType.Pkt81, BufferData, out trks);
                        CardInfo.ETB = trks.EtbData;

                        CardInfo.Track2_1_Obfuscated_Track = trks.TrkContents[1];
                        CardInfo.Track2 = trks.TrkContents[1].Replace(";", "").Replace("?", "");
                        WriteLog("CardInfo.Track2 = " + MaskForLog(CardInfo.Track2));
                        CardInfo.Track1_2_Encrypted_Track = trks.TrkContents[0];
                        CardInfo.Track2_2_Encrypted_Track = trks.TrkContents[1];
                        if (!string.IsNullOrEmpty(trks.TrkContents[0]))
                        {
                            string pattern1 = @"(?<=[\^]).+(?=[\^])";
                            Match m1 = Regex.Match(trks.TrkContents[0], pattern1, RegexOptions.IgnoreCase);
                            if (m1.Success)
                            {
                                CardInfo.CardholderName = m1.Value;
                            }
                        }
                        string[] Track2_1array = CardInfo.Track2_1_Obfuscated_Track.Split(new string[] { ";", "=", }, StringSplitOptions.RemoveEmptyEntries);
                        CardInfo.MaskCardID = Track2_1array[0];
                        CardInfo.CardID = Track2_1array[0];
                        CardInfo.ExpDate = Track2_1array[1].Substring(0, 4);
                        CardInfo.ServiceCode = Track2_1array[1].Substring(4, 3);
                        CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                    }
                    else if (HeaderData.Equals("E1."))//E1 is MSR result(contain track2 data that is different with 81^)
                    {
                        // E1. is handled exactly like E3.: the same parse call, the same split and
                        // the same fields set.
                        CardFlowStatus = eCardFlow.GetMSR;
                        CardInfo.CardInsertMode = eCardInsertMode.MSR;
                        //--- get track data and set parameter value to arrays ---
                        TrackData trks;
                        dev.ParseTrkData(false, MSRDataType.Pkt81, BufferData, out trks);
                        CardInfo.ETB = trks.EtbData;

                        CardInfo.Track2_1_Obfuscated_Track = trks.TrkContents[1];
                        CardInfo.Track2 = trks.TrkContents[1].Replace(";", "").Replace("?", "");
                        WriteLog("CardInfo.Track2 = " + MaskForLog(CardInfo.Track2));
                        CardInfo.Track1_2_Encrypted_Track = trks.TrkContents[0];
                        CardInfo.Track2_2_Encrypted_Track = trks.TrkContents[1];
                        if (!string.IsNullOrEmpty(trks.TrkContents[0]))
                        {
                            string pattern1 = @"(?<=[\^]).+(?=[\^])";
                            Match m1 = Regex.Match(trks.TrkContents[0], pattern1, RegexOptions.IgnoreCase);
                            if (m1.Success)
                            {
                                CardInfo.CardholderName = m1.Value;
                            }
                        }
                        string[] Track2_1array = CardInfo.Track2_1_Obfuscated_Track.Split(new string[] { ";", "=", }, StringSplitOptions.RemoveEmptyEntries);
                        CardInfo.MaskCardID = Track2_1array[0];
                        CardInfo.CardID = Track2_1array[0];
                        CardInfo.ExpDate = Track2_1array[1].Substring(0, 4);
                        CardInfo.ServiceCode = Track2_1array[1].Substring(4, 3);
                        CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                    }
                    else if (HeaderData.Equals("QK1"))
                    {
                        // As in A10P mode, the swipe reader is re-armed and stopreset is set
                        // without touching CardFlowStatus or CardInfo.
                        dev.MsrSwipeInit();
                        stopreset = true;
                        return;
                    }
                    else if (HeaderData.Equals("QK3"))
                    {
                        // As in A10P mode, QK3 records a contactless Try_Again and ignores the
                        // buffer.
                        CardFlowStatus = eCardFlow.GetContactless;
                        CardInfo.CardInsertMode = eCardInsertMode.Contactless;
                        CardInfo.Emv_Result = eEMVresult.Try_Again;
                        return;
                    }
                    else if (HeaderData.Equals("QK0") && BufferData[3] == 0x33)
                    {
                        Console.WriteLine("HeaderData.Equals(QK0) && BufferData[3] == 0x33");
                        // As in A10P mode, a QK0 packet needs at least four bytes for this test; a
                        // shorter one throws and ends as Error as well.
                        CardFlowStatus = eCardFlow.Error;
                    }
                    else if (HeaderData.Equals("T62"))
                    {
                        WriteLog("T62 = " + Encoding.ASCII.GetString(BufferData));
                        // The status byte and the two-character code are read at the same offsets
                        // as in the A10P and BEZEL8 branches, with the same mapping to Emv_Result.
                        if (Encoding.ASCII.GetString(BufferData, 3, 1) == "0")
                        {
                            string TC_AC_ARQC = Encoding.ASCII.GetString(BufferData, 4, 2);
                            if (TC_AC_ARQC.Equals("Y1"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Offline_Approved;
                                WriteLog("====> Offline Approved\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("Z1"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Offline_Declined;
                                WriteLog("====> Offline Declined\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("A1") || TC_AC_ARQC.Equals("Z3"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Online_Auth_Required;
                                WriteLog("====> Need to Go-Online\r\n");
                            }
                            else if (TC_AC_ARQC.Equals("B0"))
                            {
                                CardInfo.Emv_Result = eEMVresult.Try_Again;
                                WriteLog("====> Try_Again\r\n");
                            }
                            else
                            {
                                CardInfo.Emv_Result = eEMVresult.Transaction_Terminate;//undefine
                                CardFlowStatus = eCardFlow.Unknown;
                            }
                        }
                        else
                        {
                            CardInfo.Emv_Result = eEMVresult.Transaction_Terminate;//do QK1
                            WriteLog("====> Transaction_Terminate\r\n");
                        }

                    }
                }
                else
                {
                    // An unknown reader mode marks the flow as Unknown without reading the packet.
                    CardFlowStatus = eCardFlow.Unknown;
                    return;
                }
            }
            catch (Exception e)
            {
                // Only CardFlowStatus is replaced. CardInsertMode and any CardInfo fields written
                // before the failure keep their new values. The full exception text is written to
                // the log.
                CardFlowStatus = eCardFlow.Error;
                WriteLog(e.ToString());
            }
        }

        /// <summary>
        /// Replaces every character with "*" so that logs show only the length. Null and empty
        /// values are returned unchanged.
        /// </summary>
        private static string MaskForLog(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // The result has the same length as the input, so "2512" logs as "****". A null value
            // passes through, and string concatenation then prints nothing for it.
            return new string('*', value.Length);
        }
    }
}

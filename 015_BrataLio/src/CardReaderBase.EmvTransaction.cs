/*
 * Runs the EMV chip stage of a card transaction on the reader held in dev, and turns the reader's
 * tag replies into CardInfo fields and the hex TLV string CardInfo.EmvData. Some command methods
 * call dev directly and parse the reply in place. Others send a text command with SendCommand and
 * block on ManualEvent until CardFlowStatus moves to a pass, fail or multi-packet state;
 * AbortTransaction sets that event, so it also ends such a wait. T2H1_GetTxnData fills
 * T2I_TagPool_Txn, which Get_CardInfo_EmvData and SetInfo_Tag57 then read, while T21_GetTagData_TA
 * asks for a fixed tag list and parses the reply itself. Behaviour branches throughout on
 * PaymentType and DLLMode, and T21 builds EmvData only when PaymentType is TSYS.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace BrataLio
{
    public partial class CardReaderBase
    {
        /// <summary>
        /// T21: gets the outcome data (the EMV tags of the transaction) from the reader.
        /// </summary>
        public bool T21_GetOutcomeData()
        {
            // Delegates to T21_GetTagData_TA, so its tag lists, its two-request TSYS path and
            // every CardInfo update it makes apply unchanged.
            return T21_GetTagData_TA();
        }

        /// <summary>
        /// T17 with only the online result and the authorization response code (no tag 91, no
        /// host status).
        /// </summary>
        public bool T71_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39)
        {
            // Fills the remaining three T17 arguments with an empty string and two nulls.
            return T17_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39, "", null, null);
        }

        /// <summary>
        /// Asks the contactless reader (TRXN_TAG_GET) for the tags the cloud report carries and
        /// keeps them, as hex, in CardInfo.Cloud_Contactless_Emv.
        /// </summary>
        public bool Get_TAG_Data()
        {
            byte[] tagarr;
            // The command bytes come from this fixed hex string, two hex digits per byte; the
            // reply is kept as it is and is not parsed.
            byte[] cmd = HexToByte("959B9F3482849F10");
            // A false return from the reader or a null buffer leaves Cloud_Contactless_Emv
            // untouched and reports failure.
            if (!dev.RetriveTagData(cmd, out tagarr) || tagarr == null)
                return false;
            // BitConverter gives dash-separated pairs, so stripping the dashes leaves plain
            // uppercase hex; for example, bytes 0x12,0xAB become "12AB".
            CardInfo.Cloud_Contactless_Emv = BitConverter.ToString(tagarr).Replace("-", "");
            return true;
        }

        /// <summary>
        /// Answers a C5 container: the reader is sent the DET/DEK command, as the card handler does.
        /// </summary>
        public bool send_C5_command()
        {
            byte[] RspDataArray;
            // No request data is passed, the reply buffer is discarded, and only the reader's
            // success flag is returned.
            return dev.DET_DEK_command(null, out RspDataArray);
        }

        /// <summary>
        /// Requests a list of EMV tags, parses the reply into CardInfo and, for TSYS, also builds
        /// CardInfo.EmvData; tag 57 feeds SetInfo_Tag57 and the name tags feed CardholderName. The
        /// only false returns follow a non-zero reader status; entries with tags it does not know
        /// are skipped or copied without interpretation.
        /// </summary>
        public bool T21_GetTagData_TA()
        {
            List<string> tagname = new List<string>();
            List<string> tagnameSecond = new List<string>();


            // TSYS asks for two batches, tagname then tagnameSecond, each sent as its own request.
            // EmvData is cleared here because the TSYS path rebuilds it from scratch below.
            if (PaymentType == "TSYS"){
                CardInfo.EmvData = "";
                tagname.Add("DF79"); // Kernel Version
                tagname.Add("DF78"); // Serial Number
                tagname.Add("9F40");
                tagname.Add("9F02");
                tagname.Add("9F03");
                tagname.Add("9F26");
                tagname.Add("4F");
                tagname.Add("9F06");
                tagname.Add("82");
                tagname.Add("9F36");
                tagname.Add("9F34");
                tagname.Add("9F27");
                tagname.Add("9F39");
                tagname.Add("9F33");
                tagname.Add("9F1A");
                tagname.Add("9F35");
                tagname.Add("95");
                tagname.Add("5F2A");
                tagname.Add("9A");
                tagname.Add("9B");
                tagname.Add("9F21");
                tagname.Add("9C");

                tagnameSecond.Add("9F37");
                tagnameSecond.Add("5F2D");
                tagnameSecond.Add("91");
                tagnameSecond.Add("5F34");
                tagnameSecond.Add("84");
                tagnameSecond.Add("9F10");
                tagnameSecond.Add("9F5B");
                tagnameSecond.Add("5F20");
                tagnameSecond.Add("56");
                tagnameSecond.Add("DF8101");
                tagnameSecond.Add("57");
            } else {
                // Other processors fetch only what is still missing: 9F06 when either AID field is
                // empty, and 57 when either the encrypted track or the masked card number is
                // empty. The name and application-label tags are requested every time.
                if (string.IsNullOrEmpty(CardInfo.AID) || string.IsNullOrEmpty(CardInfo.AID_Full)){
                    tagname.Add("9F06");
                }

                if (string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track) || string.IsNullOrEmpty(CardInfo.MaskCardID)){
                    tagname.Add("57");
                }

                tagname.Add("5F20");
                tagname.Add("56");
                tagname.Add("DF8101");
                tagname.Add("9F12");
            }

            // An empty list means there is nothing to ask, which counts as success.
            if (tagname.Any() == false) return true;

            WriteLog("Send T21 123");
            // Tag names are joined with 0x1A and sent as ASCII; for example, ["5F20","56"] gives
            // "5F20\x1A56".
            string tagstr = tagname[0];
            for (int i = 1; i < tagname.Count; i++)
                tagstr += "\u001A" + tagname[i];

            string tagstrSecond = "";
            if (PaymentType == "TSYS") {
                tagstrSecond = tagnameSecond[0];
                for (int i = 1; i < tagnameSecond.Count; i++)
                    tagstrSecond += "\u001A" + tagnameSecond[i];
            }

            byte[] byte_resp;
            byte[] request = Encoding.ASCII.GetBytes(tagstr);
            ConsoleWrite(request);
            int nStatus = dev.EmvGetTagValues(request, out byte_resp);
            Console.WriteLine("nStatus = " + nStatus);
            Console.WriteLine("Resp length ===>" + (byte_resp == null ? 0 : byte_resp.Length));
            // A non-zero status stops the method before any CardInfo field is touched, except
            // EmvData, which the TSYS path has already cleared.
            if (nStatus != 0) { WriteLog("Fail to Get Outcome Data (T21), Code = " + nStatus); return false; }

            byte[] byte_respSecond = new byte[0];
            byte[] requestSecond = Encoding.ASCII.GetBytes(tagstrSecond);
            ConsoleWrite(requestSecond);

            if (PaymentType == "TSYS") {
                // The second TSYS batch must also succeed; if it fails, the first reply is
                // discarded too.
                int nStatusSecond = dev.EmvGetTagValues(requestSecond, out byte_respSecond);
                if (nStatusSecond != 0) { WriteLog("Fail to Get Outcome Data (T21) for TSYS second part, Code = " + nStatusSecond); return false; }
            }


            string response = Encoding.ASCII.GetString(byte_resp);
            string responseSecond = "";
            if (PaymentType == "TSYS") {
                responseSecond = Encoding.ASCII.GetString(byte_respSecond);
            }

            // The first three characters of each reply are skipped. The rest is split on 0x1A into
            // entries of the form tag 0x1C length 0x1C value, and for TSYS the second reply's
            // entries are appended after the first's.
            var Outcome_Data = response.Substring(3).Split('\x1A');
            if (PaymentType == "TSYS") {
                var OutcomeSecond_Data = responseSecond.Substring(3).Split('\x1A');
                Outcome_Data = Outcome_Data.Concat(OutcomeSecond_Data).ToArray();
            }

            // CloudT21 receives every non-empty entry except tag 57, concatenated in raw form with
            // the 0x1C separators included.
            CardInfo.CloudT21 = "";
            foreach (string data in Outcome_Data)
            {
                if (data == "") continue;

                // Tag 57 is handled in this first pass only for TSYS. Any 5F24 and 5F30 items that
                // SetInfo_Tag57 appends therefore land in EmvData ahead of the tag TLVs added by
                // the second pass.
                if (data.Substring(0, 2) == "57")
                {
                    string[] Tagvalue = data.Split('\x1C');

                    if (PaymentType == "TSYS"){ // the other processors take tag 57 in the loop below
                        if (DLLMode == "TELLENEX" || (DLLMode == "SCR215E_PT_A10P" && Tagvalue[2].Length > 40)){ //Track 2 Equivalent Data (Length Must Be > 20, In Hex string)
                            Tagvalue[2] = AscToStr(Tagvalue[2]);
                        }
                        // Tagvalue[2] is the value field; SetInfo_Tag57 derives the track, card
                        // number, masked number and expiry from it.
                        SetInfo_Tag57(Tagvalue[2]);
                    }
                }
                else
                {
                    CardInfo.CloudT21 += data;
                }
            }
            for (int a = 0; a < Outcome_Data.Length; a++)
            {
                // The second pass looks at every entry again, including tag 57; entries with fewer
                // than three fields are ignored.
                string[] Tagvalue = Outcome_Data[a].Split('\x1C');
                if (Tagvalue.Length == 3){
                    // Entries with exactly three fields keep tag, length and value glued together;
                    // for example, "95", "05" and "0000008000" become "95050000008000".
                    if (Tagvalue[0] == "95"){
                        //TSYS 還是要用上一個的95
                        CardInfo.Cloud_Emv_Tag95 = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                    } else if (Tagvalue[0] == "9B"){
                        CardInfo.Cloud_Emv_Tag9B = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                    } else if (Tagvalue[0] == "9F34") {
                        CardInfo.Cloud_Emv_Tag9F34 = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                    }

                    if (Tagvalue[0] == "5F20"){
                        // 5F20 holds the name as hex-encoded characters, and ConvertHex turns it
                        // back into text.
                        CardInfo.CardholderName = ConvertHex(Tagvalue[2]);
                    } else if (Tagvalue[0] == "56"){
                        // For 56 and DF8101, the greedy pattern takes the text between the first
                        // and the last caret, so "B123^NAME/TEST^2512" yields "NAME/TEST". A value
                        // with fewer than two carets leaves CardholderName as it was.
                        string pattern = @"(?<=[\^]).+(?=[\^])";
                        Match result = Regex.Match(ConvertHex(Tagvalue[2]), pattern, RegexOptions.IgnoreCase);
                        if (result.Success){
                            CardInfo.CardholderName = result.Value;
                        }
                    } else if (Tagvalue[0] == "DF8101"){
                        string pattern = @"(?<=[\^]).+(?=[\^])";
                        Match result = Regex.Match(ConvertHex(Tagvalue[2]), pattern, RegexOptions.IgnoreCase);
                        if (result.Success){
                            CardInfo.CardholderName = result.Value;
                        }
                    }
                }

                // From here on an entry needs at least three fields. The TSYS branch appends every
                // such entry to EmvData; the other processors only pick out 57, 9F06 and 9F12.
                if (Tagvalue.Length >= 3){

                    if (PaymentType == "TSYS") {
                        if (Tagvalue[0] == "57"){
                            // Before the tag 57 TLV, the kernel version and device serial number
                            // already stored in CardInfo are appended.
                            CardInfo.EmvData += CardInfo.TagDF79_KernelVerNo;
                            CardInfo.EmvData += CardInfo.TagDF78_DevSerialNo;
                            string track2 = Tagvalue[2].ToUpper();
                            // The card number is taken only when the D separator sits at index 13
                            // to 19. For example, "4000000000000002D2512..." has D at 16, giving a
                            // 16-digit MaskCardID and ExpDate "2512".
                            int nIndex = track2.IndexOf("D");
                            if (nIndex > 12 && nIndex < 20){
                                CardInfo.MaskCardID = track2.Substring(0, nIndex);
                                if (track2.Length > nIndex + 4)
                                    CardInfo.ExpDate = track2.Substring(nIndex + 1, 4);
                            }
                        }

                        // TSYS resolves the cardholder name again in this pass, so entries with
                        // more than three fields follow the same name rules.
                        if (Tagvalue[0] == "5F20"){
                            CardInfo.CardholderName = ConvertHex(Tagvalue[2]);
                        } else if (Tagvalue[0] == "56"){
                            string pattern = @"(?<=[\^]).+(?=[\^])";
                            Match result = Regex.Match(ConvertHex(Tagvalue[2]), pattern, RegexOptions.IgnoreCase);
                            if (result.Success){
                                CardInfo.CardholderName = result.Value;
                            }
                        } else if (Tagvalue[0] == "DF8101"){
                            string pattern = @"(?<=[\^]).+(?=[\^])";
                            Match result = Regex.Match(ConvertHex(Tagvalue[2]), pattern, RegexOptions.IgnoreCase);
                            if (result.Success){
                                CardInfo.CardholderName = result.Value;
                            }
                        }

                        // For TELLENEX, the converted value gets a new length field: half its
                        // character count in lowercase hex, padded to two digits; for example, 38
                        // characters give "13".
                        if (DLLMode == "TELLENEX" && Tagvalue[0] == "57") {
                            Tagvalue[2] = AscToStr(Tagvalue[2]);
                            Tagvalue[1] = Convert.ToString(Tagvalue[2].Length / 2, 16).PadLeft(2, '0');
                            CardInfo.EmvData += Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                        } else {
                            CardInfo.EmvData += Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                        }

                        // The TSYS branch keeps the bare value of 95, 84, 82, 9F10, 9B and 9F34 in
                        // their CardInfo fields, and the full tag-length-value in the matching
                        // Cloud_Emv_Tag field.
                        if (Tagvalue[0] == "95"){
                            CardInfo.Tag95_TVR = Tagvalue[2];
                            CardInfo.Cloud_Emv_Tag95 = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                        } else if (Tagvalue[0] == "84"){
                            CardInfo.Tag84_AID = Tagvalue[2];
                            CardInfo.Cloud_Emv_Tag84 = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                        } else if (Tagvalue[0] == "82"){
                            CardInfo.Tag82_AIP = Tagvalue[2];
                            CardInfo.Cloud_Emv_Tag82 = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                        } else if (Tagvalue[0] == "9F10"){
                            CardInfo.Tag9F10_IAD = Tagvalue[2];
                            CardInfo.Cloud_Emv_Tag9F10 = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                        } else if (Tagvalue[0] == "9B"){
                            CardInfo.Tag9B_TSI = Tagvalue[2];
                            CardInfo.Cloud_Emv_Tag9B = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                        } else if (Tagvalue[0] == "9F34"){
                            CardInfo.Tag9F34_CVM_Result = Tagvalue[2];
                            // A six-character CVM result whose last byte is 00 and whose method is
                            // 1E or 5E sets IsSignature (for example "1E0300"). A last byte of 02
                            // with method 1F or 5F sets IsNoCvm. Neither flag is cleared here.
                            if ((CardInfo.Tag9F34_CVM_Result.Length) == 6 && (CardInfo.Tag9F34_CVM_Result.Substring(4, 2)) == "00")
                                if ((CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "1E" || (CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "5E" || (CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "5E")
                                    CardInfo.IsSignature = true;
                            if ((CardInfo.Tag9F34_CVM_Result.Length) == 6 && (CardInfo.Tag9F34_CVM_Result.Substring(4, 2)) == "02")
                                if ((CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "1F" || (CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "5F")
                                    CardInfo.IsNoCvm = true;

                            CardInfo.Cloud_Emv_Tag9F34 = Tagvalue[0] + Tagvalue[1] + Tagvalue[2];
                        } else if (Tagvalue[0] == "5F34"){
                            // The PAN sequence number is forced to three characters: "0001" keeps
                            // its last three as "001", and "1" is left-padded to "001".
                            string pn = Tagvalue[2];
                            if (pn.Length > 3){
                                pn = pn.Substring(pn.Length - 3);
                            }
                            else if (pn.Length < 3){
                                pn = pn.PadLeft(3, '0');
                            }

                            CardInfo.Tag5F34_PanSeqNo = pn;
                        }

                    } else if (Tagvalue[0] == "57"){
                        // For tag 57 outside TSYS, the same conversion rules as in the first pass
                        // apply before SetInfo_Tag57 fills the track fields.
                        if (DLLMode == "TELLENEX") {
                            Tagvalue[2] = AscToStr(Tagvalue[2]);
                        }

                        if (DLLMode == "SCR215E_PT_A10P" && Tagvalue[2].Length > 40){ //Track 2 Equivalent Data (Length Must Be > 20, In Hex string)
                            Tagvalue[2] = AscToStr(Tagvalue[2]);
                        }
                        SetInfo_Tag57(Tagvalue[2]);
                    } else if (Tagvalue[0] == "9F06") {
                        SetInfo_Tag9F06(Tagvalue[2]);
                    } else if (Tagvalue[0] == "9F12") {
                        // 9F12 arrives as hex-encoded text, so it is converted before
                        // SetInfo_Tag9F12 stores it.
                        SetInfo_Tag9F12(ConvertHex(Tagvalue[2]));
                    }
                }
            }

            if (PaymentType == "TSYS") {
                // These two fixed TLV items close EmvData after every parsed tag.
                CardInfo.EmvData += "DF78021234";   // Serial Number + Tag Length + Value
                CardInfo.EmvData += "DF790430312E30";   //Kernel Version + Tag Length + Value
                WriteLog("EmvData length = " + CardInfo.EmvData.Length);
            }
            return true;
        }

        /// <summary>
        /// Fills the track and card-number fields from a tag 57 value in which D (or =) separates
        /// the card number from expiry and service code. Track2, CardID and
        /// Track2_2_Encrypted_Track are set only while the encrypted track is empty; MaskCardID is
        /// overwritten on every call. It also appends 5F24 and 5F30 to EmvData when T2I_TagPool_Txn
        /// lacks them, so two calls append them twice.
        /// </summary>
        private void SetInfo_Tag57(string TagData) {
            string splitChar = "D";
            if (string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track)) {
                System.Console.WriteLine("string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track) = " + string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track));
                if (DLLMode == "DRAVENO_PT_MCH200" || DLLMode == "SPAD001" || DLLMode == "A10P" || DLLMode == "BEZEL8" || DLLMode == "SCR215E_PT_A10P" || DLLMode == "PT") {
                    CardInfo.Track2 = TagData.Replace("D", "=");

                    if(CardInfo.Track2.IndexOf('F') == (CardInfo.Track2.Length - 1)){
                        CardInfo.Track2 = CardInfo.Track2.Remove(CardInfo.Track2.IndexOf('F'), 1);
                        CardInfo.Track2_1_Obfuscated_Track = CardInfo.Track2;
                    }


                    if (string.IsNullOrEmpty(CardInfo.CardID)) {
                        System.Console.WriteLine("string.IsNullOrEmpty(CardInfo.CardID) = " + string.IsNullOrEmpty(CardInfo.CardID));
                        CardInfo.CardID = TagData;
                        // The separator is D when it is found at index 0 to 19. Otherwise = is
                        // tried, and if found past index 0 it becomes the separator for the rest
                        // of this method.
                        int nIndex = CardInfo.CardID.IndexOf(splitChar);
                        if (nIndex < 0 || nIndex > 19) {
                            nIndex = CardInfo.CardID.IndexOf("=");
                            if (nIndex > 0)
                                splitChar = "=";
                        }
                        if (nIndex > 0) {
                            CardInfo.CardID = CardInfo.CardID.Substring(0, nIndex);
                            // ExpDate is read from Track2 at the same offset, which works because
                            // replacing D with = keeps every position; a separator at index 0
                            // counts as none.
                            CardInfo.ExpDate = CardInfo.Track2.Substring(nIndex + 1, 4);
                        }
                        nIndex = CardInfo.CardID.IndexOf("F");
                        if (nIndex > 0)
                            CardInfo.CardID = CardInfo.CardID.Substring(0, nIndex);
                    }
                } else
                    CardInfo.Track2_2_Encrypted_Track = TagData;
                    
                // CheckClearText_Emv returns at once when the encrypted track is still empty,
                // which is the case after the reader-mode branch above.
                CheckClearText_Emv();
            }
            // MaskCardID is rebuilt on every call with the same separator rules, then cut at the
            // first F found after index 0.
            CardInfo.MaskCardID = TagData;
            int nIndex2 = CardInfo.MaskCardID.IndexOf(splitChar);
            if (nIndex2 < 0 || nIndex2 > 19){
                nIndex2 = CardInfo.MaskCardID.IndexOf("=");
                if (nIndex2 > 0)
                    splitChar = "=";
            }
            if (nIndex2 > 0) {
                CardInfo.MaskCardID = CardInfo.MaskCardID.Substring(0, nIndex2);
            }
            nIndex2 = CardInfo.MaskCardID.IndexOf("F");
            if (nIndex2 > 0)
                CardInfo.MaskCardID = CardInfo.MaskCardID.Substring(0, nIndex2);
            try {
                // With no separator, IndexOf gives -1, so the expiry is read from the start of the
                // value. A value too short for these substrings throws, and the empty catch drops
                // the rest while keeping anything already appended.
                int nExpiryStart = TagData.IndexOf(splitChar) + 1;
                string pattern = TagData.Substring(nExpiryStart, 4);
                string servicecode = TagData.Substring(nExpiryStart + 4, 3);
                if (!T2I_TagPool_Txn.ContainsKey("5F24")) {
                    DateTime lastDayOfMonth;
                    // The yyMM expiry becomes the last day of that month: the parsed first day
                    // plus one month, minus one day. A February expiry in a leap year therefore
                    // ends in 29 and a December one in 31, written as "5F2403" plus yyMMdd.
                    if (DateTime.TryParseExact(pattern, "yyMM", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out lastDayOfMonth)) {
                        DateTime monthEndDate = lastDayOfMonth.AddMonths(1).AddDays(-1);
                        CardInfo.EmvData += "5F2403" + monthEndDate.ToString("yyMMdd");
                    }
                }
                if (!T2I_TagPool_Txn.ContainsKey("5F30")){
                    // The service code prefers the pool's own tag 57 value, parsed with the same
                    // separator. The three characters follow "5F30020", so code 201 gives
                    // "5F30020201".
                    if (T2I_TagPool_Txn.ContainsKey("57")) {
                        string track2 = T2I_TagPool_Txn["57"].Value;
                        int nExpiryStartDF57 = track2.IndexOf(splitChar) + 1; 
                        string servicecodeDF57 = track2.Substring(nExpiryStartDF57 + 4, 3); 
                        CardInfo.EmvData += "5F30020" + servicecodeDF57;
                    }
                    else
                        CardInfo.EmvData += "5F30020" + servicecode;
                }
            }catch(Exception){
            }
        }
        /// <summary>
        /// Keeps the first AID seen: AID_Full takes the whole value and AID only its first 10
        /// characters, so a 14-character AID keeps 10. Fields that are already set are not
        /// overwritten.
        /// </summary>
        private void SetInfo_Tag9F06(string TagData){
            if (string.IsNullOrEmpty(CardInfo.AID_Full)){
                CardInfo.AID_Full = TagData;
                WriteLog("EMV Application Selected, AID = " + CardInfo.AID_Full + "\r\n");
            }
            
            if (string.IsNullOrEmpty(CardInfo.AID)){
                CardInfo.AID = TagData;
                if (CardInfo.AID.Length > 10){
                    CardInfo.AID = CardInfo.AID.Substring(0, 10);
                }
            }
        }

        /// <summary>
        /// Logs every 9F12 value but stores only the first; a later call with a different label
        /// leaves Tag9F12_APPname unchanged.
        /// </summary>
        private void SetInfo_Tag9F12(string TagData)
        {
            WriteLog("EMV Application Selected, APPname = " + TagData + "\r\n");
            if (string.IsNullOrEmpty(CardInfo.Tag9F12_APPname))
            {
                CardInfo.Tag9F12_APPname = TagData;
                WriteLog("EMV Application Selected, APPname = " + CardInfo.Tag9F12_APPname + "\r\n");
            }
        }

        /// <summary>
        /// Sends T27 and blocks without a timeout until ManualEvent is set. Only a CardFlowStatus
        /// in the T28 pass state counts as success. AbortTransaction also sets the event, in which
        /// case the result depends on whatever status was left in place.
        /// </summary>
        public bool T27_GetOnlineAuthData()
        {
            WriteLog("Send T27\r\n");

            CardFlowStatus = eCardFlow.Emv_T27_GetOnlineAuthData;
            // The event is reset before the command goes out, so a signal left from an earlier
            // exchange cannot end this wait early.
            ManualEvent.Reset();

            int nStatus = SendCommand("T27", false);
            if (nStatus != 0) { WriteLog("Fail to Get Online Auth Data (T27), Code = " + nStatus); return false; }

            ManualEvent.WaitOne();

            return (CardFlowStatus == eCardFlow.Emv_T28_GetOnlineAuthData_Pass);
        }

        /// <summary>
        /// Pulls the chip transaction data in packets into T2I_TagPool_Txn, which
        /// Get_CardInfo_EmvData and SetInfo_Tag57 read afterwards.
        /// </summary>
        public bool T2H1_GetTxnData()
        {
            WriteLog("Send T2H1");

            byte[] byte_resp;
            byte[] request = Encoding.ASCII.GetBytes("1");
            byte[] requestDFDF = Encoding.ASCII.GetBytes("10");
            byte[] sendRequest;
            int i = 0;
            string returnFlag = "1";
            // The pool is cleared first so that it holds only this transaction's tags.
            T2I_TagPool_Txn.Clear();

            sendRequest = request;
            // The body runs at most seven times: the checks at i = 0 to 5 continue and i = 6
            // stops. A flag other than 0 or 1 repeats the previous request, and running out of
            // rounds still returns true.
            do
            {
                // The first request is "1"; once the reader reports more data, every further
                // packet is requested with "10".
                int nStatus = dev.EmvGetTransactionData(sendRequest, out byte_resp);
                if (nStatus != 0) { WriteLog("Fail to Get Online Auth Data (T2H1), Code = " + nStatus); return false; }

                string response = Encoding.ASCII.GetString(byte_resp);
                // Character 3 of the reply is the message status flag and the entries start at
                // character 6; each 0x1A-separated entry is handed to ParsingEmv.
                returnFlag = response.Substring(3, 1);
                var Outcome_Data = response.Substring(6).Split('\x1A');
                for (int a = 0; a < Outcome_Data.Length; a++)
                    ParsingEmv(Outcome_Data[a]);

                //4-[Message Status] 	- “0” if there are more chip data contents 
                //or “1” if this is the last response message. 
                if (returnFlag == "1") break; //Return Flag = 1, Stop to get response
                //Return Flag = 0, Send Command DFDF to get next response packet
                else if (returnFlag == "0") {
                    sendRequest = requestDFDF;
                }
            }
            while (i++ <= 5);

            return true;
        }


        /// <summary>
        /// Turns a string of hex digit pairs into one character per byte value; for example, "4E41"
        /// gives "NA". An odd length, a non-hex pair or null throws inside, prints the message and
        /// yields an empty string.
        /// </summary>
        public static string ConvertHex(String hexString)
        {
            try
            {
                string ascii = string.Empty;

                for (int i = 0; i < hexString.Length; i += 2)
                {
                    String hs = string.Empty;

                    hs = hexString.Substring(i, 2);
                    uint decval = System.Convert.ToUInt32(hs, 16);
                    char character = System.Convert.ToChar(decval);
                    ascii += character;

                }

                return ascii;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            return string.Empty;
        }
        ////////////////////////////////////////////////////////////////////////////////////
        public void Get_CardInfo_EmvData()
        {
            // Rebuilds CardInfo.EmvData from T2I_TagPool_Txn in the pool's enumeration order, so
            // T2H1_GetTxnData must have filled the pool first; the tags it knows also set their
            // CardInfo fields.
            System.Console.WriteLine("Get_CardInfo_EmvData");
            CardInfo.EmvData = "";
            foreach (KeyValuePair<string, TagFormat> Tag in T2I_TagPool_Txn)
            {
                // Tag 57 is skipped entirely for SCR215E_PT_A10P. Only TELLENEX_TORLERIX and
                // DRAVENO_PT_MCH200 copy its TLV into EmvData, each followed by the fixed
                // serial-number and kernel-version items.
                if (Tag.Key == "57")
                {
                    if (DLLMode != "SCR215E_PT_A10P") {
                        if (DLLMode == "TELLENEX_TORLERIX" || DLLMode == "DRAVENO_PT_MCH200") {
                            CardInfo.EmvData += Tag.Value.Name + Tag.Value.Format + Tag.Value.Value;
                            CardInfo.EmvData += "DF78021234";   // Serial Number + Tag Length + Value
                            CardInfo.EmvData += "DF790430312E30";   //Kernel Version + Tag Length + Value
                        }
                        
                        string emv57data = "";
                        // TA, PT, DRAVENO_PT_MCH200 and TELLENEX_TORLERIX hand the value to
                        // SetInfo_Tag57 as is; other modes pass it through AscToStr first.
                        if (DLLMode == "TA" || DLLMode == "PT" || DLLMode == "DRAVENO_PT_MCH200" || DLLMode == "TELLENEX_TORLERIX") {
                            emv57data = Tag.Value.Value;
                        }
                        else {
                            emv57data = AscToStr(Tag.Value.Value);
                        }
                        SetInfo_Tag57(emv57data);
                    }
                }
                else
                {
                    if (Tag.Key == "95")
                    {
                        CardInfo.Tag95_TVR = Tag.Value.Value;
                    }
                    else if (Tag.Key == "9B")
                    {
                        CardInfo.Tag9B_TSI = Tag.Value.Value;
                    }
                    else if (Tag.Key == "84")
                    {
                        CardInfo.Tag84_AID = Tag.Value.Value;
                    }
                    else if (Tag.Key == "82")
                    {
                        CardInfo.Tag82_AIP = Tag.Value.Value;
                    }
                    else if (Tag.Key == "9F10")
                    {
                        CardInfo.Tag9F10_IAD = Tag.Value.Value;
                    }
                    else if (Tag.Key == "9F06")
                    {
                        // Unlike SetInfo_Tag9F06, this overwrites AID with the whole value and
                        // leaves AID_Full alone.
                        CardInfo.AID = Tag.Value.Value;
                    }
                    else if (Tag.Key == "5F20")
                    {
                        CardInfo.CardholderName = ConvertHex(Tag.Value.Value);
                    }
                    else if (Tag.Key == "56")
                    {
                        string str = ConvertHex(Tag.Value.Value);
                        string pattern = @"(?<=[\^]).+(?=[\^])";
                        Match result = Regex.Match(str, pattern, RegexOptions.IgnoreCase);
                        if (result.Success)
                        {
                            CardInfo.CardholderName = result.Value;
                        }
                    }
                    else if (Tag.Key == "9F34")
                    {
                        CardInfo.Tag9F34_CVM_Result = Tag.Value.Value;
                        // The same CVM rule as in T21 applies: "5E0300" sets IsSignature and
                        // "1F0302" sets IsNoCvm.
                        if ((CardInfo.Tag9F34_CVM_Result.Length) == 6 && (CardInfo.Tag9F34_CVM_Result.Substring(4, 2)) == "00")
                        {
                            if ((CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "1E" || (CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "5E")
                            {
                                CardInfo.IsSignature = true;
                            }
                        }else if ((CardInfo.Tag9F34_CVM_Result.Length) == 6 && (CardInfo.Tag9F34_CVM_Result.Substring(4, 2)) == "02"){
                            if ((CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "1F" || (CardInfo.Tag9F34_CVM_Result.Substring(0, 2)) == "5F"){
                                CardInfo.IsNoCvm = true;
                            }
                        }
                    }
                    else if (Tag.Key == "5F34")
                    {
                        string pn = Tag.Value.Value;
                        if (pn.Length > 3)
                        {
                            pn = pn.Substring(pn.Length - 3);
                        }
                        else if (pn.Length < 3)
                        {
                            pn = pn.PadLeft(3, '0');
                        }
                        CardInfo.Tag5F34_PanSeqNo = pn;
                    }

                    if (DLLMode == "TA" && (Tag.Key == "9F1E" || Tag.Key == "9F53"))
                    {
                        //A10跟卡機自己的序號會不同，Cloud會驗DR加簽，造成交易TVR會不同
                        //所以排出
                    }
                    else
                    {
                        // Every tag other than 57, including those handled above, is appended as
                        // name, format and value exactly as the pool holds them.
                        CardInfo.EmvData += Tag.Value.Name + Tag.Value.Format + Tag.Value.Value;
                    }
                }
            }
            WriteLog("EmvData length = " + CardInfo.EmvData.Length + "\r\n");
        }

        /// <summary>
        /// Keeps sending T330 and waits without a timeout after each send. A multi-packet status is
        /// logged, and any status other than the quick-chip pass state sends T330 again. Only a
        /// non-zero send status returns false.
        /// </summary>
        public bool T330_Txn_QuickChip()
        {
            while (true)
            {
                CardFlowStatus = eCardFlow.Emv_T33_StartTxn_QuickChip;
                ManualEvent.Reset();
                WriteLog("Send T330");
                int nStatus = SendCommand("T330", false);
                if (nStatus != 0)
                {
                    WriteLog("Fail to Quick Chip Transation Start (T330), Code = " + nStatus);
                    return false;
                }

                ManualEvent.WaitOne();

                if (CardFlowStatus == eCardFlow.Emv_T34_MultiPacket)
                    WriteLog("Get data in process");
                else if (CardFlowStatus == eCardFlow.Emv_T34_StartTxn_QuickChip_Pass)
                    break;
            }
            return true;
        }

        /// <summary>
        /// Starts a quick-chip transaction with T33 and makes up to three tries. A 10-second
        /// silence or an ICC fallback status leads to another try, and three tries without success
        /// return false.
        /// </summary>
        public bool T33_StartTxn_QuickChip(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType, string DataObecjts = "")
        {
            WriteLog("Send T33");

            CardFlowStatus = eCardFlow.Emv_T33_StartTxn_QuickChip;
            // T12_Status is reset to Pass here; the pass branch below skips T43 and T21 when it
            // reads ReturnAppList.
            T12_Status = eT12_Status.Pass;

            double d_TxnAmt = 0;
            string str_TxnAmt = "".PadLeft(12, '0');
            // Amounts are sent in cents as 12 digits: "10.50" becomes 1050 and then
            // "000000001050". An unparsable amount counts as 0.
            if (double.TryParse(TxnAmt, out d_TxnAmt))
            {
                d_TxnAmt = d_TxnAmt * 100;
            }

            if (!string.IsNullOrEmpty(TipAmt)) {
                //SCREDIT-858
                //旅遊模式的交易，T20會傳TipAmount
                //T33金額要將主金額與小費額相加
                //32.34 + 0.66 = 33.00 (3300)
                double tipAmt = 0;
                if (double.TryParse(TipAmt, out tipAmt)) {
                    tipAmt = tipAmt * 100;
                    d_TxnAmt += tipAmt;
                }
            }

            str_TxnAmt = d_TxnAmt.ToString().PadLeft(12, '0');
            if (string.IsNullOrEmpty(TxnCurrCode))
                TxnCurrCode = "";

            // The currency code from GetCurrencyCode is prefixed with "2" before it goes into the
            // command.
            string str_TxnCurrCode = GetCurrencyCode(TxnCurrCode.ToUpper());
            str_TxnCurrCode = "2" + str_TxnCurrCode;

            string cmd = "";
            if (DLLMode == "BEZEL8") {
                // Fields are separated by 0x1A in this order: amount, a zero second amount,
                // currency, then TranType.
                cmd = "T33" + '\x1A' + str_TxnAmt + '\x1A' + "000000000000" + '\x1A' + str_TxnCurrCode + '\x1A' + TranType + "";
            }else{
                cmd = "T33" + '\x1A' + str_TxnAmt + '\x1A' + "000000000000" + '\x1A' + str_TxnCurrCode + '\x1A' + TranType + "";

            }

            WriteLog(cmd.Replace("\u001A", "<1A>"));
            // CloudT33 keeps the same text that is logged, with the separators shown as "<1A>".
            CardInfo.CloudT33 = cmd.Replace("\u001A", "<1A>");
            for (int i = 0; i < 3; i++)
            {
                CardFlowStatus = eCardFlow.Emv_T33_StartTxn_QuickChip;
                T34_Status = eT34_Status.Unknown;
                // Each try resets T34_Status to Unknown and resets the event, so results from the
                // previous try are not read again.
                ManualEvent.Reset();

                int nStatus = SendCommand(cmd, false);

                if (nStatus != 0)
                {
                    WriteLog("Fail to Quick Chip Transation Start (T33), Code = " + nStatus);
                    return false;
                }

                // After 10 seconds without a reply, the event is set and the try is marked as an
                // ICC fallback. The loop then moves straight to the next try, without the 500 ms
                // pause.
                if (ManualEvent.WaitOne(10000) == false)
                {
                    ManualEvent.Set();
                    // no_response do fallback
                    CardFlowStatus = eCardFlow.Emv_T34_StartTxn_QuickChip_Fail;
                    T34_Status = eT34_Status.ICC_Error_Fallback;
                    WriteLog("Send T34 Retry ( No Response )");
                }
                else
                {
                    // A Demo payment returns at once on any reply, unless the reader mode is
                    // SCR215E_PT_A10P.
                    if (PaymentType == "Demo" && DLLMode != "SCR215E_PT_A10P") {
                        return true;
                    }
                    else if (CardFlowStatus == eCardFlow.Emv_T34_StartTxn_QuickChip_Pass)
                    {
                        // On pass, readers outside the listed modes that did not return an
                        // application list also fetch TransArmor track data (T43), then the
                        // outcome tags (T21). If either fails, the start fails.
                        if (T12_Status != eT12_Status.ReturnAppList && DLLMode != "TELLENEX_TORLERIX" && DLLMode != "DRAVENO_PT_MCH200" && DLLMode != "A10P" && DLLMode != "BEZEL8")
                        {
                            if (T43_GetTaTrackData() == false)
                                return false;
                            else
                                if (T21_GetTagData_TA() == false)
                                    return false;
                        }

                        return true;
                    }
                    else if (CardFlowStatus == eCardFlow.Emv_T34_MultiPacket)
                    {
                        // A multi-packet reply is drained with T330 exactly as T330_Txn_QuickChip
                        // does, waiting without a timeout until the pass state.
                        while (true)
                        {
                            CardFlowStatus = eCardFlow.Emv_T33_StartTxn_QuickChip;
                            ManualEvent.Reset();
                            WriteLog("Send T330");
                            nStatus = SendCommand("T330", false);
                            if (nStatus != 0)
                            {
                                WriteLog("Fail to Quick Chip Transation Start (T330), Code = " + nStatus);
                                return false;
                            }

                            ManualEvent.WaitOne();

                            if (CardFlowStatus == eCardFlow.Emv_T34_MultiPacket)
                                WriteLog("Get data in process");
                            else if (CardFlowStatus == eCardFlow.Emv_T34_StartTxn_QuickChip_Pass)
                                break;
                        }
                        return true;
                    }
                    else if (CardFlowStatus == eCardFlow.Emv_SIG_Select_AP)
                    {
                        // Emv_SIG_Select_AP also ends the start with true, leaving the next step
                        // to the caller.
                        return true;
                    }
                    else
                    {
                        // Any other status retries after 500 ms only when T34_Status reports ICC
                        // fallback; otherwise the start fails at once.
                        if (T34_Status == eT34_Status.ICC_Error_Fallback)
                        {
                            WriteLog("Send T34 Retry ( Reply T3414... )");
                            Thread.Sleep(500);
                        }
                        else
                        {
                            WriteLog("Fail to Quick Chip Transation Start (T33)");
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// No T41 is sent for modes other than MITANIX2 and TELLENEX, or for TSYS and Demo
        /// payments; the track is simply marked as clear-text track 2. Otherwise the method waits
        /// up to 10 seconds for the reply and succeeds only on the T42 pass state.
        /// </summary>
        public bool T41_GetLastETB()
        {
            if ((DLLMode != "MITANIX2" && DLLMode != "TELLENEX") || PaymentType == "TSYS" || PaymentType == "Demo") {
                CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
                return true;
            }

            WriteLog("Send T41");

            CardFlowStatus = eCardFlow.Emv_T41_GetETB;
            ManualEvent.Reset();

            int nStatus = SendCommand("T41", false);
            if (nStatus != 0)
            {
                WriteLog("Fail to Get Last ETB (T41), Code = " + nStatus);
                return false;
            }

            WriteLog("Send T41 Complete.");
            if (ManualEvent.WaitOne(10000) == false)
            {
                // On timeout the event is set and the method falls through to the same status
                // check that a reply would reach.
                ManualEvent.Set();
                WriteLog("ManualEvent T41 timeout.");
            }

            WriteLog("Wait T41 Response End.");

            if (CardFlowStatus == eCardFlow.Emv_T42_GetETB_Pass)
                return true;
            else
            {
                WriteLog("Fail to Get Last ETB (T41)");
                return false;
            }
        }

        public bool T43_GetTaTrackData()
        {
            // Skipped modes return true and leave Track2_2_Encrypted_Track as it was.
            if (DLLMode == "SPAD001" ||
                DLLMode == "SPAD001_TA" ||
                DLLMode == "TELLENEX" ||
                DLLMode == "TELLENEX_TORLERIX" ||
                DLLMode == "A10P" ||
                DLLMode == "BEZEL8" ||
                DLLMode == "SCR215E_PT_A10P" ||
                DLLMode == "PT")
                //Spainsh SPAD001、001_TA、MCH200、MCH200_TORLERIX，不支持T43
                //PT亦無TransArmor
                return true;

            WriteLog("Send T43 (Emv Get TransArmor TrackData)\r\n");

            byte[] byte_resp;
            int nStatus = dev.EmvGetTransArmorTrackData(1, out byte_resp);
            if (nStatus != 0) { WriteLog("Fail to Get TA TrackData (T43), Code = " + nStatus); return false; }

            string response = Encoding.ASCII.GetString(byte_resp);
            WriteLog("T43 response length = " + response.Length + "\r\n");
            // The first four characters of the reply are dropped and the rest is stored as the
            // encrypted track, which CheckClearText_Emv then inspects.
            CardInfo.Track2_2_Encrypted_Track = response.Substring(4);

            CheckClearText_Emv();

            return true;

        }


        /// <summary>
        /// Decides whether Track2_2_Encrypted_Track is readable track 2. Splitting on D or F in
        /// either case must give at least two parts: the first must be digits that fit a long, and
        /// the second must start with four digits. If so, ClearTextData is set and only uppercase D
        /// and F are rewritten, so "4000000000000002D2512201F" becomes "4000000000000002=2512201".
        /// </summary>
        void CheckClearText_Emv()
        {
            try
            {
                if (string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track)) { return; };

                string[] delimiterStrings = { "D", "d", "F", "f" };
                var tmpTrack2 = CardInfo.Track2_2_Encrypted_Track.Split(delimiterStrings, StringSplitOptions.RemoveEmptyEntries);

                long cn;
                if (tmpTrack2.Length < 2) { return; }
                if (!long.TryParse(tmpTrack2[0], out cn)) { return; }
                // A second part shorter than four characters throws; the catch logs it and leaves
                // the track unchanged.
                if (!long.TryParse(tmpTrack2[1].Substring(0, 4), out cn)) { return; }
                CardInfo.ClearTextData = true;
                CardInfo.Track2_2_Encrypted_Track = CardInfo.Track2_2_Encrypted_Track.Replace("D", "=");
                CardInfo.Track2_2_Encrypted_Track = CardInfo.Track2_2_Encrypted_Track.Replace("F", "");
            }
            catch (Exception ex)
            {
                LogLib.Log.Error(ex.ToString());
            }
        }

        public int EmvAbortTransaction()
        {
            // Passes straight through to the reader and returns its status code unchanged.
            return dev.EmvAbortTransaction();
        }

        public bool AbortTransaction()
        {
            bool status = dev.AbortTransaction();
            // Setting the event after the abort releases any method blocked in
            // ManualEvent.WaitOne, such as T27, T330 or T33's multi-packet loop; each then judges
            // the outcome from the CardFlowStatus left in place.
            ManualEvent.Set();
            return status;
        }
    }
}

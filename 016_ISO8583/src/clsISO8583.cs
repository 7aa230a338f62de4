/*
 * Converts between ISO 8583 messages held as hex-character strings and a 65-slot array of field
 * values, with a 5-byte TPDU header, a 4-digit message type and a 64-bit primary bitmap. Parsing
 * runs RawToField, then GetTPDUHeader, GetAppData and GetFieldData, each stage taking its prefix
 * off the string; GetFieldData uses GetBitMapList to visit the present fields in ascending order.
 * Building runs FieldToRaw, then BuildAppData, which derives the bitmap from the non-empty Field
 * entries. Both directions take each field's length and encoding rule from ParsingRules, looked up
 * by the key "F" plus the two-digit field number. Parse failures return false and leave a text in
 * Msg, while build failures throw. GetTxnType, GetAmount and ToString read the parsed fields to
 * label and log a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ISO8583
{
    /// <summary>
    /// 解析欄位後，依BitMap列表，
    /// 取得該欄位的解析規則。
    /// </summary>
    public class clsISO8583
    {
        #region System Variable
        /// <summary>
        /// Indexed by field number, so slots 1 to 64 hold fields 1 to 64 and slot 0 is never read
        /// when building or parsing. Values for non-"a" fields are hex or digit strings as sent,
        /// and decoded "a" fields hold text. Fields 60 to 64 keep their length prefix inside the
        /// value, both when parsed and when built.
        /// </summary>
        public string[] Field = new string[65];

        // 是否必須交換IP和SN值
        public bool ChangeClientAddress = false;
        #endregion

        #region System Property
        public string ID { get; set; }
        public string Destination { get; set; }
        public string Origination { get; set; }
        /// <summary>
        /// The three parts form the 10 hex characters of the 5-byte TPDU as 2 + 4 + 4, e.g.
        /// "6000010000" gives ID "60", Destination "0001" and Origination "0000".
        /// </summary>
        public string TPDU
        {
            get
            {
                return ID + Destination + Origination;
            }
            set
            {
                // A value of any other length is ignored, and the three parts keep their old
                // values.
                if (value.Length != 10)
                    return;

                ID = value.Substring(0, 2);
                Destination = value.Substring(2, 4);
                Origination = value.Substring(6, 4);
            }
        }
        public string MessageType { get; set; }
        public string BitMap { get; set; }
        public string DataElement { get; set; }

        public string Raw { get; set; }
        public string Msg { get; set; }

        public List<strcParsingParameter> ParsingRules { get; set; }
        #endregion

        #region Init
        public clsISO8583()
        {
            Init();
        }

        /// <summary>
        /// Parses at once. The bool result is not kept here, so callers learn of a failed parse
        /// only through Msg and the cleared fields.
        /// </summary>
        public clsISO8583(String mRaw)
        {
            Init();
            this.RawToField(mRaw);
        }

        /// <summary>
        /// Sets defaults for a new outgoing 0200 message. The rule list comes from
        /// clsParsingParameter, which caches it statically, so every instance shares the same list.
        /// </summary>
        private void Init()
        {
            ID = "60";
            Destination = "0000";
            Origination = "0000";
            MessageType = "0200";

            // No extension is given here; clsParsingParameter appends ".xml" before loading.
            clsParsingParameter cParsing = new clsParsingParameter(AppDomain.CurrentDomain.BaseDirectory + "DataField");
            ParsingRules = cParsing.GetRuleSource();
        }
        #endregion

        #region Response function
        /// <summary>
        /// Builds the whole outgoing frame: a 4-hex-digit byte count, the TPDU, then the message
        /// type, bitmap and data elements. The result is also stored in Raw.
        /// </summary>
        public string FieldToRaw()
        {
            try
            {
                StringBuilder rawData = new StringBuilder();
                StringBuilder tempStr = new StringBuilder();

                #region 補上交換
                // Only blank header parts are filled from field 24. Without ChangeClientAddress,
                // F24 becomes the destination and the origination is "0000"; with it, the two are
                // swapped.
                if (string.IsNullOrWhiteSpace(Destination))
                {
                    if (ChangeClientAddress)
                        Destination = "0000";
                    else
                        Destination = Field[24];
                }
                if (string.IsNullOrWhiteSpace(Origination))
                {
                    if (ChangeClientAddress)
                        Origination = Field[24];
                    else
                        Origination = "0000";
                }
                #endregion
                
                tempStr.Append(string.Format("{0}{1}{2}", ID, Destination, Origination));
                tempStr.Append(BuildAppData());

                // Counts bytes as hex characters / 2 and writes that count in hexadecimal, e.g. 70
                // characters give 35 bytes and the prefix "0023". GetTPDUHeader strips these 4
                // characters when parsing.
                int iLen = tempStr.Length / 2;
                rawData.Append(string.Format("{0}{1}",
                    Convert.ToString(iLen, 16).PadLeft(4, '0'),
                    tempStr.ToString()));
                Raw = rawData.ToString();
            }
            catch (Exception)
            {
                throw;
            }

            return Raw;
        }

        /// <summary>
        /// Produces the message type, the bitmap and the packed data elements, and also sets BitMap
        /// and DataElement. Throws when a present field has no rule or fails its fixed-length
        /// check.
        /// </summary>
        public string BuildAppData()
        {
            string Result = string.Empty;

            try
            {
                StringBuilder BufferBitMap = new StringBuilder();
                StringBuilder BitMapString = new StringBuilder();
                StringBuilder sReturn = new StringBuilder();

                #region 判斷結構
                // Each of fields 1 to 64 contributes one bit, MSB first, and every 4 bits become
                // one lowercase hex digit. For example, fields 2, 3 and 4 set with field 1 empty
                // give 0111, i.e. "7".
                for (int field = 0; field < 64; field++)
                {
                    int BitMapVal = 0;
                    if (!String.IsNullOrEmpty(Field[field + 1]))
                        BitMapVal += 1;
                    BufferBitMap.Append(BitMapVal.ToString());
                    if (BufferBitMap.ToString().Length == 4)
                    {
                        BitMapString.Append(Convert.ToString(Convert.ToInt32(BufferBitMap.ToString(), 2), 16));
                        BufferBitMap = new StringBuilder();
                    }
                }
                BitMap = BitMapString.ToString();
                #endregion

                #region 依照結構解析Field
                // Fields are written in the ascending order GetBitMapList returns, which is the
                // order GetFieldData reads them back.
                foreach (int FieldNo in GetBitMapList())
                {
                    // A present field with no matching rule stops the build with an exception.
                    strcParsingParameter ParseRule = ParsingRules.Where(p => p.KeyName == "F" + FieldNo.ToString().PadLeft(2, '0')).FirstOrDefault();
                    if (ParseRule == null)
                    {
                        throw new Exception("The field parsing rule of F" + FieldNo.ToString().PadLeft(2, '0') + " is not defined.");
                    }

                    StringBuilder sBuff = new StringBuilder();
                    // Text fields below 60 are sent as two hex digits per character, e.g. "AB"
                    // becomes "4142". Fields 60 and up are expected to be hex already.
                    if (ParseRule.DataType.Contains("a") && FieldNo < 60)
                    {
                        // When the processing code's last five digits are "00030", F58 is appended
                        // as given, without hex conversion.
                        if (FieldNo == 58 && Field[3].Substring(1) == "00030")
                        {
                            sBuff.Append(Field[FieldNo]);
                        }
                        else
                        {
                            string strData = Field[FieldNo];
                            for (int iLoop = 0; iLoop < strData.Length; iLoop++)
                            {
                                char TempChar = strData[iLoop];
                                sBuff.Append(Convert.ToString(Convert.ToInt32(TempChar), 16).PadLeft(2, '0'));
                            }
                        }
                    }
                    else
                    {
                        sBuff.Append(Field[FieldNo]);
                    }

                    // Variable-length fields below 60 get a decimal length prefix. Fields 60 and
                    // up fall through to the else branch, so their prefix must already be in the
                    // value.
                    if (!ParseRule.FixedLength && FieldNo < 60)
                    {
                        int iPadLen = 0;

                        // For text fields the length counts bytes (hex characters / 2) in 4
                        // digits; otherwise it counts characters in 2 digits. F45 always uses 2
                        // digits.
                        int iFieldLen = sBuff.Length;
                        if (ParseRule.DataType.Contains("a"))
                        {
                            iPadLen = 4;
                            iFieldLen /= 2;
                        }
                        else
                            iPadLen = 2;

                        if (FieldNo == 45)
                            iPadLen = 2;

                        // An F35 value that already ends in the pad "f" has that pad left out of
                        // its length count.
                        if (FieldNo == 35 && sBuff[sBuff.Length - 1] == 'f')
                        {
                            sReturn.Append((iFieldLen - 1).ToString().PadLeft(iPadLen, '0') + sBuff.ToString().Trim());
                        }
                        else
                        {
                            // For example, F2 "411111111111111" (15 digits) becomes
                            // "15411111111111111" plus "f", so that the packed digits fill whole
                            // bytes.
                            sReturn.Append(iFieldLen.ToString().PadLeft(iPadLen, '0') + sBuff.ToString().Trim());

                            if ((FieldNo == 2 || FieldNo == 35) && iFieldLen % 2 > 0)
                                sReturn.Append("f");
                        }
                    }
                    else
                    {
                        // Checks apply only to fixed-length fields. A numeric field with an odd
                        // DataLength may also be one character longer, to allow a pad digit, e.g.
                        // DataLength 3 accepts 3 or 4 characters.
                        if (ParseRule.FixedLength)
                        {
                            if (!ParseRule.DataType.Contains("a"))
                            {
                                if (sBuff.ToString().Length != ParseRule.DataLength)
                                {
                                    if (ParseRule.DataLength % 2 == 0)
                                        throw new Exception("The data length of F" + FieldNo.ToString().PadLeft(2, '0') + " must be " + ParseRule.DataLength);
                                    else if (sBuff.ToString().Length != ParseRule.DataLength + 1)
                                        throw new Exception("The data length of F" + FieldNo.ToString().PadLeft(2, '0') + " must be " + (ParseRule.DataLength + 1));
                                }
                            }
                            else
                            {
                                // Text fields are compared after hex conversion, so DataLength
                                // counts bytes and the hex string must be twice as long.
                                if (sBuff.ToString().Length != ParseRule.DataLength * 2)
                                    throw new Exception("The data length of F" + FieldNo.ToString().PadLeft(2, '0') + " must be " + (ParseRule.DataLength * 2));
                            }
                        }
                        sReturn.Append(sBuff.ToString().Trim());
                    }
                }
                #endregion

                DataElement = sReturn.ToString();

                Result = string.Format("{0}{1}{2}", MessageType, BitMap, DataElement);
            }
            catch (Exception)
            {
                throw;
            }
            return Result;
        }
        #endregion

        #region Request function
        /// <summary>
        /// Clears every property and field before parsing, so fields absent from the new message
        /// read as "" rather than keeping old values.
        /// </summary>
        public bool RawToField(string mRawData)
        {
            ResetField();

            Raw = mRawData;
            return RawToField();
        }
        /// <summary>
        /// Sets all 65 slots to "". GetTxnType and ToString test for "" to see whether a field is
        /// present.
        /// </summary>
        private void ResetField()
        {
            ID = "";
            Destination = "";
            Origination = "";
            MessageType = "";
            BitMap = "";
            DataElement = "";
            for (int i = 0; i < 65; i++) Field[i] = "";
        }
        /// <summary>
        /// Parses a local copy, so Raw itself stays as received. False means a header or
        /// data-element failure, described in Msg.
        /// </summary>
        public bool RawToField()
        {
            if (Raw == null)
                return false;

            string raw = Raw;

            if (!GetTPDUHeader(ref raw))
                return false;

            if (!GetAppData(ref raw))
                return false;

            return true;
        }

        /// <summary>
        /// Takes the 10-character TPDU off the front of RawData and stores its parts. Returns
        /// false, with Msg set, when the data is too short or the ID is not "60".
        /// </summary>
        private bool GetTPDUHeader(ref string RawData)
        {
            try
            {
                if (RawData.Length < 10)
                {
                    Msg = "Error Occur in GetTPDUHeader(). The Length of Header is Abnormal.";
                    return false;
                }

                // A frame still carrying its 4-hex-digit length prefix (as FieldToRaw writes it)
                // has that prefix removed, and the ID check is repeated once.
                if (RawData.Substring(0, 2) != "60")
                {
                    RawData = RawData.Remove(0, 4);
                    if (RawData.Substring(0, 2) != "60")
                    {
                        Msg = "Error Occur in GetTPDUHeader(). Can Not Detect ID in TPDU.";
                        return false;
                    }
                }

                ID = RawData.Substring(0, 2).ToString();
                Destination = RawData.Substring(2, 4).ToString();
                Origination = RawData.Substring(6, 4).ToString();

                RawData = RawData.Remove(0, 10);
            }
            catch (Exception ex)
            {
                Msg = ex.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects at least the 4-digit message type and the 16-digit primary bitmap. Any exception
        /// from field parsing is caught here and becomes false with Msg set.
        /// </summary>
        private bool GetAppData(ref string RawData)
        {
            try
            {
                if (RawData.Length < 20)
                {
                    Msg = "Error Occur in GetAppData(). The Length of AppData is Abnormal.";
                    return false;
                }

                MessageType = RawData.Substring(0, 4);

                int cPos = 4;
                BitMap = RawData.Substring(cPos, 16);

                // A first hex digit above '7' means the top bit, the secondary-bitmap flag, is
                // set, so another 16 digits are skipped. BitMap keeps only the primary 64 bits,
                // and data starts after every bitmap.
                while (RawData[cPos] > '7')
                {
                    BitMap = RawData.Substring(cPos, 16);
                    cPos += 16;
                }
                cPos += 16;
                DataElement = RawData.Substring(cPos);

                GetFieldData();
            }
            catch (Exception ex)
            {
                Msg = ex.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks the fields named in BitMap and takes each one off the front of DataElement. Fields
        /// stored before a failure stay set when the exception propagates.
        /// </summary>
        private void GetFieldData()
        {
            try
            {
                string tempData = DataElement;
                foreach (int FieldNo in GetBitMapList())
                {
                    strcParsingParameter ParseRule = ParsingRules.Where(p => p.KeyName == "F" + FieldNo.ToString().PadLeft(2, '0')).FirstOrDefault();
                    if (ParseRule == null)
                    {
                        throw new Exception("The field parsing rule of F" + FieldNo.ToString().PadLeft(2, '0') + " is not defined.");
                    }

                    int strLength;
                    int iPadLen = 0;
                    // Fixed fields have no prefix (iPadLen stays 0). Variable ones read a decimal
                    // prefix of 4 digits for text and 2 otherwise, and F45 always uses 2.
                    if (ParseRule.FixedLength)
                    {
                        strLength = ParseRule.DataLength;
                    }
                    else
                    {
                        if(ParseRule.DataType.Contains("a"))
                            iPadLen=4;
                        else
                            iPadLen=2;

                        if (FieldNo == 45)
                            iPadLen = 2;

                        strLength = int.Parse(tempData.Substring(0, iPadLen));
                    }

                    // Converts the rule's length unit into hex characters: bits for "b" (64 bits
                    // give 16), bytes for "a" (×2), and digits otherwise.
                    double Multiple = 0;
                    if (ParseRule.DataType == "b")
                        Multiple = 0.25;
                    else if (ParseRule.DataType.Contains("a"))
                        Multiple = 2;
                    else
                        Multiple = 1;

                    // Packed digits occupy whole bytes, so an odd digit count is read one
                    // character longer, e.g. 19 digits read 20 characters.
                    if (strLength % 2 > 0 && Multiple == 1)
                        strLength++;

                    strLength = Convert.ToInt32(strLength * Multiple);

                    if (tempData.Length < iPadLen + strLength)
                        throw new Exception(String.Format("{0}欄位長度異常，需要{1}  目前剩餘為{2} --- {3}",
                            FieldNo, iPadLen + strLength, tempData.Length, tempData.ToString()));

                    string FieldData = tempData.Substring(iPadLen, strLength);

                    // Fields 60 and up keep their length prefix in the stored value, matching how
                    // BuildAppData writes them back unchanged.
                    if (FieldNo >= 60)
                    {
                        string LenInfo = tempData.Substring(0, iPadLen);
                        FieldData = LenInfo + FieldData;
                    }

                    tempData = tempData.Substring(iPadLen + strLength);

                    // Text fields are turned from hex pairs into characters unless their rule sets
                    // NoParser, in which case the hex is kept.
                    if (ParseRule.DataType.Contains("a") && !ParseRule.NoParser)
                    {
                        string strData_2 = string.Empty;
                        var ssss = from i in Enumerable.Range(0, FieldData.Length / 2)
                                   select FieldData.Substring(i * 2, 2);
                        foreach (string sdasds in ssss)
                        {
                            strData_2 += Convert.ToChar(Convert.ToInt32(sdasds, 16)).ToString();
                        }

                        FieldData = strData_2;
                    }

                    // F2 loses its "f" pad digit, e.g. "411111111111111f" becomes the 15-digit
                    // number.
                    if (FieldNo == 2)
                    {
                        Field[FieldNo] = FieldData.Replace("f", "");
                    }
                    else
                        Field[FieldNo] = FieldData;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Expands each hex digit of BitMap into 4 bits, MSB first, numbering the bits from 1. For
        /// example, "7020..." gives fields 2, 3, 4 and 11; the list is in ascending order.
        /// </summary>
        private List<int> GetBitMapList()
        {
            List<int> bList = new List<int>();
            string FullHex;

            for (int i = 0; i < BitMap.Length; i++)
            {
                FullHex = Convert.ToString(Convert.ToInt32(BitMap.Substring(i, 1), 16), 2).PadLeft(4, '0');
                for (int k = 0; k < 4; k++)
                    if (FullHex[k] == '1') bList.Add(((i * 4) + k) + 1);
            }

            return bList;
        }
        #endregion

        #region Useful Functions
        /// <summary>
        /// Labels the current message from its type, processing code (F3), amount (F4), F54 and
        /// F60.
        /// </summary>
        public string GetTxnType()
        {
            return GetTxnType(MessageType, Field[3], Field[4], Field[54], Field[60]);
        }
        public string GetTxnType(string MsgType, string ProCode, string Amount, string F54, string F60)
        {
            string TxnType = "";
            string FuncCode = "";
            // TxnType is digits 1 to 2 of the processing code and FuncCode is digits 4 to 5. A
            // null or short code leaves both "", and the checks below then match only type-only
            // branches.
            try
            {
                TxnType = ProCode.Substring(0, 2);
                FuncCode = ProCode.Substring(3, 2);
            }
            catch (Exception) { }

            // The branches are checked in order and the first match wins, so the plain "0100"
            // fallback must stay after the specific 0100 cases.
            if (MsgType == "0100" && TxnType == "00" && FuncCode == "00")
                return "Authorization";
            else if (MsgType == "0100" && TxnType == "30" && FuncCode == "00")
                return "Pre-Authorization";
            else if (MsgType == "0100" && TxnType == "31" && FuncCode == "00")
                return "Balance Inquiry";
            else if (MsgType == "0100" && TxnType == "38" && FuncCode == "00")
                return "Card Verification";
            else if (MsgType == "0100")
                return "Authorization";
            else if (MsgType == "0200" && TxnType == "00" && FuncCode == "00")
                return "Sale";
            else if (MsgType == "0200" && TxnType == "40" && FuncCode == "20")
                return "Sale (Installment)";
            else if (MsgType == "0200" && TxnType == "02" && FuncCode == "00")
                return "Void Sale";
            else if (MsgType == "0200" && TxnType == "82" && FuncCode == "20")
                return "Void Sale (Installment)";
            else if (MsgType == "0200" && TxnType == "20" && FuncCode == "00")
                return "Refund";
            else if (MsgType == "0200" && TxnType == "83" && FuncCode == "20")
                return "Refund (Installment)";
            else if (MsgType == "0200" && TxnType == "22" && FuncCode == "00")
                return "Void Refund";
            else if (MsgType == "0200" && TxnType == "84" && FuncCode == "20")
                return "Void Refund (Installment)";
            else if (MsgType == "0220" && TxnType == "00" && FuncCode == "00")
                return "Offline Sale";
            else if (MsgType == "0220" && TxnType == "02" && FuncCode == "00" && Amount == "000000000000")
                return "Offline Void Sale";
            else if (MsgType == "0220" && TxnType == "02" && FuncCode == "00" && Amount != "000000000000")
                return "Offline Adjust Sale";
            else if (MsgType == "0220" && TxnType == "22" && FuncCode == "00")
            {
                // For 0220 with code 22, a non-empty F60 means an adjust, and otherwise the
                // message is labeled a void refund.
                if (F60 != "")
                    return "Offline Adjust Refund";
                else
                    return "Void Refund";
            }
            else if (MsgType == "0220" && TxnType == "20" && FuncCode == "00" && Amount != "000000000000")
            {
                if (F60 != "")
                    return "Offline Adjust Refund";
                else
                    return "Offline Refund";
            }
            else if (MsgType == "0220" && TxnType == "06")
                return "TC Upload";
            else if (MsgType == "0500")
                return "Settlement";
            else if (MsgType == "0320")
            {
                // Batch uploads are classed by the first processing-code digit, and a non-empty
                // F54 marks the adjusted variant.
                if (ProCode[0] == '0')
                {
                    if (F54 == "")
                        return "Batch Upload (Sale)";
                    else
                        return "Batch Upload (Adjust Sale)";
                }
                else if (ProCode[0] == '2')
                {
                    if (F54 == "")
                        return "Batch Upload (Refund)";
                    else
                        return "Batch Upload (Adjust Refund)";
                }
                else if (ProCode[0] == '4')
                {
                    if (F54 == "")
                        return "Batch Upload (Sale, Installment)";
                    else
                        return "Batch Upload (Adjust Sale, Installment)";
                }
                else if (ProCode[0] == '8')
                {
                    if (F54 == "")
                        return "Batch Upload (Refund, Installment)";
                    else
                        return "Batch Upload (Adjust Refund, Installment)";
                }
                // Any other first digit falls back to the generic label.
                return "Batch Upload";
            }
            else if (MsgType == "0400")
            {
                if (TxnType == "00" && FuncCode == "00")
                    return "Reversal Sale";
                else if (TxnType == "02" && FuncCode == "00")
                    return "Reversal Void Sale";
                else if (TxnType == "20" && FuncCode == "00")
                    return "Reversal Refund";
                else if (TxnType == "22" && FuncCode == "00")
                    return "Reversal Void Refund";
                return "Reversal";
            }
            else if (MsgType == "0420")
            {
                if (TxnType == "00" && FuncCode == "00")
                    return "Reversal Offline Sale";
                else if (TxnType == "02" && FuncCode == "00")
                    return "Reversal Offline Void Sale";
                else if (TxnType == "20" && FuncCode == "00")
                    return "Reversal Offline Refund";
                else if (TxnType == "22" && FuncCode == "00")
                    return "Reversal Offline Void Refund";
                return "Reversal";
            }
            else if (MsgType == "0800" && TxnType == "97" && FuncCode == "00")
                return "Tamper Info Upload";
            else if (MsgType == "0800" && TxnType == "92" && FuncCode == "00")
                return "Application Download";
            else if (MsgType == "0800" && TxnType == "88" && FuncCode == "00")
                return "Store Gift";
            else if (MsgType == "0800" && TxnType == "87" && FuncCode == "00")
                return "Check IP Address";
            else if (MsgType == "0801" && ProCode.Substring(0, 5) == "98000")
                return "Logo Upload";
            else if (MsgType == "0801" && ProCode.Substring(0, 5) == "97000")
                return "ERC Public Key Download";
            else if (MsgType == "0801" && ProCode.Substring(0, 5) == "97100")
                return "ERC MAC Key Download";
            else if (MsgType == "0801" && ProCode.Substring(0, 5) == "99000")
                return "ERC Test";
            else if (MsgType == "0201" && ProCode.Substring(0, 5) == "00000")
                return "Receipt Upload";
            else if (MsgType == "0501" && ProCode.Substring(0, 5) == "92000")
                return "ERC Settle";
            else
                return "";
        }

        /// <summary>
        /// F4 carries two implied decimals, e.g. "000000012345" gives "123.45". Returns "" when F4
        /// is not a number.
        /// </summary>
        public string GetAmount()
        {
            decimal amount;

            if (decimal.TryParse(Field[4], out amount))
                return (amount / 100).ToString();

            return "";
        }

        /// <summary>
        /// Decodes a field that holds a 4-digit decimal byte count followed by hex, e.g.
        /// "0003414243" gives "ABC". The input comes back unchanged if it is short, has a
        /// non-numeric count, carries more hex than declared, or fails to decode.
        /// </summary>
        public string GetF6X(string mData)
        {
            try
            {
                if (mData == null || mData.Length < 4)
                {
                    return mData;
                }

                int msg_len = 0;
                if (!int.TryParse(mData.Substring(0, 4), out msg_len))
                {
                    return mData;
                }
                string F56str = mData.Substring(4);
                // Hex shorter than declared is not rejected here; the Substring below then throws,
                // and the catch returns the input.
                if (msg_len * 2 < F56str.Length)
                {
                    return mData;
                }

                string s_tmp = "";
                for (int j = 0; j < msg_len; j++)
                {
                    string hexAscii = "";
                    hexAscii = F56str.Substring(2 * j, 2);
                    s_tmp = s_tmp + Convert.ToChar(Convert.ToInt32(hexAscii, 16)).ToString();
                }
                return s_tmp;
            }
            catch (Exception)
            {
                return mData;
            }
        }

        /// <summary>
        /// Decodes the whole value as hex pairs into characters, e.g. "4142" gives "AB". A trailing
        /// odd character is ignored, and invalid hex returns the input.
        /// </summary>
        public string GetF55(string mData)
        {
            try
            {
                int i_pos = mData.Length / 2;
                string s_tmp = "";
                for (int j = 0; j < i_pos; j++)
                {
                    string hexAscii = "";
                    hexAscii = mData.Substring(2 * j, 2);
                    s_tmp = s_tmp + Convert.ToChar(Convert.ToInt32(hexAscii, 16)).ToString();
                }
                return s_tmp;
            }
            catch (Exception)
            {
                return mData;
            }
        }
        #endregion

        /// <summary>
        /// Builds a multi-line dump for logging. Field 1 is never listed, and empty fields are
        /// skipped.
        /// </summary>
        public override string ToString()
        {
            StringBuilder _log = new StringBuilder();
            _log.Append("\r\n\r\n");

            // The label line is left out when the message type is not recognized.
            if (!string.IsNullOrEmpty(GetTxnType()))
                _log.Append("TxnType = " + GetTxnType() + "\r\n");

            _log.Append("TPDU = " + TPDU + "\r\n");
            _log.Append("BitMap = " + BitMap + "\r\n");
            _log.Append("MsgType = " + MessageType + "\r\n");
            _log.Append("ProCode = " + Field[3] + "\r\n");

            for (int i = 2; i < 65; i++)
            {
                if (!string.IsNullOrEmpty(Field[i]))
                {
                    // Fields 60 to 64 and F55 also show a decoded form in parentheses. NUL
                    // characters are dropped from the raw value and shown as spaces in the decoded
                    // one.
                    if (i >= 60)
                        _log.Append("F" + i.ToString("00") + " = " + Field[i].Replace("\0", "") + " (" + GetF6X(Field[i]).Replace("\0", " ") + ")\r\n");
                    else if (i == 55)
                        _log.Append("F" + i.ToString("00") + " = " + Field[i].Replace("\0", "") + " (" + GetF55(Field[i]).Replace("\0", " ") + ")\r\n");
                    else
                        _log.Append("F" + i.ToString("00") + " = " + Field[i].Replace("\0", "") + "\r\n");
                }
            }
            _log.Append("\r\n----------\r\n");

            return _log.ToString();
        }
    }
}

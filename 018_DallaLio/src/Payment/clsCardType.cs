/*
 * Works out a card's type from either its chip application identifier or the leading digits of its
 * card number, using two lookup tables loaded from an INI settings file. The constructor fills
 * both tables once. When the file's count for a table is zero, built-in defaults are used and
 * written back so the file can be edited later. GetCardType uses the AID table for inserted or
 * tapped cards and the range table for every other entry mode, and returns an empty string when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileIO;
using BrataLio;

namespace Payment
{
    public class clsCardType
    {
        /// <summary>
        /// Searched in list order, and the first range containing the value wins, so where ranges
        /// overlap the earlier entry decides.
        /// </summary>
        private List<clsCardRange> CardRangeList = new List<clsCardRange>();
        /// <summary>
        /// Searched in list order by prefix, so a short AID listed before a longer one that starts
        /// with it takes precedence.
        /// </summary>
        private List<clsAID> AidList = new List<clsAID>();

        public clsCardType(string CardRangeFile)
        {
            ReadIni_CardRange(CardRangeFile);
        }

        private void ReadIni_CardRange(string CardRangeFile)
        {
            clsIniFile IniFile = new clsIniFile(CardRangeFile, true);
            string strMainArea = "Main";

            // A missing count reads as 0 and selects the built-in defaults for that table.
            int nCardRangeNo = IniFile.ReadInt(strMainArea, "CardRangeNo", 0);
            int nAidNo = IniFile.ReadInt(strMainArea, "AIDNo", 0);

            strMainArea = "CardRange";
            CardRangeList.Clear();

            if (nCardRangeNo == 0)
            {
                CardRangeList.Add(new clsCardRange("MasterCard,2221000000,2720999999"));
                CardRangeList.Add(new clsCardRange("Discover,3000000000,3059999999"));
                CardRangeList.Add(new clsCardRange("Discover,3095000000,3095999999"));
                CardRangeList.Add(new clsCardRange("Amex,3400000000,3499999999"));
                CardRangeList.Add(new clsCardRange("JCB,3528000000,3589999999"));
                CardRangeList.Add(new clsCardRange("Diners,3600000000,3699999999"));
                CardRangeList.Add(new clsCardRange("Amex,3700000000,3799999999"));
                CardRangeList.Add(new clsCardRange("Discover,3800000000,3999999999"));
                CardRangeList.Add(new clsCardRange("Visa,4000000000,4999999999"));
                CardRangeList.Add(new clsCardRange("MasterCard,5100000000,5599999999"));
                CardRangeList.Add(new clsCardRange("Discover,6011000000,6011999999"));
                CardRangeList.Add(new clsCardRange("Gift,6035710000,6035719999"));
                CardRangeList.Add(new clsCardRange("Discover,6221260000,6229259999"));
                CardRangeList.Add(new clsCardRange("Discover,6240000000,6269999999"));
                CardRangeList.Add(new clsCardRange("Discover,6282000000,6288999999"));
                CardRangeList.Add(new clsCardRange("Discover,6440000000,6599999999"));

                // Stores the count and each entry under the keys NO_1, NO_2 and so on, in the same
                // comma format that the clsCardRange string constructor parses back.
                IniFile.WriteInt("Main", "CardRangeNo", CardRangeList.Count);
                for (int i = 0; i < CardRangeList.Count; i++)
                {
                    string value = CardRangeList[i].CardType + "," + CardRangeList[i].CardRangeLow + "," + CardRangeList[i].CardRangeHigh;
                    IniFile.WriteString(strMainArea, "NO_" + (i + 1).ToString(), value);
                }
            }
            else
            {
                for (int i = 0; i < nCardRangeNo; i++)
                {
                    // A missing key reads as an empty string, which gives an entry with an empty
                    // type and bounds of 0.
                    string value = IniFile.ReadString(strMainArea, "NO_" + (i + 1).ToString(), "");
                    CardRangeList.Add(new clsCardRange(value));
                }
            }

            strMainArea = "AID";
            AidList.Clear();
            if (nAidNo == 0)
            {
                AidList.Add(new clsAID("Visa,A000000003"));
                AidList.Add(new clsAID("Visa,A0000000031010"));
                AidList.Add(new clsAID("Visa,A0000000032010"));
                AidList.Add(new clsAID("Visa,A000000098"));
                AidList.Add(new clsAID("MasterCard,A000000004"));
                AidList.Add(new clsAID("MasterCard,A0000000041010"));
                AidList.Add(new clsAID("Amex,A000000025"));
                AidList.Add(new clsAID("Amex,A00000002501"));
                AidList.Add(new clsAID("Discover,A000000152"));
                AidList.Add(new clsAID("Discover,A0000001523010"));
                AidList.Add(new clsAID("JCB,A000000065"));
                AidList.Add(new clsAID("UnionPay,A000000333"));

                IniFile.WriteInt("Main", "AIDNo", AidList.Count);
                for (int i = 0; i < AidList.Count; i++)
                {
                    string value = AidList[i].CardType + "," + AidList[i].AID;
                    IniFile.WriteString(strMainArea, "NO_" + (i + 1).ToString(), value);
                }
            }
            else
            {
                // Uses the same NO_n key scheme as the card ranges, in the AID section.
                for (int i = 0; i < nAidNo; i++)
                {
                    string value = IniFile.ReadString(strMainArea, "NO_" + (i + 1).ToString(), "");
                    AidList.Add(new clsAID(value));
                }
            }
        }

        /// <summary>
        /// CompareData is an AID for chip or contactless entry and a card number otherwise. The
        /// result is an empty string when CompareData is empty or too short, or when no entry
        /// matches.
        /// </summary>
        public string GetCardType(eCardInsertMode InsertMode, string CompareData)
        {
            string strCardType = "";

            if (InsertMode == eCardInsertMode.ICC_INSERT || InsertMode == eCardInsertMode.RF_TAP)
            {
                if(!string.IsNullOrEmpty(CompareData))
                {
                    // This is a prefix match, so a reported AID A0000000031010 matches the entry
                    // A000000003 before its own exact entry, because the shorter entry is listed
                    // first.
                    var array = AidList.Where(item => CompareData.StartsWith(item.AID));
                    if(array.Any())
                    {
                        strCardType = array.First().CardType;
                    }
                }
            }
            else
            {
                // At least six characters are needed to take the number prefix.
                if(!string.IsNullOrEmpty(CompareData) && CompareData.Length > 5)
                {
                    long nMaskCardID;
                    // The first six digits padded with four zeros give a ten-digit value on the
                    // same scale as the range bounds. For example, 4111111111111111 gives
                    // 4111110000, which lies between 4000000000 and 4999999999 and so resolves to
                    // Visa. A prefix that does not parse leaves the result empty.
                    if (long.TryParse(CompareData.Substring(0, 6) + "0000", out nMaskCardID))
                    {
                        var cardRange = CardRangeList.Where(item => item.CardRangeLow <= nMaskCardID && item.CardRangeHigh >= nMaskCardID);
                        if (cardRange.Any())
                        {
                            strCardType = cardRange.First().CardType;
                        }
                    }
                }
            }

            return strCardType;
        }
    }
}

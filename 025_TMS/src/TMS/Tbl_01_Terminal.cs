/*
 * Parses one terminal record from a TMS download and turns part of it into a tag-per-line terminal
 * configuration file. The constructor reads fixed-width fields in a set order through the base
 * class readers. It uses the total record length to decide how many AIDs and which trailing fields
 * to read, then calls CreateTerminalFile. That method writes the country code, the two capability
 * strings and the app-selection value among constant tag lines. Any exception during parsing or
 * writing is logged and not rethrown, so the caller can get an object with null fields and no
 * file.
 */
using LogLib;
using System;
using System.IO;
using System.Text;

namespace TMS
{
    public class Tbl_01_Terminal : Tbl_Base
    {
        //Default
        public string TermID { get; set; }
        /// <summary>
        /// Three merchant title lines, each read as a 42-wide field right after TermID.
        /// </summary>
        public string[] MerchantTitle { get; set; }
        public string TermCap { get; set; }
        public string AddTermCap { get; set; }
        public string CurrencyCode { get; set; }
        public string CountryCode { get; set; }
        public string TxnDigit { get; set; }
        public string DecPt { get; set; }
        public bool ExternalPinpadFlag { get; set; }
        public string Password { get; set; }
        public string DeveloperID { get; set; }
        public string VersionNbr { get; set; }
        public string ClerkID { get; set; }
        public string UserName_Retail { get; set; }
        public string LicenseId_Retail { get; set; }
        public string SiteId_Retail { get; set; }
        public string DeviceId_Retail { get; set; }
        public string UserName { get; set; }
        public string LicenseId { get; set; }
        public string SiteId { get; set; }
        public string DeviceId { get; set; }
        public string InterfaceTimeout { get; set; }
        public string HostUrl { get; set; }
        public string CAKeyGrpID { get; set; }
        public string IndustryType { get; set; }
        /// <summary>
        /// Holds 10 or 12 entries depending on the record length, and stays null for a length the
        /// constructor does not match.
        /// </summary>
        public string[] AID { get; set; }
        public string TimeZone { get; set; }
        public string RevKeyID { get; set; }
        /// <summary>
        /// Either read from the record or set to "00" when the record layout has no such field.
        /// </summary>
        public string AutoAppSelection { get; set; }

        public Tbl_01_Terminal(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder)
            : base(ByteData, TMS_Encoding, SaveFileFolder)
        {

            try
            {
                MerchantTitle = new string[3];

                // Each read continues from the current read position, so the order of these calls
                // is the record layout; changing one width shifts every field after it.
                ReadPos = 0;
                TermID = GetData_ans_Trim(8);

                for (int i = 0; i < MerchantTitle.Length; i++)
                {
                    MerchantTitle[i] = GetData_ans_Trim(42);
                }
                TermCap = GetData_Hex_Trim(6);
                AddTermCap = GetData_Hex_Trim(10);
                CurrencyCode = GetData_N(4);
                CountryCode = GetData_N(4);
                TxnDigit = GetData_N(2);
                DecPt = GetData_N(2);
                ExternalPinpadFlag = GetData_Bool();
                Password = GetData_ans_Trim(12);
                DeveloperID = GetData_ans_Trim(12);
                VersionNbr = GetData_ans_Trim(12);
                ClerkID = GetData_ans_Trim(12);
                UserName_Retail = GetData_ans_Trim(20);
                LicenseId_Retail = GetData_ans_Trim(12);
                SiteId_Retail = GetData_ans_Trim(12);
                DeviceId_Retail = GetData_ans_Trim(12);
                UserName = GetData_ans_Trim(20);
                LicenseId = GetData_ans_Trim(12);
                SiteId = GetData_ans_Trim(12);
                DeviceId = GetData_ans_Trim(12);
                InterfaceTimeout = GetData_ans_Trim(12);
                HostUrl = GetData_ans_Trim(128);


                CAKeyGrpID = GetData_ans_Trim(2);
                IndustryType = GetData_ans_Trim(2);

                Console.WriteLine("ByteData.Length = " + ByteData.Length);
                // The record length selects the tail layout. 777 has 10 AIDs; 779 is 777 plus a
                // 2-wide AutoAppSelection; 841 is 777 plus two more 32-wide AIDs (64); 843 is 841
                // plus AutoAppSelection.
                if (ByteData.Length == 777) //有10個AID
                {
                    AID = new string[10];
                    for (int i = 0; i < AID.Length; i++)
                    {
                        AID[i] = GetData_ans_Trim(32);
                    }
                    TimeZone = GetData_ans_Trim(2);
                    RevKeyID = GetData_ans_Trim(2);
                    // This layout carries no AutoAppSelection, so "00" is what the 50000002 line
                    // will hold.
                    AutoAppSelection = "00";
                }
                else if (ByteData.Length == 779) //有10個AID
                {
                    AID = new string[10];
                    for (int i = 0; i < AID.Length; i++)
                    {
                        AID[i] = GetData_ans_Trim(32);
                    }
                    TimeZone = GetData_ans_Trim(2);
                    RevKeyID = GetData_ans_Trim(2);
                    AutoAppSelection = GetData_ans_Trim(2);
                }
                else if (ByteData.Length == 841) //有12個AID
                {
                    AID = new string[12];
                    for (int i = 0; i < AID.Length; i++)
                    {
                        AID[i] = GetData_ans_Trim(32);
                    }
                    TimeZone = GetData_ans_Trim(2);
                    RevKeyID = GetData_ans_Trim(2);
                    AutoAppSelection = "00";
                }
                else if (ByteData.Length == 843) //有12個AID
                {
                    AID = new string[12];
                    for (int i = 0; i < AID.Length; i++)
                    {
                        AID[i] = GetData_ans_Trim(32);
                    }
                    TimeZone = GetData_ans_Trim(2);
                    RevKeyID = GetData_ans_Trim(2);
                    AutoAppSelection = GetData_ans_Trim(2);
                }


                // Reached for every length. For a length matching none of the four branches, AID,
                // TimeZone, RevKeyID and AutoAppSelection stay null, and the 50000002 line is
                // written with an empty value.
                CreateTerminalFile();
            }
            catch (Exception ex)
            {
                // Fields read before a failure keep their values; nothing is rethrown to the
                // caller.
                Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Writes one "tag format value" line per entry. Only AutoAppSelection, CountryCode,
        /// TermCap and AddTermCap come from the record; every other line is constant.
        /// </summary>
        private void CreateTerminalFile()
        {
            string TerminalFile = SaveFolder + "\\ICC_Terminal.txt";
            Log.Info("Create File : " + TerminalFile);

            #region Terminal
            // Append is false, so each call replaces any earlier ICC_Terminal.txt in SaveFolder.
            using (StreamWriter sw = new StreamWriter(TerminalFile, false))
            {
                sw.WriteLine("50000002 b " + AutoAppSelection);
                sw.WriteLine("50000004 b DF71");
                sw.WriteLine("50000007 n 80");
                sw.WriteLine("50000022 b DF72");
                sw.WriteLine("50000027 b DF75");
                sw.WriteLine("50000028 b DF76");
                sw.WriteLine("50000029 b DF77");
                sw.WriteLine("5000002A b DF78");
                sw.WriteLine("9F15 n 0100");
                sw.WriteLine("9F16 ans 123456789012345");
                sw.WriteLine("9F1A n " + CountryCode);
                sw.WriteLine("9F1C an SmartPOS");
                sw.WriteLine("9F1E an SmartPOS");
                sw.WriteLine("9F33 b " + TermCap);
                sw.WriteLine("9F35 n 21");
                sw.WriteLine("9F39 n 05");
                sw.WriteLine("9F40 b " + AddTermCap);
            }
            #endregion
        }
    }
}

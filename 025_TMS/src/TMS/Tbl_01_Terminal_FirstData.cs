/*
 * Parses a terminal record in a different fixed-width layout and writes the same ICC_Terminal.txt
 * as the generic terminal parser. The constructor reads two sets of IDs, the capability strings,
 * the country code, a CA key group and always 12 AIDs. It then reads three optional trailing
 * fields inside their own try and finally calls CreateTerminalFile. Unlike the length-switched
 * layout, the record length here is only printed and never checked.
 */
using LogLib;
using System;
using System.IO;
using System.Text;

namespace TMS
{
    public class Tbl_01_Terminal_FirstData : Tbl_Base
    {
        //Default
        public string TermID { get; set; }
        public string[] MerchantTitle { get; set; }
        public string TermCap { get; set; }
        public string AddTermCap { get; set; }
        public string CurrencyCode { get; set; }
        public string CountryCode { get; set; }
        public string CAKeyGrpID { get; set; }
        public string IndustryType { get; set; }
        public string[] AID { get; set; }
        public string TimeZone { get; set; }
        public string RevKeyID { get; set; }
        public string AutoAppSelection { get; set; }
        public string TPPID { get; set; }
        public string DID_Retail { get; set; }
        public string MerchID_Retail { get; set; }
        public string GroupID_Retial { get; set; }
        public string TermID_Retail { get; set; }
        public string DID { get; set; }
        public string MerchID { get; set; }
        public string GroupID { get; set; }
        public string TermID_Rest { get; set; }

        public string StoreID { get; set; }
        public string ApiKey { get; set; }
        public string CustomerID { get; set; }
        public Tbl_01_Terminal_FirstData(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder)
            : base(ByteData, TMS_Encoding, SaveFileFolder)
        {

            try
            {
                MerchantTitle = new string[3];

                // Reads start at 0 and each call takes the next field, so this sequence defines
                // the record layout.
                ReadPos = 0;
                TermID = GetData_ans_Trim(8);

                TPPID = GetData_ans_Trim(6);
                CurrencyCode = GetData_ans_Trim(3);
                DID_Retail = GetData_ans_Trim(20);
                MerchID_Retail = GetData_ans_Trim(15);
                GroupID_Retial = GetData_ans_Trim(5);
                TermID_Retail = GetData_ans_Trim(8);
                DID = GetData_ans_Trim(20);
                MerchID = GetData_ans_Trim(15);
                GroupID = GetData_ans_Trim(5);
                TermID_Rest = GetData_ans_Trim(8);
                TermCap = GetData_Hex_Trim(6);
                AddTermCap = GetData_Hex_Trim(10);
                CountryCode = GetData_N(4);
                CAKeyGrpID = GetData_ans_Trim(2);
                // Not part of this layout, so it is fixed to "00".
                IndustryType = "00";

                Console.WriteLine("ByteData.Length = " + ByteData.Length);
                // Always 12 AIDs of width 32 (384 in all), whatever the record length.
                AID = new string[12];
                for (int i = 0; i < AID.Length; i++)
                {
                    AID[i] = GetData_ans_Trim(32);
                    Console.WriteLine("AID[i] = " + AID[i]);
                }
                TimeZone = GetData_ans_Trim(2);
                RevKeyID = GetData_ans_Trim(2);

                // If any of these three reads throws, the error is logged, the fields read before
                // it keep their values, and the terminal file is still written; without this inner
                // catch the outer one would skip the file.
                try
                {
                    StoreID = GetData_ans_Trim(15);
                    ApiKey = GetData_ans_Trim(32);
                    CustomerID = GetData_ans_Trim(15);
                }
                catch(Exception ex)
                {
                    Log.Error(ex.ToString());
                }

                // Reached after the inner try whether or not the trailing reads succeeded.
                CreateTerminalFile();
            }
            catch (Exception ex)
            {
                // Errors from the main reads or from writing the file are logged here and not
                // rethrown.
                Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the same constant lines as the generic layout, but the 50000002 value is fixed at
        /// 00. Only CountryCode, TermCap and AddTermCap come from the record.
        /// </summary>
        private void CreateTerminalFile()
        {
            string TerminalFile = SaveFolder + "\\ICC_Terminal.txt";
            Log.Info("Create File : " + TerminalFile);

            #region Terminal
            using (StreamWriter sw = new StreamWriter(TerminalFile, false))
            {
                sw.WriteLine("50000002 b 00");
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

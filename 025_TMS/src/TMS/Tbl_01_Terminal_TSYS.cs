/*
 * Reads a fixed-width terminal record that carries a host login block, then writes two outputs
 * from it. Fields are read in order from position 0, and the AID list, time zone and key ID are
 * read only for a 704-long record. CreateSYLEDOR680TerminalFile writes byte-token lines to a fixed
 * path under the application base directory and zero-pads CountryCode in place. CreateTerminalFile
 * runs after it and writes ICC_Terminal.txt to SaveFolder using that padded value.
 */
using LogLib;
using System;
using System.IO;
using System.Text;

namespace TMS
{
    /// <summary>
    /// Parses the TSYS terminal record. It writes both the TORLERIX terminal config and the generic
    /// ICC_Terminal.txt.
    /// </summary>
    public class Tbl_01_Terminal_TSYS : Tbl_Base
    {
        //Default
        public string TermID { get; set; }
        public string[] MerchantTitle { get; set; }
        public string TermCap { get; set; }
        public string AddTermCap { get; set; }
        public string CountryCode { get; set; }
        public string TxnDigit { get; set; }
        public string DecPt { get; set; }
        public string DeveloperID { get; set; }
        public string ApplicationID { get; set; }
        public string UserID { get; set; }
        public string UserPassword { get; set; }
        public string DeviceId { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public string TxnURL { get; set; }
        public string ReqTimeout { get; set; }
        public string TxnKey { get; set; }
        public string CAKeyGrpID { get; set; }
        public string[] AID { get; set; }
        public string TimeZone { get; set; }
        public string RevKeyID { get; set; }

        public Tbl_01_Terminal_TSYS(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder)
            : base(ByteData, TMS_Encoding, SaveFileFolder)
        {

            try
            {
                MerchantTitle = new string[3];

                // Each read continues where the previous one stopped, so this sequence is the
                // record layout.
                ReadPos = 0;
                TermID = GetData_ans_Trim(8);

                for (int i = 0; i < MerchantTitle.Length; i++)
                {
                    MerchantTitle[i] = GetData_ans_Trim(42);
                }
                TermCap = GetData_Hex_Trim(6);
                AddTermCap = GetData_Hex_Trim(10);
                CountryCode = GetData_N(4);
                TxnDigit = GetData_N(2);
                DecPt = GetData_N(2);
                DeveloperID = GetData_ans_Trim(10);
                ApplicationID = GetData_ans_Trim(4);
                UserID = GetData_ans_Trim(9);
                UserPassword = GetData_ans_Trim(10);
                DeviceId = GetData_ans_Trim(14);
                MID = GetData_ans_Trim(12);
                TID = GetData_ans_Trim(8);
                TxnURL = GetData_ans_Trim(128);
                ReqTimeout = GetData_ans_Trim(5);
                TxnKey = GetData_ans_Trim(32);
                CAKeyGrpID = GetData_ans_Trim(2);

                // Only a 704-long record carries the AID tail. For any other length, AID, TimeZone
                // and RevKeyID stay null and both files are still written.
                if (ByteData.Length == 704) //有10個AID
                {
                    AID = new string[10];
                    for (int i = 0; i < AID.Length; i++)
                    {
                        AID[i] = GetData_ans_Trim(32);
                    }
                    TimeZone = GetData_ans_Trim(2);
                    RevKeyID = GetData_ans_Trim(2);
                }

                // The TORLERIX file is written first. If it throws, for example on a missing config
                // folder, the error is logged and ICC_Terminal.txt is still written.
                try
                {
                    CreateSYLEDOR680TerminalFile();
                }
                catch (Exception ex2)
                {
                    Log.Error(ex2.ToString());
                }
                CreateTerminalFile();
            }
            catch (Exception ex)
            {
                // A parse error lands here and skips both files; only the TORLERIX step has its
                // own catch.
                Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Writes TMS\\Config\\SYLEDOR680Config\\TORLERIX_Terminal.txt under the application base
        /// directory, not SaveFolder, and replaces any existing file. Each line holds tag tokens, a
        /// length token and value tokens, each token written as &lt;XX&gt;.
        /// </summary>
        private void CreateSYLEDOR680TerminalFile()
        {
            using (StreamWriter CACFileSW = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "TMS\\Config\\SYLEDOR680Config\\TORLERIX_Terminal.txt", false))
            {
                // PadLeft changes the shared property, so the 9F1A line in ICC_Terminal.txt also
                // gets the padded value. A code longer than four is left as is, and only its first
                // four digits are used below. A null CountryCode throws here, and the caller logs
                // it.
                if (CountryCode.Length != 4)
                {
                    CountryCode = CountryCode.PadLeft(4, '0');
                }
                // Splits the four digits into two byte tokens: "840" becomes "0840", then
                // "<08><40>".
                string Country_Code = "<" + CountryCode.Substring(0, 2) + ">" + "<" + CountryCode.Substring(2, 2) + ">";

                CACFileSW.WriteLine("<9F><1E> <08> <53><6D><61><72><74><50><4F><53>");
                CACFileSW.WriteLine("<9F><16> <0F> <31><32><33><34><35><36><37><38><39><30><31><32><33><34><35>");
                CACFileSW.WriteLine("<9F><4E> <08> <30><30><30><30><30><30><30><31>");
                // The only line built from the record; the other lines are constant.
                CACFileSW.WriteLine("<9F><1A> <02> " + Country_Code + "");
                CACFileSW.WriteLine("<9F><1C> <08>  <53><6D><61><72><74><50><4F><53>");
                CACFileSW.WriteLine("<9F><35> <01> <21>");
            }
        }

        /// <summary>
        /// Writes ICC_Terminal.txt to SaveFolder with 50000002 fixed at 00. CountryCode (already
        /// padded by the earlier step if it ran), TermCap and AddTermCap come from the record.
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

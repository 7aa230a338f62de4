/*
 * Parses the TSYS form of an AID record and writes two files for it. The constructor reads the
 * generic AID fields plus three contactless limits, then calls CreateSYLEDOR680AIDFile before
 * CreateAIDFile. The first writes byte-token lines to a fixed CAC folder under the application
 * base directory; there, only the AID and the three limits come from the record. The second writes
 * the generic tag-per-line file to SaveFolder. Both name their file ICC_<AID>.txt, checked by
 * CheckFileName.
 */
using LogLib;
using System;
using System.IO;
using System.Text;

namespace TMS
{
    /// <summary>
    /// The TSYS AID record is the generic AID layout followed by three 12-wide contactless limits.
    /// It writes a TORLERIX contactless file and the generic contact file.
    /// </summary>
    public class Tbl_12_AID_TSYS : Tbl_Base
    {
        //Default
        private string AID { get; set; }
        private string AIS { get; set; }
        private string Thresholdbiassel { get; set; }
        private string Percentagesel { get; set; }
        private string max_percent { get; set; }
        private string TAC_Defaul { get; set; }
        private string TAC_Denial { get; set; }
        private string TAC_Online { get; set; }
        private string ARQCDataObjectTags { get; set; }
        private string ReversalDataObjecttags { get; set; }
        private string BatchDataCapture { get; set; }
        private string ARCApprove { get; set; }
        private string ARCDecline { get; set; }
        private string ARCReferral { get; set; }
        private string Default_TDOL { get; set; }
        private string AcquirerIdentifier { get; set; }
        private string AIDb { get; set; }
        private string ApplicationVersionNumber { get; set; }
        private string Floor_Limit { get; set; }
        private string Default_DDOL { get; set; }
        private string Contactless_Transaction_Limit { get; set; }
        private string Contactless_Floor_Limit { get; set; }
        private string CVM_Required_Limit { get; set; }

        public Tbl_12_AID_TSYS(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder)
            : base(ByteData, TMS_Encoding, SaveFileFolder)
        {

            try
            {
                // Reads follow the record order; the fields up to Default_DDOL match the generic
                // AID layout field for field.
                AID = GetData_ans_Trim(32);
                AIS = GetData_N(2);
                Thresholdbiassel = GetData_N(12);
                Percentagesel = GetData_N(2);
                max_percent = GetData_N(2);

                TAC_Defaul = GetData_Hex(10);
                TAC_Denial = GetData_Hex(10);
                TAC_Online = GetData_Hex(10);
                ARQCDataObjectTags = GetData_Hex_Trim(256);
                ReversalDataObjecttags = GetData_Hex_Trim(256);
                BatchDataCapture = GetData_Hex_Trim(256);

                ARCApprove = GetData_ans_Trim(4);
                ARCDecline = GetData_ans_Trim(4);
                ARCReferral = GetData_ans_Trim(12);
                Default_TDOL = GetData_Hex_Trim(64);
                // An empty default TDOL is replaced by "00", so the 97 line always has a value.
                if (Default_TDOL == "")
                {
                    Default_TDOL = "00";
                }
                AcquirerIdentifier = GetData_N(12);
                AIDb = GetData_Hex_Trim(32);
                ApplicationVersionNumber = GetData_ans_Trim(12);
                Floor_Limit = GetData_Hex(8);
                Default_DDOL = GetData_Hex_Trim(64);

                // Read after Default_DDOL and used only by the TORLERIX file; CreateAIDFile does
                // not write them.
                Contactless_Transaction_Limit = GetData_Hex(12);
                Contactless_Floor_Limit = GetData_Hex(12);
                CVM_Required_Limit = GetData_Hex(12);

                // The TORLERIX file is written first. If it fails, the error is logged and
                // CreateAIDFile still runs.
                try
                {
                    CreateSYLEDOR680AIDFile();
                }
                catch (Exception ex2)
                {
                    Log.Error(ex2.ToString());
                }
                CreateAIDFile();
            }
            catch (Exception ex)
            {
                // Errors from parsing or from CreateAIDFile are logged and not rethrown; a parse
                // error means neither file is written.
                Log.Error(ex.ToString());
            }
        }

        private void CreateSYLEDOR680AIDFile()
        {
            // The file goes to TMS\\Config\\SYLEDOR680Config\\CAC under the application base
            // directory, not to SaveFolder. An invalid AID throws here before any file is opened,
            // and the caller logs it.
            string AIDFile = AppDomain.CurrentDomain.BaseDirectory + "TMS\\Config\\SYLEDOR680Config\\CAC\\" + CheckFileName("ICC_" + AID + ".txt");
            Log.Info("Create File : " + AIDFile);
            using (StreamWriter CACFileSW = new StreamWriter(AIDFile, false))
            {
                // Length byte for tag 9F06 is the count of hex pairs in the AID, masked to 0..255
                // and written as two hex digits. For a 14-digit AID this gives <07>.
                string Temp_ICC_98 = " <" + (AID.Length / 2 & 255).ToString("X2") + "> ";
                // Wraps each pair of AID characters as one token, so "A1B2C3" gives
                // "<A1><B2><C3>". An odd-length AID makes the last Substring throw, and the caller
                // logs it before writing the generic file.
                string Temp_AID = "";
                for (int j = 0; j < AID.Length; j += 2)
                {
                    Temp_AID += "<" + AID.Substring(j, 2) + ">";
                }
                //Contactless_Transaction_Limit
                Contactless_Transaction_Limit = Contactless_Transaction_Limit.PadLeft(12, '0');
                // Padded to 12 digits and split into six byte tokens: "5000" becomes
                // "000000005000", then "<00><00><00><00><50><00>". A value longer than 12 is not
                // cut, so only its first 12 digits are used.
                string Contactless_Transaction_Limit_Value = "<" + Contactless_Transaction_Limit.Substring(0, 2) + "><" + Contactless_Transaction_Limit.Substring(2, 2) + "><" + Contactless_Transaction_Limit.Substring(4, 2) + "><" + Contactless_Transaction_Limit.Substring(6, 2) + "><" + Contactless_Transaction_Limit.Substring(8, 2) + "><" + Contactless_Transaction_Limit.Substring(10, 2) + ">";
                //CVM_Required_Limit
                CVM_Required_Limit = CVM_Required_Limit.PadLeft(12, '0');
                string CVM_Required_Limit_value = "<" + CVM_Required_Limit.Substring(0, 2) + "><" + CVM_Required_Limit.Substring(2, 2) + "><" + CVM_Required_Limit.Substring(4, 2) + "><" + CVM_Required_Limit.Substring(6, 2) + "><" + CVM_Required_Limit.Substring(8, 2) + "><" + CVM_Required_Limit.Substring(10, 2) + ">";

                // Same padding and six-token split as the other two limits.
                Contactless_Floor_Limit = Contactless_Floor_Limit.PadLeft(12, '0');
                string Contactless_Floor_Limit_value = "<" + Contactless_Floor_Limit.Substring(0, 2) + "><" + Contactless_Floor_Limit.Substring(2, 2) + "><" + Contactless_Floor_Limit.Substring(4, 2) + "><" + Contactless_Floor_Limit.Substring(6, 2) + "><" + Contactless_Floor_Limit.Substring(8, 2) + "><" + Contactless_Floor_Limit.Substring(10, 2) + ">";
                // As in the generic file, the first line is the raw AID. Every later line is tag
                // tokens, a length token and value tokens.
                CACFileSW.WriteLine(AID);
                CACFileSW.WriteLine("<9F><06>" + Temp_ICC_98 + Temp_AID);
                // Every line from here on is constant except the three limit lines.
                CACFileSW.WriteLine("<9C> <01> <00>");
                CACFileSW.WriteLine("<FF><FF><80><02> <01> <01>");
                CACFileSW.WriteLine("<DF><81><0C> <01> <03>");
                CACFileSW.WriteLine("<FF><FF><80><0F> <01> <00>");
                CACFileSW.WriteLine("<FF><FF><80><07> <01> <00>");
                CACFileSW.WriteLine("<FF><FF><80><05> <01> <01>");
                CACFileSW.WriteLine("<FF><FF><80><08> <01> <01>");
                CACFileSW.WriteLine("<FF><FF><80><04> <01> <01>");
                // Each record-derived limit is written with a fixed length token of <06>, matching
                // the six tokens built above.
                CACFileSW.WriteLine("<DF><81><24> <06> " + Contactless_Transaction_Limit_Value);
                CACFileSW.WriteLine("<FF><FF><80><09> <01> <01>");
                CACFileSW.WriteLine("<DF><81><26> <06> " + CVM_Required_Limit_value);
                CACFileSW.WriteLine("<FF><FF><80><0A> <01> <01>");
                CACFileSW.WriteLine("<DF><81><23> <06> " + Contactless_Floor_Limit_value);
                CACFileSW.WriteLine("<9F><66> <04> <A6><00><40><00>");
                CACFileSW.WriteLine("<FF><FF><80><06> <01> <01>");
                CACFileSW.WriteLine("<FF><FF><80><0B> <01> <01>");
                CACFileSW.WriteLine("<FF><FF><80><0C> <01> <01>");
                CACFileSW.WriteLine("<9F><33> <03> <00><08><88>");
            }


        }

        /// <summary>
        /// Writes the same output as the generic AID parser into SaveFolder: the raw AID, then one
        /// "tag format value" line per field.
        /// </summary>
        private void CreateAIDFile()
        {
            string AIDFile = SaveFolder + "\\" + CheckFileName("ICC_" + AID + ".txt");
            Log.Info("Create File : " + AIDFile);
            using (StreamWriter sw = new StreamWriter(AIDFile, false))
            {
                sw.WriteLine(AID);
                sw.WriteLine("40000001 n " + AIS);
                sw.WriteLine("40000004 n " + Thresholdbiassel);
                sw.WriteLine("40000005 b " + Percentagesel);
                sw.WriteLine("40000006 b " + max_percent);
                sw.WriteLine("40000007 b " + TAC_Defaul);
                sw.WriteLine("40000008 b " + TAC_Denial);
                sw.WriteLine("40000009 b " + TAC_Online);
                sw.WriteLine("4000000A b " + ARQCDataObjectTags);
                sw.WriteLine("4000000D b " + ReversalDataObjecttags);
                sw.WriteLine("40000010 b " + BatchDataCapture);
                sw.WriteLine("4000001A b " + ARCApprove);
                sw.WriteLine("4000001B b " + ARCDecline);
                sw.WriteLine("4000001C b " + ARCReferral);
                sw.WriteLine("97 b " + Default_TDOL);
                sw.WriteLine("9F01 n " + AcquirerIdentifier);
                sw.WriteLine("9F06 b " + AIDb);
                sw.WriteLine("9F09 b " + ApplicationVersionNumber);
                sw.WriteLine("9F1B b " + Floor_Limit);
                sw.WriteLine("9F49 b " + Default_DDOL);

            }

        }

        /// <summary>
        /// Throws ArgumentException for a null or empty name, or for one holding any character from
        /// Path.GetInvalidFileNameChars; otherwise returns the name unchanged.
        /// </summary>
        private static string CheckFileName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException("Invalid file name: " + name);
            }
            return name;
        }
    }
}

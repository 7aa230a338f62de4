/*
 * Parses one AID parameter record and writes it out as a per-AID text file in SaveFolder. The
 * constructor reads fields in a fixed order and substitutes "00" for an empty default TDOL. It
 * then calls CreateAIDFile, which builds the file name from the AID, checks it with CheckFileName,
 * and writes the raw AID followed by one "tag format value" line per field. A failure anywhere is
 * logged by the constructor and not rethrown.
 */
using LogLib;
using System;
using System.IO;
using System.Text;

namespace TMS
{
    public class Tbl_12_AID : Tbl_Base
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

        public Tbl_12_AID(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder)
            : base(ByteData, TMS_Encoding, SaveFileFolder)
        {

            try
            {
                // Reads run in order, so this sequence is the record layout; the AID read first
                // also names the output file.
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
                // An empty default TDOL becomes "00", so the 97 line always has a value.
                if (Default_TDOL == "")
                {
                    Default_TDOL = "00";
                }
                AcquirerIdentifier = GetData_N(12);
                AIDb = GetData_Hex_Trim(32);
                ApplicationVersionNumber = GetData_ans_Trim(12);
                Floor_Limit = GetData_Hex(8);
                Default_DDOL = GetData_Hex_Trim(64);
                

                // Runs only when every read above succeeded; a read error jumps to the catch and
                // no file is opened.
                CreateAIDFile();
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }

        private void CreateAIDFile()
        {
            // The name is ICC_<AID>.txt. An AID containing a character not allowed in file names
            // throws here, before any file is opened.
            string AIDFile = SaveFolder + "\\" + CheckFileName("ICC_" + AID + ".txt");
            Log.Info("Create File : " + AIDFile);
            using (StreamWriter sw = new StreamWriter(AIDFile, false))
            {
                // The first line is the AID itself, with no tag; every later line is tag, format
                // letter, value.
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
        /// Returns the name unchanged. It throws ArgumentException when the name is null, empty, or
        /// contains any character from Path.GetInvalidFileNameChars, such as a directory separator.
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

/*
 * Parses one CA public key record and writes it as a key file in SaveFolder. The constructor reads
 * the fields in order and cuts the modulus to the stated key length. It then calls
 * CreateCaKeyFile, which names the file after the RID with its dots removed. Errors are logged and
 * not rethrown.
 */
using LogLib;
using System;
using System.IO;
using System.Text;

namespace TMS
{
    public class Tbl_14_CaKeyData : Tbl_Base
    {
        //Default
        private string RID { get; set; }
        private string KeyIndex { get; set; }
        private string Hashalogrithm { get; set; }
        private string Hash { get; set; }
        private string PKhalogrithm { get; set; }
        private string KeyLength { get; set; }
        private string KeyExponent { get; set; }
        private string KeyValue { get; set; }
        private string ExpiryDate { get; set; }

        public Tbl_14_CaKeyData(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder)
            : base(ByteData, TMS_Encoding, SaveFileFolder)
        {
            try
            {
                RID = GetData_ans_Trim(20);
                KeyIndex = GetData_Hex_Trim(2);
                Hashalogrithm = GetData_N(2);
                Hash = GetData_Hex(40);
                PKhalogrithm = GetData_N(2);
                // Two hex digits giving the key length in bytes; the modulus cut below depends on
                // it.
                KeyLength = GetData_Hex_Trim(2);
                KeyExponent = GetData_Hex_Trim(6);
                // The modulus field is 496 hex digits wide, which holds up to 248 bytes; the key is the
                // first KeyLength bytes (hex), so a last byte of zero stays.
                KeyValue = GetData_Hex(496).Substring(0, Convert.ToInt32(KeyLength, 16) * 2);
                ExpiryDate = GetData_N(4);

                CreateCaKeyFile();
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }

        private void CreateCaKeyFile()
        {
            // For a RID of "AB.CD", the file is named ABCD.txt, while the RID line gets "AB", the
            // part before the first dot. A RID without dots is used whole in both.
            string RID_ = RID.Replace(".", "");
            string[] RID_Temp = RID.Split('.');

            string CaKeyFile = SaveFolder + "\\" + CheckFileName(RID_ + ".txt");
            Log.Info("Create File : " + CaKeyFile);
            using (StreamWriter sw = new StreamWriter(CaKeyFile, false))
            {
                sw.WriteLine("RID " + RID_Temp[0]);
                sw.WriteLine("PKI " + KeyIndex);
                sw.WriteLine("HashAlgorithm " + Hashalogrithm);
                sw.WriteLine("HashValue " + Hash);
                sw.WriteLine("PKAlgorithm " + PKhalogrithm);
                sw.WriteLine("PKLen " + KeyLength);
                sw.WriteLine("PKExp " + KeyExponent);
                sw.WriteLine("PKModulus " + KeyValue);
            }
        }

        /// <summary>
        /// Returns the name unchanged, or throws ArgumentException for a null or empty name or one
        /// containing any character from Path.GetInvalidFileNameChars.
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

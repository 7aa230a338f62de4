/*
 * Reads a CA key group record (a 2-wide ID, a 20-wide name and 50 entries of width 20) into
 * private properties. It writes no file, and a read error is logged and leaves the remaining
 * entries null.
 */
using LogLib;
using System;
using System.Text;

namespace TMS
{
    public class Tbl_13_CaKeyGroup : Tbl_Base
    {
        //Default
        private string CAKeyGrpID { get; set; }
        private string CAKeyGrpName { get; set; }
        private string[] KeyData { get; set; }

        public Tbl_13_CaKeyGroup(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder)
            : base(ByteData, TMS_Encoding, SaveFileFolder)
        {
            try
            {
                KeyData = new string[50];

                CAKeyGrpID = GetData_ans_Trim(2);
                CAKeyGrpName = GetData_ans_Trim(20);

                for (int i = 0; i < KeyData.Length; i++)
                {
                    KeyData[i] = GetData_ans_Trim(20);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }
    }
}

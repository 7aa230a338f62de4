using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace SYLEDOR.PacketCommand
{
    internal class ConversionPID
    {
        //map VID=6352&PID=201C  prior PID, map VID=6352&PID=201C(new) PID
        private Dictionary<string, string> MapVCOMPID = new Dictionary<string, string>();

        private Dictionary<string, string> MapHIDPID = new Dictionary<string, string>();

        public ConversionPID()
        {
            MapVCOMPID.Add("272A", "C100");
            MapVCOMPID.Add("274A", "2E5A");
            MapVCOMPID.Add("279A", "2E5A");
            MapHIDPID.Add("274B", "2E5B");
            MapHIDPID.Add("282B", "2E5B");
            MapHIDPID.Add("274C", "2E5C");
        }

        /// <summary>
        /// change HID new PID to Old (If user use new pid to draw)
        /// </summary>
        /// <param name="inPID"></param>
        /// <param name="outPID"></param>
        /// <returns></returns>
        public virtual int HIDConversionPID(byte[] inPID, out byte[] outPID)
        {
            outPID = null;
            string sInPID = ByteArrayToString(inPID);
            string sOutPID = "";
            if (MapHIDPID.TryGetValue(sInPID, out sOutPID))
            {
                outPID = HexStringToByteArray(sOutPID);
                return OpStatus.OP_OK;
            }
            else
            {
                sOutPID = sInPID;
                outPID = HexStringToByteArray(sOutPID);
                return 1;
            }
        }
        /// <summary>
        /// check if VCom Prior PID is in Map
        /// </summary>
        /// <param name="sInPID"></param>
        /// <returns></returns>
        public bool VCOMcheckPID(string sInPID)
        {
            string sOutPID = "";
            if (MapVCOMPID.TryGetValue(sInPID, out sOutPID))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string[] OldPIDtoNewPID(string OldPID)
        {
            string[] aryNewPID = new string[MapVCOMPID.Count + 1];
            int i = 0;
            foreach (KeyValuePair<string, string> outPair in MapVCOMPID)
            {
                string key = outPair.Key;
                string value = outPair.Value;
                if (value == OldPID)
                {
                    aryNewPID[i] = key;
                    i = i + 1;
                }
            }
            aryNewPID[i + 1] = OldPID;
            Debug.WriteLine("lib i = " + i + ", OldPID = " + OldPID + ",NewPID[0] = " + aryNewPID[0]);
            return aryNewPID;
        }

        public static byte[] HexStringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:X2}", b);
            return hex.ToString();
        }
    }

}

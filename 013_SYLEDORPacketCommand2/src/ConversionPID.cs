/*
 * Maps product IDs, held as uppercase hex strings, between two tables. HIDConversionPID turns the
 * input bytes into hex, looks them up in the HID table, and returns the mapped bytes with 0. On a
 * miss it returns the input bytes with 1. VCOMcheckPID only tests whether a key is in the VCOM
 * table. OldPIDtoNewPID searches that table by value instead of by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SYLEDOR.PacketCommand
{
    
    class ConversionPID
    {
        //關於Dictionary 為C# 一個集合(collection)相同的key值不能重複,value 值就可以了
        private Dictionary<string, string> MapVCOMPID = new Dictionary<string, string>(); //宣告為一個字串x2的集合
        private Dictionary<string, string> MapHIDPID = new Dictionary<string, string>(); //宣告為一個字串x2的集合
        /// <summary>
        /// ConversionPID 建構子
        /// </summary>
         public ConversionPID()
        {
            MapVCOMPID.Add("2820", "C100");
            MapVCOMPID.Add("272A", "C100");
            MapVCOMPID.Add("274A", "2E5A");
            MapVCOMPID.Add("279A", "2E5A");

            MapHIDPID.Add("274B", "2E5B"); 
            MapHIDPID.Add("282B", "2E5B");
            MapHIDPID.Add("274C", "2E5C");
            MapHIDPID.Add("279C", "2E5C");
        }

        public virtual int HIDConversionPID(byte[] inPID, out byte[] outPID)
        {
            //將 inPID 轉為 string
            string strInPID = ByteArrayToString(inPID);
            string strOutPID = "";

            outPID = null;


           // Bytes {0x27,0x4B} become "274B", map to "2E5B" and are returned as {0x2E,0x5B}. The
           // keys are uppercase, matching ByteArrayToString's output.
           if( MapHIDPID.TryGetValue(strInPID, out strOutPID) )
            {
                outPID = HexStringToByteArray(strOutPID);
                return 0; //SUCCESS
            }
            else
            {
                //上面沒有過，表示要跑原來的流程
                strOutPID = strInPID;
                outPID = HexStringToByteArray(strOutPID);
                return 1; //FAILED
            }
        }

        /// <summary>
        /// 檢查是否有相對應的PID
        /// </summary>
        /// <param name="sInPID">查DB的值(原始的值)</param>
        /// <returns></returns>
        public bool VCOMcheckPID(string sInPID)
        {
            string strOutPID = "";
            if (MapVCOMPID.TryGetValue(sInPID, out strOutPID))
            {
                return true; //有了
            }
            else
            {
                return false; //沒東西
            }
        }

        public string[] OldPIDtoNewPID(String OldPID)
        {
            // Sized Count+1 so that every matching key plus OldPID fits. With "C100", the two
            // matching keys come first in enumeration order, then "C100" itself, and the remaining
            // two slots stay null.
            string[] NewPID = new string[MapVCOMPID.Count + 1];
                      
            int i = 0;
            foreach (KeyValuePair<string, string> kv in MapVCOMPID)
            {
                string NewPIDkey = kv.Key;
                string Oldkey = kv.Value;
                if (Oldkey == OldPID)
                {
                    NewPID[i] = NewPIDkey;
                    i++;
                }
            }
            // OldPID always follows the last match, so with no match it sits at index 0.
            NewPID[i] = OldPID;

            System.Diagnostics.Debug.WriteLine("lib i = {0}, OldPID = {1},NewPID[0] = {2}", i, OldPID, NewPID[0]);

            return NewPID;
        }
        //Hex String to byte[]
       public static byte[] HexStringToByteArray(String hex)
        {
            // Parses characters two at a time from every even index. An odd-length string makes
            // the final Substring throw.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// 將 Byte[] 轉為字串
        /// </summary>
        /// <param name="ba"> byteArry 資料 </param>
        /// <returns> 16進制字串 </returns>
        public static string ByteArrayToString(byte[] ba)
        {
            // Each byte becomes two uppercase hex digits, so the capacity is set to twice the
            // length.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:X2}", b);
            return hex.ToString();
        }

    }
}

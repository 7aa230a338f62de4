/*
 * Splits one received byte chunk into messages that each start with a 2-byte big-endian length,
 * and returns each as a lowercase hex string including that length. Unlike clsStringParser, no
 * bytes are kept between calls, so each chunk must hold only whole messages. StringToByte turns
 * hex pairs into bytes for sending.
 */
using LogLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ISO8583
{
    public class clsStringParser_Client
    {
        /// <summary>
        /// Each hex pair becomes one byte, e.g. "0a1b" gives {0x0A, 0x1B}. A trailing odd character
        /// is ignored.
        /// </summary>
        public byte[] StringToByte(string gData)
        {
            byte[] ByteData = new byte[gData.Length / 2];
            int Loop = 0;

            try
            {
                for (int i = 1; i <= gData.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        ByteData[Loop] = Convert.ToByte(gData.Substring(i - 2, 2), 16);
                        Loop++;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return ByteData;
        }

        public List<string> ByteToString(byte[] ByteData, int nLen, string RemoteEndPoint)
        {
            List<string> cList = new List<string>();
            int MsgStart = 0;
            try
            {
                while (MsgStart < nLen)
                {
                    StringBuilder _tmpStrBuild = new StringBuilder();
                    // MsgLen is the low length byte plus 1, so for bytes 00 05 it is 6. A single
                    // byte left at the end throws here, and the catch logs it.
                    int MsgLen = Convert.ToInt16(ByteData[MsgStart+1].ToString(), 10) + 1;
                    if (ByteData[MsgStart].ToString() != "0")
                    {
                        int w = 0;
                        Int32.TryParse(ByteData[MsgStart].ToString(), out w);

                        if (w > 0)
                            MsgLen += (256 * w);
                    }
                    _tmpStrBuild.Append(Convert.ToString(Convert.ToInt16(ByteData[MsgStart].ToString()), 16).PadLeft(2, '0') + Convert.ToString(Convert.ToInt16(ByteData[MsgStart + 1].ToString()), 16).PadLeft(2, '0'));
                        
                    // A message running past nLen throws, is logged, and the messages decoded so
                    // far are returned.
                    if (MsgStart + MsgLen >= nLen)
                        throw new IndexOutOfRangeException("Message length exceeds received data.");
                    for (int i = 2; i <= MsgLen; i++)
                    {
                        _tmpStrBuild.Append(Convert.ToString(Convert.ToInt16(ByteData[MsgStart + i].ToString()), 16).PadLeft(2, '0'));
                    }
                    cList.Add(_tmpStrBuild.ToString());
                    
                    // Moves past the 2 length bytes and the body, MsgLen + 1 bytes in all.
                    MsgStart = MsgStart + MsgLen + 1;
                    
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
            return cList;
        }
    }
}

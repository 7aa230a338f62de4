/*
 * Splits received TCP byte chunks into length-prefixed messages and returns each one as a
 * lowercase hex string, 2-byte length included. Bytes that do not yet form a whole message are
 * kept per remote endpoint in a static table and put in front of that endpoint's next chunk. All
 * table changes in ByteToString happen under one static lock. StringToByte does the reverse
 * conversion for sending.
 */
using LogLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace ISO8583
{
    public class clsStringParser
    {
        private static Hashtable WaitMergeHash = new Hashtable();

        /// <summary>
        /// 定義一個object lock，為了解決sync in async process
        /// </summary>
        private static object WaitMergeLock = new object();


        /// <summary>
        /// Turns each hex pair into a byte, e.g. "00a1" gives {0x00, 0xA1}. A trailing odd
        /// character is ignored, and invalid hex throws.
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

        /// <summary>
        /// Only the first nLen bytes of ByteData are read. Errors are logged, and the messages
        /// decoded so far are still returned.
        /// </summary>
        public List<string> ByteToString(byte[] ByteData, int nLen, string RemoteEndPoint)
        {
            List<string> cList = new List<string>();
            int MsgStart = 0;
            try
            {
                lock (WaitMergeLock)
                {
                    // Pending bytes for this endpoint are joined with the new ones into copyData,
                    // and the entry is removed; any new leftover is stored again below.
                    if (WaitMergeHash.ContainsKey(RemoteEndPoint))
                    {
                        int MsgLen = 0;
                        int oldlen = ((byte[])WaitMergeHash[RemoteEndPoint]).Length;
                        int allLen = oldlen + nLen;
                        byte[] copyData = new byte[allLen];
                        Buffer.BlockCopy((byte[])WaitMergeHash[RemoteEndPoint], 0, copyData, 0, oldlen);
                        Buffer.BlockCopy(ByteData, 0, copyData, oldlen, nLen);

                        //移除舊資料
                        WaitMergeHash.Remove(RemoteEndPoint);

                        while (MsgStart < allLen)
                        {
                            StringBuilder _tmpStrBuild = new StringBuilder();
                            // Each message starts with a 2-byte big-endian length; MsgLen is that
                            // length + 1, the offset of its last byte from the start, e.g. bytes
                            // 00 2E give 47.
                            // A lone first length byte at the end counts as 1, an incomplete message.
                            MsgLen = MsgStart + 1 < allLen ? Convert.ToInt16(copyData[MsgStart + 1].ToString(), 10) + 1 : 1;
                            // A non-zero high length byte adds 256 per unit, e.g. bytes 01 02 give
                            // 2 + 1 + 256 = 259.
                            if (copyData[MsgStart].ToString() != "0")
                            {
                                int w = 0;
                                Int32.TryParse(copyData[MsgStart].ToString(), out w);

                                if (w > 0)
                                    MsgLen += (256 * w);
                            }

                            // A message reaching the end of the data is treated as incomplete;
                            // the rest is saved for the next call.
                            if (MsgStart + MsgLen >= allLen)
                            {
                                var Rest = new byte[allLen - MsgStart];
                                Array.Copy(copyData, MsgStart, Rest, 0, Rest.Length);
                                WaitMergeHash[RemoteEndPoint] = Rest;
                                break;
                            }

                            // The two length bytes come first in the output, so the string starts
                            // with the frame prefix that clsISO8583 strips.
                            _tmpStrBuild.Append(Convert.ToString(Convert.ToInt16(copyData[MsgStart].ToString()), 16).PadLeft(2, '0') + Convert.ToString(Convert.ToInt16(copyData[MsgStart + 1].ToString()), 16).PadLeft(2, '0'));

                            // Bytes 2 to MsgLen are the message body, whose size is exactly the
                            // value in the length bytes.
                            for (int i = 2; i <= MsgLen; i++)
                            {
                                _tmpStrBuild.Append(Convert.ToString(Convert.ToInt16(copyData[MsgStart + i].ToString()), 16).PadLeft(2, '0'));
                            }

                            cList.Add(_tmpStrBuild.ToString());

                            // The next message begins right after the MsgLen + 1 bytes of this
                            // one.
                            MsgStart = MsgStart + MsgLen + 1;
                        }
                    }
                    else
                    {
                        // With nothing pending, the new chunk is framed directly, using the same
                        // rules.
                        while (MsgStart < nLen)
                        {
                            StringBuilder _tmpStrBuild = new StringBuilder();
                            int MsgLen = MsgStart + 1 < nLen ? Convert.ToInt16(ByteData[MsgStart + 1].ToString(), 10) + 1 : 1;
                            if (ByteData[MsgStart].ToString() != "0")
                            {
                                int w = 0;
                                Int32.TryParse(ByteData[MsgStart].ToString(), out w);

                                if (w > 0)
                                    MsgLen += (256 * w);
                            }

                            if (MsgStart + MsgLen >= nLen)
                            {
                                var Rest = new byte[nLen - MsgStart];
                                Array.Copy(ByteData, MsgStart, Rest, 0, Rest.Length);
                                WaitMergeHash[RemoteEndPoint] = Rest;
                                break;
                            }

                            _tmpStrBuild.Append(Convert.ToString(Convert.ToInt16(ByteData[MsgStart].ToString()), 16).PadLeft(2, '0') + Convert.ToString(Convert.ToInt16(ByteData[MsgStart + 1].ToString()), 16).PadLeft(2, '0'));

                            for (int i = 2; i <= MsgLen; i++)
                            {
                                _tmpStrBuild.Append(Convert.ToString(Convert.ToInt16(ByteData[MsgStart + i].ToString()), 16).PadLeft(2, '0'));
                            }

                            cList.Add(_tmpStrBuild.ToString());

                            MsgStart = MsgStart + MsgLen + 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }

            return cList;
        }


        /// <summary>
        /// 刪除緩衝區的資料
        /// </summary>
        /// <param name="RemoteEndPoint"></param>
        public void ResetWaitMergeData(string RemoteEndPoint)
        {
            try
            {
                if (WaitMergeHash.ContainsKey(RemoteEndPoint))
                {
                    lock (WaitMergeLock)
                    {
                        WaitMergeHash.Remove(RemoteEndPoint);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }
    }
}

/*
 * Converts strings to ASCII bytes and decodes received bytes to text. A chunk that is a single
 * character is held back per remote endpoint, in a static pool shared by all instances, and
 * prepended to that endpoint's next chunk.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Concurrent;

namespace StringParser
{
    public class clsStringParser_UPE
    {
        static ConcurrentDictionary<string, string> EndPointPool = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// String 轉換 Bytes 陣列參數
        /// </summary>
        /// <param name="gData">資料字串</param>
        /// <returns></returns>
        public byte[] StringToByte(string gData)
        {
            return System.Text.Encoding.ASCII.GetBytes(gData);
        }

        /// <summary>
        /// Bytes 陣列 轉換 String 參數
        /// </summary>
        /// <param name="ByteData">Bytes 陣列</param>
        /// <param name="nLen">Bytes 長度</param>
        /// <param name="RemoteEndPoint">遠端 IP + Port</param>
        /// <returns></returns>
        public List<string> ByteToString(Byte[] ByteData, int nLen, string RemoteEndPoint)
        {
            // Only the first nLen bytes are decoded, so the unused tail of the receive buffer is
            // ignored.
            string SocketData = System.Text.Encoding.ASCII.GetString(ByteData, 0, nLen);
            List<string> rList = new List<string>();

            //處理 \n 合併問題
            if (EndPointPool.ContainsKey(RemoteEndPoint))
            {
                string gInputData;
                if (EndPointPool.TryRemove(RemoteEndPoint, out gInputData))
                {
                    SocketData = gInputData + SocketData;
                }
            }
            else if (SocketData.Length == 1)
            {
                EndPointPool.AddOrUpdate(RemoteEndPoint, SocketData, (N, S) => SocketData);
                SocketData = "";
            }

            // Always returns exactly one element, which is empty when a chunk was held back.
            rList.Add(SocketData);

            return rList;
        }
    }
}

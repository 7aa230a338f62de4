/*
 * Describes how the server answers one received string: the flags choose between no reply, a
 * single reply, chunked replies and continued reading, and Data or DataList hold the text to send.
 */
using System.Collections.Generic;

namespace AsyncSocket
{
    public class SocketCallBackResult
    {
        /// <summary>
        /// 代表傳遞的參數不處裡直接忽略，等到下一個Data傳遞時才一併處理
        /// </summary>
        public bool NoReply { get; set; }

        /// <summary>
        /// 是否要多次讀取不接收(不派發)
        /// </summary>
        public bool MultiSendNoRead { get; set; }

        /// <summary>
        /// 是否為分批次傳送
        /// </summary>
        public bool MultiSend { get; set; }

        /// <summary>
        /// 是否為多次接受不派發
        /// </summary>
        public bool MultiReadNoSend { get; set; }

        /// <summary>
        /// Data
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Chunks for MultiSend or MultiSendNoRead; starts as an empty list.
        /// </summary>
        public List<string> DataList { get; set; }

        public SocketCallBackResult()
        {
            NoReply = false;
            MultiSendNoRead = false;
            MultiSend = false;
            MultiReadNoSend = false;
            Data = "";
            DataList = new List<string>();
        }
    }
}

/*
 * Shared base for the socket host and client. It holds the pluggable conversion and logging
 * delegates, checks whether a socket is still connected, and timestamps raw traffic into two
 * queues when raw logging is on. The queues are static, so every instance and both traffic
 * directions read and write the same pair.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;

namespace AsyncSocket
{
    public class clsSocketBase
    {
        /// <summary>
        /// Host 端接收 Client 端訊息轉換函數
        /// </summary>
        public Func<string, byte[]> StringToByte = null;

        /// <summary>
        /// Client 端傳送訊息轉換函數
        /// </summary>
        public Func<byte[], int, string, System.Collections.Generic.List<string>> ByteToString = null;

        public Action<string> ResetWaitMergeData;

        public Action<string> ErrorLog = null;

        public Action<string> DebugLog = null;

        /// <summary>
        /// Both queues are shared by all instances and stay null until the first constructor runs,
        /// which creates any that are missing; later constructors reuse them.
        /// </summary>
        public static ConcurrentQueue<string> FromClientQueue { get; set; }
        public static ConcurrentQueue<string> FromServerQueue { get; set; }

        /// <summary>
        /// 要求收完多筆值 放在 ReadDataList 內
        /// </summary>
        public bool MoreReceive { get; set; }

        /// <summary>
        /// 啟用 SSL 通訊
        /// </summary>
        public bool EnableSSL { get; set; }

        public bool ShowDebugLog { get; set; }

        public bool ShowRawLog { get; set; }

        public clsSocketBase()
        {
            EnableSSL = false;
            MoreReceive = false;
            ShowDebugLog = false;
            ShowRawLog = false;

            if (FromClientQueue == null)
            {
                FromClientQueue = new ConcurrentQueue<string>();
            }

            if (FromServerQueue == null)
            {
                FromServerQueue = new ConcurrentQueue<string>();
            }
        }

        /// <summary>
        /// 判斷 Socket 是否連線
        /// </summary>
        /// <param name="UseSocket">Socket 物件</param>
        /// <returns>bool 是否連線</returns>
        public bool IsConnected(Socket UseSocket)
        {
            try
            {
                // Poll reports readable both when data is pending and when the peer has closed, so
                // readable with zero available bytes means closed. Any exception, such as a
                // disposed socket, also counts as disconnected.
                return !(UseSocket.Poll(1, SelectMode.SelectRead) && UseSocket.Available == 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected void Error(string Msg)
        {
            // The log delegates are optional; when one is null, its messages are dropped.
            if(ErrorLog == null)
            {
                return;
            }
            ErrorLog(Msg);
        }

        protected void Debug(string Msg)
        {
            if(DebugLog == null)
            {
                return;
            }
            DebugLog(Msg);
        }

        protected void FromServerRaw(string Msg)
        {
            if(!ShowRawLog)
            {
                return;
            }
            // Each entry is prefixed with the local time, for example "14:03:07 125 " before the
            // message.
            FromServerQueue.Enqueue(DateTime.Now.ToString("HH:mm:ss fff ") + Msg);
        }

        protected void FromClientRaw(string Msg)
        {
            if (!ShowRawLog)
            {
                return;
            }
            FromClientQueue.Enqueue(DateTime.Now.ToString("HH:mm:ss fff ") + Msg);
        }
    }
}

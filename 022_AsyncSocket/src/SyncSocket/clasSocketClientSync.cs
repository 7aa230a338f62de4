/*
 * Adds string conversion and one-shot request and reply transactions on top of BaseSocket. The
 * constructor sets EnableSSL and opens the connection at once, so an unreachable server throws
 * from the constructor. SendTxn reopens if needed, sends, performs a single Read and converts it;
 * on any failure it reconnects before rethrowing. StringToByte and ByteToString must be assigned
 * before the string overloads are used.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Net.Sockets;

namespace SyncSocket
{
    public class clsBaseSocketClientSync
    {
        /// <summary>
        /// 設定 StringToByte Func
        /// </summary>
        public Func<string, byte[]> StringToByte;

        /// <summary>
        /// 設定 ByteToString Func
        /// </summary>
        public Func<byte[], int, List<string>> ByteToString;

        /// <summary>
        /// Client
        /// </summary>
        public BaseSocket Client { get; set; }

        public string IP { set; get; }

        public int Port { set; get; }

        public int SendTimeout
        {
            get
            {
                return Client.SendTimeout;
            }
            set
            {
                Client.SendTimeout = value;
            }
        }

        public int ReadTimeout
        {
            get
            {
                return Client.ReceiveTimeout;
            }
            set
            {
                Client.ReceiveTimeout = value;
            }
        }

        public clsBaseSocketClientSync(BaseSocket mBaseSocket, string mIP, int mPort, bool EnableSSL = false)
        {
            this.Client = mBaseSocket;
            this.IP = mIP;
            this.Port = mPort;
            Client.EnableSSL = EnableSSL;

            this.Client.Open(IP, Port);
        }

        public void ReConnect()
        {
            try
            {
                // Errors from Close and Open are swallowed, so a failed reconnect leaves the
                // client disconnected until the next Open inside SendTxn.
                this.Client.Close();
                this.Client.Open(IP, Port);
            }
            catch (Exception)
            {
            }
        }

        public int Send(string RequestData)
        {
            byte[] ByteData = StringToByte(RequestData);
            return this.Send(ByteData);
        }

        public int Send(byte[] ByteData)
        {
            return this.Client.Send(ByteData);
        }

        public List<string> Read()
        {
            // This is a single receive of up to 4096 bytes; a reply that arrives in several pieces
            // may come back partly, with the rest left for the next Read.
            int intResult = this.Client.Read();

            return this.ByteToString(this.Client.ReadBuffer, intResult);
        }

        public SocketData ReadByte()
        {
            int intResult = this.Client.Read();
            // SocketData points at Client.ReadBuffer itself, not a copy, so the next Read
            // overwrites its bytes; only the first Len bytes belong to this reply.
            return new SocketData(this.Client.ReadBuffer, intResult);
        }

        /// <param name="RequestData"></param>
        /// <returns></returns>
        public List<string> SendTxn(string RequestData)
        {
            try
            {
                // Null or empty input returns null without touching the connection.
                if (String.IsNullOrEmpty(RequestData))
                {
                    return null;
                }

                this.Client.Open(IP, Port);
                Send(RequestData);
                List<string> Result = Read();

                return Result;
            }
            catch (Exception)
            {
                // ReConnect runs before the original exception is rethrown, so when it succeeds
                // the next call starts on a reopened connection.
                ReConnect();
                throw;
            }
        }

        public SocketData SendTxn(byte[] ByteData)
        {
            try
            {
                if (ByteData == null || ByteData.Length == 0)
                {
                    return null;
                }

                this.Client.Open(IP, Port);
                Send(ByteData);
                SocketData Result = ReadByte();

                return Result;
            }
            catch (Exception)
            {
                ReConnect();
                throw;
            }
        }
    }

    public class SocketData
    {
        public byte[] ByteData { set; get; }
        public int Len { set; get; }

        public SocketData(byte[] mByteData, int mLen)
        {
            this.ByteData = mByteData;
            this.Len = mLen;
        }
    }
}

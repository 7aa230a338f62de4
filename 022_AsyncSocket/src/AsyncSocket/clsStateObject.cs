/*
 * Holds one connection's state for the asynchronous server: its socket, its SslStream when TLS is
 * on, a 4096-byte read buffer reused by every read, and a lock that keeps TLS writes apart.
 */
using System;
using System.Net.Security;
using System.Net.Sockets;

namespace AsyncSocket
{
    public class clsStateObject
    {
        public System.Net.Sockets.Socket WorkSocket;

        public System.Net.Security.SslStream WorkSslStream;

        /// <summary>
        /// state 暫存 Buffer 的大小
        /// </summary>
        public const int BufferSize = 4096;

        public object LockObject = new object();

        /// <summary>
        /// 目前 state 正使用的 Buffer
        /// </summary>
        public byte[] Buffer = new byte[BufferSize];

        /// <summary>
        /// constructor
        /// </summary>
        public clsStateObject()
        {

        }

        /// <summary>
        /// constructor
        /// </summary>
        public clsStateObject(Socket UseSocket)
        {
            WorkSocket = UseSocket;
        }

        public void Send_SSL(byte[] ByteData)
        {
            if (!IsConnected())
            {
                return;
            }

            // The lock stops replies from ReadCallback and Send from interleaving on the same
            // SslStream; a disconnected client makes the call return without writing.
            lock(LockObject)
            {
                WorkSslStream.Write(ByteData);
            }
        }

        public bool IsConnected()
        {
            try
            {
                // A readable socket with no bytes available means the peer closed, and any
                // exception, such as a disposed socket, also counts as disconnected.
                return !(this.WorkSocket.Poll(1, SelectMode.SelectRead) && this.WorkSocket.Available == 0);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

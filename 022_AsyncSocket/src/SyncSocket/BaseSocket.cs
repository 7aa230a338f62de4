/*
 * Wraps a Socket supplied by the caller as a blocking client that can run over TLS 1.2. Open
 * connects and, when EnableSSL is set, performs the client handshake through CreateSslStream; Send
 * and Read then move bytes through the SslStream or the raw socket. The Socket property must be
 * set before Open or the timeout properties are used, since the constructor only allocates the
 * 4096-byte ReadBuffer. Failures are rethrown as plain Exceptions carrying the endpoint and the
 * original message.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace SyncSocket
{
    public class BaseSocket
    {
        /// <summary>
        /// 是否啟用 SSL/TLS
        /// </summary>
        public bool EnableSSL { get; set; }

        public System.Net.Sockets.Socket Socket { get; set; }

        public SslStream SslStream { get; set; }

        public byte[] ReadBuffer { get; set; }

        /// <summary>
        /// Timeouts pass straight through to Socket; a Read that runs past ReceiveTimeout comes out
        /// as the timeout exception in Read.
        /// </summary>
        public int SendTimeout
        {
            get { return this.Socket.SendTimeout; }
            set
            {
                this.Socket.SendTimeout = value;
            }
        }

        public int ReceiveTimeout
        {
            get { return this.Socket.ReceiveTimeout; }
            set
            {
                this.Socket.ReceiveTimeout = value;
            }
        }

        public bool Connected
        {
            get { return this.Socket.Connected; }
        }

        public int Available
        {
            get { return this.Socket.Available; }
        }

        public BaseSocket()
        {
            ReadBuffer = new byte[4096];
        }

        public void CreateSslStream()
        {
            try
            {
                // The NetworkStream does not own the socket, so closing the SslStream leaves the
                // socket open for Close to disconnect and Open to reuse.
                SslStream = new SslStream(new NetworkStream(Socket, false), false,
                    new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                X509Certificate certificate = new X509Certificate();

                X509CertificateCollection certificateCollection = new X509CertificateCollection();
                certificateCollection.Add(certificate);
                SslStream.AuthenticateAsClient("", certificateCollection, SslProtocols.Tls12, false);
            }
            catch(Exception ex)
            {
                // Only the inner message is kept; the original exception type and stack are not
                // passed on.
                throw new Exception("建立 Socket 的 SSL 通訊失敗. Err = \r\n" + ex.Message);
            }
        }

        private bool ValidateServerCertificate(
          object sender,
          X509Certificate certificate,
          X509Chain chain,
          SslPolicyErrors sslPolicyErrors)
        {
            switch (sslPolicyErrors)
            {
                case SslPolicyErrors.None:
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 開啟連線
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="Port"></param>
        public void Open(String IP, int Port)
        {
            try
            {
                // An already connected socket is reused and only a missing SslStream is created,
                // so repeated Open calls from SendTxn do little after the first.
                if (Socket.Connected) 
                {
                    if(EnableSSL)
                    {
                        if (SslStream == null)
                            CreateSslStream();
                    }

                    return;
                }

                // IP must be a literal address, since IPAddress.Parse does not resolve host names;
                // a bad string fails here and is rethrown with the endpoint.
                Socket.Connect(IPAddress.Parse(IP), Port);

                if(EnableSSL)
                {
                    CreateSslStream();
                }

                return;
            }
            catch (Exception ex)
            {
                throw new Exception("Socket (" + IP  + ":" + Port.ToString() + ") 建立連線 (Open) 失敗. Err = \r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 關閉連線
        /// </summary>
        public void Close()
        {
            // Under SSL, Close does nothing when no SslStream exists, so the socket stays
            // connected; otherwise the stream is closed and cleared before the socket disconnects.
            if (EnableSSL) 
            {
                if (SslStream == null)
                    return;

                try
                {
                    this.SslStream.Close();
                }
                catch(Exception)
                {
                }
                SslStream = null;

                if (Socket == null)
                    return;

                try
                {
                    // Disconnect(true) lets the same Socket connect again, which ReConnect depends
                    // on; errors are ignored.
                    this.Socket.Disconnect(true);
                }
                catch (Exception)
                {
                }
                return;
            }
            else
            {
                if (Socket == null)
                    return;

                try
                {
                    this.Socket.Disconnect(true);
                }
                catch(Exception)
                {
                }
            }
        }

        /// <summary>
        /// 傳送資料
        /// </summary>
        /// <param name="ByteData"></param>
        /// <returns></returns>
        public int Send(byte[] ByteData)
        {
            try
            {
                // SslStream.Write returns nothing, so under SSL the count stays ByteData.Length
                // and the length check can only fail for plain sockets.
                int nRetSend = ByteData.Length;

                if (EnableSSL)
                {
                    SslStream.Write(ByteData);
                }
                else
                {
                    nRetSend = this.Socket.Send(ByteData);
                }

                if (nRetSend != ByteData.Length)
                {
                    if (Socket != null && Socket.RemoteEndPoint != null)
                        throw new Exception("Transaction lost (Send to " + Socket.RemoteEndPoint.ToString() + ")");
                    else
                        throw new Exception("Transaction lost (Send)");
                }

                return nRetSend;
            }
            catch (SocketException ex)
            {
                // Only SocketException is rewrapped; other failures, such as an IOException from
                // the SslStream or the Transaction lost exception above, propagate unchanged.
                if (Socket != null && Socket.RemoteEndPoint != null)
                    throw new Exception("Socket (" + Socket.RemoteEndPoint.ToString() + ") 傳送資料 (Send) 失敗. Err = \r\n" + ex.Message);
                else
                    throw new Exception("Socket 傳送資料 (Send) 失敗. Err = \r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 讀取資料
        /// </summary>
        /// <returns></returns>
        public int Read()
        {
            // Returns the number of bytes placed at the start of ReadBuffer; 0 means the peer
            // closed the connection, and the next call overwrites the buffer.
            int nRetRead = 0;
            try
            {
                if (EnableSSL)
                {
                    nRetRead = SslStream.Read(ReadBuffer, 0, ReadBuffer.Length);
                }
                else
                {
                    nRetRead = Socket.Receive(ReadBuffer);
                }
            }
            catch (SocketException ex)
            {
                // Error code 10060 is reported as a transaction timeout, and every other socket
                // error as a read failure.
                if (ex.ErrorCode == 10060)
                {
                    if (Socket != null && Socket.RemoteEndPoint != null)
                        throw new Exception("Transaction timeout (Read from " + Socket.RemoteEndPoint.ToString() + ")");
                    else
                        throw new Exception("Transaction timeout (Read)");
                }
                else
                {
                    if (Socket != null && Socket.RemoteEndPoint != null)
                        throw new Exception("Socket (" + Socket.RemoteEndPoint.ToString() + ") 接收資料 (Read) 失敗. Err = \r\n" + ex.Message);
                    else
                        throw new Exception("Socket 接收資料 (Read) 失敗. Err = \r\n" + ex.Message);
                }
            }

            return nRetRead;
        }
    }
}

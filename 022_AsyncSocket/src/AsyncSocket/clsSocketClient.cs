/*
 * Wraps a TCP client socket, optionally carried over TLS 1.2 through an SslStream, and turns the
 * Begin/End asynchronous calls into blocking Open, Send and Receive calls that return a success
 * flag. Each blocking call resets one ManualResetEvent, starts the asynchronous operation, and
 * waits on that event up to its timeout. The matching callback sets the event when it finishes or
 * fails. Status is written both by the calling thread and by the callbacks, and holds the outcome
 * of the last operation. Received bytes are turned into strings by the base-class ByteToString
 * delegate and passed to ClientReadCallBack and the logging hooks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace AsyncSocket
{
    /// <summary>
    /// Callbacks run while the caller is blocked on WaitOne, so Status, ReadDataList and
    /// PendingRead are touched from both sides of each wait.
    /// </summary>
    public class clsSocketClient : clsSocketBase
    {
        /// <summary>
        /// Client 操作用 Socket 物件
        /// </summary>
        public Socket ClientSocket { get; set; }

        /// <summary>
        /// 啟用 SSL 加密通訊 SSLStream 物件
        /// </summary>
        public SslStream ClientSslStream { get; set; }
        
        /// <summary>
        /// Client 端 接收到 Server 端後觸發的 CallBack
        /// </summary>
        public Func<string, clsStateObject, bool> ClientReadCallBack;

        /// <summary>
        /// 執行狀態 (Open, Close, Send, Receive 執行成功回傳真)
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// Open Timeout 時間
        /// </summary>
        public int OpenTimeout { get; set; }

        /// <summary>
        /// Send Timeout 時間
        /// </summary>
        public int SendTimeout { get; set; }

        /// <summary>
        /// Receive Timeout 時間
        /// </summary>
        public int ReadTimeout { get; set; }

        /// <summary>
        /// Stored by Open(mIP, nPort) so that the parameterless Open, which Send uses to reconnect,
        /// dials the same endpoint again.
        /// </summary>
        private string IP { get; set; }

        private int Port { get; set; }

        /// <summary>
        /// Connect 完成時，塞入一次 Signal
        /// </summary>
        private ManualResetEvent ConnectDone = new ManualResetEvent(false);

        /// <summary>
        /// Send 完成時，塞入一次 Signal
        /// </summary>
        private ManualResetEvent SendDone = new ManualResetEvent(false);

        /// <summary>
        /// Receive 完成時，塞入一次 Signal
        /// </summary>
        private ManualResetEvent ReceiveDone = new ManualResetEvent(false);

        /// <summary>
        /// 接收完成的暫存物件
        /// </summary>
        public List<string> ReadDataList;

        /// <summary>
        /// 最後一次開始的讀取；Receive 逾時後它仍在等待時，下一次 Receive 等它而不再開始第二個讀取
        /// </summary>
        private IAsyncResult PendingRead;

        /// <summary>
        /// 初始化物件
        /// </summary>
        /// <param name="nTimeout">Timeout 的毫秒數</param>
        public clsSocketClient(int nTimeout = 5000)
        {
            // One value seeds all three waits. With the default 5000, each Open, Send and Receive
            // waits at most five seconds, unless Open later raises OpenTimeout for SSL.
            OpenTimeout = nTimeout;
            SendTimeout = nTimeout;
            ReadTimeout = nTimeout;
        }

        /// <summary>
        /// Reconnects to the endpoint from the last Open(mIP, nPort). Before any such call IP is
        /// null, so IPAddress.Parse throws and the catch makes this return false.
        /// </summary>
        public bool Open()
        {
            return Open(this.IP, this.Port);
        }

        /// <summary>
        /// 打開 Socket 连線
        /// </summary>
        /// <param name="mIP">連線的 IP 地址</param>
        /// <param name="nPort">連線的 Port</param>
        /// <returns></returns>
        public bool Open(string mIP, int nPort)
        {
            try
            {
                IP = mIP;
                Port = nPort;

                Status = true;

                // Closing first drops any earlier connection and sets all three events. This
                // releases any thread still blocked in Send or Receive before ClientSocket is
                // replaced.
                Close();

                // The socket below is created for InterNetwork, so an IPv4 literal is expected
                // here; a host name makes Parse throw and Open return false.
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(IP), Port);
                
                ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream,
                    ProtocolType.Tcp);
                
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] ====================");
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Create Socket");
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Enable SSL = " + EnableSSL.ToString());
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] BeginConnect");

                SendDone.Set();

                // The reset must come before BeginConnect, or the signal left by Close would let
                // WaitOne return at once, before any connection exists.
                ConnectDone.Reset();
                
                // The new socket is passed as the state, so ConnectCallback ends the connect on
                // the socket that began it.
                ClientSocket.BeginConnect(remoteEP, new AsyncCallback(ConnectCallback), ClientSocket);


                if(EnableSSL)
                {
                    // The TLS handshake runs inside ConnectCallback before ConnectDone is set, so
                    // this wait covers both the connect and the handshake. The property itself is
                    // raised: 5000 becomes 20000 and stays 20000 for later calls.
                    OpenTimeout = (OpenTimeout < 20000) ? 20000 : OpenTimeout;
                }

                // WaitOne returns false when OpenTimeout milliseconds pass without a signal. The
                // pending connect is not cancelled here.
                if (!ConnectDone.WaitOne(OpenTimeout))
                {
                    Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Connect Timeout.");
                    Error("Connect Timeout.");
                    Status = false;
                }
                
            }
            catch (Exception ex)
            {
                // ClientSocket can still be null here if Parse threw before the first socket was
                // ever created.
                Debug("[Socket : " + ClientSocket?.Handle.ToString() + "] Open Exception : " + ex.ToString());
                Error(ex.ToString());
                Status = false;
            }

            return Status;
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            // Status is reset here so it reflects this connect attempt only; the catch clears it
            // on failure.
            Status = true;
            try
            {
                Socket nSocket = (Socket)ar.AsyncState;
                // EndConnect rethrows any connect error, such as a refused connection, and the
                // catch below records it.
                nSocket.EndConnect(ar);

                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] EndConnect");

                if (EnableSSL)
                {
                    // The NetworkStream owns the socket and the SslStream does not leave it open,
                    // so closing ClientSslStream also closes the socket.
                    ClientSslStream = new SslStream(new NetworkStream(nSocket, true), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                    X509Certificate gX509 = new X509Certificate();
                    X509CertificateCollection cc = new X509CertificateCollection();
                    cc.Add(gX509);
                    // The handshake is synchronous, so ConnectDone is set only after TLS 1.2
                    // negotiation has ended or failed.
                    ClientSslStream.AuthenticateAsClient("V-MINERO_SslSocket", cc, SslProtocols.Tls12, false);
                }
            }
            catch (Exception ex)
            {
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] ConnectCallback Exception : " + ex.ToString());
                Error(ex.ToString());
                Status = false;
            }
            finally
            {
                // Set in finally, so Open wakes on success and failure alike instead of waiting
                // out OpenTimeout.
                ConnectDone.Set();
            }
        }

        private bool ValidateServerCertificate(
          object sender,
          X509Certificate certificate,
          X509Chain chain,
          SslPolicyErrors sslPolicyErrors)
        {

            return true;
        }

        /// <summary>
        /// 關閉 Socket 連線
        /// </summary>
        public void Close()
        {
            try
            {
                // Signalling all three events first releases any thread waiting in Open, Send or
                // Receive. This happens even when the early return below is taken.
                ConnectDone.Set();
                SendDone.Set();
                ReceiveDone.Set();
                // Clearing the pending read lets the next Receive start a fresh read instead of
                // waiting on one from this connection.
                PendingRead = null;

                if (!IsConnected(ClientSocket))
                {
                    return;
                }

                // Under SSL, closing the stream closes the owned NetworkStream and socket;
                // ClientSocket.Close then releases the handle.
                if (EnableSSL && ClientSslStream != null)
                {
                    Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Close SslStream");
                    ClientSslStream.Close();
                    if (ClientSocket != null)
                    {
                        Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Close Socket");
                        ClientSocket.Close();
                    }
                }
                else
                {
                    if (ClientSocket != null)
                    {
                        Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Close Socket");
                        // Shutdown before Close tells the peer that both directions are finished.
                        ClientSocket.Shutdown(SocketShutdown.Both);
                        ClientSocket.Close();
                    }
                }                
            }
            catch (Exception ex)
            {
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Close Exception : " + ex.ToString());
                Error(ex.ToString());
            }
        }

        /// <summary>
        /// Client 傳送訊息到 Server 端
        /// </summary>
        /// <param name="StringData">傳送訊息的字串內容</param>
        /// <returns></returns>
        public bool Send(string StringData)
        {
            try
            {
                Status = true;

                // A dropped connection is reopened on the stored endpoint. Open's return value is
                // not read; its outcome appears only in Status and in whether the write below
                // throws.
                if (!IsConnected(ClientSocket))
                {
                    Debug("[Socket : " + ClientSocket?.Handle.ToString() + "] Re-Open");
                    Open();
                }

                // StringToByte must be assigned on the base class before any string can be sent.
                // Without it nothing is written and false is returned.
                if (StringToByte == null)
                {
                    Debug("[Socket : " + ClientSocket.Handle.ToString() + "] StringToByte() Function is null");
                    Error("StringToByte() Function is null");
                    Status = false;
                    return Status;
                }

                byte[] ByteData = StringToByte(StringData);


                // Setting ReceiveDone releases any Receive still waiting on another thread before
                // this write starts.
                ReceiveDone.Set();

                // SendDone is reset just before the write, so only this write's SendCallback can
                // end the wait below.
                SendDone.Reset();

                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] BeginSend");
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] ==> " + StringData);

                if (EnableSSL)
                {
                    // The stream or socket is passed as the state, so SendCallback ends the write
                    // on the object that began it.
                    ClientSslStream.BeginWrite(ByteData, 0, ByteData.Length,
                    new AsyncCallback(SendCallback), ClientSslStream);
                }
                else
                {
                    ClientSocket.BeginSend(ByteData, 0, ByteData.Length,
                    SocketFlags.None, new AsyncCallback(SendCallback), ClientSocket);
                }

                // On timeout the write is left running, and its callback may set SendDone later.
                // The next Send resets the event before writing again.
                if (!SendDone.WaitOne(SendTimeout))
                {
                    Status = false;
                    Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Send Timeout.");
                    Error("Send Timeout.");
                }
            }
            catch (Exception ex)
            {
                Debug("[Socket : " + ClientSocket?.Handle.ToString() + "] Send Exception : " + ex.ToString());
                Error(ex.ToString());
                Status = false;
            }

            return Status;
        }

        /// <summary>
        /// Follows the same sequence as Send(string), without the StringToByte step and without the
        /// payload log line.
        /// </summary>
        public bool Send(byte[] ByteData)
        {
            try
            {
                Status = true;

                if (!IsConnected(ClientSocket))
                {
                    Debug("[Socket : " + ClientSocket?.Handle.ToString() + "] Re-Open");
                    Open();
                }

                ReceiveDone.Set();

                SendDone.Reset();

                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] BeginSend");
                if (EnableSSL)
                {
                    ClientSslStream.BeginWrite(ByteData, 0, ByteData.Length,
                    new AsyncCallback(SendCallback), ClientSslStream);
                }
                else
                {
                    ClientSocket.BeginSend(ByteData, 0, ByteData.Length,
                    SocketFlags.None, new AsyncCallback(SendCallback), ClientSocket);
                }

                if (!SendDone.WaitOne(SendTimeout))
                {
                    Status = false;
                    Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Send Timeout.");
                    Error("Send Timeout.");
                }
            }
            catch (Exception ex)
            {
                Debug("[Socket : " + ClientSocket?.Handle.ToString() + "] Send Exception : " + ex.ToString());
                Error(ex.ToString());
                Status = false;
            }

            return Status;
        }

        /// <summary>
        /// SendDone is set only on success. If EndWrite or EndSend throws, the caller waits the
        /// full SendTimeout and then returns false.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                // EnableSSL is read again here, so it must stay unchanged between the Begin and
                // End calls or the cast of AsyncState throws.
                if (EnableSSL)
                {
                    SslStream WorkSslStream = (SslStream)ar.AsyncState;
                    WorkSslStream.EndWrite(ar);
                }
                else
                {
                    Socket nSocket = (Socket)ar.AsyncState;
                    nSocket.EndSend(ar);
                }

                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] EndSend");

                SendDone.Set();
            }
            catch (Exception ex)
            {
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] SendCallback Exception : " + ex.ToString());
                Error(ex.ToString());
            }
        }

        /// <summary>
        /// Client 端接收 Server 端傳送訊息，若 MoreReceive 為真 會等 ReadTimeout 時間結束再返回
        /// </summary>
        /// <returns></returns>
        public bool Receive()
        {
            try
            {
                Status = true;

                // A new state object gives each call its own buffer. When an earlier read is still
                // pending, this state is left unused.
                clsStateObject state = new clsStateObject();
                state.WorkSocket = ClientSocket;
                state.WorkSslStream = ClientSslStream;

                // The reset comes before the read starts, so the signal left by Send or Close
                // cannot end the wait early.
                ReceiveDone.Reset();

                // Receive never reopens the connection. After a Close it returns false until Open
                // succeeds again.
                if (!IsConnected(ClientSocket))
                {
                    Debug("[Socket : " + ClientSocket?.Handle.ToString() + "] Socket Disconnect. Ignore BeginReceive");
                    return false;
                }
                // Two overlapping reads on one connection could split incoming bytes between two
                // buffers, so only one outstanding read is kept.
                if (PendingRead != null && !PendingRead.IsCompleted)
                {
                    // The read of a Receive that timed out is still pending: wait for it.
                }
                else if (EnableSSL)
                {
                    // The read length is the literal 4096, so state.Buffer must hold at least 4096
                    // bytes.
                    PendingRead = ClientSslStream.BeginRead(state.Buffer, 0, 4096, new AsyncCallback(ReceiveCallback), state);
                }
                else
                {
                    PendingRead = ClientSocket.BeginReceive(state.Buffer, 0, 4096, SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), state);
                }

                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] BeginReceive");

                // The single wait covers the whole chain of reads that ReceiveCallback restarts.
                // With MoreReceive set, that chain signals only on zero bytes, disconnect or
                // error, so this wait usually ends by timing out.
                if (!ReceiveDone.WaitOne(ReadTimeout))
                {
                    Status = false;
                    Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Receive Timeout.");
                    Error("Receive Timeout.");
                    if (MoreReceive)
                    {
                        // With MoreReceive, the timeout that ends the reading also closes the
                        // connection; a later Receive needs Open first.
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug("[Socket : " + ClientSocket?.Handle.ToString() + "] Receive Exception : " + ex.ToString());
                Error(ex.ToString());
                Status = false;
            }

            return Status;
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                //收到回復
                //以字串反應 且分段
                clsStateObject state = (clsStateObject)ar.AsyncState;
                // The socket and stream come from the state captured when the read began, not from
                // the current ClientSocket.
                Socket nSocket = state.WorkSocket;
                SslStream WorkSslStream = state.WorkSslStream;

                // If the connection has dropped, the read is abandoned without an End call and the
                // waiting Receive is released.
                if (!IsConnected(nSocket))
                {
                    Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Socket Disconnect. Ignore EndReceive");
                    ReceiveDone.Set();
                    return;
                }
                
                int SocketBufferSize;
                if (EnableSSL)
                {
                    // The End call returns the number of bytes read; 0 means the peer closed its
                    // side.
                    SocketBufferSize = WorkSslStream.EndRead(ar);
                }
                else
                {
                    SocketBufferSize = nSocket.EndReceive(ar);
                }
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] EndReceive");
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] Data Size = " + SocketBufferSize);

                if (SocketBufferSize > 0)
                {
                    // The delegate is checked only once bytes have arrived. Without it, the data
                    // is dropped and Receive returns false.
                    if (ByteToString == null)
                    {
                        Debug("[Socket : " + ClientSocket.Handle.ToString() + "] ByteToString() Function is null");
                        Error("ByteToString() Function is null");
                        Status = false;
                        ReceiveDone.Set();
                        return;
                    }

                    string RemoteEndPoint = nSocket.LocalEndPoint.ToString();
                    // Only the first SocketBufferSize bytes of the buffer are valid. ReadDataList
                    // is replaced by each read, not appended to.
                    ReadDataList = ByteToString(state.Buffer, SocketBufferSize, RemoteEndPoint);

                    // Each string goes first to ClientReadCallBack and then to the FromServerRaw
                    // and Debug logs, in list order. The callback's bool result is ignored.
                    for (int i = 0; i < ReadDataList.Count; i++)
                    {
                        if (ClientReadCallBack != null)
                        {
                            ClientReadCallBack(ReadDataList[i], state);
                        }

                        FromServerRaw("[" + RemoteEndPoint + "] <== " + ReadDataList[i]);
                        Debug("[Socket : " + ClientSocket.Handle.ToString() + "] <== " + ReadDataList[i]);
                    }

                    //要求多次 而且  Timeout 每次 重新計算
                    if (MoreReceive || ReadDataList.Count == 0)
                    {
                        // Reading continues when MoreReceive asks for it, or when ByteToString
                        // produced no strings from this read. Otherwise, one read that yields at
                        // least one string ends the Receive.
                        if(EnableSSL)
                        {
                            // PendingRead is updated, so a Receive that already timed out waits on
                            // this continuation instead of starting a second read.
                            PendingRead = WorkSslStream.BeginRead(state.Buffer, 0, 4096, new AsyncCallback(ReceiveCallback), state);
                        }
                        else
                        {
                            PendingRead = nSocket.BeginReceive(state.Buffer, 0, 4096, SocketFlags.None,
                            new AsyncCallback(ReceiveCallback), state);
                        }
                    }
                    else
                    {
                        // Signals the blocked Receive, which then returns with Status still true.
                        ReceiveDone.Set();
                    }
                }
                else
                {
                    // A zero-byte read is reported as an empty string to the callback and the raw
                    // log. It ends the Receive without clearing Status.
                    if (ClientReadCallBack != null)
                    {
                        ClientReadCallBack("", state);
                    }
                    FromServerRaw("");
                    Debug("[Socket : " + ClientSocket.Handle.ToString() + "] <== No Data");
                    ReceiveDone.Set();
                }
            }
            catch (Exception ex)
            {
                // Any failure clears Status and releases the waiting Receive. This includes an End
                // call on a connection that Close has already shut.
                Debug("[Socket : " + ClientSocket.Handle.ToString() + "] ReceiveCallback Exception : " + ex.ToString());
                Error(ex.ToString());
                Status = false;
                ReceiveDone.Set();
            }
        }

    }
}

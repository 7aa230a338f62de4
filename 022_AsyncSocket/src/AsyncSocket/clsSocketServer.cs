/*
 * Runs a TCP server with an accept loop on its own thread and chained asynchronous reads for each
 * connection, in plain or TLS mode according to EnableSSL. The loop posts one BeginAccept at a
 * time and waits on AcceptDone, which AcceptCallback sets at once so the next accept can start.
 * AcceptCallback checks the client's first bytes against the mode and posts the first read.
 * ReadCallback hands each parsed string to ServerReadCallBack and replies according to the
 * SocketCallBackResult it returns. Send and SendCallback re-arm reading when MoreReceive is set,
 * and WaitSendHash holds unsent reply chunks for each remote endpoint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace AsyncSocket
{
    public class clsSocketServer : clsSocketBase
    {
        /// <summary>
        /// Called for each string parsed from a read, with the string, the remote endpoint text
        /// (address:port), the SSL flag and the connection state. The result decides the reply, and
        /// a null result is logged and gets no reply for that string.
        /// </summary>
        public Func<string, string, bool, clsStateObject, SocketCallBackResult> ServerReadCallBack;

        /// <summary>
        /// 要傳遞的參數判斷之前是否有傳遞過Data，有的話直接在Param加入資料就行，
        /// 如果是全新的給一個全新的List<string>(ip)，方便我們加上Ip
        /// </summary>
        private static Hashtable WaitSendHash = new Hashtable();

        /// <summary>
        /// Hashtable 加鎖
        /// </summary>
        private static object WaitSendLock = new object();

        /// <summary>
        /// Server 監聽 Socket
        /// </summary>
        private Socket ListenSocket { get; set; }

        /// <summary>
        /// 是否停止監聽
        /// </summary>
        public bool Stop { get; set; }

        /// <summary>
        /// 是否已經完全中斷
        /// </summary>
        public bool Terminated { get; set; }

        /// <summary>
        /// 監聽 PORT
        /// </summary>
        public int Port
        {
            get { return m_Port; }
            set
            {
                // 如果相同,沒必要做
                if (m_Port == value) return;

                // 把 PORT 換掉
                m_Port = value;

                // Because the server restarts here, setting a new Port on a stopped server also
                // starts it, and StartListening(int) runs with its default limit, so MaxConnect
                // becomes 100.
                StopListen();
                StartListening(m_Port);
            }
        }
        /// <summary>
        /// Port used when StartListening() is called without first setting Port or calling
        /// StartListening(int).
        /// </summary>
        private int m_Port = 5055;

        /// <summary>
        /// Server MaxConnect
        /// </summary>
        public int MaxConnect { get; set; }

        /// <summary>
        /// This is not a client count: AcceptCallback, ReadCallback, Send and SendCallback each add
        /// one on entry and subtract one in finally, so it counts the calls now running. It is
        /// static, so every instance shares it, and the accept loop resets it to 0 when it starts.
        /// </summary>
        public static int ConnectionCount = 0;

        /// <summary>
        /// Server SSL Certificate|憑證
        /// </summary>
        public X509Certificate2 ServerCertificate { get; set; }

        /// <summary>
        /// accept 的 ManualResetEvent ，作為 thread 同步之用
        /// </summary>
        public ManualResetEvent AcceptDone = new ManualResetEvent(false);

        /// <summary>
        /// constructor
        /// </summary>
        public clsSocketServer()
        {
            // A new server counts as stopped and fully terminated, so StopListen on it returns
            // after its first 10 ms wait.
            Stop = true;
            Terminated = true;
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~clsSocketServer()
        {
            StopListen();
        }

        /// <summary>
        /// 開始監聽
        /// </summary>
        /// <param name="nPort">監聽的Port</param>
        /// <param name="nMaxConnect">MaxConnect</param>
        public void StartListening(int nPort, int nMaxConnect = 100)
        {
            try
            {
                // Any previous listener is stopped first, and its errors are ignored so the new
                // start still goes ahead.
                StopListen();
            }
            catch (Exception)
            {

            }

            try
            {
                // The field is written directly instead of through the Port setter, which would
                // restart the server again, and it must be set before the thread starts because
                // the parameterless StartListening reads Port and MaxConnect.
                m_Port = nPort;
                MaxConnect = nMaxConnect;
                // The accept loop blocks on AcceptDone, so it gets its own thread and this call
                // returns at once.
                Thread MyThread = new Thread(StartListening);
                MyThread.Start();
            }
            catch (Exception ex)
            {
                Debug("StartListening Exception : " + ex.ToString());
                this.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 開始監聽
        /// </summary>
        public void StartListening()
        {
            try
            {
                Stop = false;
                Terminated = false;
                ConnectionCount = 0;

                // 建建 Listen Socket 的 IPEndPoint
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, Port);

                LogLib.Log.StatusInfo("[Network] Listen Port : " + Port);
                LogLib.Log.StatusInfo("[Network] Enable SSL  : " + EnableSSL);

                // Create Listen Socket
                ListenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                Debug("{Socket : " + ListenSocket.Handle + "} Create Listen Socket");

                // Bind Listen Socket
                ListenSocket.Bind(localEndPoint);
                Debug("{Socket : " + ListenSocket.Handle + "} Bind");

                // Listen Socket Listen
                ListenSocket.Listen(MaxConnect);

                // Only one accept is outstanding at a time: the loop resets AcceptDone, posts
                // BeginAccept and blocks until AcceptCallback or StopListen sets the event, then
                // checks Stop.
                do
                {
                    // Set the event to nonsignaled state.
                    AcceptDone.Reset();

                    Debug("{Socket : " + ListenSocket.Handle + "} Connection Count = " + ConnectionCount);

                    // Start an asynchronous socket to listen for connections.
                    Debug("{Socket : " + ListenSocket.Handle + "} BeginAccept");
                    // The listening socket is passed as state so AcceptCallback can call EndAccept
                    // on it.
                    ListenSocket.BeginAccept(new AsyncCallback(AcceptCallback), ListenSocket);

                    // Wait until a connection is made before continuing.
                    AcceptDone.WaitOne();
                }
                while (Stop == false);

                // Close Listen Socket
                ListenSocket.Close();
                Debug("Stop Listening !!!");
                // Tells the wait loop in StopListen that this thread has left the accept loop.
                Terminated = true;

            }
            catch (Exception ex)
            {
                // Setup failures, such as Bind on a port already in use, land here, and Terminated
                // keeps the false set above, so a later StopListen waits through all its rounds.
                Debug("StartListening Exception : " + ex.ToString());
                this.Error(ex.ToString());
                LogLib.Log.Error("[Network] StartListening() Exception : " + ex);
            }
        }

        /// <summary>
        /// 停止監聽
        /// </summary>
        public void StopListen()
        {
            try
            {
                // Stop is set before closing so that, once woken, the accept loop exits instead of
                // posting another accept.
                Stop = true;

                if (ListenSocket != null)
                {
                    LogLib.Log.Info("[Network] Close Port : " + Port);
                    // Closing the listener completes any pending BeginAccept, and its EndAccept
                    // then throws inside AcceptCallback.
                    ListenSocket.Close();
                }

                // 等待 Listen 作業停止
                for (int i = 0; i < 100; i++)
                {
                    // Each round releases the loop's WaitOne in case it is still blocked, then
                    // sleeps 10 ms; after 100 rounds, about one second, it gives up even if
                    // Terminated was never set.
                    AcceptDone.Set();
                    System.Threading.Thread.Sleep(10);

                    if (Terminated) break;
                }

            }
            catch (Exception ex)
            {
                Debug("StopListen Exception : " + ex.ToString());
                this.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 關連 accept 的 handle
        /// </summary>
        /// <param name="ar"></param>
        public void AcceptCallback(IAsyncResult ar)
        {
            // Set first so the accept loop posts the next BeginAccept while this connection is
            // still being set up.
            AcceptDone.Set();
            System.Threading.Interlocked.Add(ref ConnectionCount, 1);
            Socket listener = null;
            try
            {
                try
                {
                    // Get the socket that handles the client request.
                    listener = ((Socket)ar.AsyncState).EndAccept(ar);
                    Debug("======== " + listener.RemoteEndPoint + "          Connect");
                }
                catch (Exception)
                {
                    // When EndAccept itself throws, listener is still null, so no endpoint cleanup
                    // runs and the callback returns.
                    if (listener != null && listener.RemoteEndPoint != null && listener.RemoteEndPoint != null)
                        DisconnectReset(listener.RemoteEndPoint.ToString());

                    return;
                }
                Debug("{Socket : " + listener.Handle + "} EndAccept");

                // 自訂的 state object
                clsStateObject state = new clsStateObject(listener);

                // 開始非同步讀取
                if (IsConnected(listener))
                {
                    byte[] TestByte = new byte[3];

                    // Peek leaves the bytes queued, so the TLS handshake or the first plain read
                    // still receives them; if fewer than three arrive, the rest of TestByte stays
                    // 0.
                    listener.Receive(TestByte, 0, 3, SocketFlags.Peek);

                    if (EnableSSL)
                    {
                        // TLS 1.2 is the only protocol offered to AuthenticateAsServer.
                        SslProtocols Ssl = SslProtocols.Tls12;

                        // When the first two bytes are both letters, the check is skipped and the
                        // handshake is tried anyway. Otherwise the first byte must be 22, which
                        // the code treats as the start of an SSL/TLS exchange, or the connection
                        // is logged, shut down and closed.
                        if (!Char.IsLetter((char)TestByte[0]) || !Char.IsLetter((char)TestByte[1]))
                        {
                            if (TestByte[0].ToString() == "22")
                            {
                                // SSL/TLS 交易
                                string SslVersion = TestByte[2].ToString();

                                // Third-byte values 1, 2 and 3 are all accepted and still
                                // negotiate only TLS 1.2; any other value is logged and the socket
                                // is shut down and closed.
                                switch (SslVersion)
                                {
                                    case "1":
                                    case "2":
                                    case "3": Ssl = System.Security.Authentication.SslProtocols.Tls12; break;
                                    default:
                                        {
                                            LogLib.Log.Error("");
                                            LogLib.Log.Error("Error !!");
                                            LogLib.Log.Error("The client program sends the transaction using the SSL protocol");
                                            LogLib.Log.Error("V-UPE only supports TLS 1.2 protocols");
                                            LogLib.Log.Error("");

                                            // Shutdown Socket
                                            listener.Shutdown(SocketShutdown.Both);
                                            // Close Socket
                                            listener.Close();

                                            return;
                                        }
                                }

                            }
                            else
                            {
                                LogLib.Log.Error("");
                                LogLib.Log.Error("Error !! V-UPE is currently in SSL/TLS mode. Please send the transaction via SSL/TLS.");
                                LogLib.Log.Error("");

                                listener.Shutdown(SocketShutdown.Both);
                                listener.Close();
                                return;
                            }
                        }

                        // The NetworkStream owns the socket, so disposing the stream closes the
                        // socket too. The handshake runs synchronously on this callback thread,
                        // asks for no client certificate and checks revocation.
                        SslStream sslStream = new SslStream(new NetworkStream(listener, true));
                        sslStream.AuthenticateAsServer(ServerCertificate, false, Ssl, true);
                        // ReadCallback, Send and SendCallback use this stream instead of the raw
                        // socket whenever EnableSSL is set.
                        state.WorkSslStream = sslStream;

                        // 開始非同步讀取
                        sslStream.BeginRead(state.Buffer, 0, clsStateObject.BufferSize, ReadCallback, state);
                    }
                    else
                    {
                        // In plain mode a first byte of 22 is taken as a client trying SSL/TLS,
                        // and the connection is refused.
                        if (TestByte[0].ToString() == "22")
                        {
                            // SSL/TLS 交易
                            LogLib.Log.Error("");
                            LogLib.Log.Error("Error !! V-UPE is currently in normal mode. Please do Not send the transaction via SSL/TLS.");
                            LogLib.Log.Error("");

                            listener.Shutdown(SocketShutdown.Both);
                            listener.Close();

                            return;
                        }

                        // 開始非同步讀取
                        listener.BeginReceive(state.Buffer, 0, clsStateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReadCallback), state);
                    }
                    Debug("{Socket : " + listener.Handle + "} BeginReceive");
                }
                else
                {
                    if (listener == null)
                        Debug("Socket Disconnect. Ignore BeginReceive");
                    else
                        Debug("{Socket : " + listener.Handle + "} Socket Disconnect. Ignore BeginReceive");

                    if (listener.RemoteEndPoint != null)
                        DisconnectReset(listener.RemoteEndPoint.ToString());
                }
            }
            catch (Exception ex)
            {
                this.Error(ex.ToString());
                if (listener == null)
                    Debug("AcceptCallback Exception : " + ex.ToString());
                else
                    Debug("{Socket : " + listener.Handle + "} AcceptCallback Exception : " + ex.ToString());
            }
            finally
            {
                // Undoes the increment made on entry on every path, the early returns included.
                System.Threading.Interlocked.Add(ref ConnectionCount, -1);
            }
        }

        /// <summary>
        /// Completes one read for a connection and decides what comes next. A new read is posted
        /// only at the end of this method or by Send and SendCallback, so a return path that posts
        /// nothing ends reading for that connection.
        /// </summary>
        public void ReadCallback(IAsyncResult ar)
        {
            System.Threading.Interlocked.Add(ref ConnectionCount, 1);

            Socket listener = null;
            SslStream sslstream = null;
            try
            {
                clsStateObject state;
                // 取得 socket
                state = (clsStateObject)ar.AsyncState;
                listener = state.WorkSocket;
                // 正常中斷
                if (this.Stop)
                {
                    // During shutdown each read that completes closes its connection instead of
                    // handling data.
                    listener.Shutdown(SocketShutdown.Both);
                    listener.Close();
                    return;
                }

                sslstream = state.WorkSslStream;
                // Remote disconnect
                if (!IsConnected(listener))
                {
                    Debug("{Socket : " + listener.Handle + "} Socket Disconnect. Ignore EndReceive");

                    // The peer has gone: endpoint state is cleared and the socket closed, and each
                    // step ignores its own errors so the other still runs.
                    try
                    {
                        if (listener.RemoteEndPoint != null)
                            DisconnectReset(listener.RemoteEndPoint.ToString());
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        listener.Close();
                    }
                    catch(Exception)
                    {

                    }

                    return;
                }

                int nRead = 0;
                // 讀取資料，讀取完畢 nRead 為讀取的 BYTE 數目，
                // 當連線中斷時 nRead = 0
                if (EnableSSL)
                {
                    // The branch follows EnableSSL at completion time, which matches the Begin
                    // call only while EnableSSL keeps the value it had when the read was posted.
                    nRead = sslstream.EndRead(ar);
                }
                else
                {
                    nRead = listener.EndReceive(ar);
                }

                Debug("{Socket : " + listener.Handle + "} EndReceive");
                Debug("{Socket : " + listener.Handle + "} Data Size = " + nRead);

                // Zero bytes means the peer closed its side; the method returns without closing
                // the socket or posting another read.
                if (nRead == 0)
                    return;

                // 確定 nRead 不為 0
                string RemoteIP = state.WorkSocket.RemoteEndPoint.ToString();
                // The parsed strings are handled in order below, and an empty list leaves Result
                // null, which posts another read at the end.
                List<string> lstStr = ByteToString(state.Buffer, nRead, RemoteIP);

                // A pending multi-part reply for this endpoint comes first: the received strings
                // are only logged, not passed to ServerReadCallBack, and the next stored chunk is
                // sent instead. Example: MultiSend with chunks A, B, C sends A at once, B after
                // the next read and C after the one after that, which also removes the key.
                if (WaitSendHash.ContainsKey(RemoteIP))
                {
                    for (int i = 0; i < lstStr.Count; i++)
                    {

                        Debug("[" + listener.RemoteEndPoint + "] --> " + lstStr[i]);
                    }

                    List<string> lstWaitSend = (List<string>)WaitSendHash[RemoteIP];

                    String DataSend = lstWaitSend[0];
                    lstWaitSend.RemoveAt(0);

                    // 如果傳遞過的Data已經被分批傳送完畢則清空
                    if (lstWaitSend.Count == 0)
                        lock (WaitSendLock)
                            WaitSendHash.Remove(RemoteIP);
                    else
                        lock (WaitSendLock)
                            WaitSendHash[RemoteIP] = lstWaitSend;

                    // 回送
                    Send(state, DataSend);

                    // No read is posted here; Send re-arms reading when MoreReceive is set.
                    return;
                }

                // Only the last string's result is kept, and it alone decides at the end whether
                // to post another read.
                SocketCallBackResult Result = null;

                for (int i = 0; i < lstStr.Count; i++)
                {
                    string Data = lstStr[i];
                    Debug("[" + listener.RemoteEndPoint + "] --> " + Data);
                    FromClientRaw("[" + listener.RemoteEndPoint + "] ==> " + Data);
                    Debug("{Socket : " + listener.Handle + "} --> " + Data);

                    Result = ServerReadCallBack(Data, RemoteIP, this.EnableSSL, state);
                    if(Result == null)
                    {
                        this.Error("[" + listener.RemoteEndPoint + "] --> ServerReadCallBack Result is Null");
                    }
                    else if (!Result.MultiReadNoSend && Result.NoReply == false)
                    {
                        // MultiSendNoRead writes every DataList entry synchronously, ignores Data
                        // and skips Send, so only the final check below can post the next read.
                        if (Result.MultiSendNoRead)
                        {
                            for (int j = 0; j < Result.DataList.Count; j++)
                            {
                                byte[] SendData = StringToByte(Result.DataList[j]);
                                Debug("[" + listener.RemoteEndPoint + "] (Reply) --> " + Result.DataList[j]);
                                if(this.EnableSSL)
                                {
                                    // SSL writes go through Send_SSL, which holds the state's lock
                                    // while writing.
                                    state.Send_SSL(SendData);
                                }
                                else
                                {
                                    state.WorkSocket.Send(SendData);
                                }
                            }
                        }
                        else
                        {
                            // MultiSend sends the first DataList entry now and parks the rest in
                            // WaitSendHash. The stored list is Result.DataList itself, not a copy.
                            // With DataList [A] only A is sent and nothing is stored, and an empty
                            // DataList throws here and is logged by the outer catch.
                            if (Result.MultiSend)
                            {
                                // 接下來要送出的Data
                                Result.Data = Result.DataList[0];
                                Result.DataList.RemoveAt(0);

                                //  如果還有尚未傳送的Data則暫存
                                if (Result.DataList.Count > 0)
                                    lock (WaitSendLock)
                                        WaitSendHash[RemoteIP] = Result.DataList;
                            }

                            Debug("[" + listener.RemoteEndPoint + "] (Reply) --> " + Result.Data);
                            // A reply is sent when the received string or the reply text is
                            // non-empty.
                            if (Data.Length > 0 || !String.IsNullOrEmpty(Result.Data))
                                // 回送
                                Send(state, Result.Data);
                        }
                    }
                }

                // The next read is posted here only when the last result is null, asks to keep
                // reading (MultiReadNoSend or NoReply), or more bytes are already waiting.
                // Otherwise reading resumes from Send or SendCallback after the reply, when
                // MoreReceive is set.
                if (Result == null || (Result.MultiReadNoSend || listener.Available > 0 || Result.NoReply))
                {
                    // 繼續向 socket 要求讀取資料
                    if (EnableSSL)
                    {
                        sslstream.BeginRead(state.Buffer, 0, clsStateObject.BufferSize, ReadCallback, state);
                    }
                    else
                    {
                        listener.BeginReceive(state.Buffer, 0, clsStateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReadCallback), state);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Error(ex.ToString());

                if (listener == null)
                    Debug("ReadCallback Exception : " + ex.ToString());
                else
                    Debug("{Socket : " + listener.Handle + "} ReadCallback Exception : " + ex.ToString());
            }
            finally
            {
                System.Threading.Interlocked.Add(ref ConnectionCount, -1);
            }
        }

        /// <summary>
        /// Encodes a reply and writes it to the client. With SSL the write is synchronous, and this
        /// method itself posts the next read when MoreReceive is set. Without SSL it starts
        /// BeginSend and leaves the next read to SendCallback.
        /// </summary>
        private void Send(clsStateObject ReadObject, string SendData)
        {
            System.Threading.Interlocked.Add(ref ConnectionCount, 1);
            Socket listener = null;
            SslStream sslstream = null;
            try
            {
                // 轉換編碼
                byte[] byteSend = StringToByte(SendData);
                // 取得 StateObject 
                listener = ReadObject.WorkSocket;

                Debug("{Socket : " + listener.Handle + "}  AcceptSocket.ReceiveTimeout : " + listener.ReceiveTimeout);
                Debug("{Socket : " + listener.Handle + "} AcceptSocket.SendTimeout : " + listener.SendTimeout);

                // 傳送資料到 Client 端
                if (IsConnected(listener))
                {
                    if (EnableSSL)
                    {
                        sslstream = ReadObject.WorkSslStream;

                        Debug("{Socket : " + listener.Handle + "} BeginSend");
                        Debug("{Socket : " + listener.Handle + "} <-- " + SendData);

                        ReadObject.Send_SSL(byteSend);

                        Debug("{Socket : " + listener.Handle + "} EndSend");
                        // Reading resumes only if the client is still connected and MoreReceive is
                        // set; a client that has dropped has its endpoint state cleared instead.
                        if (IsConnected(listener) && this.MoreReceive)
                        {
                            // 再次開始讀取讀取用戶端的資料
                            try
                            {
                                if (EnableSSL)
                                {
                                    sslstream.BeginRead(ReadObject.Buffer, 0, clsStateObject.BufferSize, ReadCallback, ReadObject);
                                }
                                else
                                {
                                    listener.BeginReceive(ReadObject.Buffer, 0, clsStateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReadCallback), ReadObject);
                                }
                                Debug("{Socket : " + listener.Handle + "} BeginReceive Again");
                            }
                            catch (Exception ex)
                            {
                                Debug("{Socket : " + listener.Handle + "} BeginReceive Again Exception : " + ex.ToString());
                                this.Error("{Socket : " + listener.Handle + "} BeginReceive Again Exception : " + ex.ToString());
                            }
                        }
                        else if (!IsConnected(listener) && listener.RemoteEndPoint != null)
                        {
                            DisconnectReset(listener.RemoteEndPoint.ToString());
                        }
                    }
                    else
                    {
                        // The state object is passed through so SendCallback can reach the socket
                        // and the buffer.
                        listener.BeginSend(
                            byteSend, // DataBuffer
                            0,   // Index Data Start
                            byteSend.Length,  // Length
                            SocketFlags.None,   // SocketFlags
                            new AsyncCallback(SendCallback),//AsyncCallback
                            ReadObject// Object
                            );

                        Debug("{Socket : " + listener.Handle + "} BeginSend");
                        Debug("{Socket : " + listener.Handle + "} <-- " + SendData);
                    }
                }
                else
                {
                    if (listener == null)
                        Debug("Socket Disconnect. Ignore BeginSend");
                    else
                        Debug("{Socket : " + listener.Handle + "} Socket Disconnect. Ignore BeginSend");

                    if (listener.RemoteEndPoint != null)
                        DisconnectReset(listener.RemoteEndPoint.ToString());
                }
            }
            catch (Exception ex)
            {
                this.Error(ex.ToString());
                if (listener == null)
                    Debug("Send Exception : " + ex.ToString());
                else
                    Debug("{Socket : " + listener.Handle + "} Send Exception : " + ex.ToString());
            }
            finally
            {
                System.Threading.Interlocked.Add(ref ConnectionCount, -1);
            }
        }

        /// <summary>
        /// 傳送資料完畢的 callback
        /// </summary>
        /// <param name="ar">Socket State</param>
        private void SendCallback(IAsyncResult ar)
        {
            System.Threading.Interlocked.Add(ref ConnectionCount, 1);
            clsStateObject state = null;
            Socket listener = null;
            SslStream sslstream = null;
            try
            {
                // 取得 state
                state = (clsStateObject)ar.AsyncState;

                // 取得 AcceptSocket
                listener = state.WorkSocket;

                if(EnableSSL)
                {
                    sslstream = state.WorkSslStream;
                    sslstream.EndWrite(ar);
                }
                else
                {
                    // Completes the BeginSend started in Send.
                    listener.EndSend(ar);
                }
                Debug("{Socket : " + listener.Handle + "} EndSend");

                // 當Client 端沒斷線、要求一直接收時; 再次開始讀取讀取用戶端的資料
                if (IsConnected(listener) && this.MoreReceive)
                {
                    // 再次開始讀取讀取用戶端的資料
                    try
                    {
                        // Posting the read here closes the cycle of read, reply, send complete and
                        // read again for plain connections.
                        if (EnableSSL)
                        {
                            sslstream.BeginRead(state.Buffer, 0, clsStateObject.BufferSize, ReadCallback, state);
                        }
                        else
                        {
                            listener.BeginReceive(state.Buffer, 0, clsStateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReadCallback), state);
                        }
                        Debug("{Socket : " + listener.Handle + "} BeginReceive Again");
                    }
                    catch (Exception ex)
                    {
                        Debug("{Socket : " + listener.Handle + "} BeginReceive Again Exception : " + ex.ToString());
                        this.Error("{Socket : " + listener.Handle + "} BeginReceive Again Exception : " + ex.ToString());
                    }
                }
                else if (!IsConnected(listener) && listener.RemoteEndPoint != null)
                {
                    DisconnectReset(listener.RemoteEndPoint.ToString());
                }
            }
            catch (Exception ex)
            {
                this.Error(ex.ToString());
                if (listener == null)
                    Debug("SendCallback Exception : " + ex.ToString());
                else
                    Debug("{Socket : " + listener.Handle + "} SendCallback Exception : " + ex.ToString());
            }
            finally
            {
                System.Threading.Interlocked.Add(ref ConnectionCount, -1);
            }
        }

        /// <summary>
        /// Clears state for an endpoint that has gone: the ResetWaitMergeData hook, when set, and
        /// any pending chunks in WaitSendHash. Each step catches and logs its own errors so one
        /// failure does not skip the other, and a null or empty endpoint does nothing.
        /// </summary>
        private void DisconnectReset(string RemoteEndPoint)
        {
            if (String.IsNullOrEmpty(RemoteEndPoint))
                return;

            Debug("         " + RemoteEndPoint + " ======== Disconnect");

            try
            {
                if (this.ResetWaitMergeData != null)
                    this.ResetWaitMergeData(RemoteEndPoint);
            }
            catch (Exception ex)
            {
                this.Error(ex.ToString());
            }

            // 斷線時該IP若有在緩衝區則移除
            try
            {
                if (WaitSendHash.ContainsKey(RemoteEndPoint))
                    lock (WaitSendLock)
                        WaitSendHash.Remove(RemoteEndPoint);
            }
            catch (Exception ex)
            {
                this.Error(ex.ToString());
            }
        }
    }
}

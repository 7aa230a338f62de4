/*
 * Drives a serial link to a reader using a byte protocol. Outgoing commands are framed as STX or
 * SI, payload, ETX or SO and an XOR LRC, and each is resent on NAK up to three times. Incoming
 * bytes go through rx_handler, a state machine kept in fields across DataReceived events, which
 * builds Elements for framed packets, track data and bare EOTs and answers each packet with ACK or
 * NAK. In sync mode each Element goes to one slot read by ReadPacket and ReadByte; otherwise it
 * goes to a queue that a background thread hands to the DataReceived delegate. Sender and receive
 * handler meet through AutoResetEvents: SendMessage arms NeedtoBeAcked before writing and waits on
 * GetACKorNACK, which rx_handler sets when an ACK or NAK arrives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using SYLEDOR.PacketCommand;
namespace SYLEDOR
{
    /// <summary>
    /// One instance owns one SerialPort, one delivery thread and the parse state of one incoming
    /// stream. Its members run on the caller's thread, the port's event thread and the delivery
    /// thread, so the queue, the sync slot and LastError are each touched under a lock.
    /// </summary>
    public class VirtualCom
    {
        #region delegate functions
        
        /// <summary>
        /// The delivery thread calls this with each queued element's type and data. When its target
        /// is a Control, the call runs on that control's thread through Invoke. While it is null,
        /// queued elements stay queued.
        /// </summary>
        public ByteArrayDelegate DataReceived;

        #endregion

        // Private field for checking packet streaming type in threads or threads communication
        private Thread QueueInThread;

        private object LastErrorLock = new object();
        /// <summary>
        /// Set to 0 after a good packet or track data, LRCFail after a bad LRC, and
        /// NoRecvEOTInSITransmission when an SI packet is delivered without its EOT; written under
        /// LastErrorLock.
        /// </summary>
        public int LastError = 0;

        private static int ExecFail                     = -1;
        private static int NotRequestedTypeInBuffer     = -3;
        private static int PacketNotAccepted            = -4;
        private static int LRCFail                      = -5;
        private static int NoRecvEOTInSITransmission     = -6;
        
        /// <summary>
        /// Control bytes with their ASCII control-code values. An outgoing packet starts with STX
        /// or SI, ends with ETX or SO respectively, and is followed by one LRC byte.
        /// </summary>
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte EOT = 0x04;
        private const byte ACK = 0x06;
        private const byte SO = 0x0E;
        private const byte SI = 0x0F;
        private const byte NAK = 0x15;
        private const byte SUB = 0x1A;
        private const byte FS = 0x1C;
        private const byte NUL = 0x00;
        /// <summary>
        /// Written by rx_handler before it sets GetACKorNACK, so SendMessage reads it only after
        /// that wait succeeds.
        /// </summary>
        private byte ACKorNACK;
        /// <summary>
        /// Armed by SendMessage before each write. rx_handler waits up to 1000 ms to consume it on
        /// an ACK or NAK, and only then sets GetACKorNACK, so a reply with no send pending is not
        /// passed on.
        /// </summary>
        private AutoResetEvent NeedtoBeAcked;
        private AutoResetEvent GetACKorNACK = new AutoResetEvent(false);
        /// <summary>
        /// Set by rx_handler when an EOT follows an ACK this side sent; CheckEOT waits on it.
        /// </summary>
        private AutoResetEvent GetEOTAfterSendACK = new AutoResetEvent(false);
#region Public APIs
        #region Virtual Com state
        /// <summary>
        /// Static, so it is shared by every instance; Close sets it back to 0.
        /// </summary>
        public static ushort PID = 0;
        /// <summary>
        /// Only this many bytes of one incoming packet are stored; later bytes are still scanned
        /// for the end byte.
        /// </summary>
        const int RXBUF_SIZE = 2048;
        /// <summary>
        /// Reused and cleared by every Send call; sized from WriteBufferSize when the constructor
        /// runs.
        /// </summary>
        byte[] TxBuffer;
        #endregion

        /// <summary>
        /// Forwards to SerialPort.ReadTimeout, which Open sets to 1000. The read and send waits
        /// here split it into 100 ms or 500 ms slices.
        /// </summary>
        public int ReadTimeout
        {
            set { SerialPort.ReadTimeout = value; }
            get { return SerialPort.ReadTimeout;  }
        }



        
        #region Read Handling

        /// <summary>
        /// Set when an element is put in ReadInElement. A reader that gets the wrong type sets it
        /// again, so another read call can take the same element.
        /// </summary>
        AutoResetEvent ReadSignal        = new AutoResetEvent(false);
        /// <summary>
        /// The delivery thread waits 10 ms on this and sets it again at once, so the test does not
        /// use it up. Resetting it from outside holds elements in the queue.
        /// </summary>
        public AutoResetEvent DataEventEnabled = new AutoResetEvent(true);
        object _ReadBufferLock   = new object();
        /// <summary>
        /// Elements waiting for the delivery thread in async mode; all access is under
        /// _ReadBufferLock.
        /// </summary>
        Queue<Element> ReadBufferQueue = new Queue<Element>();
        /// <summary>
        /// Single slot for sync mode; a new element replaces the previous one whether or not it was
        /// read.
        /// </summary>
        Element ReadInElement;
        ElementType _DataTypeInQueue;

        /// <summary>
        /// Type of the head element, left in place, or EMPTY when the queue is empty. It looks only
        /// at the queue, not at ReadInElement.
        /// </summary>
        public ElementType DataTypeInQueue
        {
            get
            {
                bool bExec = false;
                lock (_ReadBufferLock)
                {
                    if (ReadBufferQueue.Count == 0)
                        bExec = true;
                    else
                        _DataTypeInQueue = ReadBufferQueue.Peek().Type;
                }

                if (bExec)
                    _DataTypeInQueue = ElementType.EMPTY;
                return _DataTypeInQueue;
            }
        }

        
        int _BytesToRead;

        /// <summary>
        /// Data length of the head element, or 0 when the queue is empty; like DataTypeInQueue it
        /// ignores the sync slot.
        /// </summary>
        public int  BytesToRead
        {
            get
            {
                bool bExec = false;
                lock (_ReadBufferLock)
                {
                    if (ReadBufferQueue.Count == 0)
                        bExec = true;
                    else
                        _BytesToRead = ReadBufferQueue.Peek().data.Length;
                }

                if (bExec)
                    _BytesToRead = 0;

                return _BytesToRead;
            }
        }

        object _IsSyncLock = new object();
        /// <summary>
        /// Routes received elements: true sends them to ReadInElement for ReadPacket and ReadByte,
        /// false sends them to the queue. SetIsSync and each SendMessage set it, and arriving track
        /// data clears it.
        /// </summary>
        bool _IsSync = false;

        #endregion

        #region AP basic setting & operation
        public int WriteTimeout = 3000;
        public int ReadBufferSize = 2048;
        /// <summary>
        /// Read when the constructor builds TxBuffer, and by each framed Send as the payload bound.
        /// </summary>
        public int WriteBufferSize = 2048;
        /// <summary>
        /// This class sets no PortName or BaudRate on it; Open uses whatever is set at that time.
        /// </summary>
        internal SerialPort SerialPort = new SerialPort();
        AutoResetEvent HelpMeWrite = new AutoResetEvent(false);
        AutoResetEvent WriteSuccess = new AutoResetEvent(false);
        #endregion

        #endregion

        // Support Packet communcation
        #region private field for Packet Format communication...
        byte[] RxBuffer = new byte[RXBUF_SIZE];
        /// <summary>
        /// Parser states: PKT_START waits for a start byte, PKT_STX follows it, PKT_DATA collects
        /// payload, PKT_TRKDATA collects track data, PKT_ETX takes the LRC, and PKT_PROC handles
        /// one bare control byte.
        /// </summary>
        enum PktStat { PKT_START = 0x00, PKT_STX, PKT_DATA, PKT_TRKDATA, PKT_ETX, PKT_PROC };
        /// <summary>
        /// Records what came just before an EOT, so rx_handler knows whether the EOT is queued as
        /// data or wakes CheckEOT.
        /// </summary>
        enum EOTIsRecvAfter { SendACK = 0x00 , RecvACK , RecvNACK };
        /// <summary>
        /// Kept across DataReceived events, together with Rx_index and Rx_LRC, so a packet split
        /// over several reads is joined.
        /// </summary>
        PktStat Rx_status = 0;

        int Rx_index = 0;
        byte Rx_LRC = 0;
        /// <summary>
        /// Set when the first payload byte of a framed packet is 0x3c. If the last payload byte is
        /// also 0x3e, the packet is typed TRK.
        /// </summary>
        bool IsTrackData = false;
        #endregion

        EOTIsRecvAfter EOTType = EOTIsRecvAfter.SendACK;
        /// <summary>
        /// Held for a whole SendMessage, so only one command at a time waits for its ACK.
        /// </summary>
        object SendMessageLock = new object();

        // Support Packet communcation
        #region private APIs for Packet Format communication
        private class Element
        {
            public ElementType Type;
            /// <summary>
            /// For framed packets this holds the payload without start byte, end byte and LRC. For
            /// bare track data it keeps the 0x3c and 0x3e. For PROC it is the single EOT byte.
            /// </summary>
            public byte[] data;
            /// <summary>
            /// Set by the delivery thread when the EOT for this SI packet arrives within its wait.
            /// </summary>
            public bool IsSIAndGotEOT;
        }

        /// <summary>
        /// Starts the delivery thread; as a background thread it does not keep the process running
        /// on exit.
        /// </summary>
        public VirtualCom()
        {
            //Setting timer out
            NeedtoBeAcked = new AutoResetEvent(false);

            //Setting Buffers
            TxBuffer = new byte[WriteBufferSize];

            //Checking Queue Thread
            QueueInThread = new Thread(BufferMaintainThread);
            QueueInThread.IsBackground = true;
            QueueInThread.Start();
        }

        public bool Open()
        {   
            // Close aborts the delivery thread, so a reopen starts a new one.
            if ((QueueInThread.ThreadState & (System.Threading.ThreadState.Stopped | System.Threading.ThreadState.Aborted | System.Threading.ThreadState.AbortRequested)) != 0)
            {
                QueueInThread = new Thread(BufferMaintainThread);
                QueueInThread.IsBackground = true;
                QueueInThread.Start();
            }
            SerialPort.DtrEnable = true;
            SerialPort.RtsEnable = true;
            SerialPort.Handshake = Handshake.None;
            // A threshold of 1 raises rx_handler for each byte, which the one-byte ACK, NAK and
            // EOT replies need.
            SerialPort.ReceivedBytesThreshold = 1;
            // This replaces any ReadTimeout set before Open, so reads wait about 1100 ms unless
            // ReadTimeout is set again afterwards.
            SerialPort.ReadTimeout = 1000;
            SerialPort.DataReceived += new SerialDataReceivedEventHandler(rx_handler);
            try
            {
                SerialPort.Open();
            }
            catch (Exception ex)
            {
                SerialPort.Close();
                Debug.WriteLine("Error opening " + SerialPort.PortName + " : {0}", ex.Message);
            }

            // An open failure is written to debug output rather than thrown; the caller only sees
            // false.
            return SerialPort.IsOpen;
        }

        public void Close()
        {
            SerialPort.Close();
            SerialPort.DataReceived -= new SerialDataReceivedEventHandler(rx_handler);
            QueueInThread.Abort();
            PID = 0;
        }

        #region Settings and calls of PackageBase_Protocol
        public bool IsOpen = false;
        public bool AutoACK = true;
        public int ACKDelayTime = 0;
        public bool DebugMode = false;
        public bool DebugLog = false;

        public void SetIsSync(bool IsSync)
        {
            lock (_IsSyncLock)
            {
                _IsSync = IsSync;
            }
        }

        /// <summary>
        /// A single control byte (ACK, EOT, NAK) goes out bare.
        /// </summary>
        public void SioPutc(char input)
        {
            Send(input.ToString(), (char)0);
        }

        /// <summary>
        /// With NeedLRC the data is framed as STX, data, ETX, LRC; otherwise only one bare byte can
        /// be sent. 0 when written, ExecFail otherwise.
        /// </summary>
        public int Send(string data, bool NeedLRC)
        {
            return Send(data, NeedLRC ? (char)STX : (char)0) ? 0 : ExecFail;
        }

        /// <summary>
        /// Number of the COM port whose PNPDeviceID names VID_{VID}&amp;PID_{PID}, or -1 when none
        /// does or WMI can't be asked.
        /// </summary>
        public int GetReaderPort(string VID, string PID)
        {
            try
            {
                ManagementObjectSearcher EntitySearch = new ManagementObjectSearcher(new ManagementScope(), new SelectQuery("SELECT * FROM Win32_SerialPort"));
                foreach (ManagementObject device in EntitySearch.Get())
                {
                    string PnpId = device["PNPDeviceID"].ToString().ToUpper();
                    string DeviceID = device["DeviceID"].ToString();
                    // Upper-casing both sides makes the match case-insensitive. For DeviceID
                    // "COM7" the number after "COM" gives 7.
                    if (PnpId.Contains("VID_" + VID.ToUpper()) && PnpId.Contains("PID_" + PID.ToUpper()) && DeviceID.StartsWith("COM"))
                        return int.Parse(DeviceID.Substring(3));
                }
            }
            catch (Exception ex) when (ex is ManagementException || ex is NotImplementedException || ex is PlatformNotSupportedException)
            {
                Debug.WriteLine("GetReaderPort: " + ex.Message);
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// Writes one bare byte when frame is 0 and data has one char, or a framed packet when
        /// frame is STX or SI. Any other mix returns false without writing. A write error closes
        /// the port and returns false.
        /// </summary>
        private bool Send(string data, char frame)
        {       
            byte[] TxBlock;
            TxBlock = TxBuffer;
            Array.Clear(TxBlock, 0, TxBlock.Length);
            
            if(data.Length == 1 && frame == 0x00)
            {
                // Convert.ToByte takes the char's code, so only chars 0 to 255 convert.
                TxBlock[0] = Convert.ToByte(Convert.ToChar(data[0]));
                if (TxBlock[0] == ACK)
                    Debug.WriteLine("OUT: ACK");
                else if (TxBlock[0] == EOT)
                    Debug.WriteLine("OUT: EOT");
                else if(TxBlock[0] == NAK)
                    Debug.WriteLine("OUT: NACK");

                try
                {
                    SerialPort.Write(TxBlock, 0, 1);
                }
                catch (Exception ex)
                {
                    SerialPort.Close();
                    Debug.WriteLine("Error Writing " + SerialPort.PortName + " : {0}", ex.Message);
                    return false;
                }

                return true;
            }
            else if(data.Length > 0 && (frame == STX || frame == SI))
            {
                int IdxBuff;
                int IdxCmd;
                byte LRC = 0;
                // Code page 28591 maps each char 0 to 255 to the same byte value, so byte strings
                // built by WritePacket come back unchanged.
                byte[] cmdBytes = System.Text.Encoding.GetEncoding(28591).GetBytes(data);
                
                if (cmdBytes.Length == 0)
                    return false;

                // cmdBytes fill in to TxBlock, two bytes frame at zero and last index
                if (cmdBytes.Length > (WriteBufferSize - 3))
                    return false;

                TxBlock[0] = Convert.ToByte(frame);
                IdxBuff = 1;
                IdxCmd = 0;

                // The LRC covers the payload and the end byte, not the start byte. Example: STX
                // with "AB" gives 0x41 ^ 0x42 = 0x03, then ^ ETX 0x03 = 0x00, so 02 41 42 03 00 is
                // written.
                for(; IdxCmd < cmdBytes.Length; IdxBuff++, IdxCmd++)
                {
                    TxBlock[IdxBuff] = cmdBytes[IdxCmd];
                    LRC ^= TxBlock[IdxBuff];
                }
                
                if(frame == 0x02)           // STX
                    TxBlock[IdxBuff] = ETX;
                else                        // SI
                    TxBlock[IdxBuff] = SO;
                
                
                LRC ^= TxBlock[IdxBuff++];
                TxBlock[IdxBuff] = LRC;

                Debug.WriteLine("LRC calculated Send: " + data);

                try
                {
                    // IdxBuff now indexes the LRC, so IdxBuff + 1 bytes are written, 5 in the
                    // example above.
                    SerialPort.Write(TxBlock, 0, IdxBuff + 1);
                }
                catch (Exception ex)
                {
                    SerialPort.Close();
                    Debug.WriteLine("Error Writing " + SerialPort.PortName + " : {0}", ex.Message);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Delivers queued elements in order, one per cycle, taking each from the queue only when it
        /// is delivered. An SI packet is held for up to 1000 ms waiting for its EOT. If it is
        /// delivered without one, LastError is set to NoRecvEOTInSITransmission.
        /// </summary>
        private void BufferMaintainThread()
        {
            int QueueCnt;
            bool bTriger;
            Element element = null;

            while (true)
            {
                bTriger = false;
                lock (_ReadBufferLock)
                {
                    QueueCnt = ReadBufferQueue.Count;
                    if(QueueCnt != 0)
                    {
                        // The head is peeked, not removed, so DataTypeInQueue and BytesToRead
                        // still see it and it can be cleared during the waits below.
                        element = ReadBufferQueue.Peek();
                        bTriger = true;
                    }
                }

                if (bTriger)
                {
                    // An SI packet gets one EOT wait of about 1.1 s per pass. If that times out,
                    // the element is still delivered in this pass when the gate is open.
                    if(element.Type == ElementType.PKT_SI && !element.IsSIAndGotEOT)
                    {
                        // Get EOT Sync to update PKT_SI IsSIAndGotEOT flag
                        if (CheckEOT(1000))
                            element.IsSIAndGotEOT = true;
                    }

                    // The gate is only tested while a subscriber exists. Without one, elements
                    // stay in ReadBufferQueue.
                    bTriger = false;
                    if (DataReceived != null && DataEventEnabled.WaitOne(10))
                    {
                        // DataEventEnabled is auto-reset, so WaitOne cleared it; setting it again
                        // keeps the gate open for the next element.
                        DataEventEnabled.Set();

                        lock (_ReadBufferLock)
                        {
                            // Dequeued only if the same element is still at the head. If
                            // DiscardInBuffer cleared the queue in the meantime, nothing is
                            // delivered.
                            if (ReadBufferQueue.Count != 0 && ReadBufferQueue.Peek() == element)
                            {
                                ReadBufferQueue.Dequeue();
                                Debug.WriteLine("BufferMaintainThread: Dequeue " + Encoding.ASCII.GetString(element.data));
                                bTriger = true;
                            }
                        }
                    }

                    if (bTriger)
                    {
                        // LastError is set just before the handler runs, so the handler can read
                        // it for this element.
                        if (element.Type == ElementType.PKT_SI && !element.IsSIAndGotEOT)
                        {
                            lock (LastErrorLock)
                            {
                                LastError = NoRecvEOTInSITransmission;
                            }
                        }
                        else
                        {
                            lock (LastErrorLock)
                            {
                                LastError = 0;
                            }
                        }
                        Debug.WriteLine("BufferMaintainThread: Call DataReceived " + Encoding.ASCII.GetString(element.data));

                        // Covert item to exit & release it
                        Control targetControl = DataReceived.Target as Control;
                        if (targetControl != null)
                            targetControl.Invoke(this.DataReceived, new Object[] { element.Type, element.data });
                        else
                            DataReceived(element.Type, element.data);
                    }
                }

                // The 10 ms pause per cycle limits delivery to about one element every 10 ms.
                Thread.Sleep(10);       // release CPU control
            }
        }

        /// <summary>
        /// _IsSync is read under its own lock and the queue is touched only afterwards, so the two
        /// locks are never held together.
        /// </summary>
        private void Buffering(Element element)
        {
            bool IsSync = false;
            lock(_IsSyncLock)
            {
                Debug.WriteLine("Buffering: In _IsSyncLock");
                IsSync = _IsSync;
                if (_IsSync == true)
                {
                    ReadInElement = element;
                    ReadSignal.Set();
                }
            }
            Debug.WriteLine("Buffering: Out _IsSyncLock");
            if (IsSync == false)
            {
                lock (_ReadBufferLock)
                {
                    ReadBufferQueue.Enqueue(element);
                }
            }
        }

        void SendOneChar(SerialPort comPort, byte ch)
        {
            byte[] buf = new byte[1];
            // Used from the receive thread to answer a received packet with ACK or NAK.
            buf[0] = ch; SerialPort.Write(buf, 0, 1);
        }

        /// <summary>
        /// Runs on the port's event thread and feeds every available byte through the PktStat
        /// machine. A byte that is neither a start byte nor 0x3c is read again in PKT_PROC, so bare
        /// ACK, NAK and EOT need no state of their own.
        /// </summary>
        private void rx_handler(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort comPort = sender as SerialPort;
            int numBytes = comPort.BytesToRead;
            byte[] byteBuffer = new byte[numBytes];
            // Reads exactly the counted bytes, so this call does not wait on ReadTimeout.
            comPort.Read(byteBuffer, 0, numBytes);
            Debug.WriteLine("Before Check LRC IN: " + Encoding.ASCII.GetString(byteBuffer));

            if (numBytes > 0)
            {
                Element element;
                for (int iBuff = 0 ; iBuff < numBytes ; iBuff++)
                {
                    switch (Rx_status)
                    {
                        case PktStat.PKT_START:
                            if (byteBuffer[iBuff] == 2 || byteBuffer[iBuff] == 0x0f)                // Start detection
                            {
                                Rx_index = 0;
                                RxBuffer[Rx_index++] = byteBuffer[iBuff];
                                Rx_LRC = 0;
                                Rx_status = PktStat.PKT_STX;
                                break;
                            }
                            else if (byteBuffer[iBuff] == 0x3c)
                            { 
                                Rx_index = 0;
                                RxBuffer[Rx_index++] = byteBuffer[iBuff];
                                Rx_status = PktStat.PKT_TRKDATA; 
                                break; 
                            }

                            // iBuff-- makes the loop see the same byte again in PKT_PROC.
                            iBuff--;
                            Rx_status = PktStat.PKT_PROC;
                            break;

                        case PktStat.PKT_STX:                    // In end sync sequence, STX : 0x02; SI:0x0f
                            // A second start byte restarts the packet in place: Rx_index stays at
                            // 1 and the LRC is cleared.
                            if (byteBuffer[iBuff] == 2 || byteBuffer[iBuff] == 0x0f)
                            {
                                Rx_LRC = 0;
                                RxBuffer[0] = byteBuffer[iBuff];
                            }
                            else if (byteBuffer[iBuff] == 0x03 || byteBuffer[iBuff] == 0x0e)        // Protocol format error detection
                                Rx_status = PktStat.PKT_START;
                            else
                            {
                                // The first payload byte starts the LRC. An end byte right after
                                // the start drops the packet without a reply.
                                RxBuffer[Rx_index++] = byteBuffer[iBuff];
                                Rx_LRC ^= byteBuffer[iBuff];
                                Rx_status = PktStat.PKT_DATA;
                            }
                            // Checked after the branches, so it marks a framed packet whose first
                            // payload byte is 0x3c.
                            if (byteBuffer[iBuff] == 0x3c)
                                IsTrackData = true;
                            break;

                        case PktStat.PKT_DATA:                   // Got Data
                            // Past RXBUF_SIZE, bytes are neither stored nor added to the LRC, but
                            // an end byte still moves on to PKT_ETX.
                            if (Rx_index < RXBUF_SIZE)
                            {
                                RxBuffer[Rx_index++] = byteBuffer[iBuff];
                                Rx_LRC ^= byteBuffer[iBuff];
                            }

                            // Any payload byte equal to ETX or SO ends the packet, whichever start
                            // byte began it.
                            if (byteBuffer[iBuff] == 0x03 || byteBuffer[iBuff] == 0x0e)              // Check data end
                                Rx_status = PktStat.PKT_ETX;

                            break;

                        // Track data has no start byte and no LRC check; it runs until 0x3e.
                        case PktStat.PKT_TRKDATA:                   // Got Data
                            if (Rx_index < RXBUF_SIZE)
                            {
                                RxBuffer[Rx_index++] = byteBuffer[iBuff];
                                Rx_LRC ^= byteBuffer[iBuff];
                            }

                            if (byteBuffer[iBuff] == 0x3e)              // Check data end
                            { 
                                // Reset communication error 
                                lock (LastErrorLock)
                                { 
                                    LastError = 0; 
                                }
                                element = new Element();

                                // Discard data is sync in Buffering() 
                                lock (_IsSyncLock)
                                { 
                                    // Clearing sync mode sends this track data to the queue, and
                                    // later elements go there too until sync is set again.
                                    _IsSync = false; 
                                }

                                element.Type = ElementType.TRK;
                                // GetRange(0, Rx_index) keeps the 0x3c and 0x3e: 3c 31 3e gives
                                // Rx_index 3 and all three bytes.
                                element.data = new List<byte>(RxBuffer).GetRange(0, Rx_index).ToArray();
                                Debug.WriteLine("IN: " + Encoding.ASCII.GetString(element.data));

                                Buffering(element);
                                Debug.WriteLine("OUT: ACK");
                                // Recording SendACK routes a following EOT to GetEOTAfterSendACK
                                // instead of the queue.
                                EOTType = EOTIsRecvAfter.SendACK;
                                SendOneChar(comPort, ACK);
                                Rx_status = PktStat.PKT_START;
                            }
                            break;

                        case PktStat.PKT_ETX:
                            if (Rx_index < RXBUF_SIZE)
                            {
                                RxBuffer[Rx_index++] = byteBuffer[iBuff];
                                Rx_LRC ^= byteBuffer[iBuff];
                            }
                            // Rx_LRC is the XOR of payload, end byte and received LRC, so it is 0
                            // only when the sent LRC matched. On a mismatch no element is made.
                            if (Rx_LRC != 0x00)
                            {
                                lock (LastErrorLock)
                                {
                                    LastError = LRCFail;
                                }
                                Debug.WriteLine("OUT: NACK");
                                SendOneChar(comPort, NAK);       // bad LRC, send NAK
                            }
                            else
                            {
                                lock (LastErrorLock)
                                {
                                    LastError = 0;
                                }
                                element = new Element();
                                element.Type = RxBuffer[0] == SI ? ElementType.PKT_SI : ElementType.PKT_STX;
                                // Rx_index - 3 is the last payload byte. For STX 3c 41 3e ETX LRC,
                                // Rx_index is 6 and RxBuffer[3] is 0x3e, so the packet becomes TRK
                                // and goes to the queue.
                                if(IsTrackData == true && RxBuffer[Rx_index - 3] == 0x3e)
                                {
                                    lock (_IsSyncLock)
                                    {
                                        _IsSync = false;
                                    }
                                    element.Type = ElementType.TRK;
                                    IsTrackData = false;
                                }
                                
                                // GetRange(1, Rx_index - 3) drops start byte, end byte and LRC; in
                                // the example above it keeps 3c 41 3e.
                                element.data = new List<byte>(RxBuffer).GetRange(1, Rx_index - 3).ToArray();
                                Debug.WriteLine("IN: " + Encoding.ASCII.GetString(element.data));

                                Buffering(element);
                                Debug.WriteLine("OUT: ACK");
                                EOTType = EOTIsRecvAfter.SendACK;
                                SendOneChar(comPort, ACK);       // OK, send ACK
                            }
                            // Whether the LRC was good or bad, the next byte is again checked as a
                            // possible start.
                            Rx_status = PktStat.PKT_START;
                            break;

                        case PktStat.PKT_PROC:
                            if (byteBuffer[iBuff] == ACK || byteBuffer[iBuff] == NAK)
                            {
                                ACKorNACK = byteBuffer[iBuff];
                                // Blocks this event thread for up to 1000 ms waiting for an armed
                                // send. If no send is pending, the reply is not signalled, but
                                // EOTType still records it.
                                if(NeedtoBeAcked.WaitOne(1000))
                                {
                                    GetACKorNACK.Set();
                                }

                                if (byteBuffer[iBuff] == ACK)
                                {
                                    EOTType = EOTIsRecvAfter.RecvACK;
                                    Debug.WriteLine("IN: ACK");
                                }
                                else
                                {
                                    EOTType = EOTIsRecvAfter.RecvNACK;
                                    Debug.WriteLine("IN: NACK");
                                }
                            }

                            // An EOT after a received ACK becomes a PROC element; after this
                            // side's ACK it only wakes CheckEOT; after a NAK it is dropped.
                            if (byteBuffer[iBuff] == EOT)     // EOT detect
                            {
                                element = new Element();
                                element.Type = ElementType.PROC;
                                element.data = new byte[1];
                                element.data[0] = EOT;
                                Debug.WriteLine("IN: EOT");

                                //Last command in Read Thread is ACK/NACK, deliver this data, else pass it to Buffer Thread!!
                                if (EOTType == EOTIsRecvAfter.RecvACK)
                                    Buffering(element);

                                if (EOTType == EOTIsRecvAfter.SendACK)
                                    GetEOTAfterSendACK.Set();
                            }
                            // A bare byte always takes a single step; a byte that is none of ACK,
                            // NAK or EOT is dropped here.
                            Rx_status = PktStat.PKT_START;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ASCII DeviceID, such as "COM3", of the first port whose four characters
        /// after "PID_" match one of the two values below, compared case-sensitively. Returns null
        /// when none matches or WMI throws ManagementException.
        /// </summary>
        public static byte[] GetReaderPID()
        {
            string TEMP_VER = null;
            ManagementScope scope = new ManagementScope();
            SelectQuery query = new SelectQuery("SELECT * FROM Win32_SerialPort");
            ManagementObjectSearcher EntitySearch = new ManagementObjectSearcher(scope, query);

            try
            {
                foreach (ManagementObject device in EntitySearch.Get())
                {
                    TEMP_VER = device["PNPDeviceID"].ToString();
                    string DeviceID = device["DeviceID"].ToString();
                    int iIndex = TEMP_VER.IndexOf("PID_");
                    string strPID = TEMP_VER.Substring(iIndex + 4);
                    string strPID2 = strPID.Substring(0, 4);
                    if (string.Compare(strPID2, "2E5A") == 0 || string.Compare(strPID2, "C100") == 0)
                    {
                        return Encoding.ASCII.GetBytes(DeviceID);
                    }
                }
            }
            catch (ManagementException)
            {
                Debug.WriteLine("ManagementException");
            }
            return null;
        }

        /// <summary>
        /// ReadEOTTimeOut, ReadPacketTimeOut and ReadByteTimeOut share -100, so the value alone
        /// does not tell which wait timed out.
        /// </summary>
        static int ReadEOTTimeOut       = -100;
        static int WriteWaitACKTimeout  = -101;
        static int ReadPacketTimeOut    = -100;
        static int ReadByteTimeOut      = -100;
        static int GotNACK              = -15;

        /// <summary>
        /// The message ID is 3 bytes when the first byte is 0x84, otherwise 2. For example, 84 01
        /// 02 05 gives ID 84 01 02 and one parameter byte. Input shorter than 3 bytes returns
        /// ExecFail.
        /// </summary>
        public int WritePacket(bool IsSync, PktType type, byte[] DataIn)
        {
            if (DataIn.Length < 3)
                return ExecFail;

            int MsgIdLen = ((DataIn[0] == 0x84) ? 3 : 2);
            byte[] MessageId, data;
            MessageId = new List<byte>(DataIn).GetRange(0, MsgIdLen).ToArray();
            data = new List<byte>(DataIn).GetRange(MsgIdLen, DataIn.Length - MsgIdLen).ToArray();
            return WritePacket(IsSync, type, MessageId, data);
        }
        /// <summary>
        /// Only PktType.STX and SI send anything; any other type returns 0 without writing.
        /// </summary>
        internal int WritePacket(bool IsSync, PktType type, byte[] MsgId, byte[] data)
        {
            string cmd = Encoding.GetEncoding(28591).GetString(MsgId);
            string param = Encoding.GetEncoding(28591).GetString(data);
            int result = 0;

            lock (SendMessageLock)
            {
                if (type == PktType.STX) result = SendMessage((char)0x02, cmd, param, IsSync);
                if (type == PktType.SI) result = SendMessage((char)0x0F, cmd, param, IsSync);
            }
            return result;
        }
        /// <summary>
        /// Returns 0 on ACK, WriteWaitACKTimeout when no reply comes in time, GotNACK after the
        /// fourth NAK, and ExecFail when the write fails.
        /// </summary>
        private int SendMessage(char frame, string cmd, string param, bool IsSync)
        {
            int WaitACKTimeOut = 500;
            int Timeout;
            int NackRetryCnt = 3;
            string StrMsg = string.Empty;

            // Send now...
            // 1. Append messageID + parameter together
            if (param != string.Empty)
                StrMsg = cmd + param;
            else
                StrMsg = cmd;

            // 2. _ReadBytesTimeout timer used, mark check synchronous mechanism
            lock (_IsSyncLock)
            {
                _IsSync = IsSync;
            }

            // Async commands wait 1000 ms for the ACK; sync ones use ReadTimeout.
            if (IsSync == false)
                Timeout = 1000;       // no command miss issue on this step, add it to speed up response time ...
            else
                Timeout = this.ReadTimeout;

            while (true)
            {
                // WaitRetry counts extra 500 ms waits: Timeout 1000 gives 2, so up to three waits,
                // about 1.5 s. It is reset for each resend.
                int WaitRetry;

                // Start counter will reset after receive OK
                WaitRetry = Timeout / WaitACKTimeOut;

                // You must before send!! or you will lost event!! check cnt FW send later...
                // And reset while ReCv
                NeedtoBeAcked.Set();

                if (Send(StrMsg, frame) == false)
                {
                    return ExecFail; 
                }

                while (true)
                {
                    if (GetACKorNACK.WaitOne(WaitACKTimeOut))
                    {
                        if (ACKorNACK == ACK)
                        {
                            return 0;
                        }

                        // A NAK leaves the inner loop to resend the same frame.
                        break;
                    }

                    if (WaitRetry-- == 0)
                    {
                        // Resetting NeedtoBeAcked on timeout keeps a late reply to this command
                        // from reaching the next command's wait.
                        Debug.WriteLine("WriteWaitACKTimeout");

                        // Assume we recv Wait ACK timeout case or type is not match
                        NeedtoBeAcked.Reset();

                        return WriteWaitACKTimeout;
                    }
                }

                // Three resends are allowed after the first NAK, four sends in all, before
                // GotNACK.
                if (NackRetryCnt-- == 0)
                {
                    return GotNACK;
                }
            }
        }

        /// <summary>
        /// Clears the queue. An element the delivery thread is already handing on is still
        /// delivered.
        /// </summary>
        internal void DiscardInBuffer()
        {
            lock (_ReadBufferLock)
            {
                ReadBufferQueue.Clear();
            }
        }

        /// <summary>
        /// Only zeroes TxBuffer; bytes already handed to SerialPort are not touched.
        /// </summary>
        internal void DiscardOutBuffer()
        {
            Array.Clear(TxBuffer, 0, TxBuffer.Length);
        }

        /// <summary>
        /// Waits for ReadSignal in 100 ms slices, Timeout / 100 + 1 of them, and returns the byte
        /// of a PROC element, which rx_handler only builds for EOT. For any other type it sets
        /// ReadSignal again and returns NotRequestedTypeInBuffer, leaving the element for
        /// ReadPacket.
        /// </summary>
        private int ReadByte(int Timeout)
        {
            Element element;
            int WaitTimeOut = 100;
            int start = Timeout / WaitTimeOut;

            while (true)
            {
                if (ReadSignal.WaitOne(WaitTimeOut))
                {
                    lock (_IsSyncLock)
                    {
                        element = ReadInElement;
                    }

                    if (element.Type != ElementType.PROC)
                    {
                        Debug.WriteLine("ReadByte: NotProcedureCode");
                        ReadSignal.Set();
                        return (NotRequestedTypeInBuffer);     //Check DataInQueue and read the data while knowing the type is desired
                    }

                    Debug.WriteLine("ReadByte: ProcedureCode");
                    return (element.data[0]);     //Check DataInQueue and read the data while knowing the type is desired
                }

                if (start-- == 0)
                    break;
            }

            Debug.WriteLine("ReadByte: ReadPacketTimeOut");
            return (ReadByteTimeOut);        // timeout happen
        }

        public int ReadByte()
        {
            return ReadByte(this.ReadTimeout);
        }

        /// <summary>
        /// Matches when the element's ElementType value is the PktType value plus one. Returns the
        /// data length, NotRequestedTypeInBuffer for another type (setting ReadSignal again for the
        /// next reader), or ReadPacketTimeOut; data stays null unless a match is found.
        /// </summary>
        public int ReadPacket(out byte[] data, PktType Type)
        {
            data = null;
            Element element;
            int WaitTimeOut = 100;
            int start = this.ReadTimeout / WaitTimeOut;

            while (true)
            {
                if (ReadSignal.WaitOne(WaitTimeOut))
                {
                    lock (_IsSyncLock)
                    {
                        element = ReadInElement;
                    }
                    if ((int)element.Type == (int)Type + 1)
                    {
                        data = element.data;

                        Debug.WriteLine("ReadPacket success");
                        return (data.Length);     //Check DataInQueue and read the data while knowing the type is desired
                    }

                    ReadSignal.Set();

                    Debug.WriteLine("ReadPacket wrong type");
                    return (NotRequestedTypeInBuffer);     //Check DataInQueue and read the data while knowing the type is desired
                }

                if (start-- == 0)
                    break;
            }

            Debug.WriteLine("ReadPacketTimeOut");
            return (ReadPacketTimeOut);        // timeout happen
        }
        /// <summary>
        /// Accepts either framed type, PKT_SI or PKT_STX, but not TRK or PROC; otherwise it works
        /// like the typed overload.
        /// </summary>
        public int ReadPacket(out byte[] data)
        {
            data = null;
            Element element;
            int WaitTimeOut = 100;
            int start = this.ReadTimeout / WaitTimeOut;

            while (true)
            {
                if (ReadSignal.WaitOne(WaitTimeOut))
                {
                    lock (_IsSyncLock)
                    {
                        element = ReadInElement;
                    }
                    if (element.Type == ElementType.PKT_SI || element.Type == ElementType.PKT_STX)
                    {
                        data = element.data;

                        Debug.WriteLine("ReadPacket success");
                        return (data.Length);     //Check DataInQueue and read the data while knowing the type is desired
                    }

                    ReadSignal.Set();

                    Debug.WriteLine("ReadPacket wrong type");
                    return (NotRequestedTypeInBuffer);     //Check DataInQueue and read the data while knowing the type is desired
                }

                if (start-- == 0)
                    break;
            }

            Debug.WriteLine("ReadPacketTimeOut");
            return (ReadPacketTimeOut);        // timeout happen
        }

        /// <summary>
        /// Returns true once an EOT has followed this side's ACK. The auto-reset event is used up,
        /// so each EOT answers one call. Timeout 1000 waits up to 11 slices, about 1.1 s.
        /// </summary>
        public bool CheckEOT(int Timeout)
        {
            int WaitTimeOut = 100;
            int start = Timeout / WaitTimeOut;

            while (true)
            {
                if (GetEOTAfterSendACK.WaitOne(WaitTimeOut))
                {
                    return true;
                }

                if (start-- == 0)
                    break;
            }

            return false;        // timeout happen
        }
        #endregion
    }
}

/*
 * Presents two card-reader driver objects, dev_SCR and dev_A10P, to callers as a single
 * BrataLio.ISCR215E. Most members forward to one of the two devices, while Open, Close,
 * WritePacket, AbortTransaction, InsertCard and SetUsbMode drive both. Data that either device
 * pushes asynchronously is raised again through the one DataReceived event. The readerType field
 * is state shared across calls. It is set by Async_Handler and ParseTrkData, cleared by
 * ParseTrkData and both abort methods, and read by EmvGetTagValues, EmvGetTransactionData and
 * SendBeeperCmd to choose a device. SetPCDAppl reads a text configuration file twice, first to
 * count packets and then to send them as "T55" commands.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using SYLEDOR.PacketCommand;
using SYLEDOR.PacketCommand;
using BrataLio;

namespace UPE_SCR215E_PT_A10P
{
    /// <summary>
    /// Each device keeps its own port settings. Properties ending in _MSR go to dev_SCR, and
    /// properties ending in _EMV go to dev_A10P.
    /// </summary>
    internal class DLL_SCR215E_PT_A10P : BrataLio.ISCR215E
    {
        /// <summary>
        /// Handles the members tied to magnetic-stripe reading, LED control, raw serial I/O and the
        /// buffer and timeout properties without a suffix.
        /// </summary>
        SYLEDOR.PacketCommand.SCR215E_PT dev_SCR = new SYLEDOR.PacketCommand.SCR215E_PT();
        /// <summary>
        /// Handles EMV, contactless (PCD), display, serial number, time and configuration-file
        /// commands, as well as ReadPacket.
        /// </summary>
        SYLEDOR.PacketCommand.A10 dev_A10P = new SYLEDOR.PacketCommand.A10();

        /// <summary>
        /// Only a value set by Async_Handler can steer later routing, because ParseTrkData resets
        /// the field to None before it returns. When the field is None, the routed methods fall
        /// back to dev_SCR.
        /// </summary>
        private ReaderType readerType = ReaderType.None;

        public enum ReaderType
        {
            None,
            A10P,
            SCR215E
        }

        public string PortName_Contactless { get; set; }

        /// <summary>
        /// 非同步讀取資料事件
        /// </summary>
        public event SYLEDOR.PacketCommand.ByteArrayDelegate DataReceived;

        /// <summary>
        /// 建構子
        /// </summary>
        public DLL_SCR215E_PT_A10P()
        {
            // Both device callbacks are wired here. Close later sets them to null, so
            // SetCallBack_DataReceived must be called again before a reopened object can deliver
            // events.
            dev_SCR.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(SCR_Async_Handler);
            dev_A10P.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(Async_Handler);
        }

        /// <summary>
        /// 設定Callback非同步事件委派
        /// </summary>
        public void SetCallBack_DataReceived()
        {
            dev_SCR.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(SCR_Async_Handler);
            dev_A10P.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(Async_Handler);
        }
        /// <summary>
        /// 設定Callback事件委派
        /// </summary>
        /// <param name="type">回傳資料類型(ElementType.RecPacket)</param>
        /// <param name="BufferData">回傳的資料</param>
        private void SCR_Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
        {
            // If no subscriber is attached, the packet from dev_SCR is dropped and no other state
            // changes.
            if (DataReceived != null)
            {
                DataReceived(type, BufferData);
            }
        }
        
        /// <summary>
        /// Unlike SCR_Async_Handler, this handler also looks inside the payload so it can mark the
        /// A10P as the active reader.
        /// </summary>
        private void Async_Handler(SYLEDOR.PacketCommand.ElementType  type, byte[] BufferData)
        {
            if (DataReceived != null)
            {
                DataReceived((SYLEDOR.PacketCommand.ElementType)type, BufferData);
            }

            // This check runs after subscribers return. A subscriber that calls EmvGetTagValues
            // from inside the event therefore still sees the previous readerType.
            if (Encoding.Default.GetString(BufferData).Contains("QK2"))
            {
                readerType = ReaderType.A10P;
            }
        }

        /// <summary>
        /// 寫資料
        /// </summary>
        /// <param name="IsSync">是否同步傳輸</param>
        /// <param name="type">資料類型</param>
        /// <param name="DataIn">寫入讀卡機的資料</param>
        /// <returns>回傳0為寫入成功</returns>
        public int WritePacket(bool IsSync, SYLEDOR.PacketCommand.PktType type, byte[] DataIn)
        {
            // The same packet goes to both devices. The return value of dev_SCR is discarded, so
            // the result depends only on dev_A10P.
            dev_SCR.WritePacket(IsSync, (SYLEDOR.PacketCommand.PktType)type, DataIn);
            return dev_A10P.WritePacket(IsSync, (SYLEDOR.PacketCommand.PktType)type, DataIn);
        }

        /// <summary>
        /// 解析磁軌資料
        /// </summary>
        /// <param name="type">Mifare卡/一般卡(CardNormal_Normal/ CardMifare_Normal)</param>
        /// <param name="data">讀卡機資料</param>
        /// <param name="RetTrackData">解析磁軌資料</param>
        public void ParseTrkData(BrataLio.MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {            
            // These three prefix bytes decide which parser handles the data. Any other prefix is
            // treated as SCR215E output. Data shorter than three bytes throws
            // IndexOutOfRangeException here.
            if (data[0] == 0x38 && data[1] == 0x31 && data[2] == 0x2E)
            {
                readerType = ReaderType.A10P;
            }
            else
            {
                readerType = ReaderType.SCR215E;
            }
            RetTrackData = new BrataLio.TrackData();
            if (readerType == ReaderType.A10P)
            {
                SYLEDOR.PacketCommand.TrackData ret_a10 = new SYLEDOR.PacketCommand.TrackData();
                // The caller's BrataLio.MSRDataType is cast by its numeric value to
                // A10.MSRDataType, so the two enums must keep matching values.
                SYLEDOR.PacketCommand.A10.ParseTrkData((SYLEDOR.PacketCommand.A10.MSRDataType)type, data, out ret_a10);
                RetTrackData.TrkContents = ret_a10.TrkContents;
                RetTrackData.TrkDataLayout = ret_a10.TrkDataLayout;
                RetTrackData.TrkDecodeResult = ret_a10.TrkDecodeResult;
                RetTrackData.TrkLuhnResult = ret_a10.TrkLuhnResult;
                RetTrackData.EncryptedPans = new string[3];
                RetTrackData.ObfuscatedTrks = ret_a10.TrkContents;
                RetTrackData.EncryptedTrks = new string[3];
            }
            else
            {
                // The SCR branch parses the text itself. Every slot starts as null and is filled
                // only when its track pattern matches.
                SYLEDOR.PacketCommand.TrackData ret_scr = new SYLEDOR.PacketCommand.TrackData();
                ret_scr.TrkDataLayout = new byte[2];
                ret_scr.TrkDecodeResult = new byte[3];
                ret_scr.TrkLuhnResult = new byte[3];
                ret_scr.ObfuscatedTrks = new string[3];
                ret_scr.EncryptedTrks = new string[3];
                ret_scr.EncryptedPans = new string[3];
                ret_scr.TrkContents = new string[3];


                string trk1 = "", trk2 = "";
                // Each pattern captures greedily from the first start sentinel to the last '?' in
                // its segment. For "%AB?C?" the value is "AB?C", so the stored track is "%AB?C?".
                string pattern1 = @"(?<=[\%]).+(?=[\?])";
                string pattern2 = @"(?<=[\;]).+(?=[\?])";

                // Encoding.ASCII turns any byte above 0x7F into '?', which can move the point
                // where the greedy '?' lookahead stops.
                string str = Encoding.ASCII.GetString(data);                
                // Track 1 is searched only in the text before the first '|', and track 2 only
                // between the first and second '|'. For example, "%ABC?|;1234=5678?|x" gives
                // "%ABC?" and ";1234=5678?".
                Match m1 = Regex.Match(str.Split('|')[0], pattern1, RegexOptions.IgnoreCase);
                if (m1.Success)
                {
                    trk1 = "%" + m1.Value + "?";
                    ret_scr.TrkContents[0] = trk1;
                    ret_scr.ObfuscatedTrks[0] = trk1;
                }
                // Input with no '|' at all throws IndexOutOfRangeException at this index.
                Match m2 = Regex.Match(str.Split('|')[1], pattern2, RegexOptions.IgnoreCase);
                if (m2.Success)
                {
                    trk2 = ";" + m2.Value + "?";
                    ret_scr.TrkContents[1] = trk2;
                    ret_scr.ObfuscatedTrks[1] = trk2;
                }
                RetTrackData.TrkContents = ret_scr.TrkContents;
                RetTrackData.EncryptedPans = new string[3];
                RetTrackData.ObfuscatedTrks = ret_scr.ObfuscatedTrks;
                RetTrackData.EncryptedTrks = ret_scr.EncryptedTrks;
            }
            // The type chosen from the prefix lasts only for this call. It is cleared whichever
            // branch ran.
            readerType = ReaderType.None;
        }

        /// <summary>
        /// 取得讀卡機通訊埠
        /// </summary>
        /// <param name="PID">讀卡機的通訊埠資料</param>
        /// <returns>回傳0為成功</returns>
        public int GetReaderPID(out byte[] PID)
        {
            // ret ends up as the byte count of the A10P part that gets copied. It is 0 when no
            // port is found, 4 for a one-digit port and 5 for a two-digit port.
            int ret = 0;
            int A10port = 0;
            // A nonzero result does not stop the method. PID is still built, and the code is
            // returned only at the end.
            int result = dev_A10P.GetReaderPort("6352", "294A", out A10port);
            byte[] A10PID;
            if (A10port < 1)
            {
                A10PID = new byte[0];
                ret = 0;
            }
            else
            {
                // The fixed three-byte prefix is followed by the port number as ASCII digits,
                // computed as digit + 48. For port 7 only byte 3 is set and ret is 4, so the unset
                // fifth byte is never copied.
                A10PID = new byte[5];
                A10PID[0] = 0x43;
                A10PID[1] = 0x4F;
                A10PID[2] = 0x4D;
                if (A10port / 10 == 0)
                {
                    A10PID[3] = Convert.ToByte(A10port % 10 + 48);
                }
                else
                {
                    // For port 12 the bytes are '1' then '2', and ret is 5.
                    A10PID[3] = Convert.ToByte(A10port / 10 + 48);
                    A10PID[4] = Convert.ToByte(A10port % 10 + 48);
                }
                ret = (A10port / 10 == 0) ? 4 : A10PID.Length;                
            }
            byte[] comma = { 0x2C };
            int SCRport = 0;
            byte[] SCRPID;
            // The SCR part is copied unchanged. Its length, plus the comma and the A10P part, sets
            // the size of PID.
            dev_SCR.GetReaderPID(out SCRPID);
            SCRport = SCRPID.Length;
            // Example: port 7 and a 4-byte SCR identifier give 4 + 1 + 4 = 9 bytes. When no A10P
            // port is found, PID starts with the comma.
            int len = ret + 1 + SCRport;
            PID = new byte[len];
            if (ret > 0)
            {
                Buffer.BlockCopy(A10PID, 0, PID, 0, ret);
            }
            Buffer.BlockCopy(comma, 0, PID, ret, 1);
            if (SCRport > 0)
            {
                Buffer.BlockCopy(SCRPID, 0, PID, ret + 1, SCRport);
            }
            // Only the port lookup result reaches the caller. The SCR call's return value is not
            // examined.
            if (result != 0)
            {
                return result;
            }
            else
            {
                return 0;
            }
            
        }

        public int GetReaderPID_MSR(out byte[] PID)
        {
            // Returns 0 whatever dev_SCR.GetReaderPID reports.
            dev_SCR.GetReaderPID(out  PID);
            return 0;
        }

        /// <summary>
        /// Encodes the port the same way as the A10P part of GetReaderPID, but returns -1 with an
        /// empty array when no port is found.
        /// </summary>
        public int GetReaderPID_EMV(out byte[] PID)
        {
            int port = 0;
            int result = dev_A10P.GetReaderPort("6352", "294A", out port);
            if (port < 1)
            {
                PID = new byte[0];
                return -1;
            }
            else
            {
                PID = new byte[5];
                PID[0] = 0x43;
                PID[1] = 0x4F;
                PID[2] = 0x4D;
                if (port / 10 == 0)
                {
                    PID[3] = Convert.ToByte(port % 10 + 48);
                }
                else
                {
                    PID[3] = Convert.ToByte(port / 10 + 48);
                    PID[4] = Convert.ToByte(port % 10 + 48);
                }
                // Printed with Encoding.Default. For a one-digit port this includes the trailing
                // zero byte.
                Console.WriteLine(Encoding.Default.GetString(PID));
                return 0;
            }
        }
        /// <summary>
        /// Replaces every occurrence of a with b in the caller's array, in place, and always
        /// returns true. An empty array is left unchanged.
        /// </summary>
        public bool byteArray_replace(byte[] input, byte a, byte b)
        {
            int i = 0;
            for (i = 0; i < input.Length; i++)
            {
                if (input[i] == a)
                {
                    input[i] = b;
                }
            }
            return true;
        }

        /// <summary>
        /// The caller's cmd array is modified before it is sent, with every 0x78 byte becoming
        /// 0x1A. Returns true whatever PCDGetTransactionResult reports.
        /// </summary>
        public bool RetriveTagData(byte[] cmd, out byte[] tagarr)
        {
            tagarr = new byte[0];
            byteArray_replace(cmd, 0x78, 0x1A);
            dev_A10P.PCDGetTransactionResult(cmd, out tagarr);
            return true;
        }

        /// <summary>
        /// Does not contact either device. It always yields an empty array and true.
        /// </summary>
        public bool DET_DEK_command(byte[] data, out byte[] c9data)
        {
            c9data = new byte[0];
            return true;
        }

        public string version
        {
            get { return "None"; }
        }

        /// <summary>
        /// IsTDES is ignored. Parsing is the same as in the three-argument overload.
        /// </summary>
        public void ParseTrkData(bool IsTDES, BrataLio.MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            ParseTrkData(type,data,out RetTrackData);      
        }

        /// <summary>
        /// BaudRate, CommMode, DataBits, Parity, PortName and StopBits without a suffix only store
        /// a value here and are not passed to either device.
        /// </summary>
        public int BaudRate { get; set; }

        public int BaudRate_MSR
        {
            get { return dev_SCR.BaudRate; }
            set { dev_SCR.BaudRate = value; }
        }

        public int BaudRate_EMV
        {
            get { return dev_A10P.BaudRate; }
            set { dev_A10P.BaudRate = value; }
        }

        public BrataLio.UsbMode CommMode { get; set; }

        public BrataLio.UsbMode CommMode_MSR
        {
            get { return (BrataLio.UsbMode)dev_SCR.CommMode; }
            set { dev_SCR.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value; }
        }

        public BrataLio.UsbMode CommMode_EMV
        {
            get { return (BrataLio.UsbMode)dev_A10P.CommMode; }
            set { dev_A10P.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value; }
        }

        public int DataBits { get; set; }

        public int DataBits_MSR
        {
            get { return dev_SCR.DataBits; }
            set { dev_SCR.DataBits = value; }
        }

        public int DataBits_EMV
        {
            get { return dev_A10P.DataBits; }
            set { dev_A10P.DataBits = value; }
        }

        public bool IsOpen
        {
            get
            {
                // The non-short-circuit & reads both IsOpen values. The result is true only when
                // both ports are open.
                return dev_SCR.IsOpen & dev_A10P.IsOpen;
            }

        }

        public int LastError
        {
            // Reports only dev_SCR's error code. Failures on dev_A10P do not show up here.
            get { return dev_SCR.LastError; }
        }

        public int Parity { get; set; }

        public int Parity_MSR
        {
            get { return dev_SCR.Parity; }
            set { dev_SCR.Parity = value; }
        }
        
        public int Parity_EMV
        {
            get { return dev_A10P.Parity; }
            set { dev_A10P.Parity = value; }
        }

        public string PortName { get; set; }

        public string PortName_MSR
        {
            get { return dev_SCR.PortName; }
            set { dev_SCR.PortName = value; }
        }

        public string PortName_EMV
        {
            get { return dev_A10P.PortName; }
            set { dev_A10P.PortName = value; }
        }

        public int ReadBufferSize
        {
            get { return dev_SCR.ReadBufferSize; }
        }

        /// <summary>
        /// Affects dev_SCR only. The A10P timeouts are set to 10000 by Open and changed briefly by
        /// EmvAbortTransaction and the display methods.
        /// </summary>
        public int ReadTimeout
        {
            get { return dev_SCR.ReadTimeout; }
            set { dev_SCR.ReadTimeout = value; }
        }

        public int StopBits { get; set; }

        public int StopBits_MSR
        {
            get { return dev_SCR.StopBits; }
            set { dev_SCR.StopBits = value; }
        }

        public int StopBits_EMV
        {
            get { return dev_A10P.StopBits; }
            set { dev_A10P.StopBits = value; }
        }

        public int WriteBufferSize
        {
            get { return dev_SCR.WriteBufferSize; }
        }

        public int WriteTimeout
        {
            get { return dev_SCR.WriteTimeout; }
            set { dev_SCR.WriteTimeout = value; }
        }
        
        /// <summary>
        /// 中斷交易
        /// </summary>
        /// <returns>true為中斷成功</returns>
        public bool AbortTransaction()
        {
            // Order of steps: abort on the SCR, clear readerType, send "72" to the A10P, then send
            // "QK00" to both devices. Every write is asynchronous and its result is ignored, so
            // the method always returns true.
            Console.WriteLine("AbortTransaction");
            dev_SCR.AbortTransaction();
            readerType = ReaderType.None;
            string tempstr = "72";
            byte[] DataIn = Encoding.ASCII.GetBytes(tempstr); 
            dev_A10P.WritePacket(false, (SYLEDOR.PacketCommand.PktType)1, DataIn);            
            tempstr = "QK00";
            DataIn = Encoding.ASCII.GetBytes(tempstr);
            dev_SCR.WritePacket(false, (SYLEDOR.PacketCommand.PktType)1, DataIn);
            dev_A10P.WritePacket(false, (SYLEDOR.PacketCommand.PktType)1, DataIn);
            return true;
        }
        /// <summary>
        /// 讀卡機連線檢查
        /// </summary>
        /// <returns>回傳true為檢查成功</returns>
        public bool AliveTest()
        {
            return dev_SCR.AliveTest();            
        }
        /// <summary>
        /// 關閉連線
        /// </summary>
        public void Close()
        {
            // Each device is closed in its own try block, so an exception from dev_SCR does not
            // stop dev_A10P from closing. Exceptions are swallowed silently.
            try
            {
                if (dev_SCR.IsOpen)
                {
                    // The callback is removed before closing, so nothing is raised during
                    // shutdown. Reopening needs SetCallBack_DataReceived.
                    dev_SCR.DataReceived = null;
                    dev_SCR.Close(false);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (dev_A10P.IsOpen)
                {
                    dev_A10P.DataReceived = null;
                    dev_A10P.Close(false);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 刪除EMV配置(Sec.1 08h 3.3-3.8.1)
        /// </summary>
        /// <param name="config">删除內容(01：刪除AIDs 02：刪除CAPK 03：刪除終端機配置 04：刪除Data Format Table)</param>
        /// <param name="datain">資料</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>命令傳送是否成功的狀態,0=成功,<0失敗(名稱會與bufferInfo相同)</returns>
        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            return dev_A10P.DelEmvConfData(config, datain, out buffer);
        }

        /// <summary>
        /// Clears the receive buffer.
        /// </summary>
        public void DiscardInBuffer()
        {
            // Only dev_SCR's receive buffer is cleared. Data queued on dev_A10P remains.
            dev_SCR.DiscardInBuffer();
        }

        /// <summary>
        /// Clears the transmit buffer.
        /// </summary>
        public void DiscardOutBuffer()
        {
            dev_SCR.DiscardOutBuffer();
        }
        /// <summary>
        /// EMV命令中斷交易(再認證交易前先中斷交易，等待2秒後再認證交易)
        /// </summary>
        /// <returns>SCR1326_SUCCESS(成功)，因為SCR不需要執行此指令，所以一律回傳成功</returns>
        public int EmvAbortTransaction()
        {
            // Clears readerType, so after an abort EmvGetTagValues, EmvGetTransactionData and
            // SendBeeperCmd route to dev_SCR until Async_Handler sees "QK2" again.
            Console.WriteLine("EmvAbortTransaction");
            readerType = ReaderType.None;
            dev_SCR.EmvAbortTransaction();
            // The A10P read timeout is saved and lowered to 500 while the three commands are sent,
            // then restored.
            int TimeOut_t = dev_A10P.ReadTimeout;
            dev_A10P.ReadTimeout = 500;
            int result = 0x00;
            string tempstr = "";
            tempstr = "T1C";
            byte[] DataIn = Encoding.ASCII.GetBytes(tempstr);
            // "T1C", "T6C" and "Z1" are sent in that order, without waiting for replies and
            // without checking results.
            dev_A10P.WritePacket(false, (SYLEDOR.PacketCommand.PktType)1, DataIn);
            tempstr = "T6C";
            DataIn = Encoding.ASCII.GetBytes(tempstr);
            dev_A10P.WritePacket(false, (SYLEDOR.PacketCommand.PktType)1, DataIn);
            tempstr = "Z1";
            DataIn = Encoding.ASCII.GetBytes(tempstr);
            dev_A10P.WritePacket(false, (SYLEDOR.PacketCommand.PktType)1, DataIn);

            dev_A10P.ReadTimeout = TimeOut_t;
            // result is never changed, so the method always returns 0.
            return result;
        }
        /// <summary>
        /// 偵測卡片
        /// </summary>
        /// <returns>偵測到磁/晶片卡True，其他false</returns>
        public bool EmvCheckCardPresence()
        {
            // Returns false without querying either device.
            return false;
        }

        public int EmvGetTagValues(byte[] datain, out byte[] buffer)
        {
            Console.WriteLine("readerType = " + readerType);
            // A10P is chosen only after Async_Handler has seen "QK2" since the last reset.
            // Otherwise the request goes to dev_SCR.
            if (readerType == ReaderType.A10P)
            {
                return dev_A10P.EmvGetTagValues(datain, out buffer);
            }
            else
            {
                return dev_SCR.EmvGetTagValues(datain, out buffer);
            }
        }
        /// <summary>
        /// EMV取得交易資料(Sec.3 09h 7.2.66)
        /// </summary>
        /// <param name="datain">EMV交易的TLV資料</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>0為取得成功</returns>
        public int EmvGetTransactionData(byte[] datain, out byte[] buffer)
        {
            Console.WriteLine("readerType = " + readerType);
            // Uses the same routing rule as EmvGetTagValues.
            if (readerType == ReaderType.A10P)
            {
                return dev_A10P.EmvGetTransactionData(datain, out buffer);
            }
            else
            {
                return dev_SCR.EmvGetTransactionData(datain, out buffer);
            }
        }
        /// <summary>
        /// EMV傳送主機回應(Sec.2 09h 5.1.1.4)
        /// </summary>
        /// <param name="datain">主機回傳資料(ex：8A 02 00 39)</param>
        /// <returns>成功SCR1326_SUCCESS(0)</returns>
        public int EmvOnlineProc(byte[] datain)
        {
            // This and the following EMV methods are handled only by dev_A10P, whatever readerType
            // says.
            return dev_A10P.EmvOnlineProc(datain);
        }
        /// <summary>
        /// EMV選擇下個應用程式
        /// </summary>
        /// <returns>成功SCR1326_SUCCESS(0)</returns>
        public int EmvSelectNextApp()
        {
            return dev_A10P.EmvSelectNextApp();
        }
        /// <summary>
        /// EMV發送晶片卡Script資料
        /// </summary>
        /// <param name="datain">資料</param>
        /// <returns>命令傳送是否成功的狀態,0=成功,<0失敗(名稱會與bufferInfo相同)</returns>
        public int EmvSndIssuerScript(byte[] datain)
        {
            return dev_A10P.EmvSndIssuerScript(datain);
        }
        /// <summary>
        /// EMV傳送主機回應(Sec.2 09h 5.1.1.4)
        /// </summary>
        /// <param name="datain">主機回傳資料(ex：8A 02 00 39)</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>成功SCR1326_SUCCESS(0)</returns>
        public int EmvSndRuntimeData(byte[] datain, out byte[] buffer)
        {
            return dev_A10P.EmvSndRuntimeData(datain, out buffer);
        }
        /// <summary>
        /// EMV交易初始化
        /// </summary>
        /// <returns>成功SCR1326_SUCCESS(0)</returns>
        public int EmvTransactionInit()
        {
            return dev_A10P.EmvTransactionInit();
        }
        /// <summary>
        /// EMV交易起始 (排除卡善後流程)
        /// </summary>
        /// <param name="datain">起始資料</param>
        /// <returns>命令發送是否成功的int,0=成功</returns>
        public int EmvTransStart(byte[] datain)
        {
            return dev_A10P.EmvTransStart(datain);
        }
        /// <summary>
        /// 取得EMV配置列表(Sec.1 08h 3.1)
        /// </summary>
        /// <param name="config">EMV類型</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>命令傳送是否成功的狀態,0=成功,<0失敗(名稱會與bufferInfo相同)</returns>
        public int GetEmvConfList(int config, out byte[] buffer)
        {
            return dev_A10P.GetEmvConfList(config, out buffer);
        }
        /// <summary>
        /// 取得韌體版本號碼
        /// </summary>
        /// <param name="version">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int GetFWVersion(out byte[] version)
        {
            // Returns 0 with a null array. Per-device versions come from GetFWVersion_MSR and
            // GetFWVersion_EMV.
            version = null;
            return 0;
        }
        
        /// <summary>
        /// 取得韌體版本號碼(磁條卡)
        /// </summary>
        /// <param name="version">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int GetFWVersion_MSR(out byte[] version)
        {
            return dev_SCR.GetFWVersion(out version);
        }
        /// <summary>
        /// 取得韌體版本號碼(晶片卡)
        /// </summary>
        /// <param name="version">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int GetFWVersion_EMV(out byte[] version)
        {
            return dev_A10P.GetFWVersion(out version);
        }
        /// <summary>
        /// 取得讀卡機SN
        /// </summary>
        /// <param name="SN">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int GetReaderSN(out byte[] SN)
        {
            // Before reading the serial number, three setup commands are sent to the A10P:
            // language 0, font size 3 and MSR control 2. Their results are ignored, and only
            // GetReaderSN's result is returned.
            dev_A10P.SelectPromptLanguage(0);
            byte[] buffer = new byte[0];
            dev_A10P.FontSizeSelection(3, out buffer);
            dev_A10P.MSROperationControl(2, out buffer);
            return dev_A10P.GetReaderSN(out SN);
        }
        /// <summary>
        /// 取得讀卡機時間
        /// </summary>
        /// <param name="time">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int GetReaderTime(out byte[] time)
        {
            return dev_A10P.GetReaderTime(out time);
        }
        /// <summary>
        /// 取得讀卡機本體防破壞狀態
        /// </summary>
        /// <param name="buffer">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int GetTamperEvidence(out byte[] buffer)
        {
            // Tamper status comes from dev_SCR only.
            return dev_SCR.GetTamperEvidence(out buffer);
        }
        /// <summary>
        /// 插卡(回復開啟隱藏刷卡燈及蜂鳴聲)
        /// </summary>
        /// <param name="EnableMsr">開啟刷磁條卡功能</param>
        /// <param name="EnableIcc">開啟晶片模組功能</param>
        /// <returns>回傳0為操作成功</returns>
        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            // Delegates with a timeout of 0.
            return InsertCard(EnableMsr, EnableIcc, 0);
        }
        
        public int MsrRetryCtrl(int retryCnt)
        {
            // Calling this always throws.
            throw new Exception("No Support");
        }

        public int MsrSwipeInit()
        {
            // Swipe initialisation is handled only by the A10P prompt command.
            return dev_A10P.DisplaySwipCardMSG();
        }

        public int MsrTrkOutputCtrl(int flag)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// 開啟連線
        /// </summary>
        /// <returns>是否開啟成功</returns>
        public bool Open()
        {
            int res = -1, res2 = -1;
            try
            {
                // dev_SCR is opened first. If it throws, the exception propagates and dev_A10P is
                // never opened.
                res = dev_SCR.Open();
            }
            catch (Exception)
            {
                throw;
            }
            try
            {
                // If this open throws after dev_SCR succeeded, dev_SCR stays open, so the caller
                // should call Close.
                res2 = dev_A10P.Open();
                // Both A10P timeouts are set to 10000 whatever res2 is.
                dev_A10P.ReadTimeout = 10000;
                dev_A10P.WriteTimeout = 10000;
            }
            catch (Exception)
            {
                throw;
            }
            
            // Returns true only when both Open calls return 0.
            if (res == 0 && res2 == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 指令通訊測試
        /// </summary>
        /// <returns></returns>
        public bool PktCommTest()
        {
            return dev_SCR.PktCommTest();
        }
        /// <summary>
        /// 讀取位元Byte資料
        /// </summary>
        /// <returns>回傳讀取的資料</returns>
        public int ReadByte()
        {
            return dev_SCR.ReadByte();
        }
        /// <summary>
        /// 讀取資料
        /// </summary>
        /// <param name="data">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int ReadPacket(out byte[] data)
        {
            // Reads from dev_A10P, while ReadByte and Write use dev_SCR.
            return dev_A10P.ReadPacket(out data);
        }        
        
        /// <summary>
        /// 發送蜂鳴器命令指令
        /// </summary>
        /// <param name="cmdbuffer">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int SendBeeperCmd(byte[] cmdbuffer)
        {
            // Uses the same readerType routing as the EMV tag methods, defaulting to dev_SCR.
            if (readerType == ReaderType.A10P)
            {
                return dev_A10P.SendBeeperCmd(cmdbuffer);
            }
            else
            {
                return dev_SCR.SendBeeperCmd(cmdbuffer);
            }
        }

        /// <summary>
        /// 發送燈號命令指令
        /// </summary>
        /// <param name="cmdbuffer">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int SendLedCmd(byte[] cmdbuffer)
        {
            // LED commands and LED behaviour go to dev_SCR, while beeper behaviour goes to
            // dev_A10P.
            return dev_SCR.SendLedCmd(cmdbuffer);
        }
        /// <summary>
        /// 設定蜂鳴器行為
        /// </summary>
        /// <param name="EnableDefaultUIBehavior">設定為true為預設行為請不要去更改Led_Behavior參數，
        /// false不啟用默認未定義事件
        /// </param>
        /// <returns>回傳0為設定成功</returns>
        public int SetBeeperBehavior(bool EnableDefaultUIBehavior)
        {
            return dev_A10P.SetBeeperBehavior(EnableDefaultUIBehavior);
        }
        /// <summary>
        /// 設定EMV應用程式配置(Sec.1 09h 7.3.2)
        /// </summary>
        /// <param name="path">路徑</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>回傳訊息,0為成功</returns>
        public int SetEmvAppConf(string path, out byte[] buffer)
        {
            // The configuration-file methods below pass the path to dev_A10P unchanged.
            return dev_A10P.SetEmvAppConf(path, out buffer);
        }
        /// <summary>
        /// 設定EMV公開金鑰
        /// </summary>
        /// <param name="path">路徑</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>回傳訊息,0為成功</returns>
        public int SetEmvCapk(string path, out byte[] buffer)
        {
            return dev_A10P.SetEmvCapk(path, out buffer);
        }
        /// <summary>
        /// 設定EMV資料格式表
        /// </summary>
        /// <param name="path">路徑</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>回傳訊息,0為成功</returns>
        public int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            return dev_A10P.SetEmvDataFmtTbl(path, out buffer);
        }
        /// <summary>
        /// 設定EMV終端機配置(Sec.1 09h 7.3.76)
        /// </summary>
        /// <param name="path">路徑</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>回傳訊息,0為成功</returns>
        public int SetEmvTermConf(string path, out byte[] buffer)
        {
            return dev_A10P.SetEmvTermConf(path, out buffer);
        }
        /// <summary>
        /// 設定PCD Terminal
        /// </summary>
        /// <param name="path">路徑</param>
        /// <param name="buffer">回傳資料</param>
        /// <returns>回傳訊息,0為成功</returns>       
        public int SetPCDTerminal(string path, out byte[] buffer)
        {
            return dev_A10P.SetPCDTerminal(path, out buffer);
        }

        /// <summary>
        /// Converts a format code from the configuration file into its digit. It returns null on
        /// success and "Format_Err" otherwise, in which case output is the input unchanged.
        /// </summary>
        private string Check_val(string temp, out string output)
        {

            // Matching is exact and case-sensitive. For example, "an" gives "3", "cn" and "d" both
            // give "5", and "AN" is rejected.
            if (temp == "ans")
            {
                output = "4";
            }
            else if (temp == "an")
            {
                output = "3";
            }
            else if (temp == "a")
            {
                output = "1";

            }
            else if (temp == "b")
            {
                output = "2";
            }
            else if (temp == "cn")
            {
                output = "5";
            }
            else if (temp == "n")
            {
                output = "6";
            }
            else if (temp == "d")
            {
                output = "5";
            }
            else
            {
                output = temp;
                return "Format_Err";
            }

            return null;
        }

        /// <summary>
        /// Turns a byte into a one-character string. charStr(26) supplies the 0x1A separator used
        /// between SetPCDAppl fields.
        /// </summary>
        private string charStr(byte input)
        {
            return Convert.ToChar(input).ToString();
        }
        /// <summary>
        /// 設定PCD Appl
        /// </summary>
        /// <param name="path">路徑</param>
        /// <param name="receive_buf">回傳資料</param>
        /// <returns>回傳訊息,0為成功</returns>       
        public int SetPCDAppl(string path, out byte[] receive_buf)
        {
            // Sends a contactless application configuration file to the A10P as "T55" packets.
            // Each line of the file has the form "<tag> <format> <value>...". It returns 0 once
            // the last packet is accepted and 1 on failure.
            receive_buf = new byte[0];
            // status holds the current line during each pass and later a result word.
            string status = "";
            string input_send = "";
            bool failed = false;

            String[] temp_str;
            String send_str;

            // These three tag values make up the header sent only with the first packet.
            string tag9f06 = "";
            string tagdf810c = "";
            string tag9c = "";

            // AppNo, 248, is the length beyond which a packet is closed. count is the 1-based
            // number of the packet being sent, card_count is the total packet count found in the
            // first pass, and first stays 1 until the header has been sent.
            int count = 1, card_count = 0, AppNo = 248, first = 1;
            int i = 0;

            StreamReader sr = null;            



            input_send = "";
            card_count = 0;
            i = 0;
            // Reads using the system default code page. The StreamReader constructor throws if the
            // file cannot be opened.
            sr = new StreamReader(path, Encoding.Default);
            if (sr == null)
            {
                return 0;
            }
            // The first pass sends nothing. It only simulates the packet splitting to compute
            // card_count.
            while (!sr.EndOfStream)
            {
                status = sr.ReadLine();

                if (status.Trim() != "")
                {
                    temp_str = status.Split(' ');
                    // Any non-blank line without a space ends the pass, whether or not it is
                    // "NOTE:". Later lines are never read.
                    if ((temp_str.Length < 2))
                    {
                        if (string.Compare(temp_str[0], "NOTE:") == 0)
                        {
                            break;
                        }
                        break;
                    }

                    // In this pass a line is rejected when its tag has an odd length or it has
                    // more than eight space-separated fields.
                    if ((temp_str[0].Length % 2) != 0 || temp_str.Length > 8)
                    {
                        status = "Format_Err";
                        failed = true;
                        break;
                    }

                    // If a tag appears more than once, its last value is kept.
                    if(string.Compare(temp_str[0], "9F06") == 0)
                    {
                        tag9f06 = temp_str[2];
                    }
                    else if (string.Compare(temp_str[0], "DF810C") == 0)
                    {
                        tagdf810c = temp_str[2];
                    }
                    else if (string.Compare(temp_str[0], "9C") == 0)
                    {
                        tag9c = temp_str[2];
                    }

                    // The format field is replaced in place by its digit, so the joined text
                    // carries the digit instead of the code.
                    status = Check_val(temp_str[1], out temp_str[1]);
                    if (status == "Format_Err")
                    {
                        failed = true;
                        break;
                    }
                    // Example: "9F06 b A1B2C3" becomes "9F06", 0x1C, "2", 0x1C, "A1B2C3", which is
                    // 13 characters and uses 14 with its 0x1A prefix.
                    send_str = String.Join(Convert.ToChar(0x1C).ToString(), temp_str);

                    // A line that would push the running size past 248 starts a new packet.
                    // card_count counts only the packets closed this way.
                    if ((i + 1 + send_str.Length) > AppNo)
                    {
                        i = 0;
                        card_count++;
                    }
                    i += (1 + send_str.Length);

                }
            }

            if (failed)
            {
                Console.WriteLine("Fail");
                sr.Close();
                return 1;
            }

            // Counts the final partial packet. For example, 3 closed packets plus i = 100 give
            // card_count 4. A file with no usable lines leaves i at 0 and card_count unchanged.
            if((i % 488) != 0)
            {
                card_count++;
            }

            i = 0;
            // The StreamReader buffers ahead, so its buffer must be discarded as well as seeking
            // the stream to 0. Otherwise the second pass would continue from buffered text.
            sr.DiscardBufferedData();
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            while (!sr.EndOfStream)
            {

                status = sr.ReadLine();
                if (status.Trim() == "")
                {
                    continue;
                }
                temp_str = status.Split(' ');
                // Second pass: builds and sends the packets. As in the first pass, blank lines are
                // skipped. Unlike the first pass, the size check is on the tag length (up to 8)
                // instead of the field count.
                if ((temp_str.Length < 2))
                {
                    if (string.Compare(temp_str[0], "NOTE:") == 0)
                    {
                        break;
                    }
                    break;
                }
                if ((temp_str[0].Length % 2) != 0 || temp_str[0].Length > 8)
                {
                    status = "Format_Err";
                    failed = true;
                    break;
                }

                // The tag variables still hold the last values from the first pass. A tag not yet
                // reached in this pass keeps that value when the header is built.
                if (string.Compare(temp_str[0], "9F06") == 0)
                {
                    tag9f06 = temp_str[2];
                }
                else if (string.Compare(temp_str[0], "DF810C") == 0)
                {
                    tagdf810c = temp_str[2];
                }
                else if (string.Compare(temp_str[0], "9C") == 0)
                {
                    tag9c = temp_str[2];
                }

                status = Check_val(temp_str[1], out temp_str[1]);

                if (status == "Format_Err")
                {
                    failed = true;
                    break;
                }
                send_str = String.Join(Convert.ToChar(0x1C).ToString(), temp_str);

                // The size test matches the first pass, so packet boundaries fall on the same
                // lines that were counted.
                if ((i + 1 + send_str.Length) > AppNo)
                {
                    if (first != 1)
                    {
                        // Each packet starts with its number and the total as decimal text. For
                        // example, packet 2 of 3 is prefixed "23".
                        input_send = count.ToString() + card_count.ToString() + input_send;
                    }
                    else
                    {
                        first = 0;
                        // Only the first packet adds the 0x1A-separated values of 9C, DF810C and
                        // 9F06 between that prefix and the lines.
                        input_send = count.ToString() + card_count.ToString() + charStr(26) + tag9c + charStr(26) + tagdf810c + charStr(26) + tag9f06 + input_send;                        
                    }


                    // A negative return from Getter counts as a failure, and so does a reply
                    // shorter than four bytes or one whose fourth byte is not 0x30.
                    if (dev_A10P.Getter(SYLEDOR.PacketCommand.PktType.Command, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(input_send), out receive_buf) < 0)
                    {
                        status = "Fail";
                        failed = true;
                        break;
                    }
                    if (receive_buf == null || receive_buf.Length < 4 || receive_buf[3] != 0x30)
                    {
                        status = "Format_Err";
                        failed = true;
                        break;
                    }
                    Console.WriteLine("Success");
                    // After a packet is accepted, the size, the content and the packet number all
                    // move on.
                    i = 0;
                    count++;
                    input_send = "";
                }

                // The current line always goes into the packet buffer, including a line that just
                // triggered a send, so it starts the next packet.
                i += (1 + send_str.Length);
                input_send = input_send + charStr(26) + send_str;
            }

            if (failed)
            {
                Console.WriteLine("Fail");
                sr.Close();
                return 1;
            }

            // The last packet is sent only if its payload is at most 520 characters. Otherwise the
            // method falls through to failure. If everything fits in one packet, first is still 1
            // and the header is added here.
            if (input_send.Length <= 520)
            {
                if (first != 1)
                {
                    input_send = count.ToString() + card_count.ToString() + input_send;
                }
                else
                {
                    first = 0;
                    input_send = count.ToString() + card_count.ToString() + charStr(26) + tag9c + charStr(26) + tagdf810c + charStr(26) + tag9f06 + input_send;
                }

                if (dev_A10P.Getter(SYLEDOR.PacketCommand.PktType.Command, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(input_send), out receive_buf) < 0)
                {
                    status = "Fail";
                }
                else if (receive_buf != null && receive_buf.Length >= 4 && receive_buf[3] == 0x30)
                {
                    Console.WriteLine("Success");
                    // Pauses 100 ms before reporting success.
                    Thread.Sleep(100);
                    sr.Close();
                    return 0;
                }
            }
            // A send error or a rejected final reply ends here with a return value of 1.
            status = "Fail";
            Console.WriteLine(status);
            sr.Close();
            return 1;
        }
        
        /// <summary>
        /// 設定燈號行為
        /// </summary>
        /// <param name="EnableDefaultUIBehavior">設定為true為預設行為請不要去更改Led_Behavior參數，
        /// false不啟用默認未定義事件
        /// </param>
        /// <returns>回傳0為設定成功</returns>
        public int SetLedBehavior(bool EnableDefaultUIBehavior)
        {
            return dev_SCR.SetLedBehavior(EnableDefaultUIBehavior);
        }
        /// <summary>
        /// 設定讀卡機SN
        /// </summary>
        /// <param name="SN">回傳資料</param>
        /// <returns>回傳0為設定成功</returns>
        public int SetReaderSN(byte[] SN)
        {
            // The serial number is written to dev_SCR, while GetReaderSN reads it from dev_A10P.
            return dev_SCR.SetReaderSN(SN);

        }
        /// <summary>
        /// 設定讀卡機時間
        /// </summary>
        /// <param name="time">設定事件</param>
        /// <returns>回傳0為設定成功</returns>
        public int SetReaderTime(DateTime time)
        {
            // Time is set and read on dev_A10P only.
            return dev_A10P.SetReaderTime(time);
        }
        /// <summary>
        /// 設置插卡後刷卡燈設定時間
        /// </summary>
        /// <param name="cmdbuffer">回傳資料</param>
        /// <returns>回傳0為成功</returns>
        public int SetResetTime(byte[] cmdbuffer)
        {
            return dev_SCR.SetResetTime(cmdbuffer);
        }
        /// <summary>
        /// 設定通訊方式
        /// </summary>
        /// <param name="mode">回傳資料</param>
        /// <returns>回傳0為設定成功</returns>
        public int SetUsbMode(BrataLio.UsbMode mode)
        {
            // The A10P is switched first. dev_SCR is switched only if that returns 0, and the
            // first nonzero code is returned.
            int ret = dev_A10P.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
            if (ret != 0)
            {
                return ret;
            }
            else
            {
                return dev_SCR.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
            }
        }
        /// <summary>
        /// 寫
        /// </summary>
        /// <param name="buffer">寫入資料</param>
        /// <param name="offset">偏移量</param>
        /// <param name="count">次數</param>
        public void Write(byte[] buffer, int offset, int count)
        {
            // Writes raw bytes to dev_SCR only.
            dev_SCR.Write(buffer, offset, count);
        }
        /// <summary>
        /// EMV取得EsTransRequest交易資料(Sec.3 09h 7.2.66)
        /// </summary>
        /// <param name="Mode">模式00：預設，回傳STX 0x02...CC 0x03</param>
        /// <param name="GetTrackResp">回傳EsTransRequestResp TLV的資料</param>
        /// <returns>0為取得成功</returns>
        public int EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp)
        {
            throw new Exception("No Support");
        }
        /// <summary>
        /// 取得 Public key hash值
        /// </summary>
        /// <param name="ByteKeyHash">回傳Public key hash值</param>
        /// <returns>取得成功回傳0</returns>
        public int GetPublicKeyHash(out byte[] ByteKeyHash) 
        {
            // Always reports failure (1) with a null array.
            ByteKeyHash = null;
            return 1;
        }
        /// <summary>
        /// 取得Terminal ID
        /// </summary>
        /// <param name="ByteTID">回傳Terminal ID值</param>
        /// <returns>取得成功回傳0</returns>
        public int GetTerminalID(out byte[] ByteTID) 
        {
            ByteTID = null;
            return 1;
        }
        /// <summary>
        /// 插卡(回復開啟隱藏刷卡燈及蜂鳴聲)
        /// </summary>
        /// <param name="EnableMsr">開啟刷磁條卡功能</param>
        /// <param name="EnableIcc">開啟晶片模組功能</param>
        /// <param name="TimeOut">TimeOut(sec.)</param>
        /// <returns>回傳0為操作成功</returns>
        public int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut)
        {
            // EnableMsr reaches only dev_SCR. The A10P is sent "Q1" when the chip is disabled and
            // "QK" otherwise. Only the A10P write result is returned.
            dev_SCR.InsertCard(EnableMsr, EnableIcc);
 
            string tempstr = "";
            if (EnableIcc == false)
            {
                tempstr = "Q1";
            }
            else
            {
                tempstr = "QK";
            }
            byte[] DataIn = Encoding.ASCII.GetBytes(tempstr); 
            return dev_A10P.WritePacket(false, (SYLEDOR.PacketCommand.PktType)1, DataIn);
        }
        /// <summary>
        /// 設定BIN例外判斷表(Sec.1 09h 7.3.18)
        /// </summary>
        /// <param name="SignBuf">識別碼</param>
        /// <param name="TableBuf">內容</param>
        /// <returns>0：成功</returns>
        public int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            // Always returns 1 without contacting either device.
            return 1;
        }
        /// <summary>
        /// 讀卡機證書下載(Sec.1 09h 7.3.19)
        /// </summary>
        /// <param name="CertType">0x00：Reader is login to specific ICAccept Server 0 using Reader certificate., 0x01：Reader is login to specific ICAccept Server 1 using Reader certificate., 0x02：Reader is login to specific ICAccept Server 2 using Reader certificate., 0x13：Reader is login to random ICAccept Server using Reader certificate., 0x80：Reader is login to specific ICAccept Server 0 using Hosts certificate., 0x81：Reader is login to specific ICAccept Server 1 using Hosts certificate., 0x82：Reader is login to specific ICAccept Server 2 using Hosts certificate., 0x93：Reader is login to random ICAccept Server using Host certificate.</param>
        /// <param name="x509CertBuf">x509 certificate</param>
        /// <returns>0：成功, x509 certificate</returns>
        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            throw new Exception("No Support");
        }
        /// <summary>
        /// 啟用/關閉 MSR功能
        /// </summary>
        /// <param name="bEnabled">指定true/false啟用或關閉功能</param>
        public void EnableMSR(bool bEnabled)
        {
        }
        /// <summary>
        /// 設定BIN參數
        /// </summary>
        /// <param name="SignatureBuf">簽章</param>
        /// <param name="bbParamBuf">BIN參數</param>
        /// <returns>0：成功</returns>
        public int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            // Returns 0 without sending anything.
            return 0;
        }

        public int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            throw new Exception("No Support");
        }

        public int WriteSignal(byte[] datain)
        {            
            // Returns 0 without sending anything.
            return 0;
        }

        public bool active_reader(byte[] cmd)
        {
            // Maps the A10P start result to a bool: 0 gives true and any other value gives false.
            if (dev_A10P.PCDTransactuinStart(cmd) != 0)
            {
                return false;
            }
            return true;
        }

        public bool skip_card_remove_procedure()
        {
            // This and the TORLERIX, completion and clear methods below return true without
            // sending anything.
            return true;
        }

        public bool Load_TORLERIX_Termianl(byte[] datain)
        {
            return true;
        }

        public bool Load_TORLERIX_CAPK(byte[] datain)
        {
            return true;
        }

        public bool Load_TORLERIX_CAC(byte[] datain)
        {
            return true;
        }

        public bool transaction_completion(byte[] cmd)
        {
            return true;
        }

        public bool Clear_TORLERIX_Config()
        {
            return true;
        }

        public void initSYLEDOR680setting()
        {
        }

        public int PCDTransactuinStart(byte[] data)
        {
            // The PCD methods below forward to dev_A10P unchanged.
            return dev_A10P.PCDTransactuinStart(data);
        }

        public int PCDGetOnlineAuth(byte[] data, out byte[] buffer)
        {
            return dev_A10P.PCDGetOnlineAuth(data, out buffer);
        }


        public int PCDSendOnlineAuthCode(byte[] data)
        {
            return dev_A10P.PCDSendOnlineAuthCode(data);
        }

        public int PCDGetTransactionResult(byte[] data, out byte[] buffer)
        {
            return dev_A10P.PCDGetTransactionResult(data, out buffer);
        }

        public int DisplayLinePrompts(string data, out byte[] buffer)
        {
            // The read timeout is lowered to 2000 only for this call and restored afterwards. The
            // payload starts with "6" and 0x1A, then four single-space fields separated by 0x1C,
            // then a run of spaces before data and a final 0x1C-separated space field.
            int TimeOut_t = dev_A10P.ReadTimeout;
            dev_A10P.ReadTimeout = 2000;
            int result = dev_A10P.DisplayLinePrompts(Encoding.ASCII.GetBytes("6\x1A" + " " + "\x1C" + " " + "\x1C" + " " + "\x1C" + " " + "\x1C" + "                  " + data + "\x1C" + " "), out buffer);
            dev_A10P.ReadTimeout = TimeOut_t;            
            return result;
        }

        public int DisplayLine(string data)
        {
            byte[] buffer;
            int TimeOut_t = dev_A10P.ReadTimeout;
            dev_A10P.ReadTimeout = 2000;
            // Builds the same payload as DisplayLinePrompts and drops the device reply, returning
            // only the result code.
            int result = dev_A10P.DisplayLinePrompts(Encoding.ASCII.GetBytes("6\x1A" + " " + "\x1C" + " " + "\x1C" + " " + "\x1C" + " " + "\x1C" + "                  " + data + "\x1C" + " "), out buffer);
            dev_A10P.ReadTimeout = TimeOut_t;


            return result;
        }


        public int DisplayLinePrompts_MAC(string data, int count, out byte[] buffer)
        {
            // Calling this always throws.
            throw new Exception("No Support");
        }

        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            // Calling this always throws, so input is never set.
            throw new Exception("No Support");
        }
    }
}

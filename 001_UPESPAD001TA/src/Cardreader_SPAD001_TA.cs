/*
 * Adapts one card-reader model to the shared reader interfaces. CardReader_SPAD001_TA fills in its
 * identity strings and feature list, builds a DLL_SPAD_TA device wrapper, then calls the inherited
 * Init. DLL_SPAD_TA owns an SPad001 instance and forwards most ISCR215E calls to it, casting enums
 * and copying track-data fields between the BrataLio and SYLEDOR.PacketCommand types. It builds
 * ASCII command packets itself for card insertion and MSR enable. Other calls get fixed results or
 * throw "No Support". Asynchronous device data reaches subscribers only after
 * SetCallBack_DataReceived links the device's handler to this wrapper's DataReceived event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using BrataLio;
using SYLEDOR.PacketCommand;
using LogLib;
using System.Text;

namespace UPE_SPAD001_TA
{
    public class CardReader_SPAD001_TA : CardReaderBase, BrataLio.ICardReader
    {
        /// <summary>
        /// Sets the mode, payment type and identity strings, then creates dev, and calls Init last,
        /// after all of these are assigned.
        /// </summary>
        public CardReader_SPAD001_TA(string PaymentTypeStr, string mDllUsbMode)
        {
            DllUsbMode = mDllUsbMode;
            PaymentType = PaymentTypeStr;

            ModuleName = "SPAD001_TA";
            DLLMode = "SPAD001_TA";
            RespStrMSR = "03";
            DeviceType = "RTOS READER";

            // Lists the capabilities this model reports as a single comma-separated string.
            FeatureList = "MSR,ICC,KEY PAD";
            
            
            dev = new DLL_SPAD_TA(DllUsbMode);
            Init();
        }

         /// <summary>
         /// Reports success without reading the given file.
         /// </summary>
         private bool UpdateFw(string filename)
        {
            return true;
        }

        /// <summary>
        /// Declared with new, so it hides the base method: a call made through a base-class
        /// reference runs the base version instead. For payment type "TSYS" only the T21 tag fetch
        /// runs. Otherwise T27, card info, T43 and T21 run in that order, and the first failing
        /// step sets ErrMsg to its own name and returns false.
        /// </summary>
        new public bool T2H1_GetOnlineAuthData(ref string ErrMsg)
        {
            if (PaymentType == "TSYS")
            {
                if(!T21_GetTagData_TA())
                { ErrMsg = "T21 Failed"; return false; }
                return true;
            }
            if (!T27_GetOnlineAuthData()) { ErrMsg = "T27 Failed"; return false; }
            // Its outcome is not checked, so the sequence continues to T43 either way.
            Get_CardInfo_EmvData();
            if (!T43_GetTaTrackData()) { ErrMsg = "T43 Failed"; return false; }
            if (!T21_GetTagData_TA()) { ErrMsg = "T21 Failed"; return false; }
            return true;
        }

        /// <summary>
        /// Also hides the base method; it ignores both buffers and returns 0.
        /// </summary>
        new public int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return 0;
        }
    }
    /// <summary>
    /// Device wrapper behind the ISCR215E interface; nearly every member delegates to the private
    /// SPad001 instance.
    /// </summary>
    class DLL_SPAD_TA : SCR215EBase, ISCR215E
    {
        public string PortName_Contactless;
        /// <summary>
        /// Raised from Async_Handler with the device's element type and bytes, once
        /// SetCallBack_DataReceived has run.
        /// </summary>
        public event SYLEDOR.PacketCommand.ByteArrayDelegate DataReceived;
        private string DllUsbMode { get; set; }

        /// <summary>
        /// Created by the field initializer, so it exists before any constructor code runs.
        /// </summary>
        private SPad001 dev = new SPad001();
        private object DataLock = new object();
        private List<byte> BufferData = new List<byte>();

        /// <summary>
        /// The argument is not stored, and the body adds nothing to the field setup.
        /// </summary>
        public DLL_SPAD_TA(string mDllUsbMode)
        {
        }

        /// <summary>
        /// Writes a time-stamped line to the console and passes the same text, without the stamp,
        /// to LogLib.
        /// </summary>
        private void WriteLog(string LogData)
        {
            Console.WriteLine(System.DateTime.Now.ToString("HH:mm:ss ") + LogData);
            LogLib.Log.Info(LogData);
        }
        public void SetCallBack_DataReceived()
        {
            // Assigns rather than adds, so calling this again replaces any handler already set on
            // the device.
            dev.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(Async_Handler);
        }
        private void Async_Handler(ElementType type, byte[] BufferData)
        {
            // With no subscribers, incoming data is silently dropped.
            if (DataReceived != null)
            {
                DataReceived(type, BufferData);
            }
        }
        public int WritePacket(bool IsSync, SYLEDOR.PacketCommand.PktType type, byte[] DataIn)
        {
            return dev.WritePacket(IsSync, (SYLEDOR.PacketCommand.PktType)type, DataIn);
        }
        /// <summary>
        /// Lets SPad001 parse the data into its own TrackData type, then copies each field into the
        /// BrataLio type.
        /// </summary>
        public void ParseTrkData(bool IsTDES, BrataLio.MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            RetTrackData = new BrataLio.TrackData();
            SYLEDOR.PacketCommand.TrackData trackData = new SYLEDOR.PacketCommand.TrackData();
            // The enum is cast by its underlying value, so both MSRDataType enums must keep
            // matching numbers.
            SPad001.ParseTrkData(IsTDES, (SYLEDOR.PacketCommand.SPad001.MSRDataType)type, data, out trackData);
            RetTrackData.KSN = trackData.KSN;
            RetTrackData.EncryptedTrks = trackData.EncryptedTrks;
            RetTrackData.ObfuscatedTrks = trackData.ObfuscatedTrks;
            RetTrackData.TrkDataLayout = trackData.TrkDataLayout;
            RetTrackData.TrkDecodeResult = trackData.TrkDecodeResult;
            RetTrackData.TrkLuhnResult = trackData.TrkLuhnResult;
            RetTrackData.TrkMACs = trackData.TrkMACs;
            // Not filled from the parser: callers receive a new three-element array whose entries
            // are all null.
            RetTrackData.EncryptedPans = new string[3];
        }
        public int GetReaderPID(out byte[] PID)
        {
            return dev.GetReaderPID(out PID);
        }
        /// <summary>
        /// This model gives no separate MSR PID; it returns -99 with a null PID.
        /// </summary>
        public int GetReaderPID_MSR(out byte[] PID)
        {
            PID = null;
            return -99;
        }
        /// <summary>
        /// Same as the MSR variant: -99 and a null PID.
        /// </summary>
        public int GetReaderPID_EMV(out byte[] PID)
        {
            PID = null;
            return -99;
        }
        public string version
        {
            get { return SPad001.version; }
        }
        public int BaudRate
        {
            get { return dev.BaudRate; }
            set { dev.BaudRate = value; }
        }
        public BrataLio.UsbMode CommMode
        {
            get { return (BrataLio.UsbMode)dev.CommMode; }
            // The setter ignores value and always sets the device mode cast from 2, so the getter
            // may not return what was set.
            set { dev.CommMode = (PackageBase_Protocol.UsbMode)2; }
        }
        public int DataBits
        {
            get { return dev.DataBits; }
            set { dev.DataBits = value; }
        }
        public bool IsOpen
        {
            get { return dev.IsOpen; }
        }
        public int LastError
        {
            get { return dev.LastError; }
        }
        public int Parity
        {
            get { return dev.Parity; }
            set { dev.Parity = value; }
        }
        public string PortName
        {
            get { return dev.PortName; }
            set { dev.PortName = value; }
        }
        public int ReadBufferSize
        {
            get { return dev.ReadBufferSize; }
        }
        public int ReadTimeout
        {
            get { return dev.ReadTimeout; }
            set { dev.ReadTimeout = value; }
        }
        public int StopBits
        {
            get { return dev.StopBits; }
            set { dev.StopBits = value; }
        }
        public int WriteBufferSize
        {
            get { return dev.WriteBufferSize; }
        }
        public int WriteTimeout
        {
            get { return dev.WriteTimeout; }
            set { dev.WriteTimeout = value; }
        }

        public bool AbortTransaction() { return dev.AbortTransaction(); }
        public bool AliveTest() { return dev.AliveTest(); }

        public void Close()
        {
            dev.Close(true);
        }

        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer) { return dev.DelEmvConfData(config, datain, out buffer); }
        public void DiscardInBuffer()
        {
            dev.DiscardInBuffer();
        }
        public void DiscardOutBuffer()
        {
            dev.DiscardOutBuffer();
        }
        public int EmvAbortTransaction() { return dev.EmvAbortTransaction(); }
        public bool EmvCheckCardPresence()
        {
            return dev.EmvCheckCardPresence();
        }
        public int EmvGetTagValues(byte[] datain, out byte[] buffer) { return dev.EmvGetTagValues(datain, out buffer); }
        public int EmvGetTransactionData(byte[] datain, out byte[] buffer) { return dev.EmvGetTransactionData(datain, out buffer); }
        public int EmvOnlineProc(byte[] datain) { return dev.EmvOnlineProc(datain); }
        public int EmvSelectNextApp() { return dev.EmvSelectNextApp(); }
        public int EmvSndIssuerScript(byte[] datain) { return dev.EmvSndIssuerScript(datain); }
        public int EmvSndRuntimeData(byte[] datain, out byte[] buffer) { return dev.EmvSndRuntimeData(datain, out buffer); }
        public int EmvTransactionInit() { return dev.EmvTransactionInit(); }
        public int EmvTransStart(byte[] datain) { return dev.EmvTransStart(datain); }
        public int GetEmvConfList(int config, out byte[] buffer) { return dev.GetEmvConfList(config, out buffer); }
        public int GetFWVersion(out byte[] version)
        {
            return dev.GetFWVersion(out version);
        }
        public int GetReaderSN(out byte[] SN) { return dev.GetReaderSN(out SN); }
        public int GetReaderTime(out byte[] time)
        {
            return dev.GetReaderTime(out time);
        }
        public int GetTamperEvidence(out byte[] buffer) { return dev.GetTamperEvidence(out buffer); }
        /// <summary>
        /// Builds "QK" followed by three digits: MSR, ICC, then MSR again. For example, EnableMsr
        /// true and EnableIcc false give "QK101". The packet is sent without waiting (IsSync false)
        /// as a BuildIn packet, and WritePacket's code is returned.
        /// </summary>
        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            string sCmdStr = "QK";
            sCmdStr += EnableMsr ? "1" : "0";
            sCmdStr += EnableIcc ? "1" : "0";
            sCmdStr += EnableMsr ? "1" : "0";

            byte[] inData = Encoding.ASCII.GetBytes(sCmdStr);
            return dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.BuildIn, inData);
        }
        /// <summary>
        /// The MSR control calls throw an Exception, so callers must avoid them or catch it.
        /// </summary>
        public int MsrRetryCtrl(int retryCnt) { throw new Exception("No Support"); }
        public int MsrSwipeInit() { throw new Exception("No Support"); }
        public int MsrTrkOutputCtrl(int flag) { throw new Exception("No Support"); }
        /// <summary>
        /// Returns an empty array and true without sending cmd.
        /// </summary>
        public bool RetriveTagData(byte[] cmd, out byte[] tagarr)
        {
            tagarr = new byte[0];
            return true;
        }
        /// <summary>
        /// Likewise returns empty output and true without using data.
        /// </summary>
        public bool DET_DEK_command(byte[] data, out byte[] c9data)
        {
            c9data = new byte[0];
            return true;
        }
        /// <summary>
        /// Reports true without checking anything from dev.Open, so use IsOpen to confirm the port
        /// state.
        /// </summary>
        public bool Open()
        {
            dev.Open();
            return true;
        }
        public void ParseTrkData(BrataLio.MSRDataType type, byte[] data, out BrataLio.TrackData a)
        {
            // Defaults IsTDES to false.
            ParseTrkData(false, type, data, out a);
        }
        public bool PktCommTest()
        {
            return dev.PktCommTest();
        }
        public int ReadByte() { return dev.ReadByte(); }

        public int ReadPacket(out byte[] data)
        {
            return dev.ReadPacket(out data);
        }
      
        public int SendBeeperCmd(byte[] cmdbuffer) { return dev.SendBeeperCmd(cmdbuffer); }
        public int SendLedCmd(byte[] cmdbuffer) { return dev.SendLedCmd(cmdbuffer); }
        public int SetBeeperBehavior(bool EnableDefaultUIBehavior) { return dev.SetBeeperBehavior(EnableDefaultUIBehavior); }
        public int SetEmvAppConf(string path, out byte[] buffer) { return dev.SetEmvAppConf(path, out buffer); }
        public int SetEmvCapk(string path, out byte[] buffer) { return dev.SetEmvCapk(path, out buffer); }
        public int SetEmvDataFmtTbl(string path, out byte[] buffer) { return dev.SetEmvDataFmtTbl(path, out buffer); }
        public int SetEmvTermConf(string path, out byte[] buffer) { return dev.SetEmvTermConf(path, out buffer); }
        public int SetLedBehavior(bool EnableDefaultUIBehavior) { return dev.SetLedBehavior(EnableDefaultUIBehavior); }
        public int SetReaderSN(byte[] SN) { return dev.SetReaderSN(SN); }
        public int SetReaderTime(DateTime time) { return dev.SetReaderTime(time); }
        public int SetResetTime(byte[] cmdbuffer) { return dev.SetResetTime(cmdbuffer); }
        /// <summary>
        /// Casts the mode by numeric value between the two UsbMode enums.
        /// </summary>
        public int SetUsbMode(BrataLio.UsbMode mode)
        {
            return dev.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
        }
        public void Write(byte[] buffer, int offset, int count)
        {
            dev.Write(buffer, offset, count);
        }
        public int EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp)
        {
            return dev.EmvGetTransArmorTrackData(Mode, out GetTrackResp);
        }
        public int GetPublicKeyHash(out byte[] ByteKeyHash)
        {
            return dev.GetPublicKeyHash(out ByteKeyHash);
        }        
        public int GetTerminalID(out byte[] ByteTID)
        {
            return dev.GetTerminalID(out ByteTID);
        }
        /// <summary>
        /// TimeOut is ignored; the two-argument overload builds and sends the packet.
        /// </summary>
        public int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut)
        {
            return InsertCard(EnableMsr, EnableIcc);
        }
        public int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            return dev.SetBinExceptionTbl(SignBuf, TableBuf);
        }
        public int SetCerts(int CertType, byte[] x509CertBuf) { return dev.SetCerts(CertType, x509CertBuf); }
        /// <summary>
        /// Sends "Q42" to enable or "Q41" to disable, without waiting, and discards the result of
        /// the write.
        /// </summary>
        public void EnableMSR(bool bEnabled)
        {
            string sCmdStr;
            if (bEnabled)
                sCmdStr = "Q42";
            else
                sCmdStr = "Q41";
            
            byte[] inData = Encoding.ASCII.GetBytes(sCmdStr);
            dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.BuildIn, inData);
        }
        public int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return dev.SetBbParam(SignatureBuf, bbParamBuf);
        }
        /// <summary>
        /// Unlike SetBinExceptionTbl, this throws rather than forwarding.
        /// </summary>
        public int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf) { throw new Exception("No Support"); }
        public int WriteSignal(byte[] datain)
        {
            // Forwards the raw bytes to the device's SIG_Command and returns its code.
            return dev.SIG_Command(datain);
        }
        /// <summary>
        /// These TORLERIX and transaction hooks always report success and do nothing, so shared
        /// callers can run the same sequence on this model.
        /// </summary>
        public bool active_reader(byte[] cmd) { return true; }
        public bool skip_card_remove_procedure() { return true; }
        public bool Load_TORLERIX_Termianl(byte[] datain) { return true; }
        public bool Load_TORLERIX_CAPK(byte[] datain) { return true; }
        public bool Load_TORLERIX_CAC(byte[] datain) { return true; }
        public bool transaction_completion(byte[] cmd) { return true; }
        public bool Clear_TORLERIX_Config() { return true; }
        public void initSYLEDOR680setting() { }
        /// <summary>
        /// The PCD, display and entry calls below all throw an Exception with "No Support", so
        /// shared callers must catch it or skip these calls for this model.
        /// </summary>
        public int PCDSendOnlineAuthCode(byte[] data) { throw new Exception("No Support"); }
        public int SetPCDTerminal(string path, out byte[] buffer) { throw new Exception("No Support"); }
        public int SetPCDAppl(string path, out byte[] buffer) { throw new Exception("No Support"); }
        public int DisplayLinePrompts(string data, out byte[] buffer) { throw new Exception("No Support"); }
        public int DisplayLine(string data) { throw new Exception("No Support"); }
        public int DisplayLinePrompts_MAC(string data, int count, out byte[] buffer) { throw new Exception("No Support"); }
        public int EntryRequest(string echo, string timeout, string maxEntry, out string input) { throw new Exception("No Support"); }
    }
}

/*
 * Wraps an SPad001 packet-command device behind the ISCR215E interface and the SCR215EBase class.
 * Most members pass their arguments to one private SPad001 instance and return its result.
 * InsertCard and EnableMSR instead build ASCII control packets themselves, some members return
 * fixed values, and several throw "No Support". Data coming from the device reaches the public
 * DataReceived event through Async_Handler. In "KBD" mode, a DeviceIntercept collects key presses
 * into a locked buffer until Enter, tags each record as MSR or contactless by a two-character
 * prefix, and raises it through the same path.
 */
using Interceptor;
using System;
using System.Collections.Generic;
using SYLEDOR.PacketCommand;
using BrataLio;

namespace UPE_SPAD001
{
    public class DLL_SPAD : BrataLio.SCR215EBase, ISCR215E
    {
        /// <summary>
        /// This public field hides the base member of the same name. The
        /// ISCR215E.PortName_Contactless implementation below reads and writes
        /// base.PortName_Contactless, so a value stored in this field is not what the interface
        /// returns.
        /// </summary>
        public string PortName_Contactless;
        /// <summary>
        /// This single device instance serves every forwarding member. Its DataReceived callback is
        /// pointed at Async_Handler both in the constructor and by SetCallBack_DataReceived.
        /// </summary>
        private SPad001 dev = new SPad001 { };

        /// <summary>
        /// Stays null unless the constructor runs with the "KBD" mode string.
        /// </summary>
        private DeviceIntercept Intercept { get; set; } = null;
        private string DllUsbMode { get; set; }

        /// <summary>
        /// Guards BufferData; OnKeyDown does all of its appending, reading and clearing inside a
        /// lock on this object.
        /// </summary>
        private object DataLock = new object();
        /// <summary>
        /// Holds the key codes of one keyboard-mode record, each cast to a byte, from just after
        /// the previous Enter up to the next one.
        /// </summary>
        private List<byte> BufferData = new List<byte>();

        public event SYLEDOR.PacketCommand.ByteArrayDelegate DataReceived;

        public DLL_SPAD(string mDllUsbMode)
        {
            try
            {
                DllUsbMode = mDllUsbMode;
                // The callback is set before the mode check, so the device's own callback feeds
                // DataReceived in every mode, and in "KBD" mode key records feed it as well.
                dev.DataReceived = Async_Handler;
                if (DllUsbMode == "KBD")
                {
                    Intercept = new DeviceIntercept(IntPtr.Zero);
                    Intercept.OnKeyDown += OnKeyDown;

                    // The filter mode, PID and VID are all assigned before Load, so Load runs with
                    // them in place.
                    Intercept.KeyboardFilterMode = KeyboardFilterMode.All;
                    Intercept.PID = "282B";
                    Intercept.VID = "6352";
                    WriteLog("Blocking Keyboard Events : ");
                    WriteLog("PID = " + Intercept.PID);
                    WriteLog("VID = " + Intercept.VID);
                    // A false result from Load becomes an exception, but the catch below only logs
                    // it. The constructor still completes, and the object exists with Intercept
                    // set but keyboard capture not loaded.
                    if (!Intercept.Load())
                    {
                        throw new Exception("Failed to initial keyboard-mode !!");
                    }
                }
            }
            catch (Exception e1)
            {
                WriteLog(e1.ToString());
            }
        }

        /// <summary>
        /// Writes each message to two places: to the console with an HH:mm:ss prefix, and to LogLib
        /// without that prefix.
        /// </summary>
        private void WriteLog(string LogData)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + LogData);
            LogLib.Log.Info(LogData);
        }

        /// <summary>
        /// This is an assignment, not +=, so it replaces whatever callback the device held and
        /// points it back at Async_Handler.
        /// </summary>
        public void SetCallBack_DataReceived()
        {
            dev.DataReceived = Async_Handler;
        }

        /// <summary>
        /// Runs for each key event from the intercepted device. Key codes build up in BufferData
        /// until Enter, and then the record is classified, trimmed, raised and cleared, all under
        /// DataLock so that concurrent key events cannot interleave.
        /// </summary>
        private void OnKeyDown(object sender, KeyPressedEventArgs e)
        {
            lock (DataLock)
            {
                // Key code 13 (Enter) ends the record and is not stored itself.
                if (e.Key == 13)
                {
                    SYLEDOR.PacketCommand.ElementType SegmentType = 0;
                    // The record's first two bytes are compared with the ASCII characters '0' and
                    // '2' (MSR) or '0' and 'F' (contactless). Records shorter than two bytes, or
                    // with any other prefix, keep type 0.
                    if (BufferData.Count > 1 && (BufferData[0] == '0' && BufferData[1] == '2'))
                    {
                        SegmentType = SYLEDOR.PacketCommand.ElementType.SEG_MSR;
                    }
                    else if (BufferData.Count > 1 && (BufferData[0] == '0' && BufferData[1] == 'F'))
                    {
                        SegmentType = SYLEDOR.PacketCommand.ElementType.SEG_CTLS;
                    }                    

                    // For a typed record this removes the two prefix bytes and the last two bytes.
                    // Example: the keys 0,2,A,B,C,D,1,2 and then Enter give "02ABCD12", and "ABCD"
                    // is sent. The Count > 3 check keeps all four removals in range, so a typed
                    // record of three bytes is sent unstripped, and an untyped record is always
                    // sent whole.
                    if (SegmentType != 0 && BufferData.Count > 3)
                    {
                        BufferData.RemoveAt(0);
                        BufferData.RemoveAt(0);
                        BufferData.RemoveAt(BufferData.Count - 1);
                        BufferData.RemoveAt(BufferData.Count - 1);
                    }

                    // ToArray copies the bytes before Clear, so the array the handler receives is
                    // untouched by the clear and by later keys. The handler runs while DataLock is
                    // still held.
                    Async_Handler(SegmentType, BufferData.ToArray());
                    BufferData.Clear();

                }
                else
                {
                    BufferData.Add((byte)e.Key);
                }
                // Every key event handled here is marked handled, Enter included.
                e.Handled = true;
            }
        }
        /// <summary>
        /// The parameter BufferData shadows the field of the same name, and only the argument is
        /// raised. When DataReceived has no subscribers, the data is dropped.
        /// </summary>
        private void Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
		{
			if (DataReceived != null)
			{
				this.DataReceived(type, BufferData);
			}
		}
		/// <summary>
		/// IsSync and the packet type pass straight to the device; InsertCard and EnableMSR send
		/// their packets through the same device call with IsSync false and SYNC_CONTROL.
		/// </summary>
		public int WritePacket(bool IsSync, SYLEDOR.PacketCommand.PktType type, byte[] DataIn)
		{
			return dev.WritePacket(IsSync, type, DataIn);
		}


        /// <summary>
        /// Parses with the static SPad001.ParseTrkData into the library's own TrackData, then
        /// copies fields across one by one. The MSRDataType conversion goes through int, so it
        /// depends on both enums having matching numeric values. Fields that are not copied keep
        /// their default values.
        /// </summary>
        public void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
		{
			RetTrackData = default(BrataLio.TrackData);
            SYLEDOR.PacketCommand.TrackData RawTrackData = default(SYLEDOR.PacketCommand.TrackData);

			SPad001.ParseTrkData(IsTDES, (SYLEDOR.PacketCommand.SPad001.MSRDataType)((int)type), data, out RawTrackData);

            RetTrackData.KSN = RawTrackData.KSN;
            RetTrackData.EncryptedTrks = RawTrackData.EncryptedTrks;
            RetTrackData.ObfuscatedTrks = RawTrackData.ObfuscatedTrks;

            RetTrackData.TrkDataLayout = RawTrackData.TrkDataLayout;
            RetTrackData.TrkDecodeResult = RawTrackData.TrkDecodeResult;
            RetTrackData.TrkLuhnResult = RawTrackData.TrkLuhnResult;

            RetTrackData.TrkMACs = RawTrackData.TrkMACs;

            // EncryptedPans is not taken from the parsed data; it is set to a new array of three
            // null entries.
            RetTrackData.EncryptedPans = new string[3];
        }

        public int GetReaderPID(out byte[] PID)
        {
            return dev.GetReaderPID(out PID);
        }

        public int GetReaderPID_MSR(out byte[] PID)
        {
            PID = null;
            return -99;
        }

        public int GetReaderPID_EMV(out byte[] PID)
        {
            PID = null;
            return -99;
        }



        /// <summary>
        /// Reads a static member of the SPad001 type rather than asking the open device; the device
        /// firmware version comes from GetFWVersion.
        /// </summary>
        public String version
        {
            get
            {
                return SYLEDOR.PacketCommand.SPad001.version;
            }
        }
        public int BaudRate
		{
			get
			{
                return dev.BaudRate;
            }
			set
			{
                dev.BaudRate = value;
            }
		}
		/// <summary>
		/// Converts between the two UsbMode enums by numeric value in both directions, so their
		/// members must line up.
		/// </summary>
		public UsbMode CommMode
        {
            get { return (BrataLio.UsbMode)dev.CommMode; }
            set { dev.CommMode = (PackageBase_Protocol.UsbMode)value; }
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

        public bool AbortTransaction()
        {
            return dev.AbortTransaction();
        }

        public bool AliveTest()
        {
            return dev.AliveTest();
        }

        public void Close()
        {
            dev.Close(true);
        }

        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            return dev.DelEmvConfData(config, datain, out buffer);
        }

        public void DiscardInBuffer()
        {
            dev.DiscardInBuffer();
        }

        public void DiscardOutBuffer()
        {
            dev.DiscardOutBuffer();
        }

        public int EmvAbortTransaction()
        {
            return dev.EmvAbortTransaction();
        }

        public bool EmvCheckCardPresence()
        {
            return dev.EmvCheckCardPresence();

        }

        public int EmvGetTagValues(byte[] datain, out byte[] buffer)
        {
            return dev.EmvGetTagValues(datain, out buffer);
        }

        public int EmvGetTransactionData(byte[] datain, out byte[] buffer)
        {
            return dev.EmvGetTransactionData(datain, out buffer);
        }

        public int EmvOnlineProc(byte[] datain)
        {
            return dev.EmvOnlineProc(datain);
        }

        public int EmvSelectNextApp()
        {
            return dev.EmvSelectNextApp();
        }

        public int EmvSndIssuerScript(byte[] datain)
        {
            return dev.EmvSndIssuerScript(datain);
        }

        public int EmvSndRuntimeData(byte[] datain, out byte[] buffer)
        {
            return dev.EmvSndRuntimeData(datain, out buffer);
        }

        public int EmvTransactionInit()
        {
            return dev.EmvTransactionInit();
        }

        public int EmvTransStart(byte[] datain)
        {
            return dev.EmvTransStart(datain);
        }

        public int GetEmvConfList(int config, out byte[] buffer)
        {
            return dev.GetEmvConfList(config, out buffer);
        }

        public int GetFWVersion(out byte[] version)
        {
            return dev.GetFWVersion(out version);
        }

        public int GetReaderSN(out byte[] SN)
        {
            return dev.GetReaderSN(out SN);
        }

        public int GetReaderTime(out byte[] time)
        {
            return dev.GetReaderTime(out time);
        }

        public int GetTamperEvidence(out byte[] buffer)
        {
            return dev.GetTamperEvidence(out buffer);
        }

        /// <summary>
        /// Sends the ASCII text "QK" followed by three flag digits as a SYNC_CONTROL packet with
        /// IsSync false, and returns the write result. The third digit repeats EnableMsr. Example:
        /// EnableMsr true and EnableIcc false give "QK101"; both false give "QK000".
        /// </summary>
        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            String str;
            str = "QK";
            str += EnableMsr ? "1" : "0";
            str += EnableIcc ? "1" : "0";
            str += EnableMsr ? "1" : "0"; //CE Reader need to open CLTE Operation

            byte[] bData = System.Text.Encoding.ASCII.GetBytes(str); //ASCII
            return dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.SYNC_CONTROL, bData);
        }

        /// <summary>
        /// TimeOut is not used; this overload sends exactly the same packet as the two-argument
        /// form.
        /// </summary>
        public int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut)
        {
            return InsertCard(EnableMsr, EnableIcc);
        }

        /// <summary>
        /// MsrRetryCtrl, MsrSwipeInit and MsrTrkOutputCtrl throw rather than return an error code,
        /// so callers going through ISCR215E must catch the exception.
        /// </summary>
        public int MsrRetryCtrl(int retryCnt)
        {
            throw new Exception("No Support");
        }

        public int MsrSwipeInit()
        {
            throw new Exception("No Support");
        }

        public int MsrTrkOutputCtrl(int flag)
        {
            throw new Exception("No Support");
        }

        public bool RetriveTagData(byte[] cmd, out byte[] tagarr)
        {
            tagarr = new byte[0];
            return true;
        }

        public bool DET_DEK_command(byte[] data, out byte[] c9data)
        {
            c9data = new byte[0];
            return true;
        }

        /// <summary>
        /// Any exception from dev.Open is caught and turned into false; the exception itself is
        /// neither logged nor passed on.
        /// </summary>
        public bool Open()
        {
            try
            {
                dev.Open();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

     
        /// <summary>
        /// Same as the four-argument form with IsTDES set to false.
        /// </summary>
        public void ParseTrkData(MSRDataType type, byte[] data, out BrataLio.TrackData a)
        {
            ParseTrkData(false, type, data, out a);
        }

        public bool PktCommTest()
        {
            return dev.PktCommTest();
        }

        public int ReadByte()
        {
            return dev.ReadByte();
        }

        public int ReadPacket(out byte[] data)
        {
            return dev.ReadPacket(out data); ;
        }

        public int SendBeeperCmd(byte[] cmdbuffer)
        {
            return dev.SendBeeperCmd(cmdbuffer);
        }

        public int SendLedCmd(byte[] cmdbuffer)
        {
            return dev.SendLedCmd(cmdbuffer);
        }

        public int SetBeeperBehavior(bool EnableDefaultUIBehavior)
        {
            return dev.SetBeeperBehavior(EnableDefaultUIBehavior);
        }

        public int SetEmvAppConf(string path, out byte[] buffer)
        {
            return dev.SetEmvAppConf(path, out buffer);
        }

        public int SetEmvCapk(string path, out byte[] buffer)
        {
            return dev.SetEmvCapk(path, out buffer);
        }

        public int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            return dev.SetEmvDataFmtTbl(path, out buffer);
        }

        public int SetEmvTermConf(string path, out byte[] buffer)
        {
            return dev.SetEmvTermConf(path, out buffer);
        }

        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            return dev.SetCerts(CertType, x509CertBuf);
        }

        /// <summary>
        /// Sends "Q42" when bEnabled is true and "Q41" otherwise, using the same SYNC_CONTROL
        /// packet and IsSync false as InsertCard. The write result is discarded, so the caller gets
        /// no status.
        /// </summary>
        public void EnableMSR(bool bEnabled)
        {
            string cmd;
            if (bEnabled)
            {
                cmd = "Q42";
            }
            else
            {
                cmd = "Q41";
            }
            byte[] bData = System.Text.Encoding.ASCII.GetBytes(cmd); //ASCII
            dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.SYNC_CONTROL, bData);
        }

        public int SetLedBehavior(bool EnableDefaultUIBehavior)
        {
            return dev.SetLedBehavior(EnableDefaultUIBehavior);
        }

        public int SetReaderSN(byte[] SN)
        {
            return dev.SetReaderSN(SN);
        }

        public int SetReaderTime(DateTime time)
        {
            return dev.SetReaderTime(time);
        }

        public int SetResetTime(byte[] cmdbuffer)
        {
            return dev.SetResetTime(cmdbuffer);
        }

        /// <summary>
        /// The UsbMode cast here is by numeric value, as in CommMode.
        /// </summary>
        public int SetUsbMode(UsbMode mode)
        {
            return dev.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            dev.Write(buffer, offset, count);
        }

        public int EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp)
        {
            return dev.EmvGetTransArmorTrackData(Mode,out GetTrackResp);
        }

        public int GetPublicKeyHash(out byte[] ByteKeyHash)
        {
            return dev.GetPublicKeyHash(out ByteKeyHash);
        }

        public int GetTerminalID(out byte[] ByteTID)
        {
            return dev.GetTerminalID(out ByteTID);
        }

        public int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            return dev.SetBinExceptionTbl(SignBuf, TableBuf);
        }

        public int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return dev.SetBbParam(SignatureBuf, bbParamBuf);
        }

        public int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// Forwards the signal data to the device's SIG_Command and returns its result.
        /// </summary>
        public int WriteSignal(byte[] datain)
        {
            return dev.SIG_Command(datain);
        }

        public bool active_reader(byte[] cmd)
        {
            return true; 
        }

        public bool skip_card_remove_procedure()
        {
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

        public bool transaction_completion( byte[] cmd)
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

        public int PCDSendOnlineAuthCode(byte[] data)
        {
            throw new Exception("No Support");
        }

        public int SetPCDTerminal(string path, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public int SetPCDAppl(string path, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// DisplayLinePrompts, DisplayLine, DisplayLinePrompts_MAC and EntryRequest all throw "No
        /// Support", so their out values are never produced.
        /// </summary>
        public int DisplayLinePrompts(string data, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public int DisplayLine(string data)
        {
            throw new Exception("No Support");
        }

        public int DisplayLinePrompts_MAC(string data, int count, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            throw new Exception("No Support");
        }

        #region ISCR215E
        /// <summary>
        /// Each explicit ISCR215E member here forwards to the base-class member, not to dev. So the
        /// separate MSR and EMV settings are kept apart from BaudRate, PortName and the other plain
        /// properties, which go to the SPad001 instance.
        /// </summary>
        int ISCR215E.BaudRate_MSR { get { return base.BaudRate_MSR; } set { base.BaudRate_MSR = value; } }
        int ISCR215E.BaudRate_EMV { get { return base.BaudRate_EMV; } set { base.BaudRate_EMV = value; } }

        UsbMode ISCR215E.CommMode_MSR { get { return base.CommMode_MSR; } set { base.CommMode_MSR = value; } }
        UsbMode ISCR215E.CommMode_EMV { get { return base.CommMode_EMV; } set { base.CommMode_EMV = value; } }

        int ISCR215E.DataBits_MSR { get { return base.DataBits_MSR; } set { base.DataBits_MSR = value; } }
        int ISCR215E.DataBits_EMV { get { return base.DataBits_EMV; } set { base.DataBits_EMV = value; } }

        int ISCR215E.Parity_MSR { get { return base.Parity_MSR; } set { base.Parity_MSR = value; } }
        int ISCR215E.Parity_EMV { get { return base.Parity_EMV; } set { base.Parity_EMV = value; } }

        string ISCR215E.PortName_MSR { get { return base.PortName_MSR; } set { base.PortName_MSR = value; } }
        string ISCR215E.PortName_EMV { get { return base.PortName_EMV; } set { base.PortName_EMV = value; } }
        string ISCR215E.PortName_Contactless { get { return base.PortName_Contactless; } set { base.PortName_Contactless = value; } }

        int ISCR215E.StopBits_MSR { get { return base.StopBits_MSR; } set { base.StopBits_MSR = value; } }
        int ISCR215E.StopBits_EMV { get { return base.StopBits_EMV; } set { base.StopBits_EMV = value; } }


        /// <summary>
        /// These per-channel firmware queries also go to the base class, unlike GetFWVersion, which
        /// asks dev.
        /// </summary>
        int ISCR215E.GetFWVersion_MSR(out byte[] version) { return base.GetFWVersion_MSR(out version); }
        int ISCR215E.GetFWVersion_EMV(out byte[] version) { return base.GetFWVersion_EMV(out version); }

        #endregion



	}
}

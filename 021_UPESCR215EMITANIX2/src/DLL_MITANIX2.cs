/*
 * Adapts the vendor SCR215E_PT packet object to the ISCR215E interface for MITANIX2 mode. Most
 * members pass their arguments to the single dev instance and return its status code, casting enum
 * values between the BrataLio and vendor types. Incoming packets flow from dev's DataReceived
 * callback through Async_Handler to this class's own DataReceived event; Close detaches that
 * callback and SetCallBack_DataReceived restores it. ParseTrkData copies vendor track results into
 * BrataLio.TrackData, and GetReaderPID searches ports by VID/PID when the direct query fails.
 * Several members throw System.Exception with the message "No Support" instead of reaching the
 * reader.
 */
using System;
using System.Collections.Generic;
using UPE_FileIO;
using BrataLio;
using SYLEDOR.PacketCommand;


namespace UPE_SCR215E_MITANIX2
{   
    /// <summary>
    /// MITANIX2 Vendor Specified Capability Class Methods
    /// </summary>
    public partial class DLL_MITANIX2 : SCR215EBase,
        ISCR215E
    {

        #region ISCR215E

        /// <summary>
        /// Port name of the contactless interface.
        /// </summary>
        public string PortName_Contactless;
       
        /// <summary>
        /// Raised from Async_Handler for each packet the vendor object reports. Subscribers receive
        /// the element type and the raw buffer exactly as the vendor callback passed them.
        /// </summary>
        public event SYLEDOR.PacketCommand.ByteArrayDelegate DataReceived;
        /// <summary>
        /// This is the single vendor packet object, created together with the instance. Every proxy
        /// method below talks to the reader through it, so its port settings and callback are
        /// shared by all of them.
        /// </summary>
        private SYLEDOR.PacketCommand.SCR215E_PT dev = new SYLEDOR.PacketCommand.SCR215E_PT();
        /// <summary>
        /// Async_Handler is hooked into the vendor callback at construction, so DataReceived
        /// subscribers receive packets without any further setup call.
        /// </summary>
        public DLL_MITANIX2()
        {
            dev.DataReceived = Async_Handler;
        }

        /// <summary>
        /// Re-attaches Async_Handler. Close sets dev.DataReceived to null, so this must be called
        /// after Close before a reopened reader will raise DataReceived again.
        /// </summary>
        public void SetCallBack_DataReceived()
        {
            dev.DataReceived = Async_Handler;
        }
        
        public bool RetriveTagData(byte[] cmd, out byte[] tagarr)
        {
            tagarr = new byte[] { };

            return true;
        }

        public bool DET_DEK_command(byte[] data, out byte[] c9data)
        {
            c9data = new byte[] { };
            return true;

        }

        /// <summary>
        /// The subscriber check comes first because invoking the event with no handlers attached
        /// would throw NullReferenceException.
        /// </summary>
        private void Async_Handler(ElementType type, byte[] BufferData)
        {
            if (this.DataReceived != null)
            {
                this.DataReceived(type, BufferData);
            }

        }

        #endregion

        /// <summary>
        /// IsSync and the packet type go to the vendor object unchanged, and its return code is
        /// passed back as is.
        /// </summary>
        public int WritePacket(bool IsSync, PktType type, byte[] DataIn)
        {
            return dev.WritePacket(IsSync, type, DataIn);
        }

        /// <summary>
        /// dev.ParseTrkData
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        /// <param name="RetTrackData"></param>
        public void ParseTrkData(MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            // A new BrataLio.TrackData is created on every call, so results handed out by earlier
            // calls are never modified.
            RetTrackData = new BrataLio.TrackData();

            //static method
            SYLEDOR.PacketCommand.TrackData TrkData = new SYLEDOR.PacketCommand.TrackData();
            // The BrataLio MSRDataType is cast to the vendor enum by numeric value. Both enums
            // must keep matching underlying values, or the vendor parser will read the data with
            // the wrong layout.
            SYLEDOR.PacketCommand.SCR215E_PT.ParseTrkData((SYLEDOR.PacketCommand.SCR215E_PT.MSRDataType)type, data,  out TrkData);

            // Only these seven fields are copied across. A field added to either TrackData type is
            // not carried over unless a line is added here.
            RetTrackData.EtbData = TrkData.EtbData;
            RetTrackData.EncryptedPans = TrkData.EncryptedPans;
            RetTrackData.EncryptedTrks = TrkData.EncryptedTrks;
            RetTrackData.ObfuscatedTrks = TrkData.ObfuscatedTrks;
            RetTrackData.TrkDataLayout = TrkData.TrkDataLayout;
            RetTrackData.TrkDecodeResult = TrkData.TrkDecodeResult;
            RetTrackData.TrkLuhnResult = TrkData.TrkLuhnResult;

            // The vendor-side TrackData is also kept on dev.TrkData2, so the latest parse stays
            // available to the vendor object after this method returns.
            this.dev.TrkData2 = TrkData;
        }

        #region Private Method Proxy


        /// <summary>
        /// A nonzero result from the direct vendor query starts a search for the reader's port. If
        /// that search succeeds, PID holds the port name from GetPortNameByPortNo rather than a
        /// product ID; if no port is found, PID is null.
        /// </summary>
        public int GetReaderPID(out byte[] PID)
        {
            // Zero is treated as success and returned at once with the vendor PID; any other value
            // triggers the search below.
            int Lineno = dev.GetReaderPID(out PID);
            if (Lineno != 0)
            {
                List<DevPair_VidTid> Items;
                // GetDevByVidPid fills Items with the VID/PID pairs to probe.
                GetDevByVidPid(out Items);

                //Find out PortName (PortNo) and matched with new ID
                PID = null;
                // PID was cleared just above, so a search that matches no port leaves it null for
                // the caller.
                int PortNo = 0;
                // Pairs are probed in list order and the first one with a port wins. For example,
                // with two pairs where the first reports port 0 and the second port 3, PID becomes
                // GetPortNameByPortNo(3).
                for (int i = 0; i < Items.Count; i++)
                {
                    Lineno = dev.GetReaderPort(Items[i].VID, Items[i].PID, out PortNo);

                    // A port number of zero or less means that pair has no port, so the loop moves
                    // on to the next one.
                    if (PortNo > 0)
                    {
                        //Map to PortName instead of PortNo
                        PID = this.GetPortNameByPortNo(PortNo);
                        break;
                    }
                }
            }

            // Returns the status of the last vendor call made. That is the original GetReaderPID
            // code when Items is empty; otherwise it is the GetReaderPort code of the matched
            // pair, or of the last pair tried.
            return Lineno;
        }

        #endregion

        #region ISCR215E Interface

        /// <summary></summary>        
        public string version { get { return SCR215E_PT.version; } }
        /// <summary></summary>
        public int BaudRate { get { return dev.BaudRate; } set { dev.BaudRate = value; } }
        /// <summary></summary>
        public UsbMode CommMode { get { return (BrataLio.UsbMode)dev.CommMode; } set { dev.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value; } }
        /// <summary></summary>
        public int DataBits { get { return dev.DataBits; } set { dev.DataBits = value; } }
        /// <summary></summary>
        public bool IsOpen { get { return dev.IsOpen; } }
        /// <summary></summary>
        public int LastError { get { return dev.LastError; } }
        /// <summary></summary>
        public int Parity { get { return dev.Parity; } set { dev.Parity = value; } }
        /// <summary></summary>
        public string PortName { get { return dev.PortName; } set { dev.PortName = value; } }
        /// <summary></summary>
        public int ReadBufferSize { get { return dev.ReadBufferSize; } }
        /// <summary></summary>
        public int ReadTimeout { get { return dev.ReadTimeout; } set { dev.ReadTimeout = value; } }
        /// <summary></summary>
        public int StopBits { get { return dev.StopBits; } set { dev.StopBits = value; } }
        /// <summary></summary>
        public int WriteBufferSize { get { return dev.WriteBufferSize; } }
        /// <summary></summary>
        public int WriteTimeout { get { return dev.WriteTimeout; } set { dev.WriteTimeout = value; } }

        /// <summary></summary>
        public bool AbortTransaction()
        {
            return dev.AbortTransaction();
        }

        /// <summary></summary>
        public bool AliveTest()
        {
            return dev.AliveTest();
        }

        /// <summary></summary>
        public void Close()
        {
            // The callback is detached before the port closes, so no DataReceived events are
            // raised during or after Close.
            dev.DataReceived = null;
            dev.Close(false);
        }

        /// <summary></summary>
        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            return dev.DelEmvConfData(config, datain, out buffer);
        }

        /// <summary></summary>
        public void DiscardInBuffer()
        {
            dev.DiscardInBuffer();
        }

        /// <summary></summary>
		public void DiscardOutBuffer()
        {
            dev.DiscardOutBuffer();
        }

        /// <summary></summary>
        public int EmvAbortTransaction()
        {
            return dev.EmvAbortTransaction();
        }

        /// <summary></summary>
        public bool EmvCheckCardPresence()
        {
            // Throws System.Exception("No Support") instead of querying the reader; callers have
            // to catch it.
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
		public int EmvGetTagValues(byte[] datain, out byte[] buffer)
        {
            return dev.EmvGetTagValues(datain, out buffer);
        }


        /// <summary></summary>
		public int EmvGetTransactionData(byte[] datain, out byte[] buffer)
        {
            return dev.EmvGetTransactionData(datain, out buffer);
        }

        /// <summary></summary>
        public int EmvOnlineProc(byte[] datain)
        {
            return dev.EmvOnlineProc(datain);
        }


        /// <summary></summary>
        public int EmvSelectNextApp()
        {
            return dev.EmvSelectNextApp();
        }

        /// <summary></summary>
		public int EmvSndIssuerScript(byte[] datain)
        {
            return dev.EmvSndIssuerScript(datain);
        }

        /// <summary></summary>
		public int EmvSndRuntimeData(byte[] datain, out byte[] buffer)
        {
            return dev.EmvSndRuntimeData(datain, out buffer); ;
        }

        /// <summary></summary>
        public int EmvTransactionInit()
        {
            return dev.EmvTransactionInit();
        }

        /// <summary></summary>
        public int EmvTransStart(byte[] datain)
        {
            return dev.EmvTransStart(datain);
        }

        /// <summary></summary>
        public int GetEmvConfList(int config, out byte[] buffer)
        {
            return dev.GetEmvConfList(config, out buffer);
        }

        /// <summary></summary>
        public int GetFWVersion(out byte[] version)
        {
            return dev.GetFWVersion(out version);
        }

        /// <summary></summary>
        public int GetReaderSN(out byte[] SN)
        {
            return dev.GetReaderSN(out SN);
        }

        /// <summary></summary>
        public int GetReaderTime(out byte[] time)
        {
            return dev.GetReaderTime(out time);
        }

        /// <summary></summary>
        public int GetTamperEvidence(out byte[] buffer)
        {
            return dev.GetTamperEvidence(out buffer);
        }

        /// <summary>
        /// Passes a timeout of 0 to the three-argument overload, which forwards it to the vendor
        /// InsertCard.
        /// </summary>
        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            return InsertCard(EnableMsr, EnableIcc, 0);
        }


        /// <summary></summary>
        public int MsrRetryCtrl(int retryCnt)
        {
            // The MSR retry, swipe and track-output controls are rejected with the same "No
            // Support" exception.
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int MsrSwipeInit()
        {
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int MsrTrkOutputCtrl(int flag)
        {
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public bool Open()
        {
            dev.Open();
            return true;
        }

        /// <summary></summary>
        public bool PktCommTest()
        {
            return dev.PktCommTest();
        }

        /// <summary></summary>
        public int ReadByte()
        {
            return dev.ReadByte();
        }

        /// <summary></summary>
        public int ReadPacket(out byte[] data)
        {
            return dev.ReadPacket(out data);
        }

        /// <summary></summary>
        public int SendBeeperCmd(byte[] cmdbuffer)
        {
            return dev.SendBeeperCmd(cmdbuffer);
        }

        /// <summary></summary>
        public int SendLedCmd(byte[] cmdbuffer)
        {
            return dev.SendLedCmd(cmdbuffer);
        }

        /// <summary></summary>
        public int SetBeeperBehavior(bool EnableDefaultUIBehavior)
        {
            return dev.SetBeeperBehavior(EnableDefaultUIBehavior);
        }

        /// <summary></summary>
		public int SetEmvAppConf(string path, out byte[] buffer)
        {
            return dev.SetEmvAppConf(path, out buffer);
        }

        /// <summary></summary>
		public int SetEmvCapk(string path, out byte[] buffer)
        {
            return dev.SetEmvCapk(path, out buffer);
        }

        /// <summary></summary>
		public int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            return dev.SetEmvDataFmtTbl(path, out buffer);
        }

        /// <summary></summary>
		public int SetEmvTermConf(string path, out byte[] buffer)
        {
            return dev.SetEmvTermConf(path, out buffer);
        }

        /// <summary></summary>
        public int SetLedBehavior(bool EnableDefaultUIBehavior)
        {
            return dev.SetLedBehavior(EnableDefaultUIBehavior);
        }

        /// <summary></summary>
        public int SetReaderSN(byte[] SN)
        {
            return dev.SetReaderSN(SN);
        }

        /// <summary></summary>
        public int SetReaderTime(DateTime time)
        {
            return dev.SetReaderTime(time);
        }

        /// <summary></summary>
		public int SetResetTime(byte[] cmdbuffer)
        {
            return dev.SetResetTime(cmdbuffer);
        }

        /// <summary></summary>
        public int SetUsbMode(BrataLio.UsbMode mode)
        {
            // The enum is cast by numeric value, as in CommMode, so the BrataLio and vendor
            // UsbMode enums must keep the same underlying values.
            return dev.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
        }

        /// <summary></summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            dev.Write(buffer, offset, count);
        }

        /// <summary></summary>
        public int EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp)
        {
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int GetPublicKeyHash(out byte[] ByteKeyHash)
        {
            ByteKeyHash = null;
            return 1;
        }

        /// <summary></summary>
        public int GetTerminalID(out byte[] ByteTID)
        {
            ByteTID = null;
            return 1;
        }

        /// <summary></summary>
        public void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            // IsTDES is not used; this overload behaves exactly like the three-argument
            // ParseTrkData.
            ParseTrkData(type, data, out RetTrackData);
        }

        /// <summary></summary>
        public int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut)
        {
            // TimeOut goes to the vendor call without any unit conversion.
            return dev.InsertCard(EnableMsr, EnableIcc, TimeOut);
        }
        /// <summary></summary>
        public int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            return dev.SetBinExceptionTbl(SignBuf, TableBuf);

        }
        public void EnableMSR(bool bEnabled)
        {
            return;
        }


        /// <summary></summary>
        public int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return dev.SetBbParam(SignatureBuf, bbParamBuf);

        }

        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            return dev.SetCerts(CertType, x509CertBuf);
        }

        /// <summary></summary>
        public int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            // Exception-table loading throws here, whereas SetBinExceptionTbl above forwards to
            // the vendor object.
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int WriteSignal(byte[] datain)
        {
            return 0;
        }

        /// <summary></summary>
        public bool active_reader(byte[] cmd)
        {
            return true;
        }

        /// <summary></summary>
        public bool skip_card_remove_procedure()
        {
            return true;
        }

        /// <summary></summary>
        public bool Load_TORLERIX_Termianl(byte[] datain)
        {
            return true;
        }
        /// <summary></summary>
        public bool Load_TORLERIX_CAPK(byte[] datain)
        {
            return true;
        }
        /// <summary></summary>
        public bool Load_TORLERIX_CAC(byte[] datain)
        {
            return true;
        }

        /// <summary></summary>
        public bool Clear_TORLERIX_Config()
        {
            return true;
        }
        /// <summary></summary>
        public bool transaction_completion(byte[] cmd)
        {
            return true;
        }

        /// <summary></summary>
        public void initSYLEDOR680setting()
        {
            return;
        }

        /// <summary></summary>
        public int PCDSendOnlineAuthCode(byte[] data)
        {
            // The contactless PCD, display and entry-request members all throw "No Support". Their
            // out parameters are never assigned because the throw comes first.
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int SetPCDTerminal(string path, out byte[] buffer)
        {
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int SetPCDAppl(string path, out byte[] buffer)
        {
            throw new System.Exception("No Support");
        }
        /// <summary></summary>
        public int DisplayLinePrompts(string data, out byte[] buffer)
        {
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int DisplayLine(string data)
        {
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int DisplayLinePrompts_MAC(string data, int count, out byte[] buffer)
        {
            throw new System.Exception("No Support");
        }

        /// <summary></summary>
        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            throw new System.Exception("No Support");
        }



        #endregion
        #region Explicit Interface Implementation
        /// <summary>
        /// The explicit ISCR215E members below forward to same-named members reached through this.
        /// They are separate from the single-port BaudRate, PortName and similar properties above,
        /// which read and write dev.
        /// </summary>
        int ISCR215E.BaudRate_MSR
        { get { return this.BaudRate_MSR; } set { this.BaudRate_MSR = value; } }

        int ISCR215E.BaudRate_EMV
        { get { return this.BaudRate_EMV; } set { this.BaudRate_EMV = value; } }

        UsbMode ISCR215E.CommMode_MSR
        { get { return this.CommMode_MSR; } set { this.CommMode_MSR = value; } }

        UsbMode ISCR215E.CommMode_EMV
        { get { return this.CommMode_EMV; } set { this.CommMode_EMV = value; } }

        int ISCR215E.DataBits_MSR
        { get { return this.DataBits_MSR; } set { this.DataBits_MSR = value; } }

        int ISCR215E.DataBits_EMV
        { get { return this.DataBits_EMV; } set { this.DataBits_EMV = value; } }

        int ISCR215E.Parity_MSR
        { get { return this.Parity_MSR; } set { this.Parity_MSR = value; } }

        int ISCR215E.Parity_EMV
        { get { return this.Parity_EMV; } set { this.Parity_EMV = value; } }

        string ISCR215E.PortName_MSR
        { get { return this.PortName_MSR; } set { this.PortName_MSR = value; } }

        string ISCR215E.PortName_EMV
        { get { return this.PortName_EMV; } set { this.PortName_EMV = value; } }

        string ISCR215E.PortName_Contactless
        { get { return base.PortName_Contactless; } set { base.PortName_Contactless = value; } }


        int ISCR215E.StopBits_MSR
        { get { return this.StopBits_MSR; } set { this.StopBits_MSR = value; } }

        int ISCR215E.StopBits_EMV
        { get { return this.StopBits_EMV; } set { this.StopBits_EMV = value; } }


        /// <summary>
        /// Firmware version and PID queries for the MSR and EMV sides forward to same-named members
        /// and return their status codes unchanged.
        /// </summary>
        int ISCR215E.GetFWVersion_MSR(out byte[] version)
        {
            return this.GetFWVersion_MSR(out version);
        }

        int ISCR215E.GetFWVersion_EMV(out byte[] version)
        {
            return this.GetFWVersion_EMV(out version);
        }

        int ISCR215E.GetReaderPID_MSR(out byte[] PID)
        {
            return this.GetReaderPID_MSR(out PID);
        }

        int ISCR215E.GetReaderPID_EMV(out byte[] PID)
        {
            return this.GetReaderPID_EMV(out PID);
        }
        #endregion
    }
}

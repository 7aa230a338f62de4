/*
 * Adapts the SYLEDOR.PacketCommand.SCR215E_TA library class to the BrataLio ISCR215E interface. A
 * single private library instance does the device work. Serial settings, packet I/O and EMV calls
 * pass through to it, converting enums between the two libraries by numeric cast and returning the
 * library's status codes unchanged. Asynchronous data from the library comes back through
 * Async_Handler and is re-raised as this class's DataReceived event. The per-channel _MSR and _EMV
 * settings are kept on SCR215EBase rather than on the library instance, and a group of members
 * return fixed success values without talking to the reader.
 */
using System;
using System.Collections.Generic;
using BrataLio;

namespace UPE_SCR215E_TA
{
    /// <summary>
    /// Thin wrapper over one SYLEDOR.PacketCommand.SCR215E_TA instance. Most members forward unchanged
    /// to it. Operations this reader does not offer throw an Exception with the message "No
    /// Support", so callers must catch it rather than expect an error code.
    /// </summary>
    public class DLL_TA : SCR215EBase, ISCR215E
    {
        /// <summary>
        /// Raised from Async_Handler with the library's element type and raw bytes; this class
        /// passes the buffer on without copying it.
        /// </summary>
        public event SYLEDOR.PacketCommand.ByteArrayDelegate DataReceived;

        /// <summary>
        /// Created with the object and not replaced anywhere in this class, so every wrapper call
        /// and every handler assignment below acts on this one library instance.
        /// </summary>
        private SYLEDOR.PacketCommand.SCR215E_TA dev = new SYLEDOR.PacketCommand.SCR215E_TA();

        /// <summary>
        /// Registers Async_Handler as the library's callback by assignment, replacing any delegate
        /// it held; without this, DataReceived is never raised.
        /// </summary>
        public DLL_TA()
        {
            dev.DataReceived = Async_Handler;
        }

        /// <summary>
        /// Assigns Async_Handler to dev.DataReceived again, replacing any delegate set on it since
        /// construction, so library data flows to DataReceived once more.
        /// </summary>
        public void SetCallBack_DataReceived()
        {

            dev.DataReceived = Async_Handler;

        }

        /// <summary>
        /// Re-raises library data on DataReceived; when there are no subscribers the data is
        /// dropped.
        /// </summary>
        private void Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
        {
            if (DataReceived != null)
            {
                DataReceived(type, BufferData);
            }
        }

        /// <summary>
        /// IsSync and the packet type are passed to the library unchanged, and its int status is
        /// returned as is.
        /// </summary>
        public int WritePacket(bool IsSync, SYLEDOR.PacketCommand.PktType type, byte[] DataIn)
        {
            return dev.WritePacket(IsSync, type, DataIn);
        }

        /// <summary>
        /// Converts the library's track-data struct into the BrataLio type field by field. A
        /// new field in either struct is not carried over unless it is added to this list.
        /// </summary>
        public void ParseTrkData(bool IsTDES, BrataLio.MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {

            // Starts from a fresh BrataLio.TrackData, so fields outside the copy list keep their
            // defaults.
            RetTrackData = new BrataLio.TrackData();
            SYLEDOR.PacketCommand.TrackData devRetTrackData = default(SYLEDOR.PacketCommand.TrackData);
            // Parsing is done by the library's static ParseTrkData, not by dev. The MSR data type
            // is cast by numeric value, so both MSRDataType enums must keep matching values.
            SYLEDOR.PacketCommand.SCR215E_TA.ParseTrkData(IsTDES, (SYLEDOR.PacketCommand.SCR215E_TA.MSRDataType)type, data, out devRetTrackData);

            RetTrackData.KSN = devRetTrackData.KSN;
            RetTrackData.EncryptedTrks = devRetTrackData.EncryptedTrks;
            RetTrackData.ObfuscatedTrks = devRetTrackData.ObfuscatedTrks;
            RetTrackData.TrkDataLayout = devRetTrackData.TrkDataLayout;
            RetTrackData.TrkDecodeResult = devRetTrackData.TrkDecodeResult;
            RetTrackData.TrkLuhnResult = devRetTrackData.TrkLuhnResult;
            RetTrackData.TrkMACs = devRetTrackData.TrkMACs;
            // EncryptedPans is not taken from the library result: callers always get a
            // three-element array whose entries are null.
            RetTrackData.EncryptedPans = new string[3];

        }

        /// <summary>
        /// Falls back when the library cannot read the PID directly. It lists devices by VID/PID
        /// and asks the library for each pair's port. On the first pair with PortNo above zero, it
        /// fills PID with what GetPortNameByPortNo returns for that port. The return value is then
        /// the status of the last GetReaderPort call, not of the original PID read. With an empty
        /// list, the original failure code is returned and PID stays null. Example: for pairs A and
        /// B, where A gives port 0 and B gives port 3, PID comes from port 3 and ret is B's status.
        /// </summary>
        public int GetReaderPID(out byte[] PID)
        {
            PID = null;
            int ret = dev.GetReaderPID(out PID);
            if (ret != 0)
            {
                List<DevPair_VidTid> lstDevPair = null;
                GetDevByVidPid(out lstDevPair);
                // Cleared again so that, if no pair reports a port, the caller gets null whatever
                // the failed first read left in it.
                PID = null;
                int PortNo = 0;
                for (int i = 0; i < lstDevPair.Count; i++)
                {
                    ret = dev.GetReaderPort(lstDevPair[i].VID, lstDevPair[i].PID, out PortNo);
                    if (PortNo > 0)
                    {
                        PID = GetPortNameByPortNo(PortNo);
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// This and DET_DEK_command return true with an empty output array and send nothing to the
        /// reader.
        /// </summary>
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
        /// Reads a static member of the library class, so the value does not come from the
        /// connected reader; reader firmware is read by GetFWVersion.
        /// </summary>
        public string version
        {
            get
            {
                return SYLEDOR.PacketCommand.SCR215E_TA.version;
            }
        }

        public int BaudRate
        {
            set
            {
                dev.BaudRate = value;
            }
            get
            {
                return dev.BaudRate;
            }
        }

        /// <summary>
        /// Both directions cast by numeric value, so BrataLio.UsbMode and the library's UsbMode
        /// must keep the same member values; SetUsbMode relies on the same cast.
        /// </summary>
        public BrataLio.UsbMode CommMode
        {
            set
            {
                dev.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value;
            }
            get
            {
                return (BrataLio.UsbMode)dev.CommMode;
            }
        }

        public int DataBits
        {
            set
            {
                dev.DataBits = value;
            }
            get
            {
                return dev.DataBits;
            }
        }

        /// <summary>
        /// IsOpen and LastError expose the library's own state; Open below does not consult them.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return dev.IsOpen;
            }
        }

        public int LastError
        {
            get
            {
                return dev.LastError;
            }
        }

        public int Parity
        {
            set
            {
                dev.Parity = value;
            }
            get
            {
                return dev.Parity;
            }
        }

        public string PortName
        {
            set
            {
                dev.PortName = value;
            }
            get
            {
                return dev.PortName;
            }
        }

        /// <summary>
        /// The buffer sizes are read-only here, since the interface exposes no setter for them.
        /// </summary>
        public int ReadBufferSize
        {
            get
            {
                return dev.ReadBufferSize;
            }
        }

        public int ReadTimeout
        {
            set
            {
                dev.ReadTimeout = value;
            }
            get
            {
                return dev.ReadTimeout;
            }
        }


        public int StopBits
        {
            set
            {
                dev.StopBits = value;
            }
            get
            {
                return dev.StopBits;
            }
        }

        public int WriteBufferSize
        {
            get
            {
                return dev.WriteBufferSize;
            }
        }

        public int WriteTimeout
        {
            set
            {
                dev.WriteTimeout = value;
            }
            get
            {
                return dev.WriteTimeout;
            }
        }

        public bool AbortTransaction()
        {
            return dev.AbortTransaction();
        }

        public bool AliveTest()
        {
            return dev.AliveTest();
        }

        /// <summary>
        /// Always passes false to the library's Close; callers cannot choose the other value
        /// through this interface.
        /// </summary>
        public void Close()
        {
            dev.Close(false);
        }

        /// <summary>
        /// Like the other out-returning members, this sets the out value to null before the call
        /// and returns the library's int status unchanged. The buffer therefore holds only what the
        /// library assigned.
        /// </summary>
        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            buffer = null;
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
            buffer = null;
            return dev.EmvGetTagValues(datain, out buffer);
        }

        public int EmvGetTransactionData(byte[] datain, out byte[] buffer)
        {
            buffer = null;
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
            buffer = null;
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
            buffer = null;
            return dev.GetEmvConfList(config, out buffer);
        }

        public int GetFWVersion(out byte[] version)
        {
            version = null;
            return dev.GetFWVersion(out version);
        }

        public int GetReaderSN(out byte[] SN)
        {
            SN = null;
            return dev.GetReaderSN(out SN);
        }

        public int GetReaderTime(out byte[] time)
        {
            time = null;
            return dev.GetReaderTime(out time);
        }

        public int GetTamperEvidence(out byte[] buffer)
        {
            buffer = null;
            return dev.GetTamperEvidence(out buffer);
        }

        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            return dev.InsertCard(EnableMsr, EnableIcc);
        }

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

        /// <summary>
        /// Returns true whenever dev.Open() completes without throwing; whether the port actually
        /// opened is not checked here, so callers that need to know can read IsOpen or LastError.
        /// </summary>
        public bool Open()
        {
            dev.Open();
            return true;
        }

        /// <summary>
        /// This overload has no flag and always parses with IsTDES set to false.
        /// </summary>
        public void ParseTrkData(BrataLio.MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            ParseTrkData(false, type, data, out RetTrackData);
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
            data = null;
            return dev.ReadPacket(out data);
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
            buffer = null;
            return dev.SetEmvAppConf(path, out buffer);
        }

        public int SetEmvCapk(string path, out byte[] buffer)
        {
            buffer = null;
            return dev.SetEmvCapk(path, out buffer);
        }

        public int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            buffer = null;
            return dev.SetEmvDataFmtTbl(path, out buffer);
        }

        public int SetEmvTermConf(string path, out byte[] buffer)
        {
            buffer = null;
            return dev.SetEmvTermConf(path, out buffer);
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
            GetTrackResp = null;
            return dev.EmvGetTransArmorTrackData(Mode, out GetTrackResp);
        }

        public int GetPublicKeyHash(out byte[] ByteKeyHash)
        {
            ByteKeyHash = null;
            return dev.GetPublicKeyHash(out ByteKeyHash);
        }

        public int GetTerminalID(out byte[] ByteTID)
        {
            ByteTID = null;
            return dev.GetTerminalID(out ByteTID);
        }

        /// <summary>
        /// TimeOut is ignored; the call behaves the same as the two-argument InsertCard.
        /// </summary>
        public int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut)
        {
            return InsertCard(EnableMsr, EnableIcc);
        }

        public int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            return dev.SetBinExceptionTbl(SignBuf, TableBuf);
        }

        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            return dev.SetCerts(CertType, x509CertBuf);
        }

        /// <summary>
        /// Has no effect for either value of bEnabled.
        /// </summary>
        public void EnableMSR(bool bEnabled)
        {

        }

        public int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return dev.SetBbParam(SignatureBuf, bbParamBuf);
        }

        /// <summary>
        /// Unlike SetBinExceptionTbl and SetBbParam above, this throws rather than returning a
        /// code.
        /// </summary>
        public int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// Returns 0 for any input without writing to the reader.
        /// </summary>
        public int WriteSignal(byte[] datain)
        {
            return 0;
        }

        /// <summary>
        /// This and the members down to Clear_TORLERIX_Config return true without sending their
        /// input to the reader, so a true result here does not mean the reader acted.
        /// </summary>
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

        public bool transaction_completion(byte[] cmd)
        {
            return true;
        }

        public bool Clear_TORLERIX_Config()
        {
            return true;
        }

        /// <summary>
        /// Does nothing when called.
        /// </summary>
        public void initSYLEDOR680setting()
        {

        }

        /// <summary>
        /// The PCD, display and entry requests below all throw, and none of them reaches the
        /// library.
        /// </summary>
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

        /// <summary>
        /// input is never assigned because the method throws before returning, which C# accepts for
        /// out parameters.
        /// </summary>
        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// The _MSR, _EMV and _Contactless settings below are stored on SCR215EBase, not on dev, so
        /// they bypass this class's forwarding to the library. BaudRate and the other unsuffixed
        /// properties are the ones that reach dev.
        /// </summary>
        int ISCR215E.BaudRate_MSR
        {
            get
            {
                return base.BaudRate_MSR;
            }
            set
            {
                base.BaudRate_MSR = value;
            }
        }

        int ISCR215E.BaudRate_EMV
        {
            get
            {
                return base.BaudRate_EMV;
            }
            set
            {
                base.BaudRate_EMV = value;
            }
        }

        BrataLio.UsbMode ISCR215E.CommMode_MSR
        {
            get
            {
                return base.CommMode_MSR;
            }
            set
            {
                base.CommMode_MSR = value;
            }
        }

        BrataLio.UsbMode ISCR215E.CommMode_EMV
        {
            get
            {
                return base.CommMode_EMV;
            }
            set
            {
                base.CommMode_EMV = value;
            }
        }

        int ISCR215E.DataBits_MSR
        {
            get
            {
                return base.DataBits_MSR;
            }
            set
            {
                base.DataBits_MSR = value;
            }
        }

        int ISCR215E.DataBits_EMV
        {
            get
            {
                return base.DataBits_EMV;
            }
            set
            {
                base.DataBits_EMV = value;
            }
        }

        int ISCR215E.Parity_MSR
        {
            get
            {
                return base.Parity_MSR;
            }
            set
            {
                base.Parity_MSR = value;
            }
        }

        int ISCR215E.Parity_EMV
        {
            get
            {
                return base.Parity_EMV;
            }
            set
            {
                base.Parity_EMV = value;
            }
        }

        string ISCR215E.PortName_MSR
        {
            get
            {
                return base.PortName_MSR;
            }
            set
            {
                base.PortName_MSR = value;
            }
        }

        string ISCR215E.PortName_EMV
        {
            get
            {
                return base.PortName_EMV;
            }
            set
            {
                base.PortName_EMV = value;
            }
        }

        string ISCR215E.PortName_Contactless
        {
            get
            {
                return base.PortName_Contactless;
            }
            set
            {
                base.PortName_Contactless = value;
            }
        }

        int ISCR215E.StopBits_MSR
        {
            get
            {
                return base.StopBits_MSR;
            }
            set
            {
                base.StopBits_MSR = value;
            }
        }

        int ISCR215E.StopBits_EMV
        {
            get
            {
                return base.StopBits_EMV;
            }
            set
            {
                base.StopBits_EMV = value;
            }
        }

        /// <summary>
        /// The per-channel version and PID reads are answered by SCR215EBase, not by dev; the out
        /// value is nulled first and the base result is returned unchanged.
        /// </summary>
        int ISCR215E.GetFWVersion_MSR(out byte[] version)
        {
            version = null;
            return base.GetFWVersion_MSR(out version);
        }

        int ISCR215E.GetFWVersion_EMV(out byte[] version)
        {
            version = null;
            return base.GetFWVersion_EMV(out version);
        }

        int ISCR215E.GetReaderPID_MSR(out byte[] PID)
        {
            PID = null;
            return base.GetReaderPID_MSR(out PID);
        }

        int ISCR215E.GetReaderPID_EMV(out byte[] PID)
        {
            PID = null;
            return base.GetReaderPID_EMV(out PID);
        }
    }
}

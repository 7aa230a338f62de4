/*
 * Declares what a card-reader driver must offer: serial and USB port settings, raw packet and byte
 * I/O, EMV configuration loading and transaction commands, magnetic-track parsing, and display and
 * keypad prompts. Most commands return an int or bool status and pass any reply back through an
 * out parameter. Several port settings come in plain, _MSR and _EMV forms, and PortName also has a
 * _Contactless form. One implementation can therefore hold a separate setting for each interface
 * of the device.
 */
using System;

using SYLEDOR.PacketCommand;

namespace BrataLio
{
    /// <summary>
    /// Tells ParseTrkData how to read the raw track bytes. The first three members take 0, 1 and 2.
    /// The SPAD members are fixed at 6 and 8, so 3, 4, 5 and 7 have no name, and a value cast from
    /// a number may match no member.
    /// </summary>
    public enum MSRDataType
    {
        Format1,
        Format2,
        Pkt81,
        SPAD_NonPayment_03 = 6,
        SPAD_ManualEntry_85 = 8,
    }

    /// <summary>
    /// Every member has an explicit value (0, 1, 2). These values are what SetUsbMode and the
    /// CommMode properties carry.
    /// </summary>
    public enum UsbMode
    {
        /// <summary>
        /// Native MSR mode - USB Virtual COM
        /// </summary>
        ACM = 0, // Windows依附SCR215E內建的COM Driver
        /// <summary>
        /// Keyboard emulation MSR mode - 設定USB為Keyboard後， PC併自動安裝Driver，而不需要SCR215E內建的COM Driver
        /// </summary>
        KBD = 1, // PC不會自動安裝驅動， SCR215E降關閉自身的COM Driver後，作為USB Keyboard來輸出Key in的Data
        /// <summary>
        /// Native MSR mode - HID
        /// </summary>
        MSR = 2,
    }


    /// <summary>
    /// Output of ParseTrkData, which fills it through an out parameter. Because this is a struct
    /// holding arrays, copying it copies only the array references, so both copies share the same
    /// byte and string arrays. Any field the parser does not set stays null.
    /// </summary>
    public struct TrackData
    {
        /// <summary>
        /// Per-track raw results are kept as byte arrays, while keys, MACs and contents below are
        /// strings.
        /// </summary>
        public byte[] TrkDataLayout;
        public byte[] TrkDecodeResult;
        public byte[] TrkLuhnResult;

        public string KSN;
        public string[] TrkMACs;
        public string[] TrkContents;

        public bool IsGiftCard;
        public string[] EncryptedPans;
        public string[] EncryptedTrks;

        public string EtbData;

        public string[] ObfuscatedTrks;
    }

    /// <summary>
    /// The int results of these methods are status codes. Data comes back only through the out
    /// parameters.
    /// </summary>
    public interface ISCR215E
    {
        string version { get; }
        int BaudRate { get; set; }
        int BaudRate_MSR { get; set; }
        int BaudRate_EMV { get; set; }
        UsbMode CommMode { get; set; }
        UsbMode CommMode_MSR { get; set; }
        UsbMode CommMode_EMV { get; set; }
        int DataBits { get; set; }
        int DataBits_MSR { get; set; }
        int DataBits_EMV { get; set; }
        bool IsOpen { get; }
        int LastError { get; }
        int Parity { get; set; }
        int Parity_MSR { get; set; }
        int Parity_EMV { get; set; }
        string PortName { get; set; }
        string PortName_MSR { get; set; }
        string PortName_EMV { get; set; }
        string PortName_Contactless { get; set; }
        int ReadBufferSize { get; }
        int ReadTimeout { get; set; }
        int StopBits { get; set; }
        int StopBits_MSR { get; set; }
        int StopBits_EMV { get; set; }
        int WriteBufferSize { get; }
        int WriteTimeout { get; set; }

        bool AbortTransaction();
        bool AliveTest();
        void Close();
        /// <summary>
        /// Takes an int config that selects which EMV table is deleted, plus the data to send. The
        /// reply comes back in buffer.
        /// </summary>
        int DelEmvConfData(int config, byte[] datain, out byte[] buffer);
        void DiscardInBuffer();
        void DiscardOutBuffer();
        int EmvAbortTransaction();
        bool EmvCheckCardPresence();
        int EmvGetTagValues(byte[] datain, out byte[] buffer);
        int EmvGetTransactionData(byte[] datain, out byte[] buffer);
        int EmvOnlineProc(byte[] datain);
        int EmvSelectNextApp();
        int EmvSndIssuerScript(byte[] datain);
        int EmvSndRuntimeData(byte[] datain, out byte[] buffer);
        int EmvTransactionInit();
        int EmvTransStart(byte[] datain);
        int GetEmvConfList(int config, out byte[] buffer);
        int GetFWVersion(out byte[] version);
        int GetFWVersion_MSR(out byte[] version);
        int GetFWVersion_EMV(out byte[] version);
        int GetReaderPID(out byte[] PID);
        int GetReaderPID_MSR(out byte[] PID);
        int GetReaderPID_EMV(out byte[] PID);
        int GetReaderSN(out byte[] SN);
        int GetReaderTime(out byte[] time);
        int GetTamperEvidence(out byte[] buffer);
        /// <summary>
        /// The overload with a TimeOut value is the one that bounds the wait. This one takes only
        /// which interfaces to enable.
        /// </summary>
        int InsertCard(bool EnableMsr, bool EnableIcc);
        int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut);
        int MsrRetryCtrl(int retryCnt);
        int MsrSwipeInit();
        int MsrTrkOutputCtrl(int flag);
        bool Open();
        /// <summary>
        /// The second ParseTrkData overload below adds an IsTDES flag. This one takes only the
        /// format and the bytes.
        /// </summary>
        void ParseTrkData(MSRDataType type, byte[] data, out TrackData a);
        bool PktCommTest();
        int ReadByte();
        int ReadPacket(out byte[] data);
        int SendBeeperCmd(byte[] cmdbuffer);
        int SendLedCmd(byte[] cmdbuffer);
        int SetBeeperBehavior(bool EnableDefaultUIBehavior);
        /// <summary>
        /// Each Set...Conf, Set...Capk and Set...Tbl method takes a file path and returns the
        /// device reply in buffer.
        /// </summary>
        int SetEmvAppConf(string path, out byte[] buffer);
        int SetEmvCapk(string path, out byte[] buffer);
        int SetEmvDataFmtTbl(string path, out byte[] buffer);
        int SetEmvTermConf(string path, out byte[] buffer);
        int SetLedBehavior(bool EnableDefaultUIBehavior);
        int SetReaderSN(byte[] SN);
        int SetReaderTime(DateTime time);
        int SetResetTime(byte[] cmdbuffer);
        int SetUsbMode(UsbMode mode);
        void Write(byte[] buffer, int offset, int count);
        /// <summary>
        /// IsSync and the PktType choose how the packet is framed and whether the call waits.
        /// </summary>
        int WritePacket(bool IsSync, PktType type, byte[] DataIn);
        int WriteSignal(byte[] datain);

        #region SPED搬過來額外加的Function
        int EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp);

        int GetPublicKeyHash(out byte[] ByteKeyHash);
        int GetTerminalID(out byte[] ByteTID);

        void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out TrackData a);

        bool active_reader(byte[] cmd);

        bool skip_card_remove_procedure();

        int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf);

        int SetCerts(int CertType, byte[] x509CertBuf);

        /// <summary>
        /// Raises received data as it arrives, instead of the caller polling ReadPacket or
        /// ReadByte.
        /// </summary>
        event ByteArrayDelegate DataReceived;

        void SetCallBack_DataReceived();

        void EnableMSR(bool bEnabled);

        /// <summary>
        /// 寫入BBPARM         
        /// </summary>
        int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf);

        int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf);

        #endregion

        #region TORLERIX 特殊function
        /// <summary>
        /// Sends cmd and returns the tag bytes through tagarr. The bool result tells whether the
        /// tags were read.
        /// </summary>
        bool RetriveTagData(byte[] cmd, out byte[] tagarr);

        bool DET_DEK_command(byte[] data, out byte[] c9data);

        bool Load_TORLERIX_Termianl(byte[] datain);

        bool Load_TORLERIX_CAPK(byte[] datain);

        bool Load_TORLERIX_CAC(byte[] datain);

        bool Clear_TORLERIX_Config();

        bool transaction_completion(byte[] cmd);

        #endregion
        void initSYLEDOR680setting();

        #region PCD SET BYTE Function

        /// <summary>
        /// Sends the online authorisation result to the contactless part of the reader.
        /// SetPCDTerminal and SetPCDAppl below load its configuration from files.
        /// </summary>
        int PCDSendOnlineAuthCode(byte[] data);

        int SetPCDTerminal(string path, out byte[] buffer);

        int SetPCDAppl(string path, out byte[] buffer);

        #endregion

        int DisplayLinePrompts(string data, out byte[] buffer);

        int DisplayLinePrompts_MAC(string data, int count, out byte[] buffer);
        /// <summary>
        /// echo, timeout and maxEntry are passed as strings. The typed text comes back through
        /// input, and the int result is the status.
        /// </summary>
        int EntryRequest(string echo, string timeout, string maxEntry, out string input);
        int DisplayLine(string data);
    }
}

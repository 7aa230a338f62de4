/*
 * Adapts an SCR215E reader in "PT" mode to the application's card-reader interfaces.
 * CardReader_SCR215E_PT fills its identity strings and attaches a DLL_PT as its device. It also
 * forwards each explicitly implemented ICardReader member to the CardReaderBase member of the same
 * name. DLL_PT wraps one SCR215E_PT packet-command object: most calls pass straight through and
 * return its integer result, and incoming data is relayed through its DataReceived event. It also
 * parses magnetic-stripe data locally from a '|'-separated ASCII buffer. Several interface members
 * throw an exception or return fixed values instead of calling the device.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using BrataLio;
using SYLEDOR.PacketCommand;
using TrackData = BrataLio.TrackData;


namespace UPE_SCR215E_PT
{
    /// <summary>
    /// Reader front end whose state (payment type, identity strings, device handle, tag pools and
    /// flow statuses) is inherited from CardReaderBase; this class fills that state at construction
    /// and exposes it through ICardReader.
    /// </summary>
    public class CardReader_SCR215E_PT : CardReaderBase, ICardReader
    {
        /// <summary>
        /// PaymentTypeStr is kept in PaymentType and later decides which path
        /// T2H1_GetOnlineAuthData takes; "TSYS" is the only value tested in this class. Init is
        /// called last, after every identity field and dev have been assigned.
        /// </summary>
        public CardReader_SCR215E_PT(string PaymentTypeStr)
        {
            PaymentType = PaymentTypeStr;
            // These fixed identity values are what the ICardReader properties ModuleName, DLLMode,
            // FeatureList and DeviceType read back.
            ModuleName = "SCR215E";
            DLLMode = "PT";
            RespStrMSR = "81^";
            DeviceType = "RTOS READER";
            FeatureList = "MSR,ICC";

            // The inherited dev field receives a DLL_PT here, so device calls made through dev,
            // such as the one in Load_Exception_tbl, go to that adapter.
            dev = new DLL_PT();

            // 基本元件初始化
            Init();

        }

        /// <summary>
        /// Collects the data needed for online authorisation. For PaymentType "TSYS" only
        /// T21_GetTagData_TA runs. For any other value T2H1_GetTxnData runs first, then
        /// Get_CardInfo_EmvData, then T21_GetTagData_TA, stopping at the first step that returns
        /// false. ErrMsg is written only on failure and names the failing step; on success it keeps
        /// whatever the caller passed in.
        /// </summary>
        public bool T2H1_GetOnlineAuthData(ref String ErrMsg)
        {
            Console.WriteLine("T2H1_GetOnlineAuthData");
            if (PaymentType == "TSYS")
            {
                if (T21_GetTagData_TA() == false)
                {
                    ErrMsg = "T21 Failed";
                    return false;
                }
                return true;
            }
            if (T2H1_GetTxnData() == false)
            {
                ErrMsg = "T2H1 Failed";
                return false;
            }

            // Any result of this call is not checked; the sequence always continues to the T21
            // step.
            Get_CardInfo_EmvData();

            if (T21_GetTagData_TA() == false)
            {
                ErrMsg = "T21 Failed";
                return false;
            }

            return true;

        }

        /// <summary>
        /// Passes both buffers to the device object unchanged and returns its integer result code
        /// as-is.
        /// </summary>
        public int Load_Exception_tbl(Byte[] SignatureBuf,Byte[] bbParamBuf)
        {
            
            return dev.SetExceptionTbl(SignatureBuf, bbParamBuf);
        }

        private bool UpdateFw(String filename)
        {
            return true;
        }

        #region "interface for dot net"

        // This region is only for .NET interface.
        // Don't use it in your source code.

        // Components
        eCardFlow ICardReader.CardFlowStatus
        {
            // Each explicit member in this region forwards to the CardReaderBase member of the
            // same name with the same arguments. Because they are explicit, they are reachable
            // only through an ICardReader reference, and their behaviour comes entirely from the
            // base.
            get
            {
                return base.CardFlowStatus;
            }
            set
            {
                base.CardFlowStatus = value;
            }
        }
        eT12_Status ICardReader.T12_Status
        {
            get
            {
                return base.T12_Status;
            }
            set
            {
                base.T12_Status = value;
            }
        }
        eT34_Status ICardReader.T34_Status
        {
            get
            {
                return base.T34_Status;
            }
            set
            {
                base.T34_Status = value;
            }
        }
        /// <summary>
        /// The tag pools are concurrent dictionaries keyed by string; the setter replaces the whole
        /// dictionary held by the base, so references taken earlier keep pointing at the old one.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<String, TagFormat> ICardReader.T22_TagPool_TC_Upload
        {
            get{return base.T22_TagPool_TC_Upload;}
            set{base.T22_TagPool_TC_Upload = value;}
        }
        System.Collections.Concurrent.ConcurrentDictionary<String, TagFormat> ICardReader.T2I_TagPool_Txn
        {
            get { return base.T2I_TagPool_Txn; }
            set { base.T2I_TagPool_Txn = value; }
        }

        // Properties
        String ICardReader.ModuleName
        {
            get
            {
                return base.ModuleName;
            }
        }
        String ICardReader.DLLMode
        {
            get
            {
                return base.DLLMode;
            }
        }
        String ICardReader.FeatureList
        {
            get
            {
                return base.FeatureList;
            }
        }
        String ICardReader.DeviceType
        {
            get
            {
                return base.DeviceType;
            }
        }


        // Methods
        Boolean ICardReader.Open(Boolean ForceInit, Boolean ServiceStart)
        {
            return base.Open(ForceInit, ServiceStart);
        }
        void ICardReader.Close()
        {
            base.Close();
        }
        Boolean ICardReader.WaitInsertCard(Boolean EnableMsr, Boolean EnableIcc, Int32 Timeout_Sec)
        {
            return base.WaitInsertCard(EnableMsr, EnableIcc, Timeout_Sec);
        }
        Boolean ICardReader.EmvCheckCardPresence()
        {
            return base.EmvCheckCardPresence();
        }
        Boolean ICardReader.WaitRemoveCard()
        {
            return base.WaitRemoveCard();
        }
        Int32 ICardReader.EmvAbortTransaction()
        {
            return base.EmvAbortTransaction();
        }
        Boolean ICardReader.AbortTransaction()
        {
            return base.AbortTransaction();
        }
        DateTime ICardReader.GetReaderTime()
        {
            return base.GetReaderTime();
        }
        Int32 ICardReader.SetReaderTime(DateTime NewTime)
        {
            return base.SetReaderTime(NewTime);
        }
        String ICardReader.GetVersion()
        {
            return base.GetVersion();
        }

        Boolean ICardReader.T11_SelectAP()
        {
            return base.T11_SelectAP();
        }
        Boolean ICardReader.T15_StartTxn(String TxnAmt, String TxnCurrCode, String TipAmt, String TranType)
        {
            return base.T15_StartTxn(TxnAmt, TxnCurrCode, TipAmt, TranType);
        }
        Boolean ICardReader.T17_SendOnlineAuthCodeToReader(Boolean OnlineOK, String ARC_F39, String Tag91, String resstatus, String hostresponse)
        {
            return base.T17_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39, Tag91, resstatus, hostresponse);
        }
        Boolean ICardReader.T21_GetOutcomeData()
        {
            return base.T21_GetOutcomeData();
        }
        Boolean ICardReader.T33_StartTxn_QuickChip(String TxnAmt, String TxnCurrCode, String TipAmt, String TranType, String DataObecjts)
        {
            return base.T33_StartTxn_QuickChip(TxnAmt, TxnCurrCode, TipAmt, TranType, DataObecjts);
        }
        Boolean ICardReader.T330_Txn_QuickChip()
        {
            return base.T330_Txn_QuickChip();
        }
        Boolean ICardReader.T41_GetLastETB()
        {
            return base.T41_GetLastETB();
        }
        Boolean ICardReader.T71_SendOnlineAuthCodeToReader(Boolean OnlineOK, String ARC_F39)
        {
            return base.T71_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39);
        }


        // Private Methods
        void ICardReader.Load_Data_Format()
        {
            base.Load_Data_Format();
        }
        void ICardReader.Load_Terminal_Data()
        {
            base.Load_Terminal_Data();
        }
        void ICardReader.Load_Application_Data()
        {
            base.Load_Application_Data();
        }
        void ICardReader.Load_Public_Key(String FilePath)
        {
            base.Load_Public_Key(FilePath);
        }

        void ICardReader.Load_TORLERIX_Terminal_Data()
        {
            base.Load_TORLERIX_Terminal_Data();
        }

        void ICardReader.Load_TORLERIX_CAPK_Data()
        {
            base.Load_TORLERIX_CAPK_Data();
        }

        void ICardReader.Load_TORLERIX_CAC_Data()
        {
            base.Load_TORLERIX_CAC_Data();
        }

        void ICardReader.Load_A10P_Terminal_Data()
        {
            base.Load_A10P_Terminal_Data();
        }

        void ICardReader.Load_A10P_CAC_Data()
        {
            base.Load_A10P_CAC_Data();
        }

        void ICardReader.Delete_TORLERIX_ALLConfig()
        {
            base.Delete_TORLERIX_ALLConfig();
        }
        Int32 ICardReader.EmvSndIssuerScript(String RetTagData)
        {
            return base.EmvSndIssuerScript(RetTagData);
        }
        Boolean ICardReader.SIG_SelectAP(String ApName, Boolean Use_T33)
        {
            return base.SIG_SelectAP(ApName, Use_T33);
        }

        Int32 ICardReader.SetCerts(int CertType, Byte[] x509CertBuf)
        {
            return base.SetCerts(CertType, x509CertBuf);
        }

        Int32 ICardReader.Load_bbprams(Byte[] SignatureBuf, Byte[] bbParamBuf)
        {
            return base.Load_bbprams( SignatureBuf, bbParamBuf);
        }

        Boolean ICardReader.UpdateFw(String filename)
        {
            return base.UpdateFw(filename);
        }

        Int32 ICardReader.Reboot()
        {
            return base.Reboot();
        }

        Boolean ICardReader.Activate_Reader(Double amount, String curr, Boolean tryagain)
        {
            return base.Activate_Reader(amount, curr, tryagain);
        }

        Boolean ICardReader.Get_TAG_Data()
        {
            return base.Get_TAG_Data();
        }

        Boolean ICardReader.send_C5_command()
        {
            return base.send_C5_command();
        }

        Boolean ICardReader.Transaction_Complete()
        {
            return base.Transaction_Complete();
        }

        Boolean ICardReader.initTORLERIX()
        {
            return base.initTORLERIX();
        }

        Int32 ICardReader.DisplayLinePrompts(String data)
        {
            return base.DisplayLinePrompts(data);
        }

        Int32 ICardReader.DisplayLine(String data)
        {
            return base.DisplayLine(data);
        }

        Int32 ICardReader.DisplayLinePrompts_MAC(String data, Int32 count)
        {
            return base.DisplayLinePrompts_MAC(data, count);
        }

        Int32 ICardReader.EntryRequest(String echo, String timeout, String maxEntry, out String input)
        {
            return base.EntryRequest(echo, timeout, maxEntry, out input);
        }

        #endregion

    }
#region DLL PT
    /// <summary>
    /// Device adapter that owns one SCR215E_PT instance in dev and implements the SCR215E
    /// interfaces on top of it. Serial settings and most commands map one-to-one onto dev, while
    /// the _MSR and _EMV variants go to SCR215EBase instead.
    /// </summary>
    internal class DLL_PT : SCR215EBase, ISCR215E
    {
        /// <summary>
        /// Created together with the adapter, so every member can use dev without a null check;
        /// Close releases the port but keeps this instance.
        /// </summary>
        private SYLEDOR.PacketCommand.SCR215E_PT dev = new SYLEDOR.PacketCommand.SCR215E_PT();
        public event ByteArrayDelegate DataReceived;
        /// <summary>
        /// Fixed string that does not query the device; GetFWVersion is the call that asks dev for
        /// its firmware version.
        /// </summary>
        public String version { get { return "None"; } }
        public String PortName_Contactless { get; set; }
        /// <summary>
        /// Hooks dev's callback at construction, so data arriving right after Open is already
        /// forwarded.
        /// </summary>
        public DLL_PT()
        {
            dev.DataReceived = Async_Handler;
        }

        /// <summary>
        /// Re-installs the callback. This is needed before reopening the same instance after Close,
        /// because Close sets dev.DataReceived to null.
        /// </summary>
        public void SetCallBack_DataReceived()
        {
            dev.DataReceived = Async_Handler;
            
        }

        /// <summary>
        /// Relays the element type and buffer from dev to DataReceived subscribers; with no
        /// subscriber the data is dropped.
        /// </summary>
        private void Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
        {
            if (DataReceived != null)
            {
                DataReceived(type, BufferData);
            }
        }

        public int WritePacket(Boolean IsSync, PktType type, byte[] DataIn)
        {
            return dev.WritePacket(IsSync, type, DataIn);
        }

        /// <summary>
        /// Builds track data from an ASCII buffer of the form track1|track2. Segment 0 is searched
        /// for text between a '%' and a '?', and segment 1 for text between a ';' and a '?'. Each
        /// match is rewrapped with its sentinels. The buffer must contain at least one '|': without
        /// it Split yields a single element and index 1 throws IndexOutOfRangeException. The type
        /// argument is not read.
        /// </summary>
        public void ParseTrkData(MSRDataType type, byte[] data, out TrackData RetTrackData)
        {
            RetTrackData = new TrackData();

            SYLEDOR.PacketCommand.TrackData TrkData_Overview;
            TrkData_Overview = new SYLEDOR.PacketCommand.TrackData();
            TrkData_Overview.TrkDataLayout = new Byte[2];
            TrkData_Overview.TrkDecodeResult = new Byte[3];
            TrkData_Overview.TrkLuhnResult = new Byte[3];
            TrkData_Overview.ObfuscatedTrks = new String[3];
            TrkData_Overview.EncryptedTrks = new String[3];
            TrkData_Overview.EncryptedPans = new String[3];
            TrkData_Overview.TrkContents = new String[3];


            //----------------------------
            String T1,T2;
            // The lookbehind and lookahead keep the sentinels out of the match. Because .+ is
            // greedy, the match runs from the first '%' to the last '?' in the segment. Since
            // RegexOptions.Singleline is not set, '.' does not cross a newline.
            String REG_TRK1 = @"(?<=[\%]).+(?=[\?])";
            String REG_TRK2 = @"(?<=[\;]).+(?=[\?])";
            T1 = T2 = "";

            ASCIIEncoding asc = new ASCIIEncoding();
            // ASCIIEncoding decodes every byte above 0x7F as '?', which can move the last '?' that
            // the track lookaheads stop at.
            String strForReg = asc.GetString(data);                      //byte 轉 string

            //--------------------
            Char[] TrackSplitStr = new Char[] { '|' };

            Match match1 = Regex.Match(strForReg.Split(TrackSplitStr)[0], REG_TRK1, RegexOptions.IgnoreCase);
            if (match1.Success)
            {   //參 doc 4.1.7.6.2
                T1 = '%' + match1.Value + '?';
                TrkData_Overview.TrkContents[0] = T1;
                TrkData_Overview.ObfuscatedTrks[0] = T1;
            }
            // Split runs again on the whole string, and segment 1 is the text between the first
            // and second '|'. Example: "%ABC?|;123=45?" gives T2 ";123=45?"; with no match, slot 1
            // stays null.
            Match match2 = Regex.Match(strForReg.Split(TrackSplitStr)[1], REG_TRK2, RegexOptions.IgnoreCase);
            if (match2.Success)
            {
                T2 = ';' + match2.Value + '?';
                TrkData_Overview.TrkContents[1] = T2;
                TrkData_Overview.ObfuscatedTrks[1] = T2;
            }

            //按照Doc 4.2.2.13.2 Return於其他物件使用的格式定義
            RetTrackData.TrkContents = TrkData_Overview.TrkContents;
            // A fresh array of three nulls; no PAN is extracted by this parser.
            RetTrackData.EncryptedPans = new String[3];
            RetTrackData.ObfuscatedTrks = TrkData_Overview.ObfuscatedTrks;
            RetTrackData.EncryptedTrks = TrkData_Overview.ObfuscatedTrks;

        }


        /// <summary>
        /// Asks dev for the PID first; a result of 0 returns that PID as-is. On any other result it
        /// lists the VID/PID pairs from GetDevByVidPid and asks dev for the port of each pair in
        /// order. The first port number above 0 has its name, from GetPortNameByPortNo, placed in
        /// PID, and the loop stops. The returned code is then the last GetReaderPort result, or the
        /// original code if the list is empty.
        /// </summary>
        public int GetReaderPID(out byte[] PID)
        {
            int r = dev.GetReaderPID(out PID);
            if (r != 0) //if it is 0, everything is OK, Get PID success
            {
                List<DevPair_VidTid> RetVidPidArr;
                GetDevByVidPid(out RetVidPidArr);
                // The value from the failed call is discarded, so the caller sees null unless a
                // port is found below.
                PID = null;

                int i;
                int rPort = 0;
                for (i = 0; i < RetVidPidArr.Count; i++)
                {
                    r = dev.GetReaderPort(RetVidPidArr[i].VID, RetVidPidArr[i].PID, out rPort);
                    // A port number of 0 or below counts as not found, and the loop moves to the
                    // next pair.
                    if (rPort > 0)
                    {
                        PID = GetPortNameByPortNo(rPort);
                        break;
                    }
                }
            }
            return r;
        }

        public bool RetriveTagData(Byte[] cmd, out Byte[] tagarr)
        {
            tagarr = new Byte[0];
            return true;
        }

        public bool DET_DEK_command(Byte[] data, out Byte[] c9data)
        {
            c9data = new Byte[0];
            return true;
        }

        #region ISCR215EBase 的部分
        /// <summary>
        /// Serial settings are held by dev; these properties read and write it directly and keep no
        /// copy in this class.
        /// </summary>
        public Int32 BaudRate { get { return dev.BaudRate; } set { dev.BaudRate = value; } }
        /// <summary>
        /// Converts between BrataLio.UsbMode and the packet library's UsbMode by numeric cast, so
        /// both enums must keep the same underlying value for each mode.
        /// </summary>
        public UsbMode CommMode { get { return (BrataLio.UsbMode)dev.CommMode; } set { dev.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value; } }
        public Int32 DataBits { get { return dev.DataBits; } set { dev.DataBits = value; } }
        public Boolean IsOpen { get { return dev.IsOpen; } }
        public Int32 LastError { get { return dev.LastError; } }
        public Int32 Parity { get { return dev.Parity; } set { dev.Parity = value; } }
        public String PortName { get { return dev.PortName; } set { dev.PortName = value; } }
        public Int32 ReadBufferSize { get { return dev.ReadBufferSize; } }
        public Int32 ReadTimeout { get { return dev.ReadTimeout; } set { dev.ReadTimeout = value; } }
        public Int32 StopBits { get { return dev.StopBits; } set { dev.StopBits = value; } }
        public Int32 WriteBufferSize { get { return dev.WriteBufferSize; } }
        public Int32 WriteTimeout { get { return dev.WriteTimeout; } set { dev.WriteTimeout = value; } }

        /// <summary>
        /// Stops the transaction in two steps: dev.AbortTransaction, then an ASCII command written
        /// as a non-synchronous packet of type All. ReadByte consumes one byte of reply; its value
        /// and every failure code are ignored, so the method returns true whenever nothing throws.
        /// </summary>
        public Boolean AbortTransaction()
        {
            Console.WriteLine("AbortTransaction");
            dev.AbortTransaction();

            String TxnAbort = "QK00";
            Byte[] ByteTxnAbort = Encoding.ASCII.GetBytes(TxnAbort);

            dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.All, ByteTxnAbort);

            dev.ReadByte();
            return true; 
            
        }


        public Boolean AliveTest()
        {
            return dev.AliveTest();
            
        }

        /// <summary>
        /// Does nothing when dev is not open. Any exception from clearing the callback or closing
        /// is swallowed, so Close never throws and callers can tell the outcome only from IsOpen.
        /// </summary>
        public void Close()
        {
            try
            {
                if (dev.IsOpen)
                {
                    // Dereference DataReceived before closing the device.
                    dev.DataReceived = null;
                    dev.Close(false);
                }
            }
            catch (Exception)
            {
            }
            
        }

        public Int32 DelEmvConfData(Int32 config, Byte[] datain, out Byte[] buffer)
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
            Console.WriteLine("EmvAbortTransaction");

            return dev.EmvAbortTransaction();
        }

        /// <summary>
        /// Returns false without asking the device.
        /// </summary>
        public Boolean EmvCheckCardPresence()
        {
            return false;
        }

        public Int32 EmvGetTagValues(Byte[] datain, out Byte[] buffer)
        {
            return dev.EmvGetTagValues(datain, out buffer);      
        }

        public Int32 EmvGetTransactionData(Byte[] datain, out Byte[] buffer)
        {
            return dev.EmvGetTransactionData(datain, out buffer);      
        }

        public Int32 EmvOnlineProc(Byte[] datain)
        {
            return dev.EmvOnlineProc(datain);
            
        }

        public Int32 EmvSelectNextApp()
        {
            return dev.EmvSelectNextApp();       
        }

        public Int32 EmvSndIssuerScript(Byte[] datain)
        {
            return dev.EmvSndIssuerScript(datain);
        }

        public Int32 EmvSndRuntimeData(Byte[] datain, out Byte[] buffer)
        {
            return dev.EmvSndRuntimeData(datain, out buffer);
        }

        public Int32 EmvTransactionInit()
        {
            return dev.EmvTransactionInit();
       
        }

        public Int32 EmvTransStart(Byte[] datain)
        {
            return dev.EmvTransStart(datain);
       
        }

        public Int32 GetEmvConfList(Int32 config, out Byte[] buffer)
        {
            return dev.GetEmvConfList(config, out buffer);
        }

        public Int32 GetFWVersion(out Byte[] version)
        {
            return dev.GetFWVersion(out version);
        }

        public Int32 GetReaderSN(out Byte[] SN)
        {
            return dev.GetReaderSN(out SN);
        }

        public Int32 GetReaderTime(out Byte[] time)
        {
            return dev.GetReaderTime(out time);
        }


        public Int32 GetTamperEvidence(out Byte[] buffer)
        {
            return dev.GetTamperEvidence(out buffer);
        }

        /// <summary>
        /// Delegates to the three-argument overload with timeout 0. That overload does not pass a
        /// timeout on, so both overloads send the same request.
        /// </summary>
        public Int32 InsertCard(Boolean EnableMsr, Boolean EnableIcc)
        {
            return InsertCard(EnableMsr, EnableIcc, 0);
        }

        public Int32 MsrRetryCtrl(int retryCnt)
        {
            // Unsupported operations in this class throw System.Exception with message "No
            // Support" instead of returning an error code, so a caller going through ISCR215E must
            // catch the exception.
            throw new Exception("No Support");
        }
        public Int32 MsrSwipeInit()
        {
            throw new Exception("No Support");
        }
        public Int32 MsrTrkOutputCtrl(int flag)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// Returns true only when dev.Open returns 0, and false for any other code. Exceptions from
        /// dev.Open are rethrown by the bare throw with their original stack trace.
        /// </summary>
        public Boolean Open()
        {
                Int32 rResult = -1; 
                try
                {
                    rResult = dev.Open();
                    
                }
                catch (Exception)
                {
                    throw;
                }
                if (rResult == 0)
                    return true;
                else
                    return false;
        }

        public Boolean PktCommTest()
        {
            return dev.PktCommTest();        
        }

        public Int32 ReadByte()
        {
            return dev.ReadByte();
        }

        public Int32 ReadPacket(out Byte[] data)
        {
            return dev.ReadPacket(out data);
        }

        public Int32 SendBeeperCmd(Byte[] cmdbuffer)
        {
            return dev.SendBeeperCmd(cmdbuffer);
        }

        public Int32 SendLedCmd(Byte[] cmdbuffer)
        {
            return dev.SendLedCmd(cmdbuffer);
        }

        public Int32 SetBeeperBehavior(Boolean EnableDefaultUIBehavior)
        {
            return dev.SetBeeperBehavior(EnableDefaultUIBehavior);
        }

        public Int32 SetEmvAppConf(String path , out Byte[] buffer)
        {
            return dev.SetEmvAppConf(path, out buffer);
        }

        public Int32 SetEmvCapk(String path, out Byte[] buffer)
        {
            return dev.SetEmvCapk(path, out buffer);

        }

        public Int32 SetEmvDataFmtTbl(String path, out Byte[] buffer)
        {
            return dev.SetEmvDataFmtTbl(path, out buffer);

        }

        public Int32 SetEmvTermConf(String path, out Byte[] buffer)
        {
            
            return dev.SetEmvTermConf(path, out buffer);

        }

        public Int32 SetPCDTerminal(String path, out Byte[] buffer)
        {
            throw new Exception("No Support");
        }
        /// <summary>
        /// Maps a data-format name to a one-character code in output. Known names return null. Any
        /// other string, including case variants such as "AN" and a null temp, is copied to output
        /// unchanged and "Format_Err" is returned. Both "cn" and "d" give "5". Example: "an" sets
        /// output to "3" and returns null; "x" sets output to "x" and returns "Format_Err".
        /// </summary>
        private String Check_val(String temp, out String output)
        {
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
        /// Converts one byte to the char with the same code and returns it as a one-character
        /// string; for example, 0x41 gives "A".
        /// </summary>
        private String charStr(Byte input)
        {
            return (Convert.ToChar(input)).ToString();
        }
        public Int32 SetPCDAppl(String path, out Byte[] receive_buf)
        {
            throw new Exception("No Support");
        }

        public Int32 SetLedBehavior(Boolean EnableDefaultUIBehavior)
        {
            return dev.SetLedBehavior(EnableDefaultUIBehavior);
        }

        public Int32 SetReaderSN(Byte[] SN)
        {
            return dev.SetReaderSN(SN);
        }

        public Int32 SetReaderTime(DateTime time)
        {
            return dev.SetReaderTime(time);
        }

        public Int32 SetResetTime(Byte[] cmdbuffer)
        {
            return dev.SetResetTime(cmdbuffer);
        }

        public Int32 SetUsbMode(UsbMode mode)
        {
            return dev.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
        }

        public void Write(Byte[] buffer, Int32 offset, Int32 count)
        {
            dev.Write(buffer, offset, count);
            
        }

        public Int32 EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// Returns 1 with a null buffer, so callers must test the code before reading ByteKeyHash.
        /// </summary>
        public Int32 GetPublicKeyHash(out byte[] ByteKeyHash)
        {
            ByteKeyHash = null;
            return 1;
        }
        /// <summary>
        /// Same pattern: code 1 and a null ByteTID.
        /// </summary>
        public Int32 GetTerminalID(out byte[] ByteTID)
        {
            ByteTID = null;
            return 1;
        }

        /// <summary>
        /// IsTDES is not read, so the result is identical to the three-argument overload.
        /// </summary>
        public void ParseTrkData(Boolean IsTDES, MSRDataType type, byte[] data, out TrackData RetTrackData)
        {
            ParseTrkData(type, data, out RetTrackData);
        }

        /// <summary>
        /// TimeOut is not passed on; dev.InsertCard receives only the two enable flags.
        /// </summary>
        public Int32 InsertCard(Boolean EnableMsr, Boolean EnableIcc, Int32 TimeOut)
        {
            return dev.InsertCard(EnableMsr, EnableIcc);  
        }


        public Int32 SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            return 1;
        }

        public Int32 SetCerts(Int32 CertType, Byte[] x509CertBuf)
        {
            throw new Exception("No Support");
        }

        public void EnableMSR(Boolean bEnabled)
        { }

        #endregion

        #region ISCR215E

        /// <summary>
        /// Forwards the signature and parameter buffers to dev unchanged and returns its result
        /// code.
        /// </summary>
        public Int32 SetBbParam(Byte[] SignatureBuf, Byte[] bbParamBuf)
        {
            return dev.SetBbParam(SignatureBuf, bbParamBuf);
        }

        public Int32 SetExceptionTbl(Byte[] SignatureBuf, Byte[] bbParamBuf)
        {
            throw new Exception("No Support");
        }

        //TORLERIX interface
        public Int32 WriteSignal(Byte[] datain)
        {
            return 0;
        }

        public Boolean active_reader(Byte[] cmd)
        { 
            return true;
        }


        public Boolean skip_card_remove_procedure()
        {
            return true;
        }

        public Boolean Load_TORLERIX_Termianl(Byte[] datain)
        {
            return true;
        }
        public Boolean Load_TORLERIX_CAPK(Byte[] datain)
        {
            return true;
        }

        public Boolean Load_TORLERIX_CAC(Byte[] datain)
        {
            return true;
        }

        public Boolean transaction_completion(Byte[] cmd)
        {
            return true;
        }

        public Boolean Clear_TORLERIX_Config()
        {
            return true;
        }

        public void initSYLEDOR680setting()
        {
        }

        public Int32 PCDSendOnlineAuthCode(Byte[] data)
        {
            throw new Exception("No Support");
        }
        

        public Int32 DisplayLinePrompts(String data, out Byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public Int32 DisplayLine(String data)
        {
            throw new Exception("No Support");
        }

        public Int32 DisplayLinePrompts_MAC(String data, Int32 count, out Byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public Int32 EntryRequest(String echo, String timeout, String maxEntry, out String input)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// ISCR215E's separate _MSR and _EMV settings are implemented explicitly by forwarding to
        /// SCR215EBase rather than to dev, and they are reachable only through an ISCR215E
        /// reference.
        /// </summary>
        Int32 ISCR215E.BaudRate_MSR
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
        Int32 ISCR215E.BaudRate_EMV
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
        UsbMode ISCR215E.CommMode_MSR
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
        UsbMode ISCR215E.CommMode_EMV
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
        Int32 ISCR215E.DataBits_MSR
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
        Int32 ISCR215E.DataBits_EMV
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
        Int32 ISCR215E.Parity_MSR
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
        Int32 ISCR215E.Parity_EMV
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
        String ISCR215E.PortName_MSR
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
        String ISCR215E.PortName_EMV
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
        Int32 ISCR215E.StopBits_MSR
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
        Int32 ISCR215E.StopBits_EMV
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
        /// The per-channel version and PID queries also go to SCR215EBase; the public GetReaderPID
        /// above is the one that uses dev and the port-name fallback.
        /// </summary>
        Int32 ISCR215E.GetFWVersion_MSR(out Byte[] version)
        {
            return base.GetFWVersion_MSR(out version);
        }
        Int32 ISCR215E.GetFWVersion_EMV(out Byte[] version)
        {
            return base.GetFWVersion_EMV(out version);
        }
        Int32 ISCR215E.GetReaderPID_MSR(out Byte[] PID)
        {
            return base.GetReaderPID_MSR(out PID);
        }
        Int32 ISCR215E.GetReaderPID_EMV(out Byte[] PID)
        {
            return base.GetReaderPID_EMV(out PID);
        }

        #endregion

    }
#endregion
}

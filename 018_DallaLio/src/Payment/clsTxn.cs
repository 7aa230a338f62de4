/*
 * Builds card-payment request messages from three sources: settings read once from an INI file in
 * the constructor, the shared card-reader state in CardInfo and SysInfo.Info, and earlier
 * transaction rows fetched by STAN from SysInfo.Info.db. Each public CreateReqTxn method draws a
 * new STAN, builds a GMF message through a chain of Get helpers, serializes it to XML text, and
 * wraps it in a RequestType with client identity, version and timeout. STAN, reference and order
 * numbers come from counters kept in a per-terminal INI file and guarded by locks. Settlement
 * messages share static batch totals, so a batch opens with BeginBatch, carries its detail records
 * and closes with EndBatchCapture.
 */
using System;
using com.fiserv.Merchant.gmfV10_02;
using com.fiserv.ipg.ElementTypes_r13_0;
using Data_Interface.UPE_Support.MerchantInterface;
using PaymentServices.FiservAPI.LPS;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Concurrent;
using UPE_SysInfo;
using FileIO;
using BrataLio;
using biz = UPE_SysInfo.biz;

namespace Payment
{
    /// <summary>
    /// One instance holds one terminal's settings. Its counter locks belong to the instance, while
    /// the batch fields are static and shared by every instance in the process.
    /// </summary>
    public class clsTxn
    {
        /// <summary>
        /// Last value handed out by each counter. Zero means nothing is loaded yet, so the first
        /// call reads the persisted value from the terminal file; after that the cached value is
        /// used.
        /// </summary>
        long m_nSTAN = 0;
        long m_nRefNum = 0;
        long m_nOrderNum = 0;

        /// <summary>
        /// Batch state shared by all instances. BeginBatch sets it, each settlement detail advances
        /// it, and EndBatchCapture reads it, so only one batch can be open at a time in a process.
        /// </summary>
        static string BatchSTAN { get; set; }
        static int nBatchCt { get; set; }
        static double dBatchAmt { get; set; }

        /// <summary>
        /// There is one lock per counter, so drawing a STAN never waits on a reference or order
        /// number. Each lock only guards callers that use this same instance.
        /// </summary>
        object Lock_STAN = new object();
        object Lock_RefNum = new object();
        object Lock_OrderNum = new object();

        /// <summary>
        /// Path of the settings file, kept so WriteNewDID, WriteNewTerminaldata and
        /// SaveToFile_KeyID can reopen it later.
        /// </summary>
        private string IniFile { get; set; }

        public eEnvironment Env { get; set; }
        public bool GetDID { get; set; }
        public bool EmvKeyDownload { get; set; }
        public bool EmvKeyDownload_TestMode { get; set; }
        public bool UsePinLessPosDebitFlag { get; set; }
        public bool UseNetAccInd { get; set; }
        public string APP { get; set; }
        // Load2Card
        public string Auth { get { return GroupID + MerchID + "|" + TermID; } }
        public string DID { get; set; }
        public string GroupID { get; set; }
        public string MerchID { get; set; }
        public string PaymentTimeout { get; set; }
        public string PaymentURL { get; set; }
        public string SrsURL { get; set; }
        public string TPPID { get; set; }
        public string ServiceID { get; set; }
        public string TermID { get; set; }
        public string Ver { get; set; }
        public string TxnCrncy { get; set; }
        public string KeyID { get; set; }
        public string TknType { get; set; }
        public bool UseToken { get; set; }

        /// <summary>
        /// Counter file path, set once in the constructor from the TermID read there. For example,
        /// TermID "0002" gives TermPara_0002.ini in the application base directory.
        /// </summary>
        string TerminalParaFile { get; set; }

        /// <summary>
        /// Maps an AID or card number to a brand name using the ranges in CardRange.ini from the
        /// application base directory. GetCardType(out) relies on it.
        /// </summary>
        private clsCardType CardTypeCtrl { get; set; }

        /// <summary>
        /// Reads every setting from the given file up front, so later edits to the file reach this
        /// instance only through its Write methods. It also sets the key-download flag, settlement
        /// method and merchant mode on SysInfo.Info, which other code reads afterwards.
        /// </summary>
        public clsTxn(string PayIniFile)
        {
            CardTypeCtrl = new clsCardType(AppDomain.CurrentDomain.BaseDirectory + "CardRange.ini");

            this.IniFile = PayIniFile;

            clsIniFile IniFile = new clsIniFile(PayIniFile, true);
            string Section = "FirstData_Main";
            // The environment is clamped to 0 or 1 before the cast to eEnvironment, so a stored 5
            // becomes 1 and -2 becomes 0. A missing value gives 0.
            int nEnvironment = IniFile.ReadInt("FirstData_Main", "Environment", 0);
            if (nEnvironment < 0)
            {
                nEnvironment = 0;
            }
            if (nEnvironment > 1)
            {
                nEnvironment = 1;
            }
            Env = (eEnvironment)nEnvironment;
            GetDID = IniFile.ReadBool("FirstData_Main", "GetDID", false);
            EmvKeyDownload = IniFile.ReadBool("FirstData_Main", "EmvKeyDownload", false);
            SysInfo.Info.FirstDataEmvKeyDownload = EmvKeyDownload;
            EmvKeyDownload_TestMode = IniFile.ReadBool("FirstData_Main", "EmvKeyDownload_TestMode", false);
            // The test-mode flag is one-shot: once read as true, it is written back as false, so
            // only this start of the program sees it set.
            if (EmvKeyDownload_TestMode == true)
            {
                IniFile.WriteBool("FirstData_Main", "EmvKeyDownload_TestMode", false);
            }
            UsePinLessPosDebitFlag = IniFile.ReadBool("FirstData_Main", "UsePLPOSDebitFlg", false);
            UseNetAccInd = IniFile.ReadBool("FirstData_Main", "UseNetAccInd", false);
            // Kept as text. CreateReqTxn and its sibling methods send it as ClientTimeout only
            // when it is not empty; the inline note gives the range 0 to 45.
            PaymentTimeout = IniFile.ReadString(Section, "PaymentTimeout", "35");  // 0 ~ 45
            // Staging selects staging default URLs, and any other environment selects production
            // defaults. A value present in the file overrides either default.
            if (Env == eEnvironment.Staging)
            {
                PaymentURL = IniFile.ReadString(Section, "PaymentURL", "https://stg.dw.us.fdcnet.biz/rc");
                SrsURL = IniFile.ReadString(Section, "SrsURL", "https://stagingsupport.datawire.net/rc/srssoap/");
            }
            else
            {
                PaymentURL = IniFile.ReadString(Section, "PaymentURL", "https://prod.dw.us.fdcnet.biz/rc");
                SrsURL = IniFile.ReadString(Section, "SrsURL", "https://support.datawire.net/rc/srssoap/");
            }

            APP = IniFile.ReadString(Section, "APP", "RAPIDCONNECTSRS");
            ServiceID = IniFile.ReadString(Section, "ServiceID", "160");
            TPPID = IniFile.ReadString(Section, "TPPID", "RUN007");
            TxnCrncy = IniFile.ReadString(Section, "TxnCrncy", "840");
            Ver = IniFile.ReadString(Section, "Ver", "3");
            KeyID = IniFile.ReadString(Section, "KeyID", "");
            TknType = IniFile.ReadString(Section, "TknType", "");
            UseToken = IniFile.ReadBool(Section, "UseToken", false);
            // Settlement method and merchant mode are cast straight from the stored integers with
            // no range check, so an unlisted number becomes an unnamed enum value that matches
            // none of the branches comparing against named members.
            SysInfo.Info.SettlementMethod = (SysInfo.eSettlementMethod)IniFile.ReadInt(Section, "SettlementMethod", 1);

            System.Console.WriteLine("!!!!!!!!!!!!!!!!!!Info.SettlementMethod = " + SysInfo.Info.SettlementMethod);
            SysInfo.Info.MerchantMode = (SysInfo.eMerchantMode)IniFile.ReadInt(Section, "IndustryType", 1);  // 0 : Retail, 1 : Restaurant, 2 : Lodging

            // Only Retail reads the retail section; Restaurant, Lodging and any other mode read
            // the restaurant section. WriteNewDID and WriteNewTerminaldata choose their section by
            // the same rule.
            if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Retail)
            {
                Section = "FirstData_Retail";
            }
            else
            {
                Section = "FirstData_Restaurant";
            }
            DID = IniFile.ReadString(Section, "DID", "");
            GroupID = IniFile.ReadString(Section, "GroupID", "");
            MerchID = IniFile.ReadString(Section, "MerchID", "");
            TermID = IniFile.ReadString(Section, "TermID", "");
            // Built from the TermID just read, so the counters in GetLockData are kept per
            // terminal id.
            TerminalParaFile = AppDomain.CurrentDomain.BaseDirectory + "TermPara_" + TermID + ".ini";
        }

        /// <summary>
        /// Saves a new DID to the section chosen from IndustryType as stored in the file, not from
        /// the cached mode. Null or empty input writes nothing, and the in-memory DID property is
        /// left unchanged.
        /// </summary>
        public void WriteNewDID(string NewDID)
        {
            if (string.IsNullOrEmpty(NewDID))
            {
                return;
            }
            clsIniFile IniFile = new clsIniFile(this.IniFile, true);
            string Section;
            // The default here is Restaurant, so a file with no IndustryType gets the DID written
            // to the restaurant section.
            if (IniFile.ReadInt("FirstData_Main", "IndustryType", (int)SysInfo.eMerchantMode.Restaurant) == (int)SysInfo.eMerchantMode.Retail)
            {
                Section = "FirstData_Retail";
            }
            else
            {
                Section = "FirstData_Restaurant";
            }
            IniFile.WriteString(Section, "DID", NewDID);
        }

        /// <summary>
        /// Stores the new group, merchant and terminal ids both in the file and in the properties,
        /// so Auth and every later request use them. The token type goes to the main section. DID
        /// changes only when a non-empty value is given, which keeps the existing one otherwise.
        /// </summary>
        public void WriteNewTerminaldata(string GroupId, string MerchantId, string TerminalId, string TokenType, string DatawireId)
        {
            string Section;
            clsIniFile IniFile = new clsIniFile(this.IniFile, true);

            if (IniFile.ReadInt("FirstData_Main", "IndustryType", (int)SysInfo.eMerchantMode.Restaurant) == (int)SysInfo.eMerchantMode.Retail)
            {
                Section = "FirstData_Retail";
            }
            else
            {
                Section = "FirstData_Restaurant";
            }
            IniFile.WriteString(Section, "GroupID", GroupId);
            IniFile.WriteString(Section, "MerchID", MerchantId);
            IniFile.WriteString(Section, "TermID", TerminalId);
            IniFile.WriteString("FirstData_Main", "TknType", TokenType);
            if (!string.IsNullOrEmpty(DatawireId))
            {
                IniFile.WriteString(Section, "DID", DatawireId);
                this.DID = DatawireId;
            }
            this.GroupID = GroupId;
            this.MerchID = MerchantId;
            this.TermID = TerminalId;
            this.TknType = TokenType;
        }

        /// <summary>
        /// Updates KeyID in memory and in the main section of the file; any string, empty included,
        /// is written as given.
        /// </summary>
        public void SaveToFile_KeyID(string NewKeyID)
        {
            clsIniFile IniFile = new clsIniFile(this.IniFile, true);

            KeyID = NewKeyID;
            IniFile.WriteString("FirstData_Main", "KeyID", KeyID);
        }

        /// <summary>
        /// Builds ClientRef by padding the STAN to seven digits and appending "V" and the TPPID.
        /// For example, STAN "000123" with TPPID "ABC" gives "0000123VABC".
        /// </summary>
        public string GetClientRef(string STAN)
        {
            return STAN.PadLeft(7, '0') + "V" + TPPID;
        }

        /// <summary>
        /// Six-digit STAN that wraps after 999999, so 999999 is followed by "000001".
        /// </summary>
        public string GetSTAN()
        {
            return GetLockData(Lock_STAN, "STAN", 999999, 6, ref m_nSTAN);
        }

        /// <summary>
        /// Eleven-digit reference number that wraps after 99999999999 back to 1.
        /// </summary>
        public string GetRefNum()
        {
            return GetLockData(Lock_RefNum, "RefNum", 99999999999, 11, ref m_nRefNum);
        }

        /// <summary>
        /// Eight-digit order number that wraps after 99999999 back to 1.
        /// </summary>
        public string GetOrderNum()
        {
            return GetLockData(Lock_OrderNum, "OrderNum", 99999999, 8, ref m_nOrderNum);
        }

        /// <summary>
        /// Shared counter routine. Under the given lock it takes the cached value plus one, or on
        /// the first call the value stored under key Section in section Section of the terminal
        /// file plus one. A result above DataMax wraps to 1, then it is cached, written back and
        /// zero-padded to DataLen. For example, a stored 41 yields 42 and "000042" as a STAN. Any
        /// exception yields 1 without touching the cache.
        /// </summary>
        private string GetLockData(object Locker, string Section, long DataMax, int DataLen, ref long LockData)
        {
            // Enter is outside the try and Exit is in finally, so the lock is released even when
            // file access throws.
            System.Threading.Monitor.Enter(Locker);
            long Data = 0;

            try
            {
                clsIniFile IniFile = new clsIniFile(TerminalParaFile, true);

                // Once the cache is non-zero, this instance no longer reads the file, so numbers
                // written to the same file by another instance are not picked up.
                if (LockData != 0)
                {
                    Data = LockData + 1;
                }
                else
                {
                    Data = (long)IniFile.ReadLong(Section, Section, 0) + 1;
                }

                // Only values above DataMax reset, so DataMax itself is still handed out once
                // before the wrap.
                if (Data > DataMax)
                {
                    Data = 1;
                }
                LockData = Data;
                IniFile.WriteLong(Section, Section, LockData);
            }
            catch (Exception exc)
            {
                Data = 1;
            }
            finally
            {
                System.Threading.Monitor.Exit(Locker);
            }

            // Data never exceeds DataMax, whose digit count equals DataLen at every call site, so
            // padding only ever adds zeros and never has to cut.
            return Data.ToString().PadLeft(DataLen, '0');
        }

        /// <summary>
        /// Builds a sale, preauth, return or completion request. STAN returns the new number. If
        /// OrigSTAN is empty on entry, it returns that same new STAN, so the caller can store this
        /// transaction as its own origin.
        /// </summary>
        public biz.fdcnet.us.dw.prod.RequestType CreateReqTxn(ref string STAN, ref string OrigSTAN, TxnTypeType TxnType, double dTxnAmt, double dTipAmt, ref ConcurrentDictionary<string, string> DataPool, bool IsFallback)
        {
            // The STAN is drawn first so that ClientRef and the GMF CommonGrp carry the same
            // number.
            STAN = GetSTAN();
            biz.fdcnet.us.dw.prod.RequestType ReqTxn = new biz.fdcnet.us.dw.prod.RequestType();
            ReqTxn.ReqClientID = GetReqClientID(STAN, DID);  // Load2Card
            ReqTxn.Item = GetTxnType(OrigSTAN, TxnType, STAN, dTxnAmt, dTipAmt, ref DataPool, IsFallback);
            ReqTxn.Version = Ver;
            if (!string.IsNullOrEmpty(PaymentTimeout))
            {
                ReqTxn.ClientTimeout = PaymentTimeout;
            }
            

            // This runs after the payload is built, so GetTxnType still receives the original,
            // possibly empty, OrigSTAN.
            if (string.IsNullOrEmpty(OrigSTAN))
            {
                OrigSTAN = STAN;
            }

            return ReqTxn;
        }

        /// <summary>
        /// Builds a void or reversal of the stored transaction OrigSTAN. For full and ISO reversals
        /// the amount passed in is replaced by the stored amount inside GetCreditReq_VoidReversal.
        /// </summary>
        public biz.fdcnet.us.dw.prod.RequestType CreateReqTxn_VoidReversal(string OrigSTAN, double dVoidReversalAmt, ReversalIndType ReversalType, ref ConcurrentDictionary<string, string> DataPool)
        {
            string STAN = GetSTAN();
            biz.fdcnet.us.dw.prod.RequestType ReqTxn = new biz.fdcnet.us.dw.prod.RequestType();
            ReqTxn.ReqClientID = GetReqClientID(STAN, DID);  // Load2Card
            ReqTxn.Item = GetTxnType_VoidReversal(ReversalType, dVoidReversalAmt, STAN, OrigSTAN, ref DataPool);
            ReqTxn.Version = Ver;
            if (!string.IsNullOrEmpty(PaymentTimeout))
            {
                ReqTxn.ClientTimeout = PaymentTimeout;
            }
            return ReqTxn;
        }

        /// <summary>
        /// Builds one settlement message: BeginBatch, a detail for OrigSTAN, or EndBatchCapture.
        /// Callers must keep that order because the batch count and total are static fields that
        /// these calls reset, advance and read.
        /// </summary>
        public biz.fdcnet.us.dw.prod.RequestType CreateReqTxn_Settlement(TxnTypeType TxnType, string OrigSTAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            string STAN = GetSTAN();
            biz.fdcnet.us.dw.prod.RequestType ReqTxn = new biz.fdcnet.us.dw.prod.RequestType();
            ReqTxn.ReqClientID = GetReqClientID(STAN, DID);  // Load2Card
            ReqTxn.Item = GetTxnType_Settlement(TxnType, OrigSTAN, STAN, ref DataPool);
            ReqTxn.Version = Ver;
            if (!string.IsNullOrEmpty(PaymentTimeout))
            {
                ReqTxn.ClientTimeout = PaymentTimeout;
            }
            return ReqTxn;
        }

        /// <summary>
        /// Builds a TA message for the key presence query or the encrypt-and-tokenize call handled
        /// in GetTaReq; DataPool supplies CAKeyID or KeyID.
        /// </summary>
        public biz.fdcnet.us.dw.prod.RequestType CreateReqTxn_TA(TxnTypeType TxnType, ref ConcurrentDictionary<string, string> DataPool)
        {
            string STAN = GetSTAN();
            biz.fdcnet.us.dw.prod.RequestType ReqTxn = new biz.fdcnet.us.dw.prod.RequestType();
            ReqTxn.ReqClientID = GetReqClientID(STAN, DID);  // Load2Card
            ReqTxn.Item = GetTxnType_TA(TxnType, STAN, ref DataPool);
            ReqTxn.Version = Ver;
            if (!string.IsNullOrEmpty(PaymentTimeout))
            {
                ReqTxn.ClientTimeout = PaymentTimeout;
            }
            return ReqTxn;
        }

        /// <summary>
        /// Parses an int and returns 0 for null, empty or non-numeric text. For example, "0007"
        /// gives 7 and "x" gives 0.
        /// </summary>
        private int GetData(string strData)
        {
            int nData = 0;

            try
            {
                if (string.IsNullOrEmpty(strData))
                {
                    return nData;
                }
                if (!int.TryParse(strData, out nData))
                {
                    nData = 0;
                }
            }
            catch (Exception exc)
            {
                nData = 0;
            }
            return nData;
        }

        /// <summary>
        /// Builds the first EMV key download request, always inside an InitiateSession envelope
        /// holding a GMF admin message. It advances FileBlockSeqNum in DataPool so that the block
        /// requests from CreateReqTxn_EmvKeyDownload continue the same sequence.
        /// </summary>
        public biz.fdcnet.us.dw.prod.RequestType CreateReqTxn_EmvKeyDownload_InitiateSession(ref ConcurrentDictionary<string, string> DataPool)
        {
            TxnTypeType TxnType = TxnTypeType.GMF_Msg;
            string STAN = GetSTAN();
            // Transmission time is UTC and local time is the machine clock; both are formatted as
            // 14 digits, yyyyMMddHHmmss.
            DateTime UTCNow_GMFS = DateTime.Now.ToUniversalTime();
            DateTime UTCNow_App = DateTime.Now;
            string strTrmsnDate = UTCNow_GMFS.ToString("yyyyMMddHHmmss");
            string strLocalDate = UTCNow_App.ToString("yyyyMMddHHmmss");
            int nFBSeq;
            // A missing key starts the block sequence at 1; otherwise the stored value plus one is
            // used and written back padded to four digits. For example, "0003" becomes "0004", and
            // unparsable text restarts at "0001".
            if (DataPool.ContainsKey("FileBlockSeqNum"))
            {
                 nFBSeq = GetData(DataPool["FileBlockSeqNum"]) + 1;
            }
            else
            {
                nFBSeq = 1;  // 초기값1으로 시작하여 증가
            }
            string strFBSeq = nFBSeq.ToString().PadLeft(4,'0');
            DataPool["FileBlockSeqNum"] = strFBSeq;


            FunCodeType FunCode;
            // Only whether the key exists matters, not its value: present asks for a resend,
            // absent asks for a new or further block.
            if (DataPool.ContainsKey("FunctionCode"))
            {
                FunCode = FunCodeType.ReqResend;  // "5";  // 4 byte :  
            }
            else
            {
                FunCode = FunCodeType.ReqNewOrMore;  // "1";  // 4 byte :  
            }
            int nFileOffset;
            // Offset inside the key file to request. A missing or unparsable value gives 0, which
            // asks for the start of the file.
            if (DataPool.ContainsKey("RequestedFileOffset"))
            {
                nFileOffset = GetData(DataPool["RequestedFileOffset"]);
            }
            else
            {
                nFileOffset = 0;
            }
            string strFileOffset = nFileOffset.ToString(); // 최초 다운로드는 0 설정, 이후 다음 몇번째를 달라는거
            // FBData is sent as a single space and the requested maximum block size is fixed at
            // 999.
            string strFBData = " ";
            string strReqFBMaxSize = "999";

            GMFMessageVariants ReqMessage = new GMFMessageVariants()
            {
                Item = new AdminRequestDetails()
                {
                    CommonGrp = new CommonGrp()
                    {
                        TxnType = TxnType,
                        TxnTypeSpecified = true,
                        LocalDateTime = strLocalDate,  // 20160712121212
                        TrnmsnDateTime = strTrmsnDate,  // 20160712121500
                        STAN = STAN,  // 10000000
                        TPPID = TPPID,  // Datawire supplied TPPID
                        TermID = TermID,  // 0002
                        MerchID = MerchID,
                        GroupID = GroupID
                    },
                    FileDLGrp = new FileDLGrp()
                    {
                        FileTypeSpecified = true,
                        FileType = FileTypeType.EMVKD,
                        FBSeq = strFBSeq,
                        FunCodeSpecified = true,
                        FunCode = FunCode,
                        ReqFileOffset = strFileOffset,
                        FBData = strFBData,
                        ReqFBMaxSize = strReqFBMaxSize
                    }
                }
            };
            // The XML text of ReqMessage becomes the text payload of the InitiateSession envelope,
            // tagged with the configured ServiceID.
            biz.fdcnet.us.dw.prod.InitiateSessionType ReqTxn_IniSession = new biz.fdcnet.us.dw.prod.InitiateSessionType()
            {
                Payload = new biz.fdcnet.us.dw.prod.PayloadType()
                {
                    EncodingSpecified = true,
                    Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                    Value = GMFToXml(ReqMessage)
                },
                ServiceID = ServiceID
            };
            biz.fdcnet.us.dw.prod.RequestType ReqTxn = new biz.fdcnet.us.dw.prod.RequestType();
            ReqTxn.ReqClientID = GetReqClientID(STAN, DID);  // Load2Card
            ReqTxn.Version = Ver;
            if (!string.IsNullOrEmpty(PaymentTimeout))
            {
                ReqTxn.ClientTimeout = PaymentTimeout;
            }
            ReqTxn.Item = ReqTxn_IniSession;
            return ReqTxn;
        }

        /// <summary>
        /// Builds a key download block request and wraps it in the envelope named by ItemTxnType:
        /// InitiateSessionType, SessionTransactionType, TerminateSessionType, or a plain
        /// transaction for any other string. Session and terminate envelopes take DataPool's
        /// SessionContext when present, linking them to an open session.
        /// </summary>
        public biz.fdcnet.us.dw.prod.RequestType CreateReqTxn_EmvKeyDownload(ref ConcurrentDictionary<string, string> DataPool, string ItemTxnType)
        {
            TxnTypeType TxnType = TxnTypeType.GMF_Msg;
            string STAN = GetSTAN();
            DateTime UTCNow_GMFS = DateTime.Now.ToUniversalTime();
            string strTrmsnDate = UTCNow_GMFS.ToString("yyyyMMddHHmmss");
            DateTime UTCNow_App = DateTime.Now;
            string strLocalDate = UTCNow_App.ToString("yyyyMMddHHmmss");

            int nFBSeq;
            if (DataPool.ContainsKey("FileBlockSeqNum"))
            {
                nFBSeq = GetData(DataPool["FileBlockSeqNum"]) + 1;
            }
            else
            {
                nFBSeq = 1;  // 초기값1으로 시작하여 증가
            }
            string strFBSeq = nFBSeq.ToString().PadLeft(4, '0');

            // The counter is written back before the envelope is chosen, so every call advances
            // it, terminate requests included.
            DataPool["FileBlockSeqNum"] = strFBSeq;

            FunCodeType FunCode;
            if (DataPool.ContainsKey("FunctionCode"))
            {
                FunCode = FunCodeType.ReqResend;  // "5";  // 4 byte :  
            }
            else
            {
                FunCode = FunCodeType.ReqNewOrMore;  // "1";  // 4 byte :  
            }

            int nFileOffset;
            if (DataPool.ContainsKey("RequestedFileOffset"))
            {
                nFileOffset = GetData(DataPool["RequestedFileOffset"]);
            }
            else
            {
                nFileOffset = 0;
            }
            string strFileOffset = nFileOffset.ToString(); // 최초 다운로드는 0 설정, 이후 다음 몇번째를 달라는거
            string strFBData = " ";
            string strReqFBMaxSize = "999";

            GMFMessageVariants ReqMessage = new GMFMessageVariants()
            {
                Item = new AdminRequestDetails()
                {
                    CommonGrp = new CommonGrp()
                    {
                        TxnType = TxnType,
                        TxnTypeSpecified = true,
                        LocalDateTime = strLocalDate,  // 20160712121212
                        TrnmsnDateTime = strTrmsnDate,  // 20160712121500
                        STAN = STAN,  // 10000000
                        TPPID = TPPID,  // Datawire supplied TPPID
                        TermID = TermID,  // 0002
                        MerchID = MerchID,
                        GroupID = GroupID
                    },
                    FileDLGrp = new FileDLGrp()
                    {
                        FileTypeSpecified = true,
                        FileType = FileTypeType.EMVKD,
                        FBSeq = strFBSeq,
                        FunCodeSpecified = true,
                        FunCode = FunCode,
                        ReqFileOffset = strFileOffset,
                        FBData = strFBData,
                        ReqFBMaxSize = strReqFBMaxSize
                    }
                }
            };

            biz.fdcnet.us.dw.prod.RequestType ReqTxn = new biz.fdcnet.us.dw.prod.RequestType();
            ReqTxn.ReqClientID = GetReqClientID(STAN, DID);  // Load2Card
            ReqTxn.Version = Ver;
            if (!string.IsNullOrEmpty(PaymentTimeout))
            {
                ReqTxn.ClientTimeout = PaymentTimeout;
            }
            // The names are compared exactly and case-sensitively, so a misspelled or differently
            // cased name falls through to the plain transaction envelope.
            if (ItemTxnType == "InitiateSessionType")
            {
                ReqTxn.Item = GetTxn_InitiateSession(ReqMessage);
            }
            else if (ItemTxnType == "SessionTransactionType")
            {
                ReqTxn.Item = GetTxn_SessionTransaction(ReqMessage);
                // Copies the session context saved in DataPool onto the envelope just assigned;
                // when there is none, the envelope goes out without it.
                if (DataPool.ContainsKey("SessionContext"))
                {
                    ((biz.fdcnet.us.dw.prod.SessionTransactionType)ReqTxn.Item).SessionContext = DataPool["SessionContext"];
                }
            }
            else if (ItemTxnType == "TerminateSessionType")
            {
                ReqTxn.Item = GetTxn_TerminateSession(ReqMessage);
                if (DataPool.ContainsKey("SessionContext"))
                {
                    ((biz.fdcnet.us.dw.prod.TerminateSessionType)ReqTxn.Item).SessionContext = DataPool["SessionContext"];
                }
            }
            else
            {
                ReqTxn.Item = GetTxn_Transaction(ReqMessage);
            }
            return ReqTxn;
        }

        /// <summary>
        /// Wraps the serialized message in a plain transaction envelope with the configured
        /// ServiceID.
        /// </summary>
        private biz.fdcnet.us.dw.prod.TransactionType GetTxn_Transaction(GMFMessageVariants ReqMessage)
        {
            biz.fdcnet.us.dw.prod.TransactionType ReqTxn_Txn = new biz.fdcnet.us.dw.prod.TransactionType()
            {
                Payload = new biz.fdcnet.us.dw.prod.PayloadType()
                {
                    EncodingSpecified = true,
                    Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                    Value = GMFToXml(ReqMessage)
                },
                ServiceID = ServiceID
            };
            return ReqTxn_Txn;
        }

        /// <summary>
        /// Gives the same payload as GetTxn_Transaction, but in an InitiateSession envelope.
        /// </summary>
        private biz.fdcnet.us.dw.prod.InitiateSessionType GetTxn_InitiateSession(GMFMessageVariants ReqMessage)
        {
            biz.fdcnet.us.dw.prod.InitiateSessionType ReqTxn_Txn = new biz.fdcnet.us.dw.prod.InitiateSessionType()
            {
                Payload = new biz.fdcnet.us.dw.prod.PayloadType()
                {
                    EncodingSpecified = true,
                    Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                    Value = GMFToXml(ReqMessage)
                },
                ServiceID = ServiceID
            };
            return ReqTxn_Txn;
        }

        /// <summary>
        /// Session envelope with a text payload and no ServiceID; the caller attaches the
        /// SessionContext.
        /// </summary>
        private biz.fdcnet.us.dw.prod.SessionTransactionType GetTxn_SessionTransaction(GMFMessageVariants ReqMessage)
        {
            biz.fdcnet.us.dw.prod.SessionTransactionType ReqTxn_Txn = new biz.fdcnet.us.dw.prod.SessionTransactionType()
            {
                Payload = new biz.fdcnet.us.dw.prod.PayloadType()
                {
                    EncodingSpecified = true,
                    Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                    Value = GMFToXml(ReqMessage)
                }
            };
            return ReqTxn_Txn;
        }
       
        /// <summary>
        /// Terminate envelope whose payload only sets text encoding and has no ServiceID; the
        /// caller attaches the SessionContext.
        /// </summary>
        private biz.fdcnet.us.dw.prod.TerminateSessionType GetTxn_TerminateSession(GMFMessageVariants ReqMessage)
        {
            biz.fdcnet.us.dw.prod.TerminateSessionType ReqTxn_Txn = new biz.fdcnet.us.dw.prod.TerminateSessionType()
            {
                Payload = new biz.fdcnet.us.dw.prod.PayloadType()
                {
                    EncodingSpecified = true,
                    Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                }
            };
            return ReqTxn_Txn;
        }

         /// <summary>
         /// Asks for the status of the EMV key file with function code ReqAppQuery, sending the
         /// size, CRC and creation date held in DataPool. It does not read or change
         /// FileBlockSeqNum, so it can run before or between downloads.
         /// </summary>
         public biz.fdcnet.us.dw.prod.RequestType CreateReqTxn_EmvKeyQueryStatus(ref ConcurrentDictionary<string, string> DataPool)
        {
            TxnTypeType TxnType = TxnTypeType.GMF_Msg;
            string STAN = GetSTAN();
            DateTime UTCNow_GMFS = DateTime.Now.ToUniversalTime();
            string strTrmsnDate = UTCNow_GMFS.ToString("yyyyMMddHHmmss");
            DateTime UTCNow_App = DateTime.Now;
            string strLocalDate = UTCNow_App.ToString("yyyyMMddHHmmss");
            //; For a new query, there will be no values for FileSize, FileCRC16 or CurrFileCreationDt in the DataWire download profile

            string FileSize = "";
            // Each missing key leaves an empty string, so the field is still set, just blank.
            if (DataPool.ContainsKey("FileSize"))
            {
                FileSize = DataPool["FileSize"];
            }
            string FileCRC16 = "";
            if (DataPool.ContainsKey("FileCRC16"))
            {
                FileCRC16 = DataPool["FileCRC16"];
            }
            string CurrFileCreationDt = "";
            if (DataPool.ContainsKey("CurrFileCreationDt"))
            {
                CurrFileCreationDt = DataPool["CurrFileCreationDt"];
            }
            FunCodeType FunCode = FunCodeType.ReqAppQuery;  // "0";  

            GMFMessageVariants ReqMessage = new GMFMessageVariants()
            {
                Item = new AdminRequestDetails()
                {
                    CommonGrp = new CommonGrp()
                    {
                        TxnType = TxnType,
                        TxnTypeSpecified = true,
                        LocalDateTime = strLocalDate,  // 20160712121212
                        TrnmsnDateTime = strTrmsnDate,  // 20160712121500
                        STAN = STAN,  // 10000000
                        TPPID = TPPID,  // Datawire supplied TPPID
                        TermID = TermID,  // 0002
                        MerchID = MerchID,
                        GroupID = GroupID
                    },
                    FileDLGrp = new FileDLGrp()
                    {
                        FileTypeSpecified = true,
                        FileType = FileTypeType.EMVKD,
                        FunCodeSpecified = true,
                        FunCode = FunCode,
                        FileSize = FileSize,
                        CurrFileCreationDt = CurrFileCreationDt,
                        FileCRC16 = FileCRC16
                    }
                }
            };

            biz.fdcnet.us.dw.prod.TransactionType ReqTxn_Txn = new biz.fdcnet.us.dw.prod.TransactionType()
            {
                Payload = new biz.fdcnet.us.dw.prod.PayloadType()
                {
                    EncodingSpecified = true,
                    Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                    Value = GMFToXml(ReqMessage)
                },
                ServiceID = ServiceID
            };

            biz.fdcnet.us.dw.prod.RequestType ReqTxn = new biz.fdcnet.us.dw.prod.RequestType();
            ReqTxn.ReqClientID = GetReqClientID(STAN, DID);  // Load2Card
            ReqTxn.Version = Ver;
            if (!string.IsNullOrEmpty(PaymentTimeout))
            {
                ReqTxn.ClientTimeout = PaymentTimeout;
            }
            ReqTxn.Item = ReqTxn_Txn;
            return ReqTxn;
        }
        
        /// <summary>
        /// Identity block shared by every request: the configured app name, the Auth string, a
        /// ClientRef derived from this STAN, and the DID passed in.
        /// </summary>
        private biz.fdcnet.us.dw.prod.ReqClientIDType GetReqClientID(string STAN, string DID)
        {
            biz.fdcnet.us.dw.prod.ReqClientIDType ReqClientID = new biz.fdcnet.us.dw.prod.ReqClientIDType()
            {
                App = APP,  // RAPIDCONNECTSRS
                Auth = Auth, // GroupId + MerchId + "|" + TerminalId;
                ClientRef = GetClientRef(STAN),  // STAN.PadLeft(7, '0') + "V" + TPPID; // 최대 15 characters
                DID = DID
            };

            return ReqClientID;
        }

        /// <summary>
        /// Wraps GetPayload's text in a transaction envelope with the ServiceID. GetTxnType_*,
        /// GetPayload_* and GetGMF_* form parallel three-step chains for the sale, void/reversal,
        /// settlement and TA request kinds.
        /// </summary>
        private biz.fdcnet.us.dw.prod.TransactionType GetTxnType(string OrigSTAN, TxnTypeType TxnType, string STAN, double dTxnAmt, double dTipAmt, ref ConcurrentDictionary<string, string> DataPool, bool IsFallback)
        {
            biz.fdcnet.us.dw.prod.TransactionType ReqTxn = new biz.fdcnet.us.dw.prod.TransactionType()
            {
                Payload = GetPayload(OrigSTAN, TxnType, STAN, dTxnAmt, dTipAmt, ref DataPool, IsFallback),
                ServiceID = ServiceID,  // 160
            };

            return ReqTxn;
        }

        private biz.fdcnet.us.dw.prod.TransactionType GetTxnType_VoidReversal(ReversalIndType ReversalType, double dVoidReversalAmt, string STAN, string OrigSTAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            biz.fdcnet.us.dw.prod.TransactionType ReqTxn = new biz.fdcnet.us.dw.prod.TransactionType()
            {
                Payload = GetPayload_VoidReversal(ReversalType, dVoidReversalAmt, STAN, OrigSTAN, ref DataPool),
                ServiceID = ServiceID,  // 160
            };

            return ReqTxn;
        }

        private biz.fdcnet.us.dw.prod.TransactionType GetTxnType_Settlement(TxnTypeType TxnType, string OrigSTAN, string STAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            biz.fdcnet.us.dw.prod.TransactionType ReqTxn = new biz.fdcnet.us.dw.prod.TransactionType()
            {
                Payload = GetPayload_Settlement(TxnType, OrigSTAN, STAN, ref DataPool),
                ServiceID = ServiceID,  // 160
            };

            return ReqTxn;
        }

        private biz.fdcnet.us.dw.prod.TransactionType GetTxnType_TA(TxnTypeType TxnType, string STAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            biz.fdcnet.us.dw.prod.TransactionType ReqTxn = new biz.fdcnet.us.dw.prod.TransactionType()
            {
                Payload = GetPayload_TA(TxnType, STAN, ref DataPool),
                ServiceID = ServiceID,  // 160
            };

            return ReqTxn;
        }

        /// <summary>
        /// Text payload holding the GMF XML produced by GetGMF.
        /// </summary>
        private biz.fdcnet.us.dw.prod.PayloadType GetPayload(string OrigSTAN, TxnTypeType TxnType, string STAN, double dTxnAmt, double dTipAmt, ref ConcurrentDictionary<string, string> DataPool, bool IsFallback)
        {
            biz.fdcnet.us.dw.prod.PayloadType ReqPayload = new biz.fdcnet.us.dw.prod.PayloadType()
            {
                EncodingSpecified = true,
                Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                Value = GetGMF(OrigSTAN, TxnType, STAN, dTxnAmt, dTipAmt, ref DataPool, IsFallback)
            };

            return ReqPayload;
        }

        private biz.fdcnet.us.dw.prod.PayloadType GetPayload_VoidReversal(ReversalIndType ReversalType, double dVoidReversalAmt, string STAN, string OrigSTAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            biz.fdcnet.us.dw.prod.PayloadType ReqPayload = new biz.fdcnet.us.dw.prod.PayloadType()
            {
                EncodingSpecified = true,
                Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                Value = GetGMF_VoidReversal(ReversalType, dVoidReversalAmt, STAN, OrigSTAN, ref DataPool)
            };

            return ReqPayload;
        }

        private biz.fdcnet.us.dw.prod.PayloadType GetPayload_Settlement(TxnTypeType TxnType, string OrigSTAN, string STAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            biz.fdcnet.us.dw.prod.PayloadType ReqPayload = new biz.fdcnet.us.dw.prod.PayloadType()
            {
                EncodingSpecified = true,
                Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                Value = GetGMF_Settlement(TxnType, OrigSTAN, STAN, ref DataPool)
            };

            return ReqPayload;
        }

        private biz.fdcnet.us.dw.prod.PayloadType GetPayload_TA(TxnTypeType TxnType, string STAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            biz.fdcnet.us.dw.prod.PayloadType ReqPayload = new biz.fdcnet.us.dw.prod.PayloadType()
            {
                EncodingSpecified = true,
                Encoding = biz.fdcnet.us.dw.prod.PayloadTypeEncoding.Text,
                Value = GetGMF_TA(TxnType, STAN, ref DataPool)
            };

            return ReqPayload;
        }

        /// <summary>
        /// Serializes the message with XmlSerializer into a UTF-8 memory stream and decodes the
        /// bytes back to a string. Encoding.UTF8 makes the writer emit a byte-order mark, which
        /// decodes to one leading character; Substring(1) drops it so the text starts at the XML
        /// declaration.
        /// </summary>
        private string GMFToXml(GMFMessageVariants ReqMessage)
        {
            string strReqMessage = null;

            MemoryStream mStream = new MemoryStream();
            XmlSerializer xmlSer = new XmlSerializer(ReqMessage.GetType());
            XmlTextWriter xmlWriter = new XmlTextWriter(mStream, Encoding.UTF8);
            xmlSer.Serialize(xmlWriter, ReqMessage);

            // BaseStream is the stream passed to the writer, so this only reassigns the same
            // MemoryStream.
            mStream = (MemoryStream)xmlWriter.BaseStream;

            strReqMessage = Encoding.UTF8.GetString(mStream.ToArray());
            strReqMessage = strReqMessage.Substring(1, strReqMessage.Length - 1);
            mStream.Close();

            return strReqMessage;
        }

        /// <summary>
        /// Chooses the request body. A completion is rebuilt from the stored preauth; a return with
        /// neither encrypted nor plain Track2 in CardInfo rebuilds card data from the stored
        /// transaction; anything else uses the card data just read.
        /// </summary>
        private string GetGMF(string OrigSTAN, TxnTypeType TxnType, string STAN, double dTxnAmt, double dTipAmt, ref ConcurrentDictionary<string, string> DataPool, bool IsFallback)
        {
            GMFMessageVariants ReqMessage = new GMFMessageVariants();

            if (TxnType == TxnTypeType.Preauth_Completion_Response)
            {
                ReqMessage.Item = GetCreditReq_Completion(OrigSTAN, STAN, dTxnAmt, dTipAmt, ref DataPool);
            }
            else if (TxnType == TxnTypeType.Ret && 
                string.IsNullOrEmpty(BrataLio.CardInfo.Track2_2_Encrypted_Track) &&
                string.IsNullOrEmpty(BrataLio.CardInfo.Track2))
            {
                ReqMessage.Item = GetCreditReq_RefundNoCard(OrigSTAN, STAN, dTxnAmt, dTipAmt, ref DataPool);
            }
            else
            {
                ReqMessage.Item = GetCreditReq(TxnType, STAN, dTxnAmt, dTipAmt, ref DataPool, IsFallback);
            }
            return GMFToXml(ReqMessage);
        }

        private string GetGMF_VoidReversal(ReversalIndType ReversalType, double dVoidReversalAmt, string STAN, string OrigSTAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            GMFMessageVariants ReqMessage = new GMFMessageVariants();

            ReqMessage.Item = GetCreditReq_VoidReversal(ReversalType, dVoidReversalAmt, STAN, OrigSTAN, ref DataPool);

            return GMFToXml(ReqMessage);
        }

        private string GetGMF_Settlement(TxnTypeType TxnType, string OrigSTAN, string STAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            GMFMessageVariants ReqMessage = new GMFMessageVariants();

            ReqMessage.Item = GetCreditReq_Settlement(TxnType, OrigSTAN, STAN, ref DataPool);

            return GMFToXml(ReqMessage);
        }

        private string GetGMF_TA(TxnTypeType TxnType, string STAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            GMFMessageVariants ReqMessage = new GMFMessageVariants();

            ReqMessage.Item = GetTaReq(STAN, TxnType, ref DataPool);

            return GMFToXml(ReqMessage);
        }

        /// <summary>
        /// Builds a request from the card just read: common fields, card and brand groups, EMV data
        /// for chip reads, a TA group for encrypted readers, additional amounts and AVS fields.
        /// Order matters because GetCardType writes CardInfo.CardType and GetEmvGrp appends tags to
        /// CardInfo.EmvData.
        /// </summary>
        private CreditRequestDetails GetCreditReq(TxnTypeType TxnType, string STAN, double dTxnAmt, double dTipAmt, ref ConcurrentDictionary<string, string> DataPool, bool IsFallback)
        {
            #region // set common data
            CreditRequestDetails CreditReqDetail = new CreditRequestDetails();
            CreditReqDetail.CommonGrp = GetCommonGrp(STAN, TxnType, dTxnAmt, "", "", IsFallback);

            CardTypeType CardType;
            // GetCardType runs here for the log line and again on the next line; both runs compute
            // and store the same result.
            System.Console.WriteLine("GetCardType(out CardType) == " + GetCardType(out CardType));
            // When no brand is found, CardType keeps the Visa default set inside GetCardType, and
            // that value still reaches GetEmvGrp below.
            if (GetCardType(out CardType))
            {
                CreditReqDetail.CardGrp = GetCardGrp(CardType);
                // Only Visa and MasterCard get a brand group here; other brands send none.
                if (CardType == CardTypeType.Visa)
                {
                    CreditReqDetail.Item = GetVisaGrp(TxnType);
                }
                else if (CardType == CardTypeType.MasterCard)
                {
                    CreditReqDetail.Item = GetMasterGrp(TxnType);
                }
            }
            // EMV data goes with contact reads and with contactless reads not in "MSR" mode;
            // swiped and keyed cards send none.
            if (CardInfo.CardInsertMode == eCardInsertMode.Contact || (CardInfo.CardInsertMode == eCardInsertMode.Contactless && CardInfo.ContactlessPOSEntry != "MSR"))
            {
                CreditReqDetail.EMVGrp = GetEmvGrp(CardType);
            }

            // && binds before ||, so a TA group is added for UpaySwiper or ACR128 without
            // clear-text data, or when no reader is attached but UpaySwiper is configured and the
            // track is not Track1.
            if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UpaySwiper && CardInfo.ClearTextData == false ||
               SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR128 && CardInfo.ClearTextData == false ||
               SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.None &&
                   SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.UpaySwiper &&
                   CardInfo.TrackDataType != eTrackDataType.Track1)
            {
                CreditReqDetail.TAGrp = GetTaGrp();
            }

            // Returns carry no additional amount group; other types get the partial-approval
            // capability from GetAddtlAmtGrp.
            if (TxnType != TxnTypeType.Ret)
            {
                CreditReqDetail.AddtlAmtGrp = GetAddtlAmtGrp(false, dTipAmt, TxnType);
            }

            // The AVS group is sent when either the street number or the zip code is present.
            if (!string.IsNullOrEmpty(CardInfo.ZipCode) || !string.IsNullOrEmpty(CardInfo.StreetNo))
            {
                CreditReqDetail.CustInfoGrp = GetCustomInfoGrp();
            }

            // For UpaySwiper and ACR128, a TA group always exists from this point, created if the
            // condition above did not add one, so the token type and the token from DataPool can
            // be attached.
            if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UpaySwiper ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR128)
            {
                if (CreditReqDetail.TAGrp == null)
                {
                    CreditReqDetail.TAGrp = GetTaGrp();
                }
                if (!string.IsNullOrEmpty(TknType))
                {
                    CreditReqDetail.TAGrp.TknType = TknType;
                }

                if (DataPool.ContainsKey("Tkn"))
                {
                    CreditReqDetail.TAGrp.Tkn = DataPool["Tkn"];
                }

                // KeyID from DataPool is sent only for encrypted data.
                if (CardInfo.ClearTextData == false)
                {
                    if (DataPool.ContainsKey("KeyID"))
                    {
                        CreditReqDetail.TAGrp.KeyID = DataPool["KeyID"];
                    }
                }
            }
            #endregion
            return CreditReqDetail;
        }

        /// <summary>
        /// Maps stored text to ACIType by enum member name. Empty or unknown text gives
        /// ACIType.None, which every caller treats as leaving ACI out.
        /// </summary>
        private ACIType GetACI(string ACI_String)
        {
            if (string.IsNullOrEmpty(ACI_String))
            {
                return ACIType.None;
            }
            else
            {
                foreach (ACIType Code in Enum.GetValues(typeof(ACIType)))
                {
                    if (Code.ToString() == ACI_String)
                    {
                        return Code;
                    }
                }
                return ACIType.None;
            }
        }

        /// <summary>
        /// Looks up the market-specific indicator by enum member name in the same way, with None as
        /// the fallback.
        /// </summary>
        private SAMrktSpecificDataIndType GetSAMrktSpecificDataInd(string SAMrktSpecificDataInd_String)
        {
            if (string.IsNullOrEmpty(SAMrktSpecificDataInd_String))
            {
                return SAMrktSpecificDataIndType.None;
            }
            else
            {

                foreach (SAMrktSpecificDataIndType Code in Enum.GetValues(typeof(SAMrktSpecificDataIndType)))
                {
                    if (Code.ToString() == SAMrktSpecificDataInd_String)
                    {
                        return Code;
                    }
                }
                return SAMrktSpecificDataIndType.None;
            }
        }

        /// <summary>
        /// Rebuilds a void or reversal from the stored original. It loads the row for OrigSTAN,
        /// reads its type and brand data, and for an ISO reversal of a completion also reads the
        /// authorization named in the row's own OrigSTAN column. It then sets the amount, common,
        /// original-auth, card, brand, EMV, TA, additional-amount and SA groups in that order. An
        /// unknown OrigSTAN returns an empty detail with no CommonGrp.
        /// </summary>
        private VoidTOReversalRequestDetails GetCreditReq_VoidReversal(ReversalIndType ReversalType, double dVoidReversalAmt, string STAN, string OrigSTAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            VoidTOReversalRequestDetails VReqDetail = new VoidTOReversalRequestDetails();
            // 원거래데이터를 사용
            // TxnType, TxnAmt, RefNum, OrderNum
            // AmExPOSData, AmExTranID
            // CardLevelResult, TransID
            // BanknetData
            // DiscNRID, DiscPOSData, DiscPOSEntry, DiscProcCode, DiscRespCode, DiscTransQualifier
            // PLPOSDebitFlg
            // ACI
            // NetAccInd
            // Track2Data
            // CardType

            System.Data.DataTable TxnData = SysInfo.Info.db.QueryTxn(OrigSTAN);
            if (TxnData == null || TxnData.Rows.Count == 0)
            {
                return VReqDetail;
            }

            // Throws for a missing type or any type other than Sale, Preauth, Ret or completion,
            // so other stored rows cannot be voided here.
            TxnTypeType TxnType = GetTypeType(OrigSTAN, TxnData.Rows[0]["TxnType"]);
            string RefNum = TxnData.Rows[0]["RefNum"].ToString();
            string OrderNum = TxnData.Rows[0]["OrderNum"].ToString();


            string AmExPOSData = TxnData.Rows[0]["AmExPOSData"].ToString();
            string AmExTranID = TxnData.Rows[0]["AmExTranID"].ToString();
            string TransID = TxnData.Rows[0]["TransID"].ToString();
            string CardLevelResult = TxnData.Rows[0]["CardLevelResult"].ToString();
            string BanknetData = TxnData.Rows[0]["BanknetData"].ToString();
            string DiscNRID = TxnData.Rows[0]["DiscNRID"].ToString();
            string DiscPOSData = TxnData.Rows[0]["DiscPOSData"].ToString();
            string DiscPOSEntry = TxnData.Rows[0]["DiscPOSEntry"].ToString();
            string DiscProcCode = TxnData.Rows[0]["DiscProcCode"].ToString();
            string DiscRespCode = TxnData.Rows[0]["DiscRespCode"].ToString();
            string DiscTransQualifier = TxnData.Rows[0]["DiscTransQualifier"].ToString();
            string PLPOSDebitFlg = TxnData.Rows[0]["PLPOSDebitFlg"].ToString();
            string ACI = TxnData.Rows[0]["ACI"].ToString();
            string NetAccInd = TxnData.Rows[0]["NetAccInd"].ToString();
            // Clears the shared clear-text flag before the card, brand and TA decisions below;
            // requests built later also see false until something sets it again.
            CardInfo.ClearTextData = false;

            string SATranSeq = TxnData.Rows[0]["SATranSeq"].ToString();
            string SACondCode = TxnData.Rows[0]["SACondCode"].ToString();
            string SAEntryMode = TxnData.Rows[0]["SAEntryMode"].ToString();
            string SASysTrace = TxnData.Rows[0]["SASysTrace"].ToString();
            string SARRN = TxnData.Rows[0]["SARRN"].ToString();
            string SAMrktSpecificDataInd = TxnData.Rows[0]["SAMrktSpecificDataInd"].ToString();
            // Stored flags use "1" for true; any other text, empty included, is false.
            bool IsFallback = (TxnData.Rows[0]["IsFallback"].ToString() == "1" ? true : false);


            // For a completion row this column names its authorization. When it is empty, no
            // second lookup is made and TxnData2 stays null.
            string OrigSTAN2 = TxnData.Rows[0]["OrigSTAN"].ToString();
            System.Data.DataTable TxnData2 = null;
            if (!string.IsNullOrEmpty(OrigSTAN2))
            {
                TxnData2 = SysInfo.Info.db.QueryTxn(OrigSTAN2);
                // Only an ISO reversal of a completion takes the Banknet and Discover fields from
                // the authorization row instead of the completion row.
                if (ReversalType == ReversalIndType.isoreversal && TxnType == TxnTypeType.Preauth_Completion_Response)
                {
                    if (TxnData2 != null && TxnData2.Rows.Count > 0)
                    {
                        BanknetData = TxnData2.Rows[0]["BanknetData"].ToString();
                        DiscNRID = TxnData2.Rows[0]["DiscNRID"].ToString();
                        DiscPOSData = TxnData2.Rows[0]["DiscPOSData"].ToString();
                        DiscPOSEntry = TxnData2.Rows[0]["DiscPOSEntry"].ToString();
                        DiscProcCode = TxnData2.Rows[0]["DiscProcCode"].ToString();
                        DiscRespCode = TxnData2.Rows[0]["DiscRespCode"].ToString();
                        DiscTransQualifier = TxnData2.Rows[0]["DiscTransQualifier"].ToString();
                    }
                }
            }

            string POSEntryMode = TxnData.Rows[0]["POSEntryMode"].ToString();

            double dTxnAmt, dTipAmt, dTxnAmt2, dTipAmt2;
            GetAmountFromTable(ref TxnData, out dTxnAmt, out dTipAmt, out dTxnAmt2, out dTipAmt2);
            // Full and ISO reversals ignore the caller's amount and use the stored transaction
            // parts. For example, TxnAmt "1000,250" gives 10.00 + 2.50 = 12.50. A partial reversal
            // keeps the amount passed in.
            if (ReversalType == ReversalIndType.isoreversal ||
                ReversalType == ReversalIndType.full)
            {
                dVoidReversalAmt = dTxnAmt + dTxnAmt2;
            }
            // Passes the stored RefNum and OrderNum so the reversal reuses them; new numbers are
            // drawn only when the stored ones are empty.
            VReqDetail.CommonGrp = GetCommonGrp(STAN, TxnType, dVoidReversalAmt, RefNum, OrderNum, IsFallback);
            VReqDetail.CommonGrp.ReversalInd = ReversalType;
            VReqDetail.CommonGrp.ReversalIndSpecified = true;
            // The PIN-less flag starts off and is set below only for ISO reversals of PIN-less
            // originals of the listed types.
            VReqDetail.CommonGrp.PLPOSDebitFlgSpecified = false;
            VReqDetail.CommonGrp.POSEntryMode = POSEntryMode;
            // A non-empty stored flag marks a PIN-less original. "D" also switches the payment
            // type to Debit, which skips the card group and the brand groups further down.
            if (!string.IsNullOrEmpty(PLPOSDebitFlg))
            {
                if (ReversalType == ReversalIndType.isoreversal)
                {
                    if (TxnType == TxnTypeType.Sale || TxnType == TxnTypeType.Ret ||
                        SysInfo.Info.SettlementMethod == SysInfo.eSettlementMethod.Authorization && TxnType == TxnTypeType.Preauth)
                    {
                        // 만일 원거래시에 PINLess였다면
                        VReqDetail.CommonGrp.PLPOSDebitFlg = PLPOSDebitFlgType.Application;
                        VReqDetail.CommonGrp.PLPOSDebitFlgSpecified = true;
                    } 
                }

                if (PLPOSDebitFlg == "D")
                {
                    VReqDetail.CommonGrp.PymtType = PymtTypeType.Debit;
                }
            }

            // NetAccInd is copied from stored text: text equal to the enum name Yes gives Yes, any
            // other non-empty text gives No, and empty leaves the field out.
            VReqDetail.CommonGrp.NetAccIndSpecified = false;
            if (!string.IsNullOrEmpty(NetAccInd))
            {
                VReqDetail.CommonGrp.NetAccIndSpecified = true;
                if (NetAccInd == NetAccIndType.Yes.ToString())
                {
                    VReqDetail.CommonGrp.NetAccInd = NetAccIndType.Yes;
                }
                else
                {
                    VReqDetail.CommonGrp.NetAccInd = NetAccIndType.No;
                }
            }

            // For an ISO reversal of a completion, the original-auth group points at the earlier
            // authorization rather than the completion, and takes its response code and both
            // timestamps from that row when it was found.
            if (ReversalType == ReversalIndType.isoreversal && TxnType == TxnTypeType.Preauth_Completion_Response)
            {
                VReqDetail.OrigAuthGrp = new OrigAuthGrp();
                VReqDetail.OrigAuthGrp.OrigSTAN = OrigSTAN2;
                if (TxnData2 != null && TxnData2.Rows.Count > 0)
                {
                    if (TxnData2.Rows[0]["RespCode"] != null && TxnData2.Rows[0]["RespCode"].ToString() != "")
                    {
                        VReqDetail.OrigAuthGrp.OrigRespCode = TxnData2.Rows[0]["RespCode"].ToString();
                    }
                    VReqDetail.OrigAuthGrp.OrigLocalDateTime = TxnData2.Rows[0]["LocalDateTime"].ToString();
                    VReqDetail.OrigAuthGrp.OrigTranDateTime = TxnData2.Rows[0]["TrnmsnDateTime"].ToString();
                }
            }
            else
            {
                VReqDetail.OrigAuthGrp = GetOrigAuthGrp(OrigSTAN, ref TxnData);
            }

            CardTypeType CardType;
            // OrigResponseDate is added for reversal types other than partial and ISO, such as
            // full, when the row holds one.
            if (ReversalType != ReversalIndType.partial && ReversalType != ReversalIndType.isoreversal)
            {
                string ResponseDate = TxnData.Rows[0]["ResponseDate"].ToString();
                if (!string.IsNullOrEmpty(ResponseDate))
                {
                    VReqDetail.OrigAuthGrp.OrigResponseDate = ResponseDate;
                }
            }
            
            // A card group is added only for non-debit originals whose stored brand maps to a
            // known type. GetCardType assigns CardType either way, and the brand checks below use
            // it.
            if (GetCardType(TxnData.Rows[0]["CardType"].ToString(), out CardType) && VReqDetail.CommonGrp.PymtType != PymtTypeType.Debit)
            {
                VReqDetail.CardGrp = new CardGrp();
                VReqDetail.CardGrp.CardType = CardType;
                VReqDetail.CardGrp.CardTypeSpecified = true;

                string Track2Data = TxnData.Rows[0]["Track2Data"].ToString();
                System.Console.WriteLine("Track2Data = " + (string.IsNullOrEmpty(Track2Data) ? "" : "****"));
                // ACR22F readers, clear-text data and the UX310AAA_RUA_NA reader send the account
                // number, taken as the part of the stored Track2 before '='.
                if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR22F || 
                    (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.None &&
                        SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.ACR22F) ||
                    CardInfo.ClearTextData || 
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UX310AAA_RUA_NA)
                {
                    string[] strTrack2 = Track2Data.Split('=');
                    if (!string.IsNullOrEmpty(strTrack2[0]))
                    {
                        VReqDetail.CardGrp.AcctNum = strTrack2[0];
                    }
                }

                // These readers also send the expiry: the first two digits of the current year
                // plus the first four characters after '='. For example, "…=2612…" read in a year
                // 20xx gives "202612".
                if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.IPad ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UX310AAA_RUA ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.KTC_Reader_Series ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UX310AAA_RUA_NA ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR22F)
                {
                    string[] strTrack2 = Track2Data.Split('=');
                    if (!string.IsNullOrEmpty(strTrack2[0]))
                    {
                        VReqDetail.CardGrp.AcctNum = strTrack2[0];
                    }

                    string Prefix = DateTime.Now.Year.ToString().Substring(0, 2);
                    VReqDetail.CardGrp.CardExpiryDate = Prefix + strTrack2[1].Substring(0, 4);
                }
            }

            System.Console.WriteLine("CardInfo.ClearTextData = " + CardInfo.ClearTextData);
            // && binds before ||, so brand groups apply to non-debit originals without clear-text
            // data, or to any manual key entry.
            if (VReqDetail.CommonGrp.PymtType != PymtTypeType.Debit && !CardInfo.ClearTextData ||
                CardInfo.ManualKeyIn)
            {
                // Brand group priority: Amex data first, then a Visa type or Visa fields, then a
                // MasterCard type or Banknet data, then any Discover field. Only the first match
                // is sent.
                if (!string.IsNullOrEmpty(AmExPOSData) || !string.IsNullOrEmpty(AmExTranID))
                {
                    AmexGrp AmexGrpData = new AmexGrp();
                    if (!string.IsNullOrEmpty(AmExPOSData))
                    {
                        AmexGrpData.AmExPOSData = AmExPOSData;
                    }
                    if (!string.IsNullOrEmpty(AmExTranID))
                    {
                        AmexGrpData.AmExTranID = AmExTranID;
                    }

                    VReqDetail.Item = AmexGrpData;
                }
                else if (CardType == CardTypeType.Visa || !string.IsNullOrEmpty(TransID) || !string.IsNullOrEmpty(CardLevelResult))
                {
                    VisaGrp VisaGrpData = new VisaGrp();
                    if (VReqDetail.CommonGrp.NetAccIndSpecified && VReqDetail.CommonGrp.NetAccInd == NetAccIndType.Yes)
                    {
                        VisaGrpData.ACISpecified = false;
                    }
                    else
                    {
                        VisaGrpData.ACI = GetACI(ACI);
                        if (VisaGrpData.ACI == ACIType.None)
                        {
                            VisaGrpData.ACISpecified = false;
                        }
                        else
                        {
                            VisaGrpData.ACISpecified = true;
                        }
                    }
                    if (!string.IsNullOrEmpty(TransID))
                    {
                        VisaGrpData.TransID = TransID;
                    }

                    // An ISO reversal always sends the Visa group with fixed BID and AUAR values
                    // and drops ACI for returns. Other reversals send the group only when ACI or
                    // TransID ends up set.
                    if (ReversalType == ReversalIndType.isoreversal)
                    {
                        if (TxnType == TxnTypeType.Ret)
                        {
                            VisaGrpData.ACISpecified = false;
                        }
                        VisaGrpData.VisaBID = new string[] { "56412" };
                        VisaGrpData.VisaAUAR = new string[] { "000000000000" };
                        VReqDetail.Item = VisaGrpData;
                    }
                    else if (VisaGrpData.ACISpecified || !string.IsNullOrEmpty(VisaGrpData.TransID))
                    {
                        VReqDetail.Item = VisaGrpData;                     
                    }
                }
                else if (CardType == CardTypeType.MasterCard || !string.IsNullOrEmpty(BanknetData))
                {
                    if (!string.IsNullOrEmpty(BanknetData))
                    {
                        MCGrp McGrpData = new MCGrp();
                        McGrpData.BanknetData = BanknetData;
                        VReqDetail.Item = McGrpData;
                    }                    
                    // The MasterCard group comes from GetMasterGrp for the stored type and then
                    // receives the stored Banknet data; MSDI is left out when the network access
                    // indicator is Yes.
                    VReqDetail.Item = GetMasterGrp(TxnType);
                    if (!string.IsNullOrEmpty(BanknetData))
                    {
                        ((MCGrp)VReqDetail.Item).BanknetData = BanknetData;
                    }

                    if (VReqDetail.CommonGrp.NetAccIndSpecified && VReqDetail.CommonGrp.NetAccInd == NetAccIndType.Yes)
                    {
                        ((MCGrp)VReqDetail.Item).MCMSDISpecified = false;
                    }
                }
                else if (!string.IsNullOrEmpty(DiscNRID) || !string.IsNullOrEmpty(DiscPOSData) || !string.IsNullOrEmpty(DiscPOSEntry) || !string.IsNullOrEmpty(DiscProcCode) || !string.IsNullOrEmpty(DiscRespCode) || !string.IsNullOrEmpty(DiscTransQualifier))
                {
                    DSGrp DSGrpData = new DSGrp();
                    if (!string.IsNullOrEmpty(DiscNRID))
                    {
                        DSGrpData.DiscNRID = DiscNRID;
                    }
                    if (!string.IsNullOrEmpty(DiscPOSData))
                    {
                        DSGrpData.DiscPOSData = DiscPOSData;
                    }
                    if (!string.IsNullOrEmpty(DiscPOSEntry))
                    {
                        DSGrpData.DiscPOSEntry = DiscPOSEntry;
                    }
                    if (!string.IsNullOrEmpty(DiscProcCode))
                    {
                        DSGrpData.DiscProcCode = DiscProcCode;
                    }
                    if (!string.IsNullOrEmpty(DiscRespCode))
                    {
                        DSGrpData.DiscRespCode = DiscRespCode;
                    }
                    if (!string.IsNullOrEmpty(DiscTransQualifier))
                    {
                        DSGrpData.DiscTransQualifier = DiscTransQualifier;
                    }

                    VReqDetail.Item = DSGrpData;
                }
            }

            // Stored EMV data is copied into CardInfo.EmvData and passed through GetEmvGrp, which
            // appends its extra tags to it for non-Visa brands.
            if (CardInfo.CardInsertMode == eCardInsertMode.Contact ||
                ReversalType == ReversalIndType.isoreversal)
            {
                string EmvData = TxnData.Rows[0]["EmvData"].ToString();
                if (!string.IsNullOrEmpty(EmvData))
                {
                    CardInfo.EmvData = EmvData;
                    VReqDetail.EMVGrp  = GetEmvGrp(CardType);
                }
            }

            // With no reader attached but UpaySwiper configured, the encrypted tracks are reloaded
            // from the row so GetTaGrp can send them. Track1 is used only when Track2 is empty.
            // Completions skip this.
            if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.None &&
                SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.UpaySwiper &&
                CardInfo.ClearTextData == false &&
                TxnType != TxnTypeType.Preauth_Completion_Response)
            {
                CardInfo.Track1_2_Encrypted_Track = TxnData.Rows[0]["Track1Data"].ToString();
                CardInfo.Track2_2_Encrypted_Track = TxnData.Rows[0]["Track2Data"].ToString();
                if (string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track) && !string.IsNullOrEmpty(CardInfo.Track1_2_Encrypted_Track))
                {
                    CardInfo.UseTrack1 = true;
                }
                VReqDetail.TAGrp = GetTaGrp();
            }

            // Additional amounts depend on the reversal type: full uses GetAddtlAmtGrp_Void,
            // partial sends the reversed and original amounts, ISO sends two amounts for
            // completions, nothing for returns, and the partial-approval capability for other
            // types.
            if (ReversalType == ReversalIndType.full)
            {
                VReqDetail.AddtlAmtGrp = GetAddtlAmtGrp_Void(TxnType, dTxnAmt, dTipAmt, dTxnAmt2, dTipAmt2);
            }
            else if (ReversalType == ReversalIndType.partial)
            {
                VReqDetail.AddtlAmtGrp = GetAddtlAmtGrp_PartialReversal(dTxnAmt, dTipAmt, dVoidReversalAmt);
            }
            else if (ReversalType == ReversalIndType.isoreversal)
            {
                if (TxnType == TxnTypeType.Preauth_Completion_Response)
                {
                    var queue_AddtlAmtGrp = new List<AddtlAmtGrp>();

                    // Amounts become whole hundredths through decimal, so 2.50 gives 250 with no
                    // binary rounding loss.
                    long lTxnAmt = (long)((decimal)dTipAmt * 100);
                    var TxnAmt = GetAddAmtGrpData(AddAmtTypeType.Auth, lTxnAmt);
                    queue_AddtlAmtGrp.Add(TxnAmt);
                    long lTipAmt = (long)((decimal)((decimal)dTipAmt2) * 100);
                    var TipAmt = GetAddAmtGrpData(AddAmtTypeType.Org, lTipAmt);
                    queue_AddtlAmtGrp.Add(TipAmt);

                    VReqDetail.AddtlAmtGrp = queue_AddtlAmtGrp.ToArray();
                }
                else if (TxnType == TxnTypeType.Ret)
                {
                }
                else
                {
                    VReqDetail.AddtlAmtGrp = GetAddtlAmtGrp(true, dTipAmt + dTipAmt2, TxnType);
                }
            }

            // UpaySwiper and ACR128 always get a TA group whose security level follows the
            // clear-text flag, with the stored token and the configured token type when present.
            if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UpaySwiper ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR128)
            {
                if (VReqDetail.TAGrp == null)
                {
                    VReqDetail.TAGrp = new TAGrp();
                }
                if (CardInfo.ClearTextData)
                {
                    VReqDetail.TAGrp.SctyLvl = SctyLvlType.Plaintext;
                }
                else
                {
                    VReqDetail.TAGrp.SctyLvl = SctyLvlType.Encrypted;
                }
                VReqDetail.TAGrp.SctyLvlSpecified = true;

                if (TxnData.Rows[0]["Tkn"] != null && TxnData.Rows[0]["Tkn"].ToString() != "")
                {
                    VReqDetail.TAGrp.Tkn = TxnData.Rows[0]["Tkn"].ToString();
                }
                if (!string.IsNullOrEmpty(TknType))
                {
                    VReqDetail.TAGrp.TknType = TknType;
                }

                // KeyID from DataPool is added only for ISO reversals of non-completions.
                if (ReversalType == ReversalIndType.isoreversal && TxnType != TxnTypeType.Preauth_Completion_Response && DataPool.ContainsKey("KeyID"))
                {
                    VReqDetail.TAGrp.KeyID = DataPool["KeyID"];
                }

            }

            // The SA group is added only when the original row holds at least one SA field, and
            // each empty field is left out of it.
            if (!string.IsNullOrEmpty(SATranSeq) || !string.IsNullOrEmpty(SACondCode) || !string.IsNullOrEmpty(SAEntryMode) ||
                !string.IsNullOrEmpty(SASysTrace) || !string.IsNullOrEmpty(SARRN) || !string.IsNullOrEmpty(SAMrktSpecificDataInd))
            {
                SAGrp SAGrpData = new SAGrp();
                if (!string.IsNullOrEmpty(SATranSeq))
                {
                    SAGrpData.SATranSeq = SATranSeq;
                }
                if (!string.IsNullOrEmpty(SACondCode))
                {
                    SAGrpData.SACondCode = SACondCode;
                }
                if (!string.IsNullOrEmpty(SAEntryMode))
                {
                    SAGrpData.SAEntryMode = SAEntryMode;
                }
                if (!string.IsNullOrEmpty(SASysTrace))
                {
                    SAGrpData.SASysTrace = SASysTrace;
                }
                if (!string.IsNullOrEmpty(SARRN))
                {
                    SAGrpData.SARRN = SARRN;
                }
                if (!string.IsNullOrEmpty(SAMrktSpecificDataInd))
                {
                    SAGrpData.SAMrktSpecificDataIndSpecified = true;
                    SAGrpData.SAMrktSpecificDataInd = GetSAMrktSpecificDataInd(SAMrktSpecificDataInd);
                }

                VReqDetail.SAGrp = SAGrpData;
            }

            return VReqDetail;
        }

        /// <summary>
        /// Builds a preauth completion from the stored preauth OrigSTAN and the caller's new
        /// amount. Card, brand and SA data and the clear-text flag come from the row, RefNum and
        /// OrderNum are reused, and the amount group pairs the authorized amount with the new one.
        /// An unknown OrigSTAN returns an empty detail.
        /// </summary>
        private CreditRequestDetails GetCreditReq_Completion(string OrigSTAN, string STAN, double dTxnAmt, double dTipAmt, ref ConcurrentDictionary<string, string> DataPool)
        {
            TxnTypeType TxnType = TxnTypeType.Preauth_Completion_Response;
            CreditRequestDetails CreditReqDetail = new CreditRequestDetails();
            // 원거래데이터를 사용
            // RefNum, OrderNum
            // AmExPOSData, AmExTranID
            // CardLevelResult, TransID
            // BanknetData, CCVErrorCode
            // DiscNRID, DiscPOSData, DiscPOSEntry, DiscProcCode, DiscRespCode, DiscTransQualifier
            // ACI
            // NetAccInd
            // Track2Data
            // CardType
            // IsClearText

            System.Data.DataTable TxnData = SysInfo.Info.db.QueryTxn(OrigSTAN);
            if (TxnData == null || TxnData.Rows.Count == 0)
            {
                return CreditReqDetail;
            }
            #region // Data 읽은 후
            string RefNum = TxnData.Rows[0]["RefNum"].ToString();
            string OrderNum = TxnData.Rows[0]["OrderNum"].ToString();

            string AmExPOSData = TxnData.Rows[0]["AmExPOSData"].ToString();
            string AmExTranID = TxnData.Rows[0]["AmExTranID"].ToString();
            string TransID = TxnData.Rows[0]["TransID"].ToString();
            string CardLevelResult = TxnData.Rows[0]["CardLevelResult"].ToString();
            string BanknetData = TxnData.Rows[0]["BanknetData"].ToString();
            string CCVErrorCode = TxnData.Rows[0]["CCVErrorCode"].ToString();
            string DiscNRID = TxnData.Rows[0]["DiscNRID"].ToString();
            string DiscPOSData = TxnData.Rows[0]["DiscPOSData"].ToString();
            string DiscPOSEntry = TxnData.Rows[0]["DiscPOSEntry"].ToString();
            string DiscProcCode = TxnData.Rows[0]["DiscProcCode"].ToString();
            string DiscRespCode = TxnData.Rows[0]["DiscRespCode"].ToString();
            string DiscTransQualifier = TxnData.Rows[0]["DiscTransQualifier"].ToString();
            string ACI = TxnData.Rows[0]["ACI"].ToString();
            string NetAccInd = TxnData.Rows[0]["NetAccInd"].ToString();
            // Restores the clear-text flag the original was sent with. This changes shared
            // CardInfo, so the card, TA and later requests follow it.
            CardInfo.ClearTextData = (TxnData.Rows[0]["IsClearText"].ToString() == "1" ? true : false);

            string SATranSeq = TxnData.Rows[0]["SATranSeq"].ToString();
            string SACondCode = TxnData.Rows[0]["SACondCode"].ToString();
            string SAEntryMode = TxnData.Rows[0]["SAEntryMode"].ToString();
            string SASysTrace = TxnData.Rows[0]["SASysTrace"].ToString();
            string SARRN = TxnData.Rows[0]["SARRN"].ToString();
            string SAMrktSpecificDataInd = TxnData.Rows[0]["SAMrktSpecificDataInd"].ToString();
            string EmvData = TxnData.Rows[0]["EmvData"].ToString();
            string EmvData_Resp = TxnData.Rows[0]["EmvData_Resp"].ToString();
            string POSEntryMode = TxnData.Rows[0]["POSEntryMode"].ToString();
            bool IsFallback = (TxnData.Rows[0]["IsFallback"].ToString() == "1" ? true : false);
            #endregion

            #region // set common data
            // CommonGrp.TxnAmt carries only dTxnAmt; dTipAmt is not added to it.
            CreditReqDetail.CommonGrp = GetCommonGrp(STAN, TxnType, dTxnAmt, RefNum, OrderNum, IsFallback);
            CreditReqDetail.CommonGrp.PLPOSDebitFlgSpecified = false;
            CreditReqDetail.CommonGrp.POSEntryMode = POSEntryMode;
            CreditReqDetail.CommonGrp.NetAccIndSpecified = false;
            if (!string.IsNullOrEmpty(NetAccInd))
            {
                CreditReqDetail.CommonGrp.NetAccIndSpecified = true;
                if (NetAccInd == NetAccIndType.Yes.ToString())
                {
                    CreditReqDetail.CommonGrp.NetAccInd = NetAccIndType.Yes;
                }
                else
                {
                    CreditReqDetail.CommonGrp.NetAccInd = NetAccIndType.No;
                }
            }

            // Original-auth data comes from the preauth row itself, plus its ResponseDate when one
            // is stored.
            CreditReqDetail.OrigAuthGrp = GetOrigAuthGrp(OrigSTAN, ref TxnData);
            string ResponseDate = TxnData.Rows[0]["ResponseDate"].ToString();
            if (!string.IsNullOrEmpty(ResponseDate))
            {
                CreditReqDetail.OrigAuthGrp.OrigResponseDate = ResponseDate;
            }
            double dTxnAmt_OLD, dTipAmt_OLD;
            dTxnAmt_OLD = dTipAmt_OLD = 0;
            // Stored amounts are in cents. Only the first comma-separated part is meant, so a
            // value like "1000,250" is split at the comma before parsing, as GetAmountFromTable
            // does.
            double.TryParse(TxnData.Rows[0]["TxnAmt"].ToString().Split(',')[0], out dTxnAmt_OLD);
            double.TryParse(TxnData.Rows[0]["AddAmt"].ToString().Split(',')[0], out dTipAmt_OLD);
            // Stored hundredths become whole units, so "5000" gives 50.00.
            dTxnAmt_OLD /= 100;
            dTipAmt_OLD /= 100;
           
            CardTypeType CardType;
            if (GetCardType(TxnData.Rows[0]["CardType"].ToString(), out CardType))
            {
                CreditReqDetail.CardGrp = new CardGrp();
                CreditReqDetail.CardGrp.CardType = CardType;
                CreditReqDetail.CardGrp.CardTypeSpecified = true;

                string Track2Data = TxnData.Rows[0]["Track2Data"].ToString();
                

                // Account number and expiry are taken from the stored Track2 only when it contains
                // '='; otherwise only the card type is sent.
                if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR22F ||
                (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.None &&
                        SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.ACR22F) ||
                    CardInfo.ClearTextData)
                {
                    string[] strTrack2 = Track2Data.Split('=');
                    if (strTrack2.Length > 1)
                    {
                        CreditReqDetail.CardGrp.AcctNum = strTrack2[0];
                        // The expiry is the first 4 characters after "=", given the current
                        // century as in the branch below. When both branches apply, the later
                        // branch wins.
                        string Prefix = DateTime.Now.Year.ToString().Substring(0, 2);
                        CreditReqDetail.CardGrp.CardExpiryDate = Prefix + strTrack2[1].Substring(0, 4);
                    }
                }

                if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.IPad ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UX310AAA_RUA ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.KTC_Reader_Series ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UX310AAA_RUA_NA ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR22F)
                {
                    string[] strTrack2 = Track2Data.Split('=');
                    if (strTrack2.Length > 1)
                    {
                        CreditReqDetail.CardGrp.AcctNum = strTrack2[0];

                        string Prefix = DateTime.Now.Year.ToString().Substring(0, 2);
                        CreditReqDetail.CardGrp.CardExpiryDate = Prefix + strTrack2[1].Substring(0, 4);
                    }
                }
            }

            if (!string.IsNullOrEmpty(AmExPOSData) || !string.IsNullOrEmpty(AmExTranID))
            {
                AmexGrp AmexGrpData = new AmexGrp();
                if (!string.IsNullOrEmpty(AmExPOSData))
                {
                    AmexGrpData.AmExPOSData = AmExPOSData;
                }
                if (!string.IsNullOrEmpty(AmExTranID))
                {
                    AmexGrpData.AmExTranID = AmExTranID;
                }

                CreditReqDetail.Item = AmexGrpData;
            }
            else if (CardType == CardTypeType.Visa || !string.IsNullOrEmpty(TransID) || !string.IsNullOrEmpty(CardLevelResult))
            {
                // GetVisaGrp sets ACI ChargeBack for completions. Unless the network access
                // indicator is Yes, the stored ACI then replaces it, and an empty or unknown
                // stored ACI drops the field.
                CreditReqDetail.Item = GetVisaGrp(TxnType);
                if (!string.IsNullOrEmpty(TransID))
                {
                    ((VisaGrp)CreditReqDetail.Item).TransID = TransID;
                }
                if (!string.IsNullOrEmpty(CardLevelResult))
                {
                    ((VisaGrp)CreditReqDetail.Item).CardLevelResult = CardLevelResult;
                }
                if (CreditReqDetail.CommonGrp.NetAccIndSpecified && CreditReqDetail.CommonGrp.NetAccInd == NetAccIndType.Yes)
                {
                    ((VisaGrp)CreditReqDetail.Item).ACISpecified = false;
                }
                else
                {
                    ((VisaGrp)CreditReqDetail.Item).ACI = GetACI(ACI);
                    if (((VisaGrp)CreditReqDetail.Item).ACI == ACIType.None)
                    {
                        ((VisaGrp)CreditReqDetail.Item).ACISpecified = false;
                    }
                    else
                    {
                        ((VisaGrp)CreditReqDetail.Item).ACISpecified = true;
                    }
                }
            }
            else if (CardType == CardTypeType.MasterCard || !string.IsNullOrEmpty(BanknetData))
            {
                if (!string.IsNullOrEmpty(BanknetData))
                {
                    MCGrp McGrpData = new MCGrp();
                    McGrpData.BanknetData = BanknetData;
                    if (!string.IsNullOrEmpty(CCVErrorCode))
                    {
                        McGrpData.CCVErrorCodeSpecified = true;
                        McGrpData.CCVErrorCode = CCVErrorCodeType.ValidationFailure;
                    }
                    CreditReqDetail.Item = McGrpData;
                }
                
                CreditReqDetail.Item = GetMasterGrp(TxnType);
                if (!string.IsNullOrEmpty(BanknetData))
                {
                    ((MCGrp)CreditReqDetail.Item).BanknetData = BanknetData;
                }
                if (CreditReqDetail.CommonGrp.NetAccIndSpecified && CreditReqDetail.CommonGrp.NetAccInd == NetAccIndType.Yes)
                {
                    ((MCGrp)CreditReqDetail.Item).MCMSDISpecified = false;
                }
            }
            else if (!string.IsNullOrEmpty(DiscNRID) || !string.IsNullOrEmpty(DiscPOSData) || !string.IsNullOrEmpty(DiscPOSEntry) || !string.IsNullOrEmpty(DiscProcCode) || !string.IsNullOrEmpty(DiscRespCode) || !string.IsNullOrEmpty(DiscTransQualifier))
            {
                DSGrp DSGrpData = new DSGrp();
                if (!string.IsNullOrEmpty(DiscNRID))
                {
                    DSGrpData.DiscNRID = DiscNRID;
                }
                if (!string.IsNullOrEmpty(DiscPOSData))
                {
                    DSGrpData.DiscPOSData = DiscPOSData;
                }
                if (!string.IsNullOrEmpty(DiscPOSEntry))
                {
                    DSGrpData.DiscPOSEntry = DiscPOSEntry;
                }
                if (!string.IsNullOrEmpty(DiscProcCode))
                {
                    DSGrpData.DiscProcCode = DiscProcCode;
                }
                if (!string.IsNullOrEmpty(DiscRespCode))
                {
                    DSGrpData.DiscRespCode = DiscRespCode;
                }
                if (!string.IsNullOrEmpty(DiscTransQualifier))
                {
                    DSGrpData.DiscTransQualifier = DiscTransQualifier;
                }

                CreditReqDetail.Item = DSGrpData;
            }

            // For example, a preauth stored as "5000" completed at 55.00 gives Auth "000000005000"
            // followed by Org "000000005500".
            CreditReqDetail.AddtlAmtGrp = GetAddtlAmtGrp_Completion(dTxnAmt, dTipAmt, dTxnAmt_OLD);

            if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UpaySwiper ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR128)
            {
                if (CreditReqDetail.TAGrp == null)
                {
                    CreditReqDetail.TAGrp = new TAGrp();
                }
                if (CardInfo.ClearTextData)
                {
                    CreditReqDetail.TAGrp.SctyLvl = SctyLvlType.Plaintext;
                }
                else
                {
                    CreditReqDetail.TAGrp.SctyLvl = SctyLvlType.Encrypted;
                }
                CreditReqDetail.TAGrp.SctyLvlSpecified = true;
                if (TxnData.Rows[0]["Tkn"] != null && TxnData.Rows[0]["Tkn"].ToString() != "")
                {
                    CreditReqDetail.TAGrp.Tkn = TxnData.Rows[0]["Tkn"].ToString();
                }
                if (!string.IsNullOrEmpty(TknType))
                {
                    CreditReqDetail.TAGrp.TknType = TknType;
                }
            }

            if (!string.IsNullOrEmpty(SATranSeq) || !string.IsNullOrEmpty(SACondCode) || !string.IsNullOrEmpty(SAEntryMode) ||
               !string.IsNullOrEmpty(SASysTrace) || !string.IsNullOrEmpty(SARRN) || !string.IsNullOrEmpty(SAMrktSpecificDataInd))
            {
                SAGrp SAGrpData = new SAGrp();
                if (!string.IsNullOrEmpty(SATranSeq))
                {
                    SAGrpData.SATranSeq = SATranSeq;
                }
                if (!string.IsNullOrEmpty(SACondCode))
                {
                    SAGrpData.SACondCode = SACondCode;
                }
                if (!string.IsNullOrEmpty(SAEntryMode))
                {
                    SAGrpData.SAEntryMode = SAEntryMode;
                }
                if (!string.IsNullOrEmpty(SASysTrace))
                {
                    SAGrpData.SASysTrace = SASysTrace;
                }
                if (!string.IsNullOrEmpty(SARRN))
                {
                    SAGrpData.SARRN = SARRN;
                }
                if (!string.IsNullOrEmpty(SAMrktSpecificDataInd))
                {
                    SAGrpData.SAMrktSpecificDataIndSpecified = true;
                    SAGrpData.SAMrktSpecificDataInd = GetSAMrktSpecificDataInd(SAMrktSpecificDataInd);
                }

                CreditReqDetail.SAGrp = SAGrpData;
            }
            // EMV data for the completion is rebuilt from both the request and response tags by
            // GetEmv_Completion.
            if (!string.IsNullOrEmpty(EmvData))
            {
                CreditReqDetail.EMVGrp = GetEmv_Completion(EmvData, EmvData_Resp);
            }
            #endregion
            return CreditReqDetail;
        }

        /// <summary>
        /// Builds completion EMV data: every request tag except five excluded ones, then only four
        /// tags from the response. Each kept entry is written as its Name, Format and Value strings
        /// joined together. The output order follows the dictionaries' enumeration, not the order
        /// of the input text.
        /// </summary>
        private EMVGrp GetEmv_Completion(string EmvData, string EmvData_Resp)
        {
            string CompEmvData = "";
            var Emv55 = new ConcurrentDictionary<string, TagFormat>();
            var ReSpEmv55 = new ConcurrentDictionary<string, TagFormat>();

            ParsingEmv(ref Emv55, EmvData);
            ParsingEmv(ref ReSpEmv55, EmvData_Resp);

            foreach (var Emv55Item in Emv55)
            {
                if (Emv55Item.Key == "4F" ||
                Emv55Item.Key == "5F30" ||
                Emv55Item.Key == "9F06" ||
                Emv55Item.Key == "9F07" ||
                Emv55Item.Key == "9F7C")
                {
                    continue;
                }
                CompEmvData += Emv55Item.Value.Name + Emv55Item.Value.Format + Emv55Item.Value.Value;
            }
            foreach (var ReSpEmv55Item in ReSpEmv55)
            {
                if (ReSpEmv55Item.Key == "71" ||
                    ReSpEmv55Item.Key == "72" ||
                    ReSpEmv55Item.Key == "91" ||
                    ReSpEmv55Item.Key == "9F5B")
                {
                    CompEmvData += ReSpEmv55Item.Value.Name + ReSpEmv55Item.Value.Format + ReSpEmv55Item.Value.Value;
                }
            }

            EMVGrp CompEmvGrp = new EMVGrp()
            {
                EMVData = CompEmvData
            };
            return CompEmvGrp;
        }

        /// <summary>
        /// Splits hex text into tag, length and value entries following BER-TLV: if the first tag
        /// byte has its low five bits all set, the tag is two bytes long. The length is one byte
        /// giving the value size in bytes. For example, "9F0206000000001000" gives tag "9F02",
        /// length "06" and twelve hex characters of value. A repeated tag keeps its last value, and
        /// text that ends mid-entry makes Substring throw.
        /// </summary>
        public void ParsingEmv(ref ConcurrentDictionary<string, TagFormat> TagList, string F55)
        {
            int i = 0;
            int nTagLen = 0;
            string strTagLen;
            int nTagValueLen;
            string strTag, strTagValue;
            byte tagMask = 0x1F;

            while (i < F55.Length)
            {
                //Tag Size Checker
                nTagLen = (Convert.ToByte(F55.Substring(i, 2).ToUpper(), 16) & tagMask) == tagMask ? 4 : 2;

                //Get Tag
                strTag = F55.Substring(i, nTagLen).ToUpper();

                // Get TagLen
                strTagLen = F55.Substring(i + nTagLen, 2);
                // Hex characters are bytes times two, so "06" gives 12 and "0A" gives 20.
                nTagValueLen = Convert.ToInt32(strTagLen, 16) * 2;

                //Get Tag Value
                strTagValue = F55.Substring(i + nTagLen + 2, nTagValueLen);

                TagFormat mTagFormat = new TagFormat(strTag, strTagLen, strTagValue);

                TagList.AddOrUpdate(strTag, mTagFormat, (N, S) => { return mTagFormat; });

                // Moves past the tag, the two length characters and the value to the next entry.
                i += nTagLen + 2 + nTagValueLen;
            }
        }

#region // Load2Card Setting
            /// <summary>
            /// Builds a return when no card is present, taking the brand and card data from the
            /// stored transaction OrigSTAN while drawing a new RefNum and OrderNum. The clear-text
            /// and fallback flags come from the row. An unknown OrigSTAN returns an empty detail.
            /// </summary>
            private CreditRequestDetails GetCreditReq_RefundNoCard(string OrigSTAN, string STAN, double dTxnAmt, double dTipAmt, ref ConcurrentDictionary<string, string> DataPool)
        {
            TxnTypeType TxnType = TxnTypeType.Ret;
            CreditRequestDetails CreditReqDetail = new CreditRequestDetails();
            // 원거래데이터를 사용
            // CardType
            // Track2Data
            // IsClearText

            System.Data.DataTable TxnData = SysInfo.Info.db.QueryTxn(OrigSTAN);
            if (TxnData == null || TxnData.Rows.Count == 0)
            {
                return CreditReqDetail;
            }


            CardInfo.ClearTextData = (TxnData.Rows[0]["IsClearText"].ToString() == "1" ? true : false);
            bool IsFallback = (TxnData.Rows[0]["IsFallback"].ToString() == "1" ? true : false);
            CreditReqDetail.CommonGrp = GetCommonGrp(STAN, TxnType, dTxnAmt, "", "", IsFallback);

            double dTxnAmt_OLD, dTipAmt_OLD;
            dTxnAmt_OLD = dTipAmt_OLD = 0;
            double.TryParse(TxnData.Rows[0]["TxnAmt"].ToString().Split(',')[0], out dTxnAmt_OLD);
            double.TryParse(TxnData.Rows[0]["AddAmt"].ToString(), out dTipAmt_OLD);
            dTxnAmt_OLD /= 100;
            dTipAmt_OLD /= 100;

            CardTypeType CardType;
            if (GetCardType(TxnData.Rows[0]["CardType"].ToString(), out CardType))
            {
                CreditReqDetail.CardGrp = new CardGrp();
                CreditReqDetail.CardGrp.CardType = CardType;
                CreditReqDetail.CardGrp.CardTypeSpecified = true;

                if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR22F ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.None &&
                        SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.ACR22F ||
                        CardInfo.ClearTextData)
                {
                    // Here the whole text after '=' becomes the expiry, with no century prefix and
                    // no cut to four characters.
                    string[] strTrack2 = TxnData.Rows[0]["Track2Data"].ToString().Split('=');
                    if (strTrack2.Length > 1)
                    {
                        CreditReqDetail.CardGrp.AcctNum = strTrack2[0];
                        CreditReqDetail.CardGrp.CardExpiryDate = strTrack2[1];
                    }
                }

                // A Track1 read in CardInfo also takes account and expiry from the stored Track2.
                if (CardInfo.TrackDataType == eTrackDataType.Track1)
                {
                    string[] strTrack2 = TxnData.Rows[0]["Track2Data"].ToString().Split('=');
                    if (strTrack2.Length > 1)
                    {
                        CreditReqDetail.CardGrp.AcctNum = strTrack2[0];
                        CreditReqDetail.CardGrp.CardExpiryDate = strTrack2[1];
                    }
                }

                if (CardType == CardTypeType.Visa)
                {
                    CreditReqDetail.Item = GetVisaGrp(TxnType);
                }
                else if (CardType == CardTypeType.MasterCard)
                {
                    CreditReqDetail.Item = GetMasterGrp(TxnType);
                }
            }

            // The amount group pairs the original amount as Auth with the refund amount as Org,
            // the same way a completion does.
            CreditReqDetail.AddtlAmtGrp = GetAddtlAmtGrp_Completion(dTxnAmt, dTipAmt, dTxnAmt_OLD);

            if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UpaySwiper ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR128)
            {
                CreditReqDetail.TAGrp = new TAGrp();
                if (CardInfo.ClearTextData)
                {
                    CreditReqDetail.TAGrp.SctyLvl = SctyLvlType.Plaintext;
                }
                else
                {
                    CreditReqDetail.TAGrp.SctyLvl = SctyLvlType.Encrypted;
                }
                CreditReqDetail.TAGrp.SctyLvlSpecified = true;

                if (TxnData.Rows[0]["Tkn"] != null && TxnData.Rows[0]["Tkn"].ToString() != "")
                {
                    CreditReqDetail.TAGrp.Tkn = TxnData.Rows[0]["Tkn"].ToString();
                }
                if (!string.IsNullOrEmpty(TknType))
                {
                    CreditReqDetail.TAGrp.TknType = TknType;
                }
            }
            
            return CreditReqDetail;
        }
#endregion

        /// <summary>
        /// Builds one settlement record. BeginBatch resets the static count and total and remembers
        /// its STAN; EndBatchCapture sends that STAN with the count and the total in hundredths;
        /// any other type adds a detail for OrigSTAN and advances both. For example, details of
        /// 10.00 with a 2.00 tip and of 5.00 give BatchCt "2" and BatchAmt "1700".
        /// </summary>
        private BatchRequestDetails GetCreditReq_Settlement(TxnTypeType TxnType, string OrigSTAN, string STAN, ref ConcurrentDictionary<string, string> DataPool)
        {
            BatchRequestDetails BatchReqDetail = new BatchRequestDetails();

            BatchReqDetail.CommonGrp = GetCommonGrp_Settle(OrigSTAN, STAN, TxnType);

            if (TxnType == TxnTypeType.BeginBatch)
            {
                nBatchCt = 0;
                dBatchAmt = 0;
                // The end message reuses this STAN, so BeginBatch and EndBatchCapture must run in
                // the same process.
                BatchSTAN = STAN;
                return BatchReqDetail;
            }
            else if (TxnType == TxnTypeType.EndBatchCapture)
            {
                BatchReqDetail.CommonGrp.STAN = BatchSTAN;
                BatchReqDetail.BatchGrp = new BatchGrp();
                BatchReqDetail.BatchGrp.BatchCt = nBatchCt.ToString();
                // The total goes from whole units to hundredths through decimal, so 17.00 gives
                // "1700".
                BatchReqDetail.BatchGrp.BatchAmt = ((long)((decimal)dBatchAmt * 100)).ToString();
                return BatchReqDetail;
            }

            #region // 원거래데이터
            System.Data.DataTable TxnData = SysInfo.Info.db.QueryTxn(OrigSTAN);
            // An unknown OrigSTAN returns a detail without counting it in the batch.
            if (TxnData == null || TxnData.Rows.Count == 0)
            {
                return BatchReqDetail;
            }

            string AmExPOSData = TxnData.Rows[0]["AmExPOSData"].ToString();
            string AmExTranID = TxnData.Rows[0]["AmExTranID"].ToString();
            string TransID = TxnData.Rows[0]["TransID"].ToString();
            string CardLevelResult = TxnData.Rows[0]["CardLevelResult"].ToString();
            string BanknetData = TxnData.Rows[0]["BanknetData"].ToString();
            string DiscNRID = TxnData.Rows[0]["DiscNRID"].ToString();
            string DiscPOSData = TxnData.Rows[0]["DiscPOSData"].ToString();
            string DiscPOSEntry = TxnData.Rows[0]["DiscPOSEntry"].ToString();
            string DiscProcCode = TxnData.Rows[0]["DiscProcCode"].ToString();
            string DiscRespCode = TxnData.Rows[0]["DiscRespCode"].ToString();
            string DiscTransQualifier = TxnData.Rows[0]["DiscTransQualifier"].ToString();
            string PLPOSDebitFlg = TxnData.Rows[0]["PLPOSDebitFlg"].ToString();
            string ACI = TxnData.Rows[0]["ACI"].ToString();
            string NetAccInd = TxnData.Rows[0]["NetAccInd"].ToString();
            CardInfo.ClearTextData = false;
            #endregion
            Console.WriteLine("POSEntryMode = " + TxnData.Rows[0]["POSEntryMode"].ToString());
            Console.WriteLine("NetAccInd = " + NetAccInd);
            Console.WriteLine("PLPOSDebitFlg = " + PLPOSDebitFlg);
            Console.WriteLine("ACI = " + ACI);
            if (!string.IsNullOrEmpty(PLPOSDebitFlg))
            {
                if (PLPOSDebitFlg == "D")
                {
                    BatchReqDetail.CommonGrp.PymtType = PymtTypeType.Debit;
                }
            }

            BatchReqDetail.CommonGrp.POSEntryMode = TxnData.Rows[0]["POSEntryMode"].ToString();
            BatchReqDetail.CommonGrp.NetAccIndSpecified = false;
            if (!string.IsNullOrEmpty(NetAccInd))
            {
                BatchReqDetail.CommonGrp.NetAccIndSpecified = true;
                if (NetAccInd == NetAccIndType.Yes.ToString())
                {
                    BatchReqDetail.CommonGrp.NetAccInd = NetAccIndType.Yes;
                }
                else
                {
                    BatchReqDetail.CommonGrp.NetAccInd = NetAccIndType.No;
                }
            }

            BatchReqDetail.PurchCardlvl2Grp = GetPurchCardlvl2Grp();
            BatchReqDetail.OrigAuthGrp = GetOrigAuthGrp(OrigSTAN, ref TxnData);
            double dTxnAmt, dTipAmt, dTxnAmt2, dTipAmt2;
            GetAmountFromTable(ref TxnData, out dTxnAmt, out dTipAmt, out dTxnAmt2, out dTipAmt2);
            // The detail's TxnAmt is the sum of the two transaction parts without tips, so
            // "1000,250" gives "000000001250".
            long lTxnAmt = (long)((decimal)dTxnAmt * 100 + (decimal)dTxnAmt2 * 100);
            BatchReqDetail.CommonGrp.TxnAmt = lTxnAmt.ToString().PadLeft(12, '0');
            nBatchCt++;
            // The batch total includes tips, unlike the detail's TxnAmt above.
            dBatchAmt +=  dTxnAmt + dTipAmt  + dTxnAmt2 + dTipAmt2;
            CardTypeType CardType;
            if (GetCardType(TxnData.Rows[0]["CardType"].ToString(), out CardType))
            {
                BatchReqDetail.CardGrp = new CardGrp();
                BatchReqDetail.CardGrp.CardType = CardType;
                // The card type is set but marked unspecified, so XmlSerializer leaves it out of
                // the message.
                BatchReqDetail.CardGrp.CardTypeSpecified = false;
                if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR22F ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.None &&
                        SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.ACR22F)
                {
                    string[] strTrack2 = TxnData.Rows[0]["Track2Data"].ToString().Split('=');
                    BatchReqDetail.CardGrp.AcctNum = strTrack2[0];
                    // Manual entries get a fixed expiry value instead of one read from the track.
                    if (CardInfo.ManualKeyIn)
                    {
                        BatchReqDetail.CardGrp.CardExpiryDate = "20251231";
                    }
                }
                Console.WriteLine("CardInfo.ClearTextData = " + CardInfo.ClearTextData);
                Console.WriteLine("CardType = " + CardType);
                #region // 원거래의 OrigCardTranData 정보를 바탕으로 재구성
                if (!string.IsNullOrEmpty(AmExPOSData) || !string.IsNullOrEmpty(AmExTranID))
                {
                    AmexGrp AmexGrpData = new AmexGrp();
                    if (!string.IsNullOrEmpty(AmExPOSData))
                    {
                        AmexGrpData.AmExPOSData = AmExPOSData;
                    }
                    if (!string.IsNullOrEmpty(AmExTranID))
                    {
                        AmexGrpData.AmExTranID = AmExTranID;
                    }

                    BatchReqDetail.Item = AmexGrpData;
                }
                else if (CardType == CardTypeType.Visa || !string.IsNullOrEmpty(TransID) || !string.IsNullOrEmpty(CardLevelResult))
                {
                    VisaGrp Visa_Grp = new VisaGrp();

                    Console.WriteLine("Visa = ");
                    if (BatchReqDetail.CommonGrp.NetAccIndSpecified && BatchReqDetail.CommonGrp.NetAccInd == NetAccIndType.Yes)
                    {
                        Visa_Grp.ACISpecified = false;
                    }
                    else
                    {
                        Visa_Grp.ACI = GetACI(ACI);
                        Console.WriteLine("ACI = " + ACI);
                        Console.WriteLine("Visa_Grp.ACI = " + Visa_Grp.ACI);
                        if (Visa_Grp.ACI == ACIType.None)
                        {
                            Visa_Grp.ACISpecified = false;
                        }
                        else
                        {
                            Visa_Grp.ACISpecified = true;
                        }
                    }

                    // Settlement Visa groups carry fixed BID and AUAR values and are sent only
                    // when ACI or TransID ends up set.
                    Visa_Grp.VisaBID = new string[] { "56412" };
                    Visa_Grp.VisaAUAR = new string[] { "000000000000" };
                    if (!string.IsNullOrEmpty(TransID))
                    {
                        Visa_Grp.TransID = TransID;
                    }
                    if (Visa_Grp.ACISpecified || !string.IsNullOrEmpty(Visa_Grp.TransID))
                    {
                        BatchReqDetail.Item = Visa_Grp;
                    }
                }
                else if (CardType == CardTypeType.MasterCard || !string.IsNullOrEmpty(BanknetData))
                {

                    if (!string.IsNullOrEmpty(BanknetData))
                    {
                        MCGrp McGrpData = new MCGrp();
                        McGrpData.BanknetData = BanknetData;
                        BatchReqDetail.Item = McGrpData;
                    }
                    BatchReqDetail.Item = GetMasterGrp(TxnType);

                    if (!string.IsNullOrEmpty(BanknetData))
                    {
                        ((MCGrp)BatchReqDetail.Item).BanknetData = BanknetData;
                    }
                    if (BatchReqDetail.CommonGrp.NetAccIndSpecified && BatchReqDetail.CommonGrp.NetAccInd == NetAccIndType.Yes)
                    {
                        ((MCGrp)BatchReqDetail.Item).MCMSDISpecified = false;
                    }
                }
                else if (!string.IsNullOrEmpty(DiscNRID) || !string.IsNullOrEmpty(DiscPOSData) || !string.IsNullOrEmpty(DiscPOSEntry) || !string.IsNullOrEmpty(DiscProcCode) || !string.IsNullOrEmpty(DiscRespCode) || !string.IsNullOrEmpty(DiscTransQualifier))
                {
                    DSGrp DSGrpData = new DSGrp();
                    if (!string.IsNullOrEmpty(DiscNRID))
                    {
                        DSGrpData.DiscNRID = DiscNRID;
                    }
                    if (!string.IsNullOrEmpty(DiscPOSData))
                    {
                        DSGrpData.DiscPOSData = DiscPOSData;
                    }
                    if (!string.IsNullOrEmpty(DiscPOSEntry))
                    {
                        DSGrpData.DiscPOSEntry = DiscPOSEntry;
                    }
                    if (!string.IsNullOrEmpty(DiscProcCode))
                    {
                        DSGrpData.DiscProcCode = DiscProcCode;
                    }
                    if (!string.IsNullOrEmpty(DiscRespCode))
                    {
                        DSGrpData.DiscRespCode = DiscRespCode;
                    }
                    if (!string.IsNullOrEmpty(DiscTransQualifier))
                    {
                        DSGrpData.DiscTransQualifier = DiscTransQualifier;
                    }

                    BatchReqDetail.Item = DSGrpData;
                }
                #endregion
            }

            Queue<AddtlAmtGrp> queue_AddtlAmtGrp = new Queue<AddtlAmtGrp>();

            // Org is the transaction plus the tip in hundredths. A Tip entry follows only when the
            // tip is positive, so 10.00 and 2.00 give Org 1200 and Tip 200.
            long lOrgTxnAmt = (long)((decimal)dTxnAmt * 100 + (decimal)dTipAmt * 100);
            AddtlAmtGrp data_Org = GetAddAmtGrpData(AddAmtTypeType.Org, lOrgTxnAmt);
            queue_AddtlAmtGrp.Enqueue(data_Org);

            if (dTipAmt > 0)
            {
                long lAddTipAmt = (long)((decimal)dTipAmt * 100);
                AddtlAmtGrp data2 = GetAddAmtGrpData(AddAmtTypeType.Tip, lAddTipAmt);
                queue_AddtlAmtGrp.Enqueue(data2);
            }

            BatchReqDetail.AddtlAmtGrp = queue_AddtlAmtGrp.ToArray();


            BatchReqDetail.BatchGrp = new BatchGrp();
            BatchReqDetail.BatchGrp.SettleTxnType = SettleTxnTypeType.Goods;
            BatchReqDetail.BatchGrp.SettleTxnTypeSpecified = true;
            // The sequence number is the running count just incremented, so the first detail after
            // BeginBatch is "1".
            BatchReqDetail.BatchGrp.BatchSeqNum = nBatchCt.ToString();
            // Level-3 count, ticket number and recurring indicator are fixed values.
            BatchReqDetail.BatchGrp.BatchL3Cnt = "0";
            BatchReqDetail.BatchGrp.BatchTktNum = "ABC123";
            BatchReqDetail.BatchGrp.RPS = RPSType.CardPresent;
            BatchReqDetail.BatchGrp.RPSSpecified = true;

            // && binds before ||, so this covers UpaySwiper without clear-text data, or no
            // attached reader configured as UpaySwiper regardless of the flag.
            if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UpaySwiper && CardInfo.ClearTextData == false ||
               SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.None && SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.UpaySwiper)
            {
                if (BatchReqDetail.TAGrp == null)
                {
                    BatchReqDetail.TAGrp = new TAGrp();
                }
                if (!string.IsNullOrEmpty(TknType))
                {
                    BatchReqDetail.TAGrp.TknType = TknType;
                }
                if (DataPool.ContainsKey("Tkn"))
                {
                    BatchReqDetail.TAGrp.Tkn = DataPool["Tkn"];
                }
                if (DataPool.ContainsKey("KeyID"))
                {
                    BatchReqDetail.TAGrp.KeyID = DataPool["KeyID"];
                }
            }

            return BatchReqDetail;
        }

        /// <summary>
        /// Maps the stored TxnType text to the enum. Null, or any text other than Sale, Preauth,
        /// Ret or Preauth_Completion_Response, throws with the STAN in the message.
        /// </summary>
        private TxnTypeType GetTypeType(string OrigSTAN, object DataObject)
        {
            if (DataObject == null)
            {
                throw new Exception("Invalid TxnType (STAN = " + OrigSTAN + ")");
            }

            TxnTypeType TxnType = TxnTypeType.Sale;
            string strTxnType = DataObject.ToString();
            if (strTxnType == TxnTypeType.Sale.ToString())
            {
                TxnType = TxnTypeType.Sale;
            }
            else if (strTxnType == TxnTypeType.Preauth.ToString())
            {
                TxnType = TxnTypeType.Preauth;
            }
            else if (strTxnType == TxnTypeType.Ret.ToString())
            {
                TxnType = TxnTypeType.Ret;
            }
            else if (strTxnType == TxnTypeType.Preauth_Completion_Response.ToString())
            {
                TxnType = TxnTypeType.Preauth_Completion_Response;
            }
            else
            {
                throw new Exception("Invalid TxnType (STAN = " + OrigSTAN + ")");
            }
            return TxnType;
        }

        /// <summary>
        /// Reads stored amounts in hundredths as "first,second" in TxnAmt and AddAmt and returns
        /// whole units. For example, TxnAmt "1000,250" and AddAmt "150" give 10.00, 2.50, 1.50 and
        /// 0. Missing, empty or unparsable parts give 0, and no row leaves all four at 0.
        /// </summary>
        private void GetAmountFromTable(ref System.Data.DataTable Table, out double dTxnAmt1, out double dTipAmt1, out double dTxnAmt2, out double dTipAmt2)
        {
            dTxnAmt1 = 0;
            dTipAmt1 = 0;
            dTxnAmt2 = 0;
            dTipAmt2 = 0;

            if (Table == null || Table.Rows.Count == 0)
            {
                return;
            }

            string strTxnAmt = "";
            string strAddAmt = "";
            if (Table.Rows[0]["TxnAmt"] != null && Table.Rows[0]["TxnAmt"].ToString() != "")
            {
                strTxnAmt = Table.Rows[0]["TxnAmt"].ToString();
            }
            if (Table.Rows[0]["AddAmt"] != null && Table.Rows[0]["AddAmt"].ToString() != "")
            {
                strAddAmt = Table.Rows[0]["AddAmt"].ToString();
            }

            string[] arrTxnAmt = strTxnAmt.Split(',');
            string[] arrAddAmt = strAddAmt.Split(',');

            double.TryParse(arrTxnAmt[0], out dTxnAmt1);
            if (arrTxnAmt.Count() > 1)
            {
                double.TryParse(arrTxnAmt[1], out dTxnAmt2);
            }
            double.TryParse(arrAddAmt[0], out dTipAmt1);
            if (arrAddAmt.Count() > 1)
            {
                double.TryParse(arrAddAmt[1], out dTipAmt2);
            }
            dTxnAmt1 /= 100;
            dTipAmt1 /= 100;
            dTxnAmt2 /= 100;
            dTipAmt2 /= 100;
        }

        #region // Load2Card Setting
            /// <summary>
            /// Builds a TA message with its own common group and an encrypted, non-Base64 TA group.
            /// The key presence query adds a new RefNum and the CAKeyID from DataPool.
            /// Encrypt-and-tokenize adds a credit payment type, a RefNum, the encrypted Track1 or
            /// Track2 from CardInfo, the token type and KeyID. Other types get only the base
            /// fields.
            /// </summary>
            private TARequestDetails GetTaReq(string STAN, TxnTypeType TxnType, ref ConcurrentDictionary<string, string> DataPool)
        {
            #region // # TxnType별 다른 설정
            // 88 : EMV CAKeyID Presence Query (TxnType=33)
            // 89 : Encrypt and Tokenize Card Data. GetOnly (TxnType=34) - PINLess

            // SctyLvl = "1"  // F31 : 1 – Encryption and Tokenization (must be supplied for Load};~;
            // EncrptType = "0"  // F33 : 0 – Encryption and Tokenization (must be supplied for Load};~;
            // EncrptTrgt = "0"  // F34 : 0 – Track 1, 1 – Track 2 (must be supplied for Load};~;
            #endregion
            TARequestDetails TaReqDetail = new TARequestDetails();
            CommonGrp CommonGrpData = new CommonGrp();
            CommonGrpData.TxnType = TxnType;
            CommonGrpData.TxnTypeSpecified = true;
            CommonGrpData.LocalDateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            CommonGrpData.TrnmsnDateTime = DateTime.Now.ToUniversalTime().ToString("yyyyMMddHHmmss");
            CommonGrpData.STAN = STAN;
            CommonGrpData.TPPID = TPPID;
            CommonGrpData.TermID = TermID;
            CommonGrpData.MerchID = MerchID;
            CommonGrpData.GroupID = GroupID;
            TaReqDetail.CommonGrp = CommonGrpData;

            TAGrp TAGroupData = new TAGrp();
            TAGroupData.SctyLvl = SctyLvlType.Encrypted;
            TAGroupData.SctyLvlSpecified = true;
            TAGroupData.EncrptType = EncrptTypeType.NotBase64;
            TAGroupData.EncrptTypeSpecified = true;
            TaReqDetail.TAGrp = TAGroupData;
            if (TxnType == TxnTypeType.EMV_CAKeyID_Presence_Query)  // 88 : EMV CAKeyID Presence Query
            {
                TaReqDetail.CommonGrp.RefNum = GetRefNum();
                if (DataPool.ContainsKey("CAKeyID"))
                {
                    TaReqDetail.TAGrp.CAKeyID = DataPool["CAKeyID"];
                }
            } 
            else if (TxnType == TxnTypeType.Encrypt_and_Tokenize_Card_Data)  // 89 : Encrypt and Tokenize Card Data. GetOnly (TxnType=34)
            {
                TaReqDetail.CommonGrp.PymtType = PymtTypeType.Credit;
                TaReqDetail.CommonGrp.PymtTypeSpecified = true;
                TaReqDetail.CommonGrp.RefNum = GetRefNum();

                // UseTrack1 picks the Track1 block; otherwise the Track2 block is sent, so the
                // target must match the block chosen.
                if (CardInfo.UseTrack1)
                {
                    TaReqDetail.TAGrp.EncrptBlock = CardInfo.Track1_2_Encrypted_Track;
                    TaReqDetail.TAGrp.EncrptTrgt = EncrptTrgtType.Track1;
                }
                else
                {
                    TaReqDetail.TAGrp.EncrptBlock = CardInfo.Track2_2_Encrypted_Track;
                    TaReqDetail.TAGrp.EncrptTrgt = EncrptTrgtType.Track2;
                }
                TaReqDetail.TAGrp.EncrptTrgtSpecified = true;
                if (!string.IsNullOrEmpty(TknType))
                {
                    TaReqDetail.TAGrp.TknType = TknType;
                }
                
                if (DataPool.ContainsKey("KeyID"))
                {
                    TaReqDetail.TAGrp.KeyID = DataPool["KeyID"];
                }
            }
            return TaReqDetail;
        }
#endregion
        /// <summary>
        /// Fills the common group for sale, preauth, return, completion and reversal requests.
        /// RefNum and OrderNum reuse the original values when given and otherwise draw new ones
        /// from the counters. Entry mode, condition codes, category code and the PIN-less flag
        /// follow CardInfo, SysInfo settings and the amount.
        /// </summary>
        private CommonGrp GetCommonGrp(string STAN, TxnTypeType TxnType, double dTxnAmt, string OriRefNum, string OriOrderNum, bool IsFallback)
        {
            CommonGrp CommonGrpData = new CommonGrp();
            CommonGrpData.PymtType = PymtTypeType.Credit;
            CommonGrpData.PymtTypeSpecified = true;
            CommonGrpData.TxnType = TxnType;
            CommonGrpData.TxnTypeSpecified = true;
            CommonGrpData.LocalDateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            CommonGrpData.TrnmsnDateTime = DateTime.Now.ToUniversalTime().ToString("yyyyMMddHHmmss");
            CommonGrpData.STAN = STAN;   // 10000014

            if (string.IsNullOrEmpty(OriRefNum))
            {
                CommonGrpData.RefNum = GetRefNum();
            }
            else
            {
                CommonGrpData.RefNum = OriRefNum;
            }
            if (string.IsNullOrEmpty(OriOrderNum))
            {
                CommonGrpData.OrderNum = GetOrderNum();
            }
            else
            {
                CommonGrpData.OrderNum = OriOrderNum;
            }
            CommonGrpData.TPPID = TPPID;  // Datawire supplied TPPID
            CommonGrpData.TermID = TermID;
            CommonGrpData.MerchID = MerchID;

            // The entry mode checks run in order: contact wins over manual entry, manual over
            // contactless, contactless over fallback, and fallback over the default.
            if (CardInfo.CardInsertMode == eCardInsertMode.Contact)
            {
                CommonGrpData.POSEntryMode = "052";  // Through Credit/Debit smart card reader
            }
            else if (CardInfo.ismanaual || CardInfo.ManualKeyIn)
            {
                CommonGrpData.POSEntryMode = "012";  // Through Credit/Debit mag stripe reader that is unable to read EMV chip card (for key entry)
            }
            else if (CardInfo.CardInsertMode == eCardInsertMode.Contactless)
            {
                if (CardInfo.ContactlessPOSEntry == "MSR")
                {
                    CommonGrpData.POSEntryMode = "912";
                }
                else
                {
                    CommonGrpData.POSEntryMode = "072";
                }
            }
            else if (IsFallback)
            {
                CommonGrpData.POSEntryMode = "802";  // Through fallback from EMV chip to mag stripe reader
            }
            else
            {
                CommonGrpData.POSEntryMode = "902";  // Through Credit/Debit water mark reader
            }

            // Lodging gets the preauthorization and self-service codes; every other mode gets the
            // attended, card-present ones.
            if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Lodging)
            {
                CommonGrpData.POSCondCode = POSCondCodeType.Preauthorization;
                CommonGrpData.POSCondCodeSpecified = true;
                CommonGrpData.TermCatCode = TermCatCodeType.SelfServiceCustomerActivated;
                CommonGrpData.TermCatCodeSpecified = true;
            }
            else
            {
                CommonGrpData.POSCondCode = POSCondCodeType.CardPresentMerchantPresent;
                CommonGrpData.POSCondCodeSpecified = true;
                CommonGrpData.TermCatCode = TermCatCodeType.Attended;
                CommonGrpData.TermCatCodeSpecified = true;
            }

            System.Console.WriteLine("Info.CardReaderType = " + SysInfo.Info.CardReaderType);
            if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.KTC_Reader_Series)
            {
                CommonGrpData.TermEntryCapablt = TermEntryCapabltType.ICCcontactlessMsrKeyEntry;
            }
            else
            {
                CommonGrpData.TermEntryCapablt = TermEntryCapabltType.MagStripeAndKeyEntry;
            }
            CommonGrpData.TermEntryCapabltSpecified = true;

            // Converts whole units to 12-digit hundredths through decimal. For example, 0.29 gives
            // "000000000029", while a plain double product would give 28.999… and truncate to 28.
            long lTxnAmt = (long)((decimal)dTxnAmt * 100);
            CommonGrpData.TxnAmt = lTxnAmt.ToString().PadLeft(12, '0');
            CommonGrpData.TxnCrncy = TxnCrncy;


            if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Lodging)
            {
                CommonGrpData.TermLocInd = TermLocIndType.OffPremisesCardAcceptorFacilitySpecified;
                CommonGrpData.TermLocIndSpecified = true;
            }
            else
            {
                CommonGrpData.TermLocInd = TermLocIndType.OnPremisesOfCardAcceptor;
                CommonGrpData.TermLocIndSpecified = true;
            }

            CommonGrpData.CardCaptCap = CardCaptCapType.CapableRetainingCard;
            CommonGrpData.CardCaptCapSpecified = true;
            CommonGrpData.GroupID = GroupID;
            // The category code depends only on merchant mode; Lodging and any unlisted mode share
            // the last value.
            if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Retail)
            {
                CommonGrpData.MerchCatCode = "5399";  // 5399
            }
            else if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Restaurant)
            {
                CommonGrpData.MerchCatCode = "5812";  // 5812
            }
            else
            {
                CommonGrpData.MerchCatCode = "5967";  // 5967
            }

            CommonGrpData.TranInit = TranInitType.CardAcceptorInitiatedWatermark;
            CommonGrpData.TranInitSpecified = true;
            CommonGrpData.PLPOSDebitFlgSpecified = false;
            Console.WriteLine("!!!!!!!!!!!!!!!!UsePinLessPosDebitFlag = " + UsePinLessPosDebitFlag);
            // && binds before ||, so the PIN-less flag is set when the setting is on, or when the
            // AID contains one of the listed values and the amount is at most 50.00. In both cases
            // it applies only to sales, returns, or preauths under Authorization settlement.
            if (UsePinLessPosDebitFlag ||
                (CardInfo.AID_Full.Contains("A0000000980840") ||
                CardInfo.AID_Full.Contains("A0000000042203") ||
                CardInfo.AID_Full.Contains("A0000001524010") ||
                CardInfo.AID_Full.Contains("A000000333010108")) && dTxnAmt <= 50)
            {
                if (TxnType == TxnTypeType.Sale || TxnType == TxnTypeType.Ret ||
                    SysInfo.Info.SettlementMethod == SysInfo.eSettlementMethod.Authorization && TxnType == TxnTypeType.Preauth)
                {
                    CommonGrpData.PLPOSDebitFlg = PLPOSDebitFlgType.Application;
                    CommonGrpData.PLPOSDebitFlgSpecified = true;
                }
            }

            // Authorization settlement sets SettleInd so the charge is left to the merchant's
            // settlement; any other method leaves SettleInd out.
            if (SysInfo.Info.SettlementMethod == SysInfo.eSettlementMethod.Authorization)
            {
                CommonGrpData.SettleInd = SettleIndType.LeaveChargeToMerchantSettlementActivity;
                CommonGrpData.SettleIndSpecified = true;
            }
            else
            {
                CommonGrpData.SettleIndSpecified = false;
            }

            // With UseNetAccInd on, every request except a return sends No.
            if (UseNetAccInd && TxnType != TxnTypeType.Ret)
            {
                CommonGrpData.NetAccInd = NetAccIndType.No;
                CommonGrpData.NetAccIndSpecified = true;
            }

            // Clear-text data overrides the reader-based entry capability chosen above.
            if (CardInfo.ClearTextData)
            {
                CommonGrpData.TermEntryCapablt = TermEntryCapabltType.MagStripeAndKeyEntry;
            }

            return CommonGrpData;
        }
        /// <summary>
        /// Common group for settlement messages. Every type gets ids, timestamps and SettleInd.
        /// Only BeginSession also gets a category code and, when the original row exists, its
        /// RefNum and OrderNum with fixed card-present codes.
        /// </summary>
        private CommonGrp GetCommonGrp_Settle(string OrigSTAN, string STAN, TxnTypeType TxnType, double dTxnAmt = 0)
        {
            CommonGrp CommonGrpData = new CommonGrp();
            #region // 원거래 불필요
            CommonGrpData.TxnType = TxnType;
            CommonGrpData.TxnTypeSpecified = true;
            CommonGrpData.LocalDateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            CommonGrpData.TrnmsnDateTime = DateTime.Now.ToUniversalTime().ToString("yyyyMMddHHmmss");
            CommonGrpData.STAN = STAN;   // 10000014
            CommonGrpData.TPPID = TPPID;  // Datawire supplied TPPID
            CommonGrpData.TermID = TermID;
            CommonGrpData.MerchID = MerchID;
            CommonGrpData.GroupID = GroupID;
            if (TxnType == TxnTypeType.BeginSession)
            {
                if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Retail)
                {
                    CommonGrpData.MerchCatCode = "5399";  // 5399
                }
                else if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Restaurant)
                {
                    CommonGrpData.MerchCatCode = "5812";  // 5812
                }
                else
                {
                    CommonGrpData.MerchCatCode = "5967";  // 5967
                }
            } 
            #endregion
            CommonGrpData.SettleInd = SettleIndType.LeaveChargeToMerchantSettlementActivity;
            CommonGrpData.SettleIndSpecified = true;
            #region // 원거래필요
            // Types other than BeginSession return here without payment type, RefNum, OrderNum or
            // entry fields.
            if (TxnType != TxnTypeType.BeginSession)
            {
                return CommonGrpData;
            }

            System.Data.DataTable TxnData = SysInfo.Info.db.QueryTxn(OrigSTAN);
                if (TxnData == null || TxnData.Rows.Count == 0)
                {
                    return CommonGrpData;
                }
            string RefNum = TxnData.Rows[0]["RefNum"].ToString();
            string OrderNum = TxnData.Rows[0]["OrderNum"].ToString(); 
            #endregion

            CommonGrpData.PymtType = PymtTypeType.Credit;
            CommonGrpData.PymtTypeSpecified = true;
            CommonGrpData.RefNum = RefNum;
            CommonGrpData.OrderNum = OrderNum;

            CommonGrpData.POSEntryMode = "902";  // Through Credit/Debit water mark reader

            CommonGrpData.POSCondCode = POSCondCodeType.CardPresentMerchantPresent;
            CommonGrpData.POSCondCodeSpecified = true;
            CommonGrpData.TermCatCode = TermCatCodeType.Attended;
            CommonGrpData.TermCatCodeSpecified = true;

            CommonGrpData.TermEntryCapablt = TermEntryCapabltType.MagStripeAndKeyEntry;
            CommonGrpData.TermEntryCapabltSpecified = true;

            CommonGrpData.TxnCrncy = TxnCrncy;

            CommonGrpData.TermLocInd = TermLocIndType.OnPremisesOfCardAcceptor;
            CommonGrpData.TermLocIndSpecified = true;


            CommonGrpData.CardCaptCap = CardCaptCapType.CapableRetainingCard;
            CommonGrpData.CardCaptCapSpecified = true;

            return CommonGrpData;
        }

        /// <summary>
        /// Fixed purchase-card level 2 data attached to every settlement detail.
        /// </summary>
        private PurchCardlvl2Grp GetPurchCardlvl2Grp()
        {
            PurchCardlvl2Grp purchCardlvl2Grp = new PurchCardlvl2Grp()
            {
                TaxInd = TaxIndType.NotDefined,
                TaxIndSpecified = true,
                PurchIdfr = "133373",
                PCOrderNum = "133373",
                DiscntAmt = "000000000000",
                FrghtAmt = "000000000000",
                DutyAmt = "000000000000",
                ShipFromPostalCode = "85308",
                DestCtryCode = "840",
                MerchRefNum = "133373",
                ComCardType = ComCardTypeType.BusinessCardPurchaser,
                ComCardTypeSpecified = true
            };

            return purchCardlvl2Grp;
        }

        /// <summary>
        /// Copies the original STAN, response code, auth id and both timestamps from the first row,
        /// leaving empty codes out. The table must hold a row, which every caller checks before
        /// calling.
        /// </summary>
        private OrigAuthGrp GetOrigAuthGrp(string OrigSTAN, ref System.Data.DataTable Table)
        {
            OrigAuthGrp OrigAuthGrpData = new OrigAuthGrp();
            OrigAuthGrpData.OrigSTAN = OrigSTAN;

            if (Table.Rows[0]["RespCode"] != null && Table.Rows[0]["RespCode"].ToString() != "")
            {
                OrigAuthGrpData.OrigRespCode = Table.Rows[0]["RespCode"].ToString();
            }
            if (Table.Rows[0]["AuthID"] != null && Table.Rows[0]["AuthID"].ToString() != "")
            {
                OrigAuthGrpData.OrigAuthID = Table.Rows[0]["AuthID"].ToString();
            }

            OrigAuthGrpData.OrigLocalDateTime = Table.Rows[0]["LocalDateTime"].ToString();
            OrigAuthGrpData.OrigTranDateTime = Table.Rows[0]["TrnmsnDateTime"].ToString();

            return OrigAuthGrpData;
        }

        /// <summary>
        /// Builds the card group from CardInfo. For clear-text, Track1 or ACR22F data, UX310AAA_RUA
        /// sends account, expiry and CVV for manual entry or Track2 otherwise, Track1 sends
        /// account, expiry and CVV, and the rest send Track2 without sentinels. The listed reader
        /// types send manual data or Track2. Any other reader gets only the card type.
        /// </summary>
        private CardGrp GetCardGrp(CardTypeType CardType)
        {
            CardGrp CardGroupData = new CardGrp();

            CardGroupData.CardType = CardType;
            CardGroupData.CardTypeSpecified = true;
            System.Console.WriteLine("GetCardGrp CardInfo.Track2 = " + (string.IsNullOrEmpty(CardInfo.Track2) ? "" : "****"));
            if (CardInfo.ClearTextData ||
                CardInfo.TrackDataType == eTrackDataType.Track1 ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR22F ||
                    SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.None &&
                        SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.ACR22F)
            {
                if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UX310AAA_RUA)
                {
                    if (CardInfo.ismanaual) // manualIn
                    {
                        CardGroupData.AcctNum = CardInfo.CardID;
                        CardGroupData.CardExpiryDate = DateTime.Now.ToString("yyyy").Substring(0, 2) + CardInfo.ExpDate;
                        if (!string.IsNullOrEmpty(CardInfo.CVV2))
                        {
                            CardGroupData.CCVData = CardInfo.CVV2;
                            CardGroupData.CCVInd = CCVIndType.Provided_Legible;
                            CardGroupData.CCVIndSpecified = true;
                        }
                    }
                    else // Chip or Swap
                    {
                        CardGroupData.Track2Data = CardInfo.Track2;
                    }
                }
                else if (CardInfo.TrackDataType == eTrackDataType.Track1)
                {
                    // card type Read Mag Track1 Or Manual
                    CardGroupData.AcctNum = CardInfo.CardID;
                    // The expiry is the century plus ExpDate plus day "31", so ExpDate "2612"
                    // gives "20261231".
                    CardGroupData.CardExpiryDate = DateTime.Now.ToString("yyyy").Substring(0, 2) + CardInfo.ExpDate + "31";
                    if (CardInfo.TrackDataType == eTrackDataType.Track1 && !string.IsNullOrEmpty(CardInfo.CVV2))
                    {
                        CardGroupData.CCVData = CardInfo.CVV2;
                        CardGroupData.CCVInd = CCVIndType.Provided_Legible;
                        CardGroupData.CCVIndSpecified = true;
                    }
                }
                else
                {
                    // Falls back to the plain Track2 when no encrypted track was read, and stores
                    // it back into CardInfo.
                    if (string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track))
                    {
                        CardInfo.Track2_2_Encrypted_Track = CardInfo.Track2;
                    }
                    CardGroupData.Track2Data = CardInfo.Track2_2_Encrypted_Track;
                    // The ';' and '?' sentinels are stripped from the track text.
                    CardGroupData.Track2Data = CardGroupData.Track2Data.Replace(";", "");
                    CardGroupData.Track2Data = CardGroupData.Track2Data.Replace("?", "");
                }
            }
            else if (SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.IPad ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UX310AAA_RUA ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.KTC_MDI200_200 ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.KTC_Reader_Series ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.ACR122U ||
                SysInfo.Info.CardReaderType == SysInfo.eCardReaderType.UX310AAA_RUA_NA)
            {
                if (CardInfo.ismanaual)
                {
                    CardGroupData.AcctNum = CardInfo.CardID;
                    CardGroupData.CardExpiryDate = DateTime.Now.ToString("yyyy").Substring(0, 2) + CardInfo.ExpDate;
                    if (!string.IsNullOrEmpty(CardInfo.CVV2))
                    {
                        CardGroupData.CCVData = CardInfo.CVV2;
                        CardGroupData.CCVInd = CCVIndType.Provided_Legible;
                        CardGroupData.CCVIndSpecified = true;
                    }
                }
                else
                {
                    CardGroupData.Track2Data = CardInfo.Track2;
                }
            }

            return CardGroupData;
        }

        /// <summary>
        /// Sends plaintext only for clear-text data on a reader other than ACR128. Otherwise it
        /// sends encrypted, non-Base64 data with the Track1 block when UseTrack1 is set, else the
        /// Track2 block.
        /// </summary>
        private TAGrp GetTaGrp()
        {
            TAGrp TAGroupData = new TAGrp();

            if (CardInfo.ClearTextData && SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.ACR128)
            {
                TAGroupData.SctyLvl = SctyLvlType.Plaintext;
            }
            else
            {
                TAGroupData.SctyLvl = SctyLvlType.Encrypted;
                TAGroupData.EncrptType = EncrptTypeType.NotBase64;
                TAGroupData.EncrptTypeSpecified = true;

                if (CardInfo.UseTrack1)
                {
                    TAGroupData.EncrptTrgt = EncrptTrgtType.Track1;
                    TAGroupData.EncrptBlock = CardInfo.Track1_2_Encrypted_Track;
                    TAGroupData.EncrptTrgtSpecified = true;
                }
                else
                {
                    TAGroupData.EncrptTrgt = EncrptTrgtType.Track2;
                    TAGroupData.EncrptBlock = CardInfo.Track2_2_Encrypted_Track;
                    TAGroupData.EncrptTrgtSpecified = true;
                }
            }
            TAGroupData.SctyLvlSpecified = true;

            return TAGroupData;
        }

        /// <summary>
        /// For non-Visa cards, appends tag 9F1E with an eight-byte value to CardInfo.EmvData,
        /// zero-filled when missing or not 16 characters long, and for MasterCard also tag 9F53
        /// with a value chosen by merchant mode. This edits CardInfo.EmvData itself, so each call
        /// appends the tags again. It then sends the data and, when set, the PAN sequence number.
        /// </summary>
        private EMVGrp GetEmvGrp(CardTypeType CardType)
        {
            #region // 0826 L3 TagA013 Interface 아이폰에 추가해야 할 Tag
            if (CardType != CardTypeType.Visa)
            {
                if (CardInfo.Tag9F1E_IFD == null)
                {
                    #region // KTC Set Data
                    CardInfo.Tag9F1E_IFD = "0000000000000000";
                    #endregion
                }
                else if (CardInfo.Tag9F1E_IFD.Length != 16)
                {
                    #region // IPad Set Data
                    CardInfo.Tag9F1E_IFD = "0000000000000000";
                    #endregion
                }
                // Length "08" is eight bytes, matching the 16 hex characters enforced above.
                CardInfo.EmvData += "9F1E08" + CardInfo.Tag9F1E_IFD;
                if (CardType == CardTypeType.MasterCard)
                {
                    if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Retail)
                    {
                        CardInfo.EmvData += "9F530152";
                    }
                    else
                    {
                        CardInfo.EmvData += "9F530146";
                    }
                }
            }
            #endregion
            EMVGrp EMVGroupData = new EMVGrp();

            EMVGroupData.EMVData = CardInfo.EmvData;

            // The PAN seqeunce number identifies and differentiates cards with the same PAN.
            // Optional field, supports numeric values, 3 characters or less in length.
            if (!string.IsNullOrEmpty(CardInfo.Tag5F34_PanSeqNo))
            {
                EMVGroupData.CardSeqNum = CardInfo.Tag5F34_PanSeqNo;
            }

            return EMVGroupData;
        }

        /// <summary>
        /// Always returns one entry with the same partial-approval and partial-reversal capability,
        /// whatever the arguments.
        /// </summary>
        private AddtlAmtGrp[] GetAddtlAmtGrp(bool bVoidReversal, double dTipAmt, TxnTypeType TxnType)
        {
            AddtlAmtGrp AddtlAmtGroupData = new AddtlAmtGrp();
            AddtlAmtGroupData.PartAuthrztnApprvlCapablt = PartAuthrztnApprvlCapabltType.PartialReversalPartialApprovalVoidSale;
            AddtlAmtGroupData.PartAuthrztnApprvlCapabltSpecified = true;
            return new AddtlAmtGrp[] { AddtlAmtGroupData };
        }

        /// <summary>
        /// Void amounts: non-completions send Org as transaction plus tip; completions send Org as
        /// all four parts and Auth as the first transaction and tip. For example, completion parts
        /// 10.00, 1.00, 2.00 and 0 give Org 1300 and Auth 1100.
        /// </summary>
        private AddtlAmtGrp[] GetAddtlAmtGrp_Void(TxnTypeType TxnType, double dTxnAmt1, double dTipAmt1, double dTxnAmt2, double dTipAmt2)
        {
            Queue<AddtlAmtGrp> queue_AddtlAmtGrp = new Queue<AddtlAmtGrp>();

            if (TxnType != TxnTypeType.Preauth_Completion_Response)
            {
                long TxnAmt = (long)((decimal)dTxnAmt1 * 100 + (decimal)dTipAmt1 * 100);
                AddtlAmtGrp TxnAmt_Data = GetAddAmtGrpData(AddAmtTypeType.Org, TxnAmt);
                queue_AddtlAmtGrp.Enqueue(TxnAmt_Data);
            }
            else
            {
                long TxnAmt = (long)((decimal)dTxnAmt1 * 100 + (decimal)dTipAmt1 * 100 + (decimal)dTxnAmt2 * 100 + (decimal)dTipAmt2 * 100);
                AddtlAmtGrp TxnAmt_Data = GetAddAmtGrpData(AddAmtTypeType.Org, TxnAmt);
                queue_AddtlAmtGrp.Enqueue(TxnAmt_Data);
                long TipAmt = (long)((decimal)dTxnAmt1 * 100 + (decimal)dTipAmt1 * 100);
                AddtlAmtGrp TipAmt_Data = GetAddAmtGrpData(AddAmtTypeType.Auth, TipAmt);
                queue_AddtlAmtGrp.Enqueue(TipAmt_Data);
            }
            return queue_AddtlAmtGrp.ToArray();
        }

        /// <summary>
        /// Sends Org as the amount being reversed and Auth as the original transaction amount, so
        /// reversing 4.00 of 10.00 gives Org 400 and Auth 1000.
        /// </summary>
        private AddtlAmtGrp[] GetAddtlAmtGrp_PartialReversal(double dTxnAmt_OLD, double dTipAmt_OLD, double dVoidReversalAmt)
        {
            Queue<AddtlAmtGrp> queue_AddtlAmtGrp = new Queue<AddtlAmtGrp>();

            long lVoidReversalAmt = (long)((decimal)dVoidReversalAmt * 100);
            AddtlAmtGrp VoidReversalAmt = GetAddAmtGrpData(AddAmtTypeType.Org, lVoidReversalAmt);
            queue_AddtlAmtGrp.Enqueue(VoidReversalAmt);
            long lTxnAmt_OLD = (long)((decimal)dTxnAmt_OLD * 100);
            AddtlAmtGrp TxnAmt_OLD = GetAddAmtGrpData(AddAmtTypeType.Auth, lTxnAmt_OLD);
            queue_AddtlAmtGrp.Enqueue(TxnAmt_OLD);

            return queue_AddtlAmtGrp.ToArray();
        }

        /// <summary>
        /// Sends Auth as the original amount first, then Org as the new amount, both in hundredths.
        /// </summary>
        private AddtlAmtGrp[] GetAddtlAmtGrp_Completion(double dTxnAmt_New, double dTipAmt_New, double dTxnAmt_OLD)
        {
            Queue<AddtlAmtGrp> queue_AddtlAmtGrp = new Queue<AddtlAmtGrp>();

            long lTxnAmt_OLD = (long)((decimal)dTxnAmt_OLD * 100);
            AddtlAmtGrp TxnAmt_OLD = GetAddAmtGrpData(AddAmtTypeType.Auth, lTxnAmt_OLD);
            queue_AddtlAmtGrp.Enqueue(TxnAmt_OLD);

            long lTxnAmt_New = (long)((decimal)dTxnAmt_New * 100);
            AddtlAmtGrp TipAmt = GetAddAmtGrpData(AddAmtTypeType.Org, lTxnAmt_New);
            queue_AddtlAmtGrp.Enqueue(TipAmt);

            return queue_AddtlAmtGrp.ToArray();
        }
        /// <summary>
        /// One amount entry: hundredths padded to 12 digits, in the configured currency, with its
        /// type marked specified.
        /// </summary>
        private AddtlAmtGrp GetAddAmtGrpData(AddAmtTypeType AddAmtType, long AddAmt)
        {
            AddtlAmtGrp TxnAmt_OLD = new AddtlAmtGrp()
            {
                AddAmt = AddAmt.ToString().PadLeft(12, '0'),
                AddAmtCrncy = TxnCrncy,
                AddAmtType = AddAmtType,
                AddAmtTypeSpecified = true
            };
            return TxnAmt_OLD;
        }
        /// <summary>
        /// Returns get only BID and AUAR. Other types also get ACI (ChargeBack for completions,
        /// CableSatelliteRecurringBilling otherwise) and the tax capability.
        /// </summary>
        private VisaGrp GetVisaGrp(TxnTypeType TxnType)
        {
            VisaGrp VisaGroupData = new VisaGrp();
            if (TxnType != TxnTypeType.Ret)
            {
                VisaGroupData.ACISpecified = true;
                if (TxnType == TxnTypeType.Preauth_Completion_Response)
                {
                    VisaGroupData.ACI = ACIType.ChargeBack;  // TxnType = 13 일 때 필수
                }
                else
                {
                    VisaGroupData.ACI = ACIType.CableSatelliteRecurringBilling;
                }
                VisaGroupData.TaxAmtCapablt = TaxAmtCapabltType.Use_txA_Fields;
                VisaGroupData.TaxAmtCapabltSpecified = true;
            }
            VisaGroupData.VisaBID = new string[] { "56412" };
            VisaGroupData.VisaAUAR = new string[] { "000000000000" };
            return VisaGroupData;
        }
        /// <summary>
        /// Contactless reads set DevTypeInd "00". Sales get one authorization indicator and other
        /// non-return types get the preauth one. Returns get null, so their request carries no
        /// MasterCard group.
        /// </summary>
        private MCGrp GetMasterGrp(TxnTypeType TxnType)
        {
            MCGrp MCGroupData = new MCGrp();
            if(CardInfo.CardInsertMode == eCardInsertMode.Contactless)
            {
                MCGroupData.DevTypeInd = "00";
            }
            if (TxnType != TxnTypeType.Ret)
            {
                if (TxnType == TxnTypeType.Sale)
                {
                    MCGroupData.FinAuthInd = FinAuthIndType.Apl_TransApl_Undefined;
                }
                else
                {
                    MCGroupData.FinAuthInd = FinAuthIndType.Preauth_Authonly;
                }
                MCGroupData.FinAuthIndSpecified = true;
            }
            else
            {
                MCGroupData = null;
            }
            return MCGroupData;
        }
        private AmexGrp GetAmexGrp()
        {
            AmexGrp AmexGroupData = new AmexGrp();
            return AmexGroupData;
        }
        private DSGrp GetDiscoverGrp()
        {
            DSGrp DSGroupData = new DSGrp();
            return DSGroupData;
        }

        /// <summary>
        /// AVS group holding the street number and zip code, each only when present.
        /// </summary>
        private CustInfoGrp GetCustomInfoGrp()
        {
            CustInfoGrp CustGroupData = new CustInfoGrp();

            if (!string.IsNullOrEmpty(CardInfo.StreetNo))
            {
                CustGroupData.AVSBillingAddr = CardInfo.StreetNo;
            }
            if (!string.IsNullOrEmpty(CardInfo.ZipCode))
            {
                CustGroupData.AVSBillingPostalCode = CardInfo.ZipCode;
            }
           
            return CustGroupData;
        }

        /// <summary>
        /// Chooses the lookup key: the AID for contact and non-"MSR" contactless reads, the full
        /// card number for Track1 reads, and the masked card number otherwise. The string overload
        /// then maps the result.
        /// </summary>
        private bool GetCardType(out CardTypeType CardType)
        {
            Console.WriteLine("CardInfo.CardInsertMode = " + CardInfo.CardInsertMode);
            Console.WriteLine("CardInfo.AID = " + CardInfo.AID);
            // CARD 정보로 카드 타입 판별
            string strCardType;


            if (CardInfo.CardInsertMode == eCardInsertMode.Contact || 
               (CardInfo.CardInsertMode == eCardInsertMode.Contactless && CardInfo.ContactlessPOSEntry != "MSR"))
            {
                strCardType = CardTypeCtrl.GetCardType(CardInfo.CardInsertMode, CardInfo.AID);
            }
            else if(CardInfo.TrackDataType == eTrackDataType.Track1)
            {
                strCardType = CardTypeCtrl.GetCardType(eCardInsertMode.Swipe, CardInfo.CardID);
            }
            else
            {
                strCardType = CardTypeCtrl.GetCardType(eCardInsertMode.Swipe, CardInfo.MaskCardID);
            }

            return GetCardType(strCardType, out CardType);
        }

        /// <summary>
        /// Maps a brand name to CardTypeType, ignoring case. Empty input falls back to
        /// CardInfo.CardType, and if that is also empty it returns false with Visa. UNIONPAY maps
        /// to Discover. An unknown name returns false but keeps Visa. After a non-empty name,
        /// CardInfo.CardType is overwritten with the result, so "mastercard" stores "MasterCard"
        /// and "Foo" stores "Visa".
        /// </summary>
        private bool GetCardType(string strCardType, out CardTypeType CardType)
        {
            bool bResult = true;
            CardType = CardTypeType.Visa;  // Default로 Visa 설정. 미등록 BIN인 경우 Decline됨.
            if (string.IsNullOrEmpty(strCardType))
            {
                if (!string.IsNullOrEmpty(CardInfo.CardType))
                {
                    strCardType = CardInfo.CardType;
                }
                else
                {
                    bResult = false;
                    return bResult;
                }
            }

            LogLib.Log.Info("Card Type = " + strCardType);
            strCardType = strCardType.ToUpper();
            if (strCardType == "VISA")
            {
                CardType = CardTypeType.Visa;
            }
            else if (strCardType == "MASTERCARD")
            {
                CardType = CardTypeType.MasterCard;
            }
            else if (strCardType == "AMEX")
            {
                CardType = CardTypeType.Amex;
            }
            else if (strCardType == "DISCOVER" || strCardType == "UNIONPAY")  // CUP는 Discover로 계산
            {
                CardType = CardTypeType.Discover;
            }
            else if (strCardType == "JCB")
            {
                CardType = CardTypeType.JCB;
            }
            else if (strCardType == "DINERS")
            {
                CardType = CardTypeType.DinersClub;
            }
            else
            {
                bResult = false;
            }
            CardInfo.CardType = CardType.ToString();
            return bResult;
        }
    }
}

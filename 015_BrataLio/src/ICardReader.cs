using System;
using System.Collections.Concurrent;

namespace BrataLio
{
    public enum eTrackDataType
    {
        Unknown,
        ClearText_CardIDAndExpireDate,
        ClearText_Track1,
        ClearText_Track2,
        Encrypted_CardIDAndExpireDate,
        Encrypted_Track1,
        Encrypted_Track2,
        Obfuscated_CardIDAndExpireDate,
        Obfuscated_Track1,
        Obfuscated_Track2,

        // The demo reader's encrypted track 2.
        EncTrack = Encrypted_Track2,

        // Names the payment hosts (018) use for the keyed card number and expiry (clsTxn: "Track1").
        ManualEntry = ClearText_CardIDAndExpireDate,
        Track1 = ClearText_CardIDAndExpireDate,
    }
    /// <summary>
    /// Returns mix bool and int codes, so check each member's return type before testing a result.
    /// </summary>
    public interface ICardReader
    {
        eCardFlow CardFlowStatus { get; set; }
        eT12_Status T12_Status { get; set; }
        eT34_Status T34_Status { get; set; }
        /// <summary>
        /// A ConcurrentDictionary lets several threads add and read entries without outside
        /// locking. Its string keys compare ordinally and case-sensitively.
        /// </summary>
        ConcurrentDictionary<string, TagFormat> T22_TagPool_TC_Upload { get; set; }
        ConcurrentDictionary<string, TagFormat> T2I_TagPool_Txn { get; set; }
        string ModuleName { get; }
        string DLLMode { get; }
        string FeatureList { get; }
        string DeviceType { get; }

        //Basic Functions
        bool Open(bool ForceInit = false, bool ServiceStart = false);
        void Close();
        bool WaitInsertCard(bool EnableMsr, bool EnableIcc, int Timeout_Sec);
        bool EmvCheckCardPresence();
        bool WaitRemoveCard();

        //Commands
        int EmvAbortTransaction();
        bool AbortTransaction();

        DateTime GetReaderTime();
        int SetReaderTime(DateTime NewTime);

        //UPE主機本身會需要的一些處理
        string GetVersion();
        bool T11_SelectAP();
        bool T15_StartTxn(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType);
        bool T17_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39, string Tag91, string resstatus, string hostresponse);
        bool T21_GetOutcomeData();
        bool T2H1_GetOnlineAuthData(ref string ErrMsg);
        bool T33_StartTxn_QuickChip(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType, string DataObecjts);
        bool T330_Txn_QuickChip();
        bool T41_GetLastETB();
        bool T71_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39);

        #region EMV TAG DATA ETC...
        /// <summary>
        /// 載入 EMV 所需格式化資料，包含crt, pkt, raa, plist 等檔案
        /// </summary>
        void Load_Data_Format();

        /// <summary>
        /// 載入 EMV Terminal Configuration
        /// </summary>
        void Load_Terminal_Data();

        /// <summary>
        /// 載入 EMV Application Configuration
        /// </summary>
        void Load_Application_Data();

        /// <summary>
        /// 載入 EMV Public Key
        /// </summary>
        void Load_Public_Key(string FilePath);

        /// <summary>
        /// 載入UIC680相關Terminal Configuration Data
        /// </summary>
        void Load_TORLERIX_Terminal_Data();

        /// <summary>
        /// 載入UIC680相關CPAK Configuration Data
        /// </summary>
        void Load_TORLERIX_CAPK_Data();

        /// <summary>
        /// 載入UIC680相關CAC Configuration Data
        /// </summary>
        void Load_TORLERIX_CAC_Data();

        /// <summary>
        /// 載入 A10P 相關Terminal Configuration Data
        /// </summary>
        void Load_A10P_Terminal_Data();

        /// <summary>
        /// 載入 A10P 相關CAC Configuration Data
        /// </summary>
        void Load_A10P_CAC_Data();

        void Delete_TORLERIX_ALLConfig();
        #endregion

        #region AP Command
        /// <summary>
        /// 告知 ACR IC卡的 voice referral處理結果, 正常來說 remote center 回的 ARC 為 "00" 表示 不論是否有自行配發的 PIN 在這裡都會當作成功 I.e. 02 08 00
        /// 若為非正常 RC (i.e. 數值非"00"), 則當 输入 FALSE 值, ACR 會當做這一筆交易為失敗並取消交易
        /// </summary>
        int EmvSndIssuerScript(string RetTagData);
        #endregion

        #region SIG t33 交易
        /// <summary>
        /// 2016/12/26 之後，SELECT AP 要改使用T33的方式，不然正常讀卡會被中斷
        /// </summary>
        /// <param name="ApName">AP Name</param>
        /// <param name="Use_T33">是否要使用t33 來SELECT AP</param>
        bool SIG_SelectAP(string ApName, bool Use_T33);

        

        #endregion

        int SetCerts(int CertType, byte[] x509CertBuf);
        int Load_bbprams(byte[] SignatureBuf, byte[] bbParamBuf);
        int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf);
        bool UpdateFw(string filename);
        int Reboot();

        bool Activate_Reader(double amount, string curr, bool tryagain);
        bool Get_TAG_Data();
        bool send_C5_command();
        bool Transaction_Complete();
        bool initTORLERIX();

        int DisplayLinePrompts(string data);
        int DisplayLine(string data);
        int DisplayLinePrompts_MAC(string data, int count);
        int EntryRequest(string echo, string timeout, string maxEntry, out string input);
    }

    /// <summary>
    /// Members up to Emv_T34_StartTxn_QuickChip_Fail take implicit values 1 to 23 after Idle, so
    /// inserting one among them shifts every later number. Members from Emv_SIG_Select_AP on have
    /// fixed values.
    /// </summary>
    public enum eCardFlow
    {
        /// <summary>
        /// Idle, not Unknown, is the zero value, so an unassigned eCardFlow reads as Idle.
        /// </summary>
        Unknown = -1,
        Idle = 0,
        WaitInsertCard,
        GetMSR,
        GetEMV,
        GetContactless,
        Emv_T11_SelectAP,
        Emv_T12_SelectAP_Pass,
        Emv_T12_SelectAP_Fail,
        Emv_T15_StartTxn,
        Emv_T16_StartTxn_Pass,
        Emv_T16_StartTxn_Fail,
        Emv_T17_ResponseAuthCode,
        Emv_T16_ResponseAuthCode_Pass,
        Emv_T16_ResponseAuthCode_Fail,
        Emv_T41_GetETB,
        Emv_T42_GetETB_Pass,
        Emv_T42_GetETB_Fail,
        Emv_T19_SendIssueScript,
        Emv_T20_SendIssueScript_Reply,
        Emv_T27_GetOnlineAuthData,
        Emv_T28_GetOnlineAuthData_Pass,
        Emv_T33_StartTxn_QuickChip,
        Emv_T34_StartTxn_QuickChip_Pass,
        Emv_T34_StartTxn_QuickChip_Fail,

        /// <summary>
        /// Values 24 to 40 are unused.
        /// </summary>
        Emv_SIG_Select_AP = 41,
        Emv_06_GetSerialNo = 51,
        Emv_19_KernelVerNo = 52,
        Emv_T34_MultiPacket = 53,
        EMV_Contactless_tr_completion = 54,
        EMV_Contactless_tr_completion_Pass = 55,
        EMV_Contactless_tr_completion_Fail = 56,
        WaitRemoveCard = 99,
        Error = 100,

        // States the demo reader (CardReader_NoDevice) names by its own terms.
        T13_EMV_Card_Removed = Idle,
        T18_Waiting_Swipe_Card = WaitInsertCard,
        T21_Card_Swiped = GetMSR,
        T31_ICC_Card_Inserted = GetEMV
    }

    /// <summary>
    /// Timeout and Manual share this enum with the physical read modes, so a value here can stand
    /// for no card read. Unknown is 0.
    /// </summary>
    public enum eCardInsertMode
    {
        Unknown = 0,
        MSR = 1,
        EMV = 2,
        Contactless = 3,
        Timeout = 4,
        Manual = 5,

        // Names the demo reader uses: no card yet, magnetic stripe, chip.
        RESERVED = Unknown,
        MSD = MSR,
        ICC = EMV,

        // Names the payment hosts (018) use: chip, contactless, stripe; Fallback is a chip card
        // read by its stripe.
        ChipCard = EMV,
        Contact = EMV,
        ICC_INSERT = EMV,
        RF_TAP = Contactless,
        Swipe = MSR,
        Fallback = 6
    }

    /// <summary>
    /// No member has an explicit value, so Offline_Approved is 0 and an unassigned eEMVresult reads
    /// as an offline approval.
    /// </summary>
    public enum eEMVresult
    {
        Offline_Approved,
        Offline_Declined,
        Offline_Approved_Unable_Online,
        Offline_Declined_Unable_Online,
        Online_Approved,
        Online_Declined,
        Online_Auth_Required,
        Appl_Reselect,
        Try_Again,
        See_Phone,
        Error,
        Transaction_Terminate,
        Return_C5,

        // Names the demo reader uses: the card asks to go online (ARQC), or refuses the
        // transaction.
        Emv_Authorization_Request_Cryptogram = Online_Auth_Required,
        Emv_Card_Blocked = Transaction_Terminate
    }

    /// <summary>
    /// Pass is 0, so an unassigned status reads as Pass. Codes 7 to 9 are unused between
    /// ICC_Error_Fallback_NoMatchAID (6) and ReturnAppList (10).
    /// </summary>
    public enum eT12_Status
    {
        Pass = 0,
        Fatal_Error,
        Command_Format_Error,
        Transaction_Canceled,
        ICC_Error_Fallback, //ICC Error (Fallback can be started)
        ICC_Error_Fallback_NoRetry, //ICC Error (Fallback can be started + Retry not allowed)
        ICC_Error_Fallback_NoMatchAID, //ICC Error (Fallback can be started + No Matching AIDs between ICC and terminal)
        ReturnAppList = 10,
        Unknown = 99
    };

    /// <summary>
    /// Matches eT12_Status member for member with the same numbers, so a value cast between the two
    /// keeps its meaning.
    /// </summary>
    public enum eT34_Status
    {
        Pass = 0,
        Fatal_Error,
        Command_Format_Error,
        Transaction_Canceled,
        ICC_Error_Fallback,
        ICC_Error_Fallback_NoRetry,
        ICC_Error_Fallback_NoMatchAID,
        ReturnAppList = 10,
        Unknown = 99
    };
}

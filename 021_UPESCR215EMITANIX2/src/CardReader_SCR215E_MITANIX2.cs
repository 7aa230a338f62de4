/*
 * Builds the card reader object for the SCR215E module in MITANIX2 mode. The constructor fills in
 * identity strings, including the response string used for MSR, then attaches a DLL_MITANIX2
 * device and calls Init. Almost every ICardReader member is implemented explicitly and passes
 * straight through to the inherited CardReaderBase member of the same name, so behaviour comes
 * from the base class working through that device object. T2H1_GetOnlineAuthData is the one member
 * with its own logic: it runs the base transaction-data fetch, fills card information and then
 * copies EMV tag 57 from the transaction tag pool into CardInfo.
 */
using System;
using System.Collections.Concurrent;
using BrataLio;
using UPE_SysInfo;
using SYLEDOR.PacketCommand;

namespace UPE_SCR215E_MITANIX2
{
    /// <summary>
    /// sample interface class
    /// </summary>
    public class CardReader_SCR215E_MITANIX2 : CardReaderBase, ICardReader
    {
        /// <summary>
        /// construct function
        /// </summary>
        public CardReader_SCR215E_MITANIX2(string PaymentTypeStr) : base()
        {
            // PaymentTypeStr is stored as given; null or empty values are not checked here.
            PaymentType = PaymentTypeStr;
            ModuleName = "SCR215E";
            DLLMode = "MITANIX2";
            RespStrMSR = "E3.";
            DeviceType = "RTOS READER";
            FeatureList = "MSR,ICC";

            // The device object is attached before Init() runs, so anything Init reaches through
            // dev sees this DLL_MITANIX2 instance rather than whatever dev held before.
            dev = new DLL_MITANIX2();
            Init();
        }


        private bool UpdateFw(string filename)
        {
            return true;
        }


        /// <summary>
        /// Returns false with ErrMsg set only when the base T2H1_GetTxnData call fails. On success
        /// ErrMsg is left as the caller passed it, and the result is true whether or not tag 57 was
        /// found.
        /// </summary>
        public bool T2H1_GetOnlineAuthData(ref string ErrMsg)
        {
            if (T2H1_GetTxnData() == false)
            {
                ErrMsg = "T2H1 Failed";
                return false;
            }

            // This runs only after a successful fetch, so CardInfo is filled from the transaction
            // data just collected.
            Get_CardInfo_EmvData();

            // Tag 57 is the EMV Track 2 Equivalent Data. When the tag pool lacks it,
            // Track2_2_Encrypted_Track keeps its previous value and the method still reports
            // success.
            if (T2I_TagPool_Txn.ContainsKey("57"))
            {
                string TLVValue = T2I_TagPool_Txn["57"].Value;
                // The tag value is passed through AscToStr before assignment rather than stored as
                // read.
                CardInfo.Track2_2_Encrypted_Track = AscToStr(TLVValue);
            }

            return true;
        }
        public int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return 0;
        }

        #region Explicit Interface Implementation
        /// <summary>
        /// These explicit members are reachable only through an ICardReader reference. Each
        /// accessor reads and writes the inherited CardReaderBase property, so interface callers
        /// and base-class code share one state value.
        /// </summary>
        eCardFlow BrataLio.ICardReader.CardFlowStatus
        {
            get { return base.CardFlowStatus; }
            set { base.CardFlowStatus = value; }
        }

        eT12_Status BrataLio.ICardReader.T12_Status
        {
            get { return base.T12_Status; }
            set { base.T12_Status = value; }
        }

        eT34_Status BrataLio.ICardReader.T34_Status
        {
            get { return base.T34_Status; }
            set { base.T34_Status = value; }
        }

        /// <summary>
        /// Interface callers get the same ConcurrentDictionary instance the base holds, so entries
        /// they add are visible to base-class code. Assigning through the interface replaces the
        /// base's dictionary for both.
        /// </summary>
        ConcurrentDictionary<string, TagFormat> BrataLio.ICardReader.T22_TagPool_TC_Upload
        {
            get { return base.T22_TagPool_TC_Upload; }
            set { base.T22_TagPool_TC_Upload = value; }
        }
        ConcurrentDictionary<string, TagFormat> BrataLio.ICardReader.T2I_TagPool_Txn
        {
            get { return base.T2I_TagPool_Txn; }
            set { base.T2I_TagPool_Txn = value; }
        }

        /// <summary>
        /// These four identity properties are read-only through the interface and return the base
        /// values set in the constructor.
        /// </summary>
        string ICardReader.ModuleName
        {
            get { return base.ModuleName; }
        }

        string ICardReader.DLLMode
        {
            get { return base.DLLMode; }
        }

        string ICardReader.FeatureList
        {
            get { return base.FeatureList; }
        }

        string ICardReader.DeviceType
        {
            get { return base.DeviceType; }
        }


        /// <summary>
        /// From here on each method forwards its arguments unchanged and returns the base result;
        /// no checks or translation are added at this level.
        /// </summary>
        bool ICardReader.Open(bool ForceInit, bool ServiceStart)
        {
            return base.Open(ForceInit, ServiceStart);
        }

        void ICardReader.Close()
        {
            base.Close();
        }

        bool ICardReader.WaitInsertCard(bool EnableMsr, bool EnableIcc, int Timeout_Sec)
        {
            return base.WaitInsertCard(EnableMsr, EnableIcc, Timeout_Sec);
        }

        bool ICardReader.EmvCheckCardPresence()
        {
            return base.EmvCheckCardPresence();
        }

        bool ICardReader.WaitRemoveCard()
        {
            return base.WaitRemoveCard();
        }

        int ICardReader.EmvAbortTransaction()
        {
            return base.EmvAbortTransaction();
        }

        bool ICardReader.AbortTransaction()
        {
            return base.AbortTransaction();
        }

        DateTime ICardReader.GetReaderTime()
        {
            return base.GetReaderTime();
        }
        int ICardReader.SetReaderTime(DateTime NewTime)
        {
            return base.SetReaderTime(NewTime);
        }

        string ICardReader.GetVersion()
        {
            return base.GetVersion();
        }

        bool ICardReader.T11_SelectAP()
        {
            return base.T11_SelectAP();
        }

        bool ICardReader.T15_StartTxn(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType)
        {
            return base.T15_StartTxn(TxnAmt, TxnCurrCode, TipAmt, TranType);
        }        

        bool ICardReader.T17_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39, string Tag91, string resstatus, string hostresponse)
        {
            return base.T17_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39, Tag91, resstatus, hostresponse);
        }

        bool ICardReader.T21_GetOutcomeData()
        {
            return base.T21_GetOutcomeData();
        }

        bool ICardReader.T33_StartTxn_QuickChip(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType, string DataObecjts)
        {
            return base.T33_StartTxn_QuickChip(TxnAmt, TxnCurrCode, TipAmt, TranType, DataObecjts);
        }

        bool ICardReader.T330_Txn_QuickChip()
        {
            return base.T330_Txn_QuickChip();
        }

        bool ICardReader.T41_GetLastETB()
        {
            return base.T41_GetLastETB();
        }

        bool ICardReader.T71_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39)
        {
            return base.T71_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39);
        }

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

        void ICardReader.Load_Public_Key(string FilePath)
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

        int ICardReader.EmvSndIssuerScript(string RetTagData)
        {
            return base.EmvSndIssuerScript(RetTagData);
        }

        bool ICardReader.SIG_SelectAP(string ApName, bool Use_T33)
        {
            return base.SIG_SelectAP(ApName, Use_T33);
        }        

        int ICardReader.SetCerts(int CertType, byte[] x509CertBuf)
        {
            return base.SetCerts(CertType, x509CertBuf);
        }

        int ICardReader.Load_bbprams(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return base.Load_bbprams(SignatureBuf, bbParamBuf);
        }

        /// <summary>
        /// This calls base.UpdateFw, not the private UpdateFw declared in this class.
        /// </summary>
        bool ICardReader.UpdateFw(string filename)
        {
            return base.UpdateFw(filename);
        }

        int ICardReader.Reboot()
        {
            return base.Reboot();
        }

        bool ICardReader.Activate_Reader(double amount, string curr, bool tryagain)
        {
            return base.Activate_Reader(amount, curr, tryagain);
        }

        bool ICardReader.Get_TAG_Data()
        {
            return base.Get_TAG_Data();
        }

        bool ICardReader.send_C5_command()
        {
            return base.send_C5_command();
        }

        bool ICardReader.Transaction_Complete()
        {
            return base.Transaction_Complete();
        }

        bool ICardReader.initTORLERIX()
        {
            return base.initTORLERIX();
        }

        int ICardReader.DisplayLinePrompts(string data)
        {
            return base.DisplayLinePrompts(data);
        }

        int ICardReader.DisplayLine(string data)
        {
            return base.DisplayLine(data);
        }

        int ICardReader.DisplayLinePrompts_MAC(string data, int count)
        {
            return base.DisplayLinePrompts_MAC(data, count);
        }

        /// <summary>
        /// The out parameter is passed straight through, so input holds whatever the base method
        /// assigns.
        /// </summary>
        int ICardReader.EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            return base.EntryRequest(echo, timeout, maxEntry, out input);
        }

        #endregion Explicit Interface Implementation


    }
}

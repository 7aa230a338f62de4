/*
 * Adapts the SCR215E reader in TA mode to the ICardReader interface. The constructor fixes the
 * reader's identity strings, creates a DLL_TA as the device object and then calls Init(). Nearly
 * every interface member is an explicit implementation that hands the call straight to the
 * matching CardReaderBase member, so behaviour and shared state such as card-flow status, tag
 * pools and identity live in the base class. The one composite operation, T2H1_GetOnlineAuthData,
 * chains four steps in a fixed order and stops at the first failure. A few members return fixed
 * success values without contacting the reader.
 */
using System;
using BrataLio;

namespace UPE_SCR215E_TA
{
    public class CardReader_SCR215E_TA : CardReaderBase, ICardReader
    {
        /// <summary>
        /// Order matters: PaymentType, the identity strings and dev are all assigned before Init()
        /// runs, so anything Init reads from them already holds the SCR215E/TA values. FeatureList
        /// is a single comma-separated string, here naming two features.
        /// </summary>
        public CardReader_SCR215E_TA(string PaymentTypeStr)
        {
            this.PaymentType = PaymentTypeStr;
            ModuleName = "SCR215E"; DLLMode = "TA"; RespStrMSR = "81^"; DeviceType = "RTOS READER"; FeatureList = "MSR,ICC";
            dev = new DLL_TA();
            Init();
        }

        /// <summary>
        /// Reports success for any filename without contacting the reader. Calls made through
        /// ICardReader.UpdateFw go to base.UpdateFw further down, not to this method.
        /// </summary>
        private bool UpdateFw(string filename)
        {
            return true;
        }

        /// <summary>
        /// Runs the online-authorisation sequence in one call: T27_GetOnlineAuthData, then
        /// Get_CardInfo_EmvData, then T43_GetTaTrackData, then T21_GetTagData_TA. Each T-step that
        /// returns false ends the sequence at once, with ErrMsg naming that step. For example, a
        /// T43 failure leaves the T21 step unrun and sets ErrMsg to "T43 Failed". ErrMsg is left
        /// untouched on success.
        /// </summary>
        public bool T2H1_GetOnlineAuthData(ref string ErrMsg) // All in One
        {
            if (!T27_GetOnlineAuthData())
            {
                ErrMsg = "T27 Failed"; return false;
            }

            // No result is checked here, so the sequence moves on to T43 whatever this step does.
            Get_CardInfo_EmvData();

            if (!T43_GetTaTrackData())
            {
                ErrMsg = "T43 Failed"; return false;
            }

            if (!T21_GetTagData_TA())
            {
                ErrMsg = "T21 Failed"; return false;
            }

            return true;
        }

        /// <summary>
        /// Returns 0 for any input; neither buffer is sent to the reader.
        /// </summary>
        public int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return 0;
        }

        /// <summary>
        /// The explicit interface implementations from here on are reachable only through an
        /// ICardReader reference. Each forwards to the base-class member of the same name, so reads
        /// and writes through the interface and through the base class touch the same state.
        /// </summary>
        eCardFlow ICardReader.CardFlowStatus
        {
            set
            {
                base.CardFlowStatus = value;
            }
            get
            {
                return base.CardFlowStatus;
            }
        }

        eT12_Status ICardReader.T12_Status
        {
            set
            {
                base.T12_Status = value;
            }
            get
            {
                return base.T12_Status;
            }
        }

        eT34_Status ICardReader.T34_Status
        {
            set
            {
                base.T34_Status = value;
            }
            get
            {
                return base.T34_Status;
            }
        }

        /// <summary>
        /// Get and set go straight to the base property, with no locking or copying added here;
        /// thread safety rests on ConcurrentDictionary itself.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<string, TagFormat> ICardReader.T22_TagPool_TC_Upload
        {
            get
            {
                return base.T22_TagPool_TC_Upload;
            }
            set
            {
                base.T22_TagPool_TC_Upload = value;
            }
        }

        System.Collections.Concurrent.ConcurrentDictionary<string, TagFormat> ICardReader.T2I_TagPool_Txn
        {
            get
            {
                return base.T2I_TagPool_Txn;
            }
            set
            {
                base.T2I_TagPool_Txn = value;
            }
        }

        /// <summary>
        /// These four are read-only through the interface; their values are set in the constructor
        /// and no setter is exposed here.
        /// </summary>
        string ICardReader.ModuleName
        {
            get
            {
                return base.ModuleName;
            }
        }

        string ICardReader.DLLMode
        {
            get
            {
                return base.DLLMode;
            }
        }

        string ICardReader.FeatureList
        {
            get
            {
                return base.FeatureList;
            }
        }

        string ICardReader.DeviceType
        {
            get
            {
                return base.DeviceType;
            }
        }

        /// <summary>
        /// The lifecycle, card and EMV calls below add no logic of their own; any checks, timeouts
        /// or error codes come from CardReaderBase.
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
        /// Routes to base.UpdateFw, not to the private UpdateFw declared near the top of this
        /// class.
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
        /// input is set to null before the call; base.EntryRequest then assigns it through its own
        /// out parameter, and its int result is returned unchanged.
        /// </summary>
        int ICardReader.EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            input = null;
            return base.EntryRequest(echo, timeout, maxEntry, out input);
        }

    }
}

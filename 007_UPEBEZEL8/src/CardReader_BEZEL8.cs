/*
 * Adapts the BEZEL8 reader to the ICardReader interface on top of CardReaderBase. The constructor
 * sets the reader's identity strings, creates a DLL_BEZEL8 device object in dev, and then calls
 * Init. T2H1_GetOnlineAuthData gathers the data for online authorisation, and the steps it runs
 * depend on PaymentType. Load_Exception_tbl passes its buffers straight to the device. Every other
 * ICardReader member is implemented explicitly and forwards to the inherited member of the same
 * name, so callers using the interface and callers using the class reach the same state.
 */
using System;
using BrataLio;

namespace UPE_BEZEL8
{
    public class CardReader_BEZEL8 : CardReaderBase, ICardReader
    {
        /// <summary>
        /// PaymentTypeStr is stored as given, and T2H1_GetOnlineAuthData later compares it exactly
        /// and case-sensitively against the processor names to choose its path.
        /// </summary>
        public CardReader_BEZEL8(string PaymentTypeStr)
        {
            PaymentType = PaymentTypeStr;
			ModuleName = "BEZEL8";
			DLLMode = "BEZEL8";
			RespStrMSR = "81.";
			DeviceType = "LINUX DEIVCE";
			FeatureList = "MSR,ICC,PCD,DISPLAY";
			// dev must exist before Load_Exception_tbl or any inherited member that uses the
			// device is called, so it is assigned here rather than lazily.
			dev = new DLL_BEZEL8();
            // Init runs only after every identity field and dev are assigned, so it cannot see
            // them unset; moving it higher would change that.
            Init();
        }
        
        /// <summary>
        /// On success this returns true and leaves ErrMsg unchanged. On failure it sets ErrMsg to a
        /// short message naming the failing step and returns false.
        /// </summary>
        public bool T2H1_GetOnlineAuthData(ref string ErrMsg)
        {
            Console.WriteLine("T2H1_GetOnlineAuthData1");
            // With "TSYS" or "FirstData" only the tag fetch runs, and the transaction-data and
            // card-info steps are skipped. A different spelling such as "tsys" takes the general
            // path below.
            if (PaymentType == "TSYS" || PaymentType == "FirstData")
            {
                if (!T21_GetTagData_TA())
                {
                    ErrMsg = "T21 Failed";
                    return false;
                }
                else
                {
                    return true;
                }
            }
            
            // In the general path the order is fixed: transaction data first, then card info, then
            // tags. If T2H1_GetTxnData fails, the method returns before the other two steps run.
            if (!T2H1_GetTxnData())
            {
                ErrMsg = "T2H1 Failed";
                return false;
            }
            Console.WriteLine("T2H1_GetOnlineAuthData2");
            // Nothing here checks a result from this step, so the flow goes on to the tag fetch
            // either way.
            Get_CardInfo_EmvData();
            if (!T21_GetTagData_TA())
            {
                ErrMsg = "T21 Failed";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both buffers are handed to the device unchanged, and its int status is returned without
        /// any interpretation, so callers must read the device's own codes.
        /// </summary>
        public int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
			return dev.SetExceptionTbl(SignatureBuf, bbParamBuf);
		}

        #region Explicit implementation
        /// <summary>
        /// These explicit members are reachable only through an ICardReader reference, and each
        /// reads or writes the inherited member directly, so the class itself adds no copy of the
        /// state.
        /// </summary>
        eCardFlow ICardReader.CardFlowStatus
        {
            get
            {
                return CardFlowStatus;
            }

            set
            {
                CardFlowStatus = value;
            }
        }

        eT12_Status ICardReader.T12_Status
        {
            get
            {
                return T12_Status;
            }

            set
            {
                T12_Status = value;
            }
        }

        eT34_Status ICardReader.T34_Status
        {
            get
            {
                return T34_Status;
            }

            set
            {
                T34_Status = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole dictionary reference rather than merging entries, so
        /// anyone still holding the previous dictionary keeps reading the old contents.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<string, TagFormat> ICardReader.T22_TagPool_TC_Upload
        {
            get
            {
                return T22_TagPool_TC_Upload;
            }

            set
            {
                T22_TagPool_TC_Upload = value;
            }
        }

        System.Collections.Concurrent.ConcurrentDictionary<string, TagFormat> ICardReader.T2I_TagPool_Txn
        {
            get
            {
                return T2I_TagPool_Txn;
            }

            set
            {
                T2I_TagPool_Txn = value;
            }
        }
        /// <summary>
        /// ModuleName, DLLMode, FeatureList and DeviceType have only getters through the interface.
        /// The constructor assigns them, for example FeatureList becomes "MSR,ICC,PCD,DISPLAY".
        /// </summary>
        string ICardReader.ModuleName
        {
            get
            {
                return ModuleName;
            }
        }

        string ICardReader.DLLMode
        {
            get
            {
                return DLLMode;
            }
        }

        string ICardReader.FeatureList
        {
            get
            {
                return FeatureList;
            }
        }

        string ICardReader.DeviceType
        {
            get
            {
                return DeviceType;
            }
        }

        /// <summary>
        /// From here down, each method passes its arguments through unchanged and returns whatever
        /// the inherited method returns. No checks or translation are added.
        /// </summary>
        bool ICardReader.Open(bool ForceInit, bool ServiceStart)
        {
            return Open(ForceInit, ServiceStart);
        }

        void ICardReader.Close()
        {
            Close();
        }

        /// <summary>
        /// Timeout_Sec and both enable flags go to the base call as given, so any handling of zero
        /// or negative timeouts is the base implementation's.
        /// </summary>
        bool ICardReader.WaitInsertCard(bool EnableMsr, bool EnableIcc, int Timeout_Sec)
        {
            return WaitInsertCard(EnableMsr, EnableIcc, Timeout_Sec);
        }

        bool ICardReader.EmvCheckCardPresence()
        {
            return EmvCheckCardPresence();
        }

        bool ICardReader.WaitRemoveCard()
        {
            return WaitRemoveCard();
        }

        int ICardReader.EmvAbortTransaction()
        {
            return EmvAbortTransaction();
        }

        bool ICardReader.AbortTransaction()
        {
            return AbortTransaction();
        }

        DateTime ICardReader.GetReaderTime()
        {
            return GetReaderTime();
        }

        int ICardReader.SetReaderTime(DateTime NewTime)
        {
            return SetReaderTime(NewTime);
        }

        string ICardReader.GetVersion()
        {
            return GetVersion();
        }

        bool ICardReader.T11_SelectAP()
        {
            return T11_SelectAP();
        }

        bool ICardReader.T15_StartTxn(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType)
        {
            return T15_StartTxn(TxnAmt, TxnCurrCode, TipAmt, TranType);
        }

        bool ICardReader.T17_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39, string Tag91, string resstatus, string hostresponse)
        {
            return T17_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39, Tag91, resstatus, hostresponse);
        }

        bool ICardReader.T21_GetOutcomeData()
        {
            return T21_GetOutcomeData();
        }

        bool ICardReader.T33_StartTxn_QuickChip(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType, string DataObecjts)
        {
            return T33_StartTxn_QuickChip(TxnAmt, TxnCurrCode, TipAmt, TranType, DataObecjts);
        }

        bool ICardReader.T330_Txn_QuickChip()
        {
            return T330_Txn_QuickChip();
        }

        bool ICardReader.T41_GetLastETB()
        {
            return T41_GetLastETB();
        }

        bool ICardReader.T71_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39)
        {
            return T71_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39);
        }

        void ICardReader.Load_Data_Format()
        {
            Load_Data_Format();
        }

        void ICardReader.Load_Terminal_Data()
        {
            Load_Terminal_Data();
        }

        void ICardReader.Load_Application_Data()
        {
            Load_Application_Data();
        }

        void ICardReader.Load_Public_Key(string FilePath)
        {
            Load_Public_Key(FilePath);
        }

        void ICardReader.Load_TORLERIX_Terminal_Data()
        {
            Load_TORLERIX_Terminal_Data();
        }

        void ICardReader.Load_TORLERIX_CAPK_Data()
        {
            Load_TORLERIX_CAPK_Data();
        }

        void ICardReader.Load_TORLERIX_CAC_Data()
        {
            Load_TORLERIX_CAC_Data();
        }

        void ICardReader.Load_A10P_Terminal_Data()
        {
            Load_A10P_Terminal_Data();
        }

        void ICardReader.Load_A10P_CAC_Data()
        {
            Load_A10P_CAC_Data();
        }

        void ICardReader.Delete_TORLERIX_ALLConfig()
        {
            Delete_TORLERIX_ALLConfig();
        }

        int ICardReader.EmvSndIssuerScript(string RetTagData)
        {
            return EmvSndIssuerScript(RetTagData);
        }

        bool ICardReader.SIG_SelectAP(string ApName, bool Use_T33)
        {
            return SIG_SelectAP(ApName, Use_T33);
        }

        int ICardReader.SetCerts(int CertType, byte[] x509CertBuf)
        {
            return SetCerts(CertType, x509CertBuf);
        }

        int ICardReader.Load_bbprams(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return Load_bbprams(SignatureBuf, bbParamBuf);
        }

        bool ICardReader.UpdateFw(string filename)
        {
            return UpdateFw(filename);
        }

        int ICardReader.Reboot()
        {
            return Reboot();
        }

        bool ICardReader.Activate_Reader(double amount, string curr, bool tryagain)
        {
            return Activate_Reader(amount, curr, tryagain);
        }

        bool ICardReader.Get_TAG_Data()
        {
            return Get_TAG_Data();
        }

        bool ICardReader.send_C5_command()
        {
            return send_C5_command();
        }

        bool ICardReader.Transaction_Complete()
        {
            return Transaction_Complete();
        }

        bool ICardReader.initTORLERIX()
        {
            return initTORLERIX();
        }

        int ICardReader.DisplayLinePrompts(string data)
        {
            return DisplayLinePrompts(data);
        }

        int ICardReader.DisplayLine(string data)
        {
            return DisplayLine(data);
        }

        int ICardReader.DisplayLinePrompts_MAC(string data, int count)
        {
            return DisplayLinePrompts_MAC(data, count);
        }

        /// <summary>
        /// The value of input comes entirely from the inherited EntryRequest, because this wrapper
        /// assigns no default of its own.
        /// </summary>
        int ICardReader.EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            return EntryRequest(echo, timeout, maxEntry, out input);
        }
        #endregion
    }
}

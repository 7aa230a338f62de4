/*
 * Adapts the TORLERIX contactless device to the ICardReader interface. The constructor fills in
 * the base-class identity fields, creates a DLL_TORLERIX as the base's dev object and then calls
 * Init. Most ICardReader members are implemented explicitly and forward unchanged to the base
 * member with the same name. Their state, such as card-flow status, T12/T34 status and the tag
 * pools, lives in the base class, so interface callers and base methods share one set of values.
 * Two public methods have no support here and always throw NotSupportedException.
 */
using System;

using BrataLio;


namespace BRALELIN
{
    /// <summary>
    /// Because the ICardReader members below are implemented explicitly, they can only be reached
    /// through an ICardReader reference. On a CardReader_TORLERIX variable, the same names resolve
    /// straight to the base-class members.
    /// </summary>
    public class CardReader_TORLERIX : CardReaderBase, ICardReader
    {
        /// <summary>
        /// The port name and baud rate are passed through to DLL_TORLERIX. That constructor ignores
        /// both, so the port still has to be set on the device object before Open can succeed.
        /// </summary>
        public CardReader_TORLERIX(string PaymentTypeStr, string syledor680comportname,int syledor680combaudrate)
        {

            // The payment type is stored exactly as given, with no check, so a null argument is
            // kept as null.
            PaymentType = PaymentTypeStr;
            ModuleName = "TORLERIX";
            DLLMode = "TORLERIX";

            // This value is assigned before Init runs, together with ModuleName and DLLMode, so it
            // is already in place for anything Init reads.
            RespStrMSR = "E3.";

            dev = new DLL_TORLERIX(syledor680comportname,syledor680combaudrate);
            // Init is called last, after dev and every identity field has been assigned.
            Init();
        }
        /// <summary>
        /// This member has no implementation for this reader and always throws
        /// NotSupportedException, so callers must catch the exception or avoid calling it.
        /// </summary>
        public bool T2H1_GetOnlineAuthData(ref string ErrMsg)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This always throws NotSupportedException. The exception-table data is never sent to the
        /// device.
        /// </summary>
        public int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both get and set go through the base property, so a status written through the interface
        /// is the same value that base methods later read.
        /// </summary>
        eCardFlow ICardReader.CardFlowStatus
        {
            get { return base.CardFlowStatus; }
            set { base.CardFlowStatus = value; }
        }

        eT12_Status ICardReader.T12_Status
        {
            get { return base.T12_Status; }
            set { base.T12_Status = value; }
        }

        eT34_Status ICardReader.T34_Status
        {
            get { return base.T34_Status; }
            set { base.T34_Status = value; }
        }

        /// <summary>
        /// The setter replaces the dictionary held by the base property. Code that kept a reference
        /// to the old pool will not see entries added to the new one.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<string, TagFormat> ICardReader.T22_TagPool_TC_Upload
        {
            get { return base.T22_TagPool_TC_Upload; }
            set { base.T22_TagPool_TC_Upload = value; }
        }

        System.Collections.Concurrent.ConcurrentDictionary<string, TagFormat> ICardReader.T2I_TagPool_Txn
        {
            get { return base.T2I_TagPool_Txn; }
            set { base.T2I_TagPool_Txn = value; }
        }

        /// <summary>
        /// ModuleName and DLLMode are read-only through the interface and return the "TORLERIX"
        /// strings set in the constructor unless base code changes them.
        /// </summary>
        string ICardReader.ModuleName
        {
            get { return base.ModuleName; }
        }

        string ICardReader.DLLMode
        {
            get { return base.DLLMode; }
        }

        /// <summary>
        /// FeatureList and DeviceType are not assigned in this class. Their values come entirely
        /// from the base class.
        /// </summary>
        string ICardReader.FeatureList
        {
            get { return base.FeatureList; }
        }

        string ICardReader.DeviceType
        {
            get { return base.DeviceType; }
        }

        /// <summary>
        /// The forwarding methods below add no logic. Any change in behavior belongs in the base
        /// class or in DLL_TORLERIX, not here.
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

        /// <summary>
        /// The TORLERIX-specific load and delete operations forward like every other member, so any
        /// device commands they issue come from the base class acting on dev.
        /// </summary>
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

        bool ICardReader.UpdateFw(string filename)
        {
            return base.UpdateFw(filename);
        }

        int ICardReader.Reboot()
        {
            return base.Reboot();
        }

        bool ICardReader.Activate_Reader(double amount,string curr, bool tryagain)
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
            return base.DisplayLinePrompts_MAC(data,count);
        }

        /// <summary>
        /// The out parameter is passed straight through, so the caller gets whatever the base
        /// method assigns to input.
        /// </summary>
        int ICardReader.EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            return base.EntryRequest(echo, timeout, maxEntry, out input);
        }
    }
}

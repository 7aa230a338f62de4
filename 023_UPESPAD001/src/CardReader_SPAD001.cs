/*
 * Builds a card reader object for the SPAD001 device on top of CardReaderBase. The constructor
 * fills in the identity strings, creates a DLL_SPAD device wrapper with the same USB mode string,
 * and then runs the base Init. Nearly every ICardReader member is implemented explicitly and
 * forwards straight to the base class. Because of that, card flow, status values and tag pools
 * hold the same values whether they are read through the interface or through the base. The one
 * flow assembled here, T2H1_GetOnlineAuthData, chooses a sequence of base T-commands by payment
 * type and stops at the first one that fails.
 */
using System;
using System.Collections.Concurrent;

using System.Runtime.CompilerServices;

using BrataLio;

using SYLEDOR.PacketCommand;
using System.Timers;
using UPE_Log;
using Interceptor;


namespace UPE_SPAD001
{
    public class CardReader_SPAD001 : BrataLio.CardReaderBase, ICardReader
    {
        /// <summary>
        /// PaymentTypeStr is kept and later decides the branch in T2H1_GetOnlineAuthData.
        /// mDllUsbMode is stored and also passed to DLL_SPAD, where the value "KBD" switches on
        /// keyboard interception.
        /// </summary>
        public CardReader_SPAD001(string PaymentTypeStr, string mDllUsbMode)
        {
            DllUsbMode = mDllUsbMode;
            PaymentType = PaymentTypeStr;

            ModuleName = "SPAD001";
            DLLMode = "SPAD001";
            RespStrMSR = "03";
            DeviceType = "RTOS READER";
            FeatureList = "MSR,ICC,KEY PAD";

            // The device wrapper is created and every identity field is assigned before Init is
            // called, so all of them are already in place when the base initialisation runs.
            dev = new DLL_SPAD(DllUsbMode);
            Init();
        }

        private bool UpdateFw(String filename)
        {
            return true;
        }

        /// <summary>
        /// Returns true only when every step of the chosen sequence succeeds. The first failing
        /// step ends the method with false and an ErrMsg naming that step, and ErrMsg is left
        /// untouched on success. Example: with PaymentType "ABC", if T27 and T43 succeed but T21
        /// fails, the result is false with ErrMsg "T21 Failed".
        /// </summary>
        public bool T2H1_GetOnlineAuthData(ref string ErrMsg)
        {
            // This is an exact, case-sensitive string match, so "tsys" or "TSYS " with a trailing
            // space take the longer sequence in the else branch.
            if (PaymentType == "TSYS")
            {
                if (!T21_GetTagData_TA())
                {
                    ErrMsg = "T21 Failed";
                    return false;
                }
                return true;
            }
            else
            {
                if (!T27_GetOnlineAuthData())
                {
                    ErrMsg = "T27 Failed";
                    return false;
                }
                // Nothing returned from this call is checked; the sequence carries on to T43
                // whatever it does.
                Get_CardInfo_EmvData();
                if (!T43_GetTaTrackData())
                {
                    ErrMsg = "T43 Failed";
                    return false;
                }
                if (!T21_GetTagData_TA())
                {
                    ErrMsg = "T21 Failed";
                    return false;
                }

                return true;
            }
        }

        public int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return 0;
        }

        #region ICardReader 
        /// <summary>
        /// Each member in this region hands straight to the base class. The properties read and
        /// write the base members, so a value set through ICardReader is the one base-class code
        /// sees, and the reverse holds too.
        /// </summary>
        BrataLio.eCardFlow ICardReader.CardFlowStatus { get { return base.CardFlowStatus; } set { base.CardFlowStatus = value; } }

        BrataLio.eT12_Status ICardReader.T12_Status { get { return base.T12_Status; } set { base.T12_Status = value; } }
        BrataLio.eT34_Status ICardReader.T34_Status { get { return base.T34_Status; } set { base.T34_Status = value; } }

        ConcurrentDictionary<string, BrataLio.TagFormat> ICardReader.T22_TagPool_TC_Upload { get { return base.T22_TagPool_TC_Upload; } set { base.T22_TagPool_TC_Upload = value; } }
        ConcurrentDictionary<string, BrataLio.TagFormat> ICardReader.T2I_TagPool_Txn { get { return base.T2I_TagPool_Txn; } set { base.T2I_TagPool_Txn = value; } }

		/// <summary>
		/// These four properties are read-only through the interface; their values are the strings
		/// assigned in the constructor.
		/// </summary>
		string ICardReader.ModuleName {get {return base.ModuleName;}}

        string ICardReader.DLLMode { get { return base.DLLMode; } }

        string ICardReader.FeatureList {get {return base.FeatureList;}}

        string ICardReader.DeviceType {get {return base.DeviceType;}}
        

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

        int ICardReader.EmvAbortTransaction() { return base.EmvAbortTransaction(); }

        bool ICardReader.AbortTransaction()
		{
			return base.AbortTransaction();
		}

        DateTime ICardReader.GetReaderTime() { return base.GetReaderTime(); }

        int ICardReader.SetReaderTime(DateTime NewTime) { return base.SetReaderTime(NewTime); }

        string ICardReader.GetVersion() { return base.GetVersion(); }
        
        bool ICardReader.T11_SelectAP() { return base.T11_SelectAP(); }

        bool ICardReader.T15_StartTxn(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType) { return base.T15_StartTxn(TxnAmt, TxnCurrCode, TipAmt, TranType); }

        bool ICardReader.T17_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39, string Tag91, string resstatus, string hostresponse) { return base.T17_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39, Tag91, resstatus, hostresponse); }

        bool ICardReader.T21_GetOutcomeData() { return base.T21_GetOutcomeData(); }

        bool ICardReader.T33_StartTxn_QuickChip(string TxnAmt, string TxnCurrCode, string TipAmt, string TranType, string DataObecjts) { return base.T33_StartTxn_QuickChip(TxnAmt, TxnCurrCode, TipAmt, TranType, DataObecjts); }

        bool ICardReader.T330_Txn_QuickChip() { return base.T330_Txn_QuickChip(); }

        bool ICardReader.T41_GetLastETB() { return base.T41_GetLastETB(); }

        bool ICardReader.T71_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39) { return base.T71_SendOnlineAuthCodeToReader(OnlineOK, ARC_F39); }

        /// <summary>
        /// The Load_* members below all forward to the base and return void, so no status comes
        /// back to the caller through these calls.
        /// </summary>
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

        void ICardReader.Delete_TORLERIX_ALLConfig() { base.Delete_TORLERIX_ALLConfig(); }

        int ICardReader.EmvSndIssuerScript(string RetTagData) { return base.EmvSndIssuerScript(RetTagData); }

        bool ICardReader.SIG_SelectAP(string ApName, bool Use_T33) { return base.SIG_SelectAP(ApName, Use_T33); }

        int ICardReader.SetCerts(int CertType, byte[] x509CertBuf) { return base.SetCerts(CertType, x509CertBuf); }

        int ICardReader.Load_bbprams(byte[] SignatureBuf, byte[] bbParamBuf) { return base.Load_bbprams(SignatureBuf, bbParamBuf); }

        /// <summary>
        /// The base keyword binds this call to the base-class UpdateFw, not to the private UpdateFw
        /// declared in this class.
        /// </summary>
        bool ICardReader.UpdateFw(string filename) { return base.UpdateFw(filename); }

        int ICardReader.Reboot() { return base.Reboot(); }

        bool ICardReader.Activate_Reader(double amount, string curr, bool tryagain) { return base.Activate_Reader(amount, curr, tryagain); }

        bool ICardReader.Get_TAG_Data() { return base.Get_TAG_Data(); }

        bool ICardReader.send_C5_command() { return base.send_C5_command(); }

        bool ICardReader.Transaction_Complete() { return base.Transaction_Complete(); }

        bool ICardReader.initTORLERIX() { return base.initTORLERIX(); }

        int ICardReader.DisplayLinePrompts(string data) { return base.DisplayLinePrompts(data); }

        int ICardReader.DisplayLine(string data) { return base.DisplayLine(data); }

        int ICardReader.DisplayLinePrompts_MAC(string data, int count) { return base.DisplayLinePrompts_MAC(data, count); }

        /// <summary>
        /// The out parameter input is passed straight through, so its value is whatever the base
        /// method assigns.
        /// </summary>
        int ICardReader.EntryRequest(string echo, string timeout, string maxEntry, out string input) { return base.EntryRequest(echo, timeout, maxEntry, out input); }
        #endregion

    }
}

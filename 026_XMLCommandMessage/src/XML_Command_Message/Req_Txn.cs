using System;
using System.Linq;

namespace XML_Command_Message
{
    public class Req_Txn
    {
        /// <summary>
        /// CapKey Case Sensitive
        /// StatusInq - 
        /// Void -
        /// Return - 
        /// NetworkManagement - Perform network outside of specific authorization e.g. logon
        /// BatchClose	- Close batch for settlement
        /// Token - Obtain a token for a given card for later transactions
        /// ManualEntry - Initiating Payment Engine to get correct Acc Type
        /// </summary>
        public string TxnType { set; get; }

        /// <summary>
        /// mandatory
        /// (for Idle Page, e.g. Selecting Checking/Saving on MX915) Identifies the whether to use the cardDDC/Checking or Saving/Credit/PIN/Default account type for the current transaction. “01” - Checking	 “02” - Saving “04” - Credit “05” - Default
        /// </summary>
        public string AccType { set; get; }

        /// <summary>
        /// Optional Added ISO above fixed template
        /// "840" - USD
        /// </summary>
        public string CurrCode { set; get; }

        /// <summary>
        /// mandatory
        /// Transaction Amount, Alignment - right justified, zero-padded to left e.g. "000000000100" = $1.00
        /// </summary>
        public string TxnAmt { set; get; }

        /// <summary>
        /// mandatory
        /// N/A or Empty String: Not supported in any of the processor
        /// </summary>
        public string CashbackAmt { set; get; }

        /// <summary>
        /// (Optional) Numeric: Alignment - right justified, zero-padded to left e.g. "000000000100" = $1.00
        /// </summary>
        public string TipAmt { set; get; }

        /// <summary>
        /// (Optional) Numeric
        /// "0" or Empty String - Allow Offline transaction if margin offline were not exceeded for DataWire and FDRapidConnect processor.
        /// "1" - Enforce transaction online, no offline transaction allowed for PyN process.
        /// </summary>
        public string ForceOnline { set; get; }

        public string TxnId { set; get; }

        /// <summary>
        /// FDRapidConnect
        /// </summary>
        public string InvoiceId { set; get; }

        /// <summary>
        /// mandatory for Sale and Refund and Token transaction
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CardDataSource { set; get; }

        /// <summary>
        /// mandatory for Sale and Refund
        /// </summary>
        public string CardNbr { set; get; }

        /// <summary>
        /// mandatory for Sale and Refund
        /// Numeric
        /// </summary>
        public string ExpireMonth { set; get; }

        /// <summary>
        /// mandatory for Sale and Refund
        /// Numeric
        /// </summary>
        public string ExpireYear { set; get; }

        /// <summary>
        /// (DataWire ONLY) N/A or Empty String: CVV
        /// (FDRapidConnect) CVV2	Integer
        /// (Pyn) N/A or Empty String: Not Support
        /// </summary>
        public string CVV { set; get; }

        /// <summary>
        /// (Optional) For Pyn and RapidConnect processor, authcode from merchant's offline mechanism
        /// </summary>
        public string AuthCode { set; get; }

        /// <summary>
        /// (Optional) For Pn and RapidConnect processor, timestamp from merchant's offline mechanism, format yyyy-MM-Ww hh:mm:ss
        /// </summary>
        public string AuthTimestamp { set; get; }

        /// <summary>
        /// (Optional) Required for Token transaction
        /// </summary>
        public string Token { set; get; }

        /// <summary>
        /// Healthcare specific data (store in Account Tag 9F96)
        /// </summary>
        public Req_Healthcare Healthcare { set; get; }

        public Req_CardInfo CardInfo { set; get; }

        public Req_AVS AVS { set; get; }

        /// <remarks>
        /// Constructor for FDRapidConnect Processor
        /// </remarks>
        public Req_Txn() { }

        // Good only for sale transaction
        public Req_Txn(string mTxnType, string mAccType, string mCurrCode, string mTxnAmt, string mCashbackAmt, string mTipAmt, string mForceOnline, string mTxnId, string mInvoiceId, string mCardDataSource, string mCardNb, string mExpMonth, string mExpYear, string mCVV)
        {
            this.TxnType = mTxnType;
            this.AccType = mAccType;
            this.CurrCode = mCurrCode;
            this.TxnAmt = mTxnAmt;
            this.CashbackAmt = mCashbackAmt;
            this.TipAmt = mTipAmt;
            this.ForceOnline = mForceOnline;
            this.TxnId = mTxnId;
            this.InvoiceId = mInvoiceId;
            this.CardDataSource = mCardDataSource;
            this.CardNbr = mCardNb;
            this.ExpireMonth = mExpMonth;
            this.ExpireYear = mExpYear;
            this.CVV = mCVV;
        }
    }
}

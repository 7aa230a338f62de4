using System;
using System.Linq;
using MessagePool;

namespace XML_Command_Message
{
    public class Resp_Txn
    {
        /// <summary>
        /// Value
        /// "Timeout" ┬ "Approved" ┬ "Declined" ┬ "Success" ┬ "Failed" ┬ "Cancelled" ┬
        /// </summary>
        public string TxnResult { set; get; }

        /// <summary>
        /// "Request Timeout" ┬ "Transaction Approved" ┬ "Transaction Declined" ┬ "Success" ┬ "Failed" ┬ "Cancelled" ┬
        /// </summary>
        public string TxnResultMsg { set; get; }

        /// <summary>
        /// (Optional) Approved or Declined - Returned from Payment Engine
        /// </summary>
        public string RspCode { set; get; }

        /// <summary>
        /// (Optional)  Approved or Declined - Returned from Payment Engine
        /// </summary>
        public string RspText { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string AuthCode { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string RefNbr { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CardType { set; get; }

        /// <summary>
        /// FDRapidConnect, Reference number
        /// </summary>
        public string TxnId { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string TxnAmt { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CashbackAmt { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string TipAmt { set; get; }

        /// <summary>
        /// Allow to have multiple App Name in one txn response e.g. "xxx" or "xxx|yyy"
        /// </summary>
        public string AppName { set; get; }

        /// <summary>
        /// Allow to have multiple App Name in one txn response e.g. "xxx" or "xxx|yyy"
        /// </summary>
        public string AppId { set; get; }

        /// <summary>
        /// (Tag "C003")          MaskedPAN
        /// </summary>
        public string ObfuscatedPAN { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string PAN { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CVMResult { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CVMText { set; get; }

        /// <summary>
        /// Do not set by Core DLL for individual txn response
        /// </summary>
        public string TotalAmt { set; get; }

        /// <summary>
        /// Do not set by Core DLL for individual txn response
        /// </summary>
        public string TxnCnt { set; get; }

        public string Token { set; get; }

        public string BatchId { set; get; }

        /// <summary>
        /// Used in previous produc versions
        /// </summary>
        public string CardhdrName { set; get; }

        /// <summary>
        /// PaymentEngine sends to FDRapidConnect (E30XXXXXXXXXXXX) is the invoice ID parameter; can be same as TxnId
        /// </summary>
        public string BatchSeqNbr { set; get; }

        public string TVR { set; get; }
        public string TSI { set; get; }
        public string ARC { set; get; }
        public string IAD { set; get; }

        /// <summary>
        /// Identify if contact or contactless, value is from core.dll else keep blank
        /// Requirement: Both contact/contactless returned Track1 on Answer To Reset (ATR)
        /// </summary>
        public string TxnInterface { set; get; }

        public Resp_CVV CVV { set; get; }

        public Resp_AVS AVS { set; get; }

        public Resp_Txn()
        {
        }
    }
}

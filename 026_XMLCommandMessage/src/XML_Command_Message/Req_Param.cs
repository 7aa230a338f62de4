using System;

namespace XML_Command_Message
{
    public class Req_Param
    {
        /// <summary>
        /// Request transaction parameters
        /// <remarks>
        /// <param name="Cmd">Transaction Type</param>
        /// <param name="Param.Request.TxnType">"00" - Sale "10" - Refund</param>
        /// <param name="Cmd">Preprocess</param>
        /// <param name="Param.Request.TxnType">N/A</param>
        /// <param name="Cmd">Batch Close</param>
        /// <param name="Param.Request.TxnType">N/A</param>
        /// </remarks>
        /// </summary>
        public Req_Txn Txn { set; get; }

        /// <summary>
        /// Request report parameters
        /// </summary>
        public Req_Report Report { set; get; }

        /// <summary>
        /// Request diagnostic parameters
        /// </summary>
        public string Diag { set; get; }

        /// <summary>
        /// Request device information parameters
        /// </summary>
        public Req_Info Info { set; get; }

        /// <summary>
        /// Request configuration parameters
        /// </summary>
        public Req_Config Config { set; get; }

        /// <summary>
        /// Request transaction preprocess parameters
        /// </summary>
        public Req_TxnPreprocess TxnPreprocess { set; get; }

        /// <summary>
        /// Request Display Message parameters
        /// </summary>
        public Req_Disp Disp { set; get; }

        /// <summary>
        /// Key request parameters
        /// </summary>
        public Req_KeyEntry KeyEntry { set; get; }

        /// <summary>
        /// Get System Info parameters
        /// </summary>
        public Req_Sys Sys { set; get; }

        public Req_Param() { }

        /// <summary>
        /// Sys is not a parameter here and stays null. Set it separately for system requests.
        /// </summary>
        public Req_Param(Req_Txn mReq_Txn, Req_Report mReport, string mDiag, Req_Info mInfo, Req_Config mConfig, Req_TxnPreprocess mTxnPreprocess, Req_Disp mDisp, Req_KeyEntry mKeyEntry)
        {
            this.Txn = mReq_Txn;
            this.Report = mReport;
            this.Diag = mDiag;
            this.Info = mInfo;
            this.Config = mConfig;
            this.TxnPreprocess = mTxnPreprocess;
            this.Disp = mDisp;
            this.KeyEntry = mKeyEntry;
        }
    }
}

namespace XML_Command_Message
{
    public class Resp_Data
    {
        /// <summary>
        /// Response transaction parameters
        /// </summary>
        public Resp_Txn Txn { set; get; }

        /// <summary>
        /// Response non-transaction parameters
        /// </summary>
        public Resp_NonTxn NonTxn { set; get; }

        /// <summary>
        /// Response report parameters
        /// </summary>
        public Resp_Report Report { set; get; }

        /// <summary>
        /// Response diagnostic parameters
        /// </summary>
        public string Diag { set; get; }

        /// <summary>
        /// Response device information parameters
        /// </summary>
        public Resp_Info Info { set; get; }

        /// <summary>
        /// Response configuration parameters
        /// </summary>
        public Resp_Config Config { set; get; }

        /// <summary>
        /// Response transaction preprocess parameters
        /// </summary>
        public Resp_TxnPreprocess TxnPreprocess { set; get; }

        public Resp_Sys Sys { set; get; }

        public string Input { set; get; }

        public Resp_Data() { }

        /// <summary>
        /// NonTxn, Sys and Input are not parameters here and stay null.
        /// </summary>
        public Resp_Data(Resp_Txn mTxn, Resp_Report mReport, string mDiag, Resp_Info mInfo, Resp_Config mConfig, Resp_TxnPreprocess mTxnPreprocess)
        {
            this.Txn = mTxn;
            this.Report = mReport;
            this.Diag = mDiag;
            this.Info = mInfo;
            this.Config = mConfig;
            this.TxnPreprocess = mTxnPreprocess;
        }
    }
}

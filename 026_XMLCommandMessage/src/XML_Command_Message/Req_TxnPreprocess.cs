namespace XML_Command_Message
{
    /// <summary>
    /// Request Transaction Preprocess
    /// </summary>
    public class Req_TxnPreprocess
    {
        /// <summary>
        /// Critical
        /// CapKey Case Sensitive
        /// TokenActivate - Start the transaction-time token request process
        /// TokenDeactivate - End the transaction-time token request process
        /// </summary>
        public string TxnType { set; get; }

        public Req_TxnPreprocess() { }

        public Req_TxnPreprocess(string mTxnType)
        {
            this.TxnType = mTxnType;
        }
    }
}

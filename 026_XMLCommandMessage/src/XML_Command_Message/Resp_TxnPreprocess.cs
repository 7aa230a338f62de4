using System;

namespace XML_Command_Message
{
    /// <summary>
    /// Response Transaction Preprocess
    /// </summary>
    public class Resp_TxnPreprocess
    {
        /// <summary>
        /// Critical
        /// int format string, e.g "0000"
        /// N/A or Empty String
        /// </summary>
        public string RspCode { set; get; }

        /// <summary>
        /// Critical
        /// String format 
        /// N/A or Empty String: 
        /// </summary>
        public string RspText { set; get; }

        /// <summary>
        /// Critical
        /// String format, Token
        /// N/A or Empty String: 
        /// </summary>
        public string Token { set; get; }
        public string TAExpDate { set; get; }

        public Resp_TxnPreprocess() { }

        public Resp_TxnPreprocess(string mRspCode, string mRspText, string mToken, string mTAExpDate)
        {
            this.RspCode = mRspCode;
            this.RspText = mRspText;
            this.Token = mToken;
            this.TAExpDate = mTAExpDate;
        }
    }
}

using System;

namespace XML_Command_Message
{
    public class Req_Cmd
    {
        /// <summary>
        /// CapKey Case Sensitive
        /// Txn - Request to perform Transaction
        /// TxnPreprocess - Nonfinal authorization requiring Host communications
        /// NonTxn - Device requested to collect Non-Transaction Data such as Manual Entry PAN, Augmentative Data
        /// Set - Setting configuration parameters
        /// Get - Requesting Data
        /// Diag - Execute device Diagnostic
        /// Upd - Update system software
        /// Disp - Request to display Message
        /// KeyEntry - Request to retrieve general key entry data
        /// </summary>
        public string CmdId { set; get; }

        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CmdTout { set; get; }

        public Req_Cmd() { }

        public Req_Cmd(string mCmdId, string mCmdTout)
        {
            this.CmdId = mCmdId;
            this.CmdTout = mCmdTout;
        }
    }
}

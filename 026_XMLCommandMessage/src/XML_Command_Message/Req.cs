/*
 * Request message holding header, command, parameter and auth nodes, filled through the four-part
 * constructor or through the property setters.
 */
using System;
using XML_Common;

namespace XML_Command_Message
{
    /// <remarks>
    /// N/A: to be determined in the future.
    /// <param name="Cmd">Transaction Type</param>
    /// <param name="Param.Request.TxnType">"00" - Sale "10" - Refund</param>
    /// <param name="Cmd">Preprocess</param>
    /// <param name="Param.Request.TxnType">N/A</param>
    /// <param name="Cmd">Batch Close</param>
    /// <param name="Param.Request.TxnType">N/A</param>
    /// </remarks>
    public class Req
    {
        public Node_Header Header { set; get; }
        public Req_Cmd Cmd { set; get; }
        public Req_Param Param { set; get; }
        public Node_Auth Auth { set; get; }

        public Req() { }

        public Req(Node_Header mHeader, Req_Cmd mCmd, Req_Param mParam, Node_Auth mAuth)
        {
            this.Header = mHeader;
            this.Cmd = mCmd;
            this.Param = mParam;
            this.Auth = mAuth;
        }

        /// <summary>
        /// Fills only Param.Txn. On a new object Param and Txn are always null, so both get
        /// created, while Header, Cmd and Auth stay null. A null or empty TxnType or TxnId leaves
        /// that field null; for example, new Req("00", "") sets TxnType to "00" and no TxnId.
        /// </summary>
        public Req(string TxnType, string TxnId)
        {
            if (this.Param == null)
            {
                this.Param = new Req_Param();
            }
            if (this.Param.Txn == null)
            {
                this.Param.Txn = new Req_Txn();
            }
            if (!string.IsNullOrEmpty(TxnType))
            {
                this.Param.Txn.TxnType = TxnType;
            }
            if (!string.IsNullOrEmpty(TxnId))
            {
                this.Param.Txn.TxnId = TxnId;
            }
        }
    }
}

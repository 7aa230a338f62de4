using System;

namespace XML_Command_Message
{
    public class Resp_Cmd
    {
        ///  Req - Response
        /// 0000	Success
        /// 4000	Transaction Failed
        /// 4101	Parsing Error
        /// 2500	Transaction Cancelled
        /// 2100	Transaction Confirmation Required
        /// 2020	Host Timeout
        public string CmdId { set; get; }

        /// <summary>
        /// int format string, e.g "0000"
        /// </summary>
        public string StatusCode { set; get; }

        /// <summary>
        /// String format
        /// "Success" - if StatusCode is "0000" ; Empty String - Otherwise
        /// </summary>
        public string StatusText { set; get; }

        public Resp_Cmd() { }

        public Resp_Cmd(string mCmdId, string mStatusCode, string mStatusText)
        {
            this.CmdId = mCmdId;
            this.StatusCode = mStatusCode;
            this.StatusText = mStatusText;
        }
    }
}

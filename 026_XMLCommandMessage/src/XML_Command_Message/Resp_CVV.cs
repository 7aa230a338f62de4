using System;

namespace XML_Command_Message
{
    public class Resp_CVV
    {
        /// <summary>
        /// int format string, e.g "0000"
        /// </summary>
        public string RspCode { set; get; }

        /// <summary>
        /// String format
        /// </summary>
        public string RspText { set; get; }

        public Resp_CVV() { }
    }
}

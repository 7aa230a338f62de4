using System;

namespace XML_Command_Message
{
    public class Resp_NonTxn
    {
        /// <summary>
        /// When there are "CompleteData" and "PartialData" o
        /// Start with plain text e.g. "%B5459992030046"
        /// Add at the end of plain texts the key/value data when they are present e.g. "NEMA=300|CustomerId=4BF72BCA1B55F8FB5FA6FC4A5AA510D8"
        /// </summary>
        public string Track1 { set; get; }

        /// <summary>
        /// (optional)
        /// N/A or Empty String: Only Track2
        /// </summary>
        public string Track2 { set; get; }

        /// <summary>
        /// (optional)
        /// N/A or Empty String: Only Track3
        /// </summary>
        public string Track3 { set; get; }

        public Resp_NonTxn() { }
    }
}

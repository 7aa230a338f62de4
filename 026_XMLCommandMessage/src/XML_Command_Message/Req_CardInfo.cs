using System;

namespace XML_Command_Message
{
    /// <remarks>
    /// N/A: to be determined in the future.
    /// </remarks>
    public class Req_CardInfo
    {
        /// <summary>
        /// mandatory
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string PosMode { set; get; }

        /// <summary>
        /// mandatory
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CardID { set; get; }

        /// <summary>
        /// mandatory
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string ExpDate { set; get; }

        /// <summary>
        /// mandatory
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CVV2 { set; get; }

        /// <summary>
        /// Track2
        /// </summary>
        public string Track2 { set; get; }

        public Req_CardInfo() { }
    }
}

using System;
using System.Linq;

namespace XML_Command_Message
{
    /// <summary>
    /// Merchant Data for FDRapidConnect processor
    /// Mandatory
    /// </summary>
    public class Req_FDRapidConnect
    {
        /// <summary>
        /// FDRapidConnect
        /// </summary>
        public string GroupId { set; get; }

        /// <summary>
        /// FDRapidConnect
        /// </summary>
        public string MerchantId { set; get; }

        /// <summary>
        /// FDRapidConnect
        /// </summary>
        public string TerminalId { set; get; }

        /// <summary>
        /// FDRapidConnect
        /// </summary>
        public string DatawireId { set; get; }

        /// <summary>
        /// FDRapidConnect(N/A or Empty String: Generic Token from FDRapidConnect/PYN)
        /// </summary>
        public string TokenType { set; get; }

        public Req_FDRapidConnect() { }

        public Req_FDRapidConnect(string gid, string mid, string tid, string did, string tkntype)
        {
            this.GroupId = gid;
            this.MerchantId = mid;
            this.TerminalId = tid;
            this.DatawireId = did;
            this.TokenType = tkntype;
        }
    }
}

using System;

namespace XML_Command_Message
{
    public class Req_AVS
    {
        /**
         * (DataWire ONLY) N/A or Empty String
         * (Pyn/RapidConnect) StreetAddress, Numeric
         */
        public string Addr { set; get; }

        /**
         * (DataWire ONLY) N/A or Empty String
         * (Pyn/RapidConnect) PostalCode, Numeric
         */
        public string PostalCode { set; get; }

        public Req_AVS() { }
    }
}

using System;

namespace XML_Command_Message
{
    public class Req_NEMACard
    {
        /**
         * (Raw Value e.g. 4B434C001900010400000001001ECB509F)
         * 19 characters total in HEX format
         * Characters 1-8: Manufacturer Codes (4B434C00)
         * Characters 9-10: Version Number (1900)
         * Character 11: Manufacturer Configuration (0)
         * Characters 12-13: Application VersionNumber (01)
         * Character 14: Reserved (0)
         * Characters 15-16 Supporting Data (04)
         * Characters 17-24: Serial Number (00000001)
         * Characters 25-26: Filler for Modular Math (00)
         * Characters 27-30: Open-Format Data 2 Bytes (1ECB)
         * Characters 31-38: Check Digits (509F723C)
         * 
         * (Formatted Value e.g. 1527363855)
         * (Refer to NEMACardInstanceId)
         * 9 or 13 characters total in DECIMAL format 
         * (9 characters) STC ID
         * (13 characters) Device ID
         * 
         * ** Note the Format to RapidConnect **
         * RC.AppId is equivalent to NEMACardData.InstanceId
         * 
         * Priority:
         * (1) ReqNEMACardData if it's not null 
         * (2) ReqConfigData.NEMACard if it's not null and ReqNEMACardData is null.
         */
        public string AppId { set; get; }

        public Req_NEMACard() { }

        /// <summary>
        /// Only appId is stored. The passId and merchantURL arguments are ignored.
        /// </summary>
        public Req_NEMACard(string appId, string passId, string merchantURL)
        {
            this.AppId = appId;
        }
    }
}

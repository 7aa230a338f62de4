using System;

namespace XML_Command_Message
{
    public class Req_Sys
    {
        /// <remarks>
        /// - GetPAN
        /// - GetSystemInfo: Dip Card and Flush Card reader Buffer, Value for this id shall be "SystemInfo"
        /// - SetModePE: Set Payment Engine to Power Down Mode with TAPV
        /// - GetModePE: 
        /// - SetModeSleep:
        /// - GetModeSleep:
        /// </remarks>
        public string Id { set; get; }

        /// <summary>
        /// Optional parameter, Integer format stringData, e.g. "5"
        /// </summary>
        public string AlarmCount { set; get; }

        /// <summary>
        /// Optional parameter, Integer format stringData, e.g. "3"
        /// </summary>
        public string AlarmDuration { set; get; }

        /// <summary>
        /// Optional parameter, Integer format stringData, e.g. "1000"
        /// </summary>
        public string AlarmInterval { set; get; }

        public Req_Sys() { }
    }
}

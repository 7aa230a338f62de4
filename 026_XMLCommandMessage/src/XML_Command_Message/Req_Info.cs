using System;

namespace XML_Command_Message
{
    public class Req_Info
    {
        public string Id { set; get; }
        /// <summary>
        /// Yet to be determined format, must be agreed one
        /// </summary>
        public string DateTime { set; get; }
        public Req_Info() { }
        public Req_Info(string mId, string mDateTime)
        {
            this.Id = mId;
            this.DateTime = mDateTime;
        }
    }
}

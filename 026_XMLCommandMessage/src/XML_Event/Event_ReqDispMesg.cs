namespace XML_Event
{
    /// <summary>
    /// Event - Request Display Message
    /// </summary>
    public class Event_ReqDispMesg
    {
        /// <summary>
        /// Message identifier
        /// </summary>
        public string MesgId { set; get; }

        /// <summary>
        /// Message string to be displayed
        /// </summary>
        public string MesgStr { set; get; }

        public Event_ReqDispMesg() { }

        /// <summary>
        /// Both the id and the text are stored as given. Neither is checked.
        /// </summary>
        public Event_ReqDispMesg(string mMesgId, string mMesgStr)
        {
            this.MesgId = mMesgId;
            this.MesgStr = mMesgStr;
        }
    }
}

namespace XML_Event
{
    /// <summary>
    /// Event - Request Confirmation
    /// </summary>
    public class Event_ReqConfirm
    {
        /// <summary>
        /// Message to be Confirmed
        /// </summary>
        public string MesgStr { set; get; }

        /// <summary>
        /// FuncKey list: Accept function key list
        /// </summary>
        public string AcceptKeyId { set; get; }

        public Event_ReqConfirm() { }

        /// <summary>
        /// AcceptKeyId names the function keys that count as acceptance of MesgStr.
        /// </summary>
        public Event_ReqConfirm(string mMesgStr, string mAcceptKeyId)
        {
            this.MesgStr = mMesgStr;
            this.AcceptKeyId = mAcceptKeyId;
        }
    }
}

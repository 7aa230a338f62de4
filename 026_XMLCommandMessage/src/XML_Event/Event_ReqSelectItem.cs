namespace XML_Event
{
    /// <summary>
    /// Event - Request Select Item
    /// </summary>
    public class Event_ReqSelectItem
    {
        /// <summary>
        /// Message string list separated by (comma ","). It's allowed to have empty or space string in the list.
        /// </summary>
        public string MesgStrList { set; get; }

        /// <summary>
        /// FuncKey string list separated by (comma ","). It's allowed to have empty or space string in the list.
        /// </summary>
        public string AcceptKeyIdList { set; get; }

        public Event_ReqSelectItem() { }

        /// <summary>
        /// Both lists are comma-separated. Empty or blank entries are allowed, so splitting must
        /// keep empty items to preserve positions.
        /// </summary>
        public Event_ReqSelectItem(string mMesgStrList, string mAcceptKeyIdList)
        {
            this.MesgStrList = mMesgStrList;
            this.AcceptKeyIdList = mAcceptKeyIdList;
        }
    }
}

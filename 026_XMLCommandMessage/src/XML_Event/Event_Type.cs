using System;

namespace XML_Event
{
    /// <Note>Only ONE of the Event Type will be sent at a time</Note>
    /// <Direction>POS -> Terminal</Direction>
    public class Event_Type
    {
        /// <summary>
        /// Event Request Display Message
        /// </summary>
        public Event_ReqDispMesg ReqDispMesg { set; get; }

        /// <summary>
        /// Event Request Confirmation
        /// </summary>
        public Event_ReqConfirm ReqConfirm { set; get; }

        /// <summary>
        /// Event Request Select Item
        /// </summary>
        public Event_ReqSelectItem ReqSelectItem { set; get; }

        /// <summary>
        /// Event Request PIN Block
        /// </summary>
        public Event_ReqPINBlock ReqPINBlock { set; get; }

        public Event_Type() { }

        /// <summary>
        /// The constructor accepts all four kinds, but only one should be non-null per event.
        /// Nothing here enforces that.
        /// </summary>
        public Event_Type(Event_ReqDispMesg mReqDispMesg, Event_ReqConfirm mReqConfirm, Event_ReqSelectItem mReqSelectItem, Event_ReqPINBlock mReqPINBlock)
        {
            this.ReqDispMesg = mReqDispMesg;
            this.ReqConfirm = mReqConfirm;
            this.ReqSelectItem = mReqSelectItem;
            this.ReqPINBlock = mReqPINBlock;
        }
    }
}

using System;

namespace XML_Event
{
    /// <Note>Depends on the Type of the Receiving Event, eventually only ONE of them will be filled</Note>
    /// <Direction>Terminal -> POS</Direction>
    public class EventResp_Type
    {
        /// <summary>
        /// Event ReqConfirm Response
        /// </summary>
        public string Confirmation { set; get; }

        /// <summary>
        /// Event SelectItem Response
        /// </summary>
        public string SelectItem { set; get; }

        /// <summary>
        /// Event ReqPINBlock Response
        /// </summary>
        public string PINBlock { set; get; }

        public EventResp_Type() { }

        /// <summary>
        /// Normally only one argument is non-null, and it corresponds to the ReqConfirm,
        /// ReqSelectItem or ReqPINBlock event being answered.
        /// </summary>
        public EventResp_Type(string mConfirmation, string mSelectItem, string mPINBlock)
        {
            this.Confirmation = mConfirmation;
            this.SelectItem = mSelectItem;
            this.PINBlock = mPINBlock;
        }
    }
}

namespace XML_Event
{
    /// <summary>
    /// Event - Request PINBlock
    /// </summary>
    public class Event_ReqPINBlock
    {
        /// <summary>
        /// "Enter PIN" or "Enter Pass" or any other PIN prompting messages
        /// </summary>
        public string MesgStr { set; get; }

        /// <summary>
        /// Key Identifier of the Key to be used for encryption
        /// </summary>
        public string EncryptKeyId { set; get; }

        public Event_ReqPINBlock() { }

        /// <summary>
        /// EncryptKeyId selects the key that encrypts the PIN block returned in
        /// EventResp_Type.PINBlock.
        /// </summary>
        public Event_ReqPINBlock(string mMesgStr, string mEncryptKeyId)
        {
            this.MesgStr = mMesgStr;
            this.EncryptKeyId = mEncryptKeyId;
        }
    }
}

/*
 * Key entry request settings held as three strings. The three-argument constructor assigns Echo,
 * Timeout and MaxEntry, and the default constructor leaves them null.
 */
namespace XML_Command_Message
{
    public class Req_KeyEntry
    {
        public string Echo { set; get; }
        public string Timeout { set; get; }
        public string MaxEntry { set; get; }

        public Req_KeyEntry() { }

        public Req_KeyEntry(string mEcho, string mTimeout, string mMaxEntry)
        {
            this.Echo = mEcho;
            this.Timeout = mTimeout;
            this.MaxEntry = mMaxEntry;
        }
    }
}

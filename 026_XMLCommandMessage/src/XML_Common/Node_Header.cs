/*
 * Source and destination MAC strings. Resp copies both from a request and uses "N/A" when either
 * is empty.
 */
namespace XML_Common
{
    public class Node_Header
    {
        public string SourceMAC { set; get; }
        public string DestMAC { set; get; }

        public Node_Header() { }

        public Node_Header(string mSourceMAC, string mDestMAC)
        {
            this.SourceMAC = mSourceMAC;
            this.DestMAC = mDestMAC;
        }
    }
}

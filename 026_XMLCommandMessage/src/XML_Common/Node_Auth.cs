/*
 * Hash type and MAC strings. Resp copies them from a request and uses "N/A" when one is empty.
 */
namespace XML_Common
{
    public class Node_Auth
    {
        public string HashType { set; get; }
        public string MAC { set; get; }

        public Node_Auth() { }

        public Node_Auth(string mHashType, string mMAC)
        {
            this.HashType = mHashType;
            this.MAC = mMAC;
        }
    }
}

/*
 * Holds a configuration response's code and text strings, set directly or through the two-argument
 * constructor.
 */
namespace XML_Command_Message
{
    public class Resp_Config
    {
        public string RspCode { set; get; }
        public string RspText { set; get; }

        public Resp_Config() { }

        public Resp_Config(string rspcode, string rsptext)
        {
            this.RspCode = rspcode;
            this.RspText = rsptext;
        }
    }
}

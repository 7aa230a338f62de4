using System.Linq;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    public class XmlCommandTests
    {
        [Fact]
        public void ReqRoundTripsThroughSplitOfTwoMessages()
        {
            var conv = new UPE_XML.Convert();
            var req = new Req { Cmd = new Req_Cmd { CmdId = "TxnReq" } };
            string one = conv.ToXML(req);
            var parts = conv.SplitXML(one + one);
            Assert.Equal(2, parts.Count);
            Assert.Equal("TxnReq", conv.ToObject<Req>(parts[1]).Cmd.CmdId);
        }
    }
}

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
            var req = new Req("Sale", "T0001") { Cmd = new Req_Cmd("Txn", "") };
            req.Param.Txn.TxnAmt = "000000001050";
            req.Param.Txn.TipAmt = "000000000100";
            string one = conv.ToXML(req);
            Assert.DoesNotContain("\n", one);

            var parts = conv.SplitXML(one + one);
            Assert.Equal(2, parts.Count);
            var back = conv.ToObject<Req>(parts[1]);
            Assert.Equal("Txn", back.Cmd.CmdId);
            Assert.Equal("Sale", back.Param.Txn.TxnType);
            Assert.Equal("T0001", back.Param.Txn.TxnId);
            Assert.Equal("000000001050", back.Param.Txn.TxnAmt);
            Assert.Equal("000000000100", back.Param.Txn.TipAmt);
        }
    }
}

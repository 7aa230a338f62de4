/*
 * Checks that the test client's FrmMain handles an Event arriving in the middle of a transaction.
 * A loopback clsSocketServer plays the service. It answers the first Req with an Event asking for
 * a display message, then answers the client's EventResp with a Resp built from that Req. The test
 * then checks that an EventResp reached the server, that the message was logged, and that the
 * transaction grid shows the successful status.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AsyncSocket;
using StringParser;
using UPE100Client;
using XML_Command_Message;
using XML_Event;
using Xunit;

namespace UPE100.Tests
{
    public class TestClientTests
    {
        private readonly UPE_XML.Convert Conv = new UPE_XML.Convert();

        // A loopback stand-in for the service: answers each Req with the Resp template built from it.
        private clsSocketServer StartServer(System.Func<string, string> answer, out int port)
        {
            // Binding to port 0 gets a free port from the system. The probe is stopped so the
            // server can listen on that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var parser = new clsStringParser_UPE();
            // The UPE string parser frames messages in both directions, so the server sees whole
            // XML strings.
            var server = new clsSocketServer { StringToByte = parser.StringToByte, ByteToString = parser.ByteToString, MoreReceive = true };
            server.ServerReadCallBack = (data, ip, ssl, state) => new SocketCallBackResult { Data = answer(data) };
            server.StartListening(port);
            Thread.Sleep(500);
            return server;
        }

        [Fact]
        public void EventMidTransactionIsAnsweredBeforeTheResp()
        {
            Req req = null;
            string answered = null;
            var server = StartServer(data =>
            {
                // The first message is the Req and every later one is told apart by its EventResp
                // root. Trim guards against leading whitespace.
                if (data.Trim().StartsWith("<EventResp>"))
                {
                    answered = data;
                    // The Resp echoes the Req saved from the first message, which is why req must
                    // be set before this branch can run.
                    return Conv.ToXML(new Resp(req));
                }
                req = Conv.ToObject<Req>(data);
                return Conv.ToXML(new Event(null, new Event_Type(new Event_ReqDispMesg("1", "Insert Card"), null, null, null), null));
            }, out int port);
            try
            {
                using (var main = new FrmMain())
                using (var voidDlg = new FrmTxnVoid())
                {
                    voidDlg.Txt_TransactionID.Text = "T0001";
                    // The asserts run right after this call, so SendReq has to finish the whole
                    // Req, Event, EventResp and Resp exchange before it returns.
                    main.SendReq(main.ToReq(voidDlg), "127.0.0.1", port);

                    Assert.NotNull(Conv.ToObject<EventResp>(answered));
                    Assert.Contains("Display: Insert Card", main.Txt_Log.Text);
                    // The newest transaction is the last grid row.
                    Assert.Equal("0000 Successful", main.Grid_Txn.Rows[main.Grid_Txn.Rows.Count - 1].Cells["Col_Status"].Value);
                }
            }
            finally
            {
                // Runs even after a failed assert, so the listener is released.
                server.StopListen();
            }
        }
    }
}

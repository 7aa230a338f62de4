using System.Net;
using System.Net.Sockets;
using System.Threading;
using AsyncSocket;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    public class SocketTests
    {
        // The server is set up as UPE100Service sets it up; the callback answers as HostControl
        // does, with the Resp template of the request.
        [Fact]
        public void ServerAnswersClientOverLoopback()
        {
            var conv = new UPE_XML.Convert();
            var parser = new StringParser.clsStringParser_UPE();
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var server = new clsSocketServer
            {
                ByteToString = parser.ByteToString,
                StringToByte = parser.StringToByte,
                MoreReceive = true,
                ServerReadCallBack = (data, remote, ssl, state) => new SocketCallBackResult
                {
                    Data = conv.ToXML(new Resp(conv.ToObject<Req>(conv.SplitXML(data)[0])))
                }
            };
            server.StartListening(port, 10);
            var client = new clsSocketClient(3000) { ByteToString = parser.ByteToString, StringToByte = parser.StringToByte };
            try
            {
                // A host name is not an IP address: Open fails without throwing.
                Assert.False(client.Open("localhost", port));
                bool open = false;
                for (int i = 0; i < 50 && !open; i++)
                {
                    open = client.Open("127.0.0.1", port);
                    if (!open) Thread.Sleep(50);
                }
                Assert.True(open);
                Assert.True(client.Send(conv.ToXML(new Req { Cmd = new Req_Cmd("Get", "") })));
                Assert.True(client.Receive());

                var resp = conv.ToObject<Resp>(client.ReadDataList[0]);
                Assert.Equal("GetResp", resp.Cmd.CmdId);
                Assert.Equal("0000", resp.Cmd.StatusCode);
            }
            finally
            {
                client.Close();
                server.StopListen();
            }
        }
    }
}

using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AsyncSocket;
using Xunit;

namespace UPE100.Tests
{
    public class SocketTests
    {
        // The test client opens the Service IP it is given: a host name is not an IP address, so
        // Open fails and returns false (the client shows "Send failed") without throwing.
        [Fact]
        public void OpenWithAHostNameReturnsFalse()
        {
            Assert.False(new clsSocketClient(3000).Open("localhost", 1000));
        }

        // A server whose backlog is full never completes the connect: Open fails at its timeout.
        [Fact]
        public void OpenThatTimesOutReturnsFalse()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start(0);
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            using (var first = new TcpClient())
            {
                first.Connect(IPAddress.Loopback, port);
                Assert.False(new clsSocketClient(1000).Open("127.0.0.1", port));
            }
            listener.Stop();
        }

        // Send and Receive before any Open report failure instead of throwing.
        [Fact]
        public void SendAndReceiveBeforeOpenReturnFalse()
        {
            var client = new clsSocketClient(1000);
            Assert.False(client.Send("<Req/>"));
            Assert.False(client.Receive());
        }

        // A Receive that timed out leaves its read pending. The next Receive waits for that read
        // and begins no second one, so no read is left over to take the message that follows.
        [Fact]
        public void ReceiveAfterATimeoutKeepsTheMessagesThatFollow()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task server = Task.Run(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    Thread.Sleep(3000);
                    c.GetStream().Write(Encoding.ASCII.GetBytes("<A/>"), 0, 4);
                    Thread.Sleep(500);
                    c.GetStream().Write(Encoding.ASCII.GetBytes("<B/>"), 0, 4);
                    c.GetStream().ReadByte();
                }
            });
            var client = new clsSocketClient(2000)
            {
                ByteToString = (Data, Len, EndPoint) => new List<string> { Encoding.ASCII.GetString(Data, 0, Len) },
            };
            try
            {
                Assert.True(client.Open("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                Assert.False(client.Receive());
                Assert.True(client.Receive());
                Assert.Equal("<A/>", client.ReadDataList[0]);
                Thread.Sleep(1000);
                Assert.True(client.Receive());
                Assert.Equal("<B/>", client.ReadDataList[0]);
            }
            finally
            {
                client.Close();
                server.Wait(5000);
                listener.Stop();
            }
        }
    }
}

using System.Net;
using System.Net.Sockets;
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
    }
}

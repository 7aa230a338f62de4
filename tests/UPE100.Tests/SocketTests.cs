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
    }
}

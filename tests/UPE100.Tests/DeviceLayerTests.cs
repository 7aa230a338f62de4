using System.Linq;
using System.Reflection;
using System.Text;
using SYLEDOR.PacketCommand;
using Xunit;

namespace UPE100.Tests
{
    public class DeviceLayerTests
    {
        [Fact]
        public void Scr215ePacketIsFramedWithLrcOnTheClosedPort()
        {
            var dev = new SCR215E_PT();
            // The port stays closed: the write fails after the frame is built, so nothing is sent.
            int rc = dev.InstanceofVC.WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q53"));
            Assert.Equal(PackageBase_Protocol.ExecFail, rc);

            var tx = (byte[])typeof(SYLEDOR.VirtualCom).GetField("TxBuffer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dev.InstanceofVC);
            byte lrc = (byte)('Q' ^ '5' ^ '3' ^ 0x03);
            Assert.Equal(new byte[] { 0x02, (byte)'Q', (byte)'5', (byte)'3', 0x03, lrc, 0x00 }, tx.Take(7).ToArray());
        }
    }
}

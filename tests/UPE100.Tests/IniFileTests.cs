/*
 * Checks that settings written through one clsIniFile instance are read back by a fresh instance
 * on the same file. Typed values round-trip, and section and key lookups match regardless of case.
 * Keys or sections never written return the caller's default, and rewriting a key changes its
 * existing line instead of adding a second one.
 */
using System.IO;
using FileIO;
using Xunit;

namespace UPE100.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ValuesTheToolWritesAreReadByTheServiceWithItsDefaultsForMissingKeys()
        {
            // A random name under the temp folder keeps concurrent runs apart, and the finally
            // block removes the file even when an assertion throws.
            string path = Path.Combine(Path.GetTempPath(), "upe_ini_" + Path.GetRandomFileName() + ".ini");
            try
            {
                // As the service tool saves UPE100.ini [ServerPara].
                var tool = new clsIniFile(path, true);
                tool.WriteInt("ServerPara", "CardReaderType", 0);
                tool.WriteInt("ServerPara", "PaymentType", 2);
                tool.WriteDbl("ServerPara", "DA_AmtLimit", 12.5);
                tool.WriteBool("ServerPara", "EnablePendingMode", true);
                tool.WriteString("ServerPara", "SYLEDOR680ComPortName", "COM3");
                // PaymentType is written a second time after other keys; the later reads expect 1
                // and exactly one PaymentType= line in the file.
                tool.WriteInt("ServerPara", "PaymentType", 1);

                // As the service reads it (UPE100Service), in a new instance.
                var svc = new clsIniFile(path, true);
                // The default 5 would come back if the written 0 were treated as missing, so this
                // shows an explicit zero is read as a value.
                Assert.Equal(0, svc.ReadInt("ServerPara", "CardReaderType", 5));
                Assert.Equal(1, svc.ReadInt("serverpara", "paymenttype", 0));
                Assert.Equal(12.5, svc.ReadDbl("ServerPara", "DA_AmtLimit", 10));
                Assert.True(svc.ReadBool("ServerPara", "EnablePendingMode", false));
                Assert.Equal("COM3", svc.ReadString("ServerPara", "SYLEDOR680ComPortName", "COM1"));
                // None of the keys from here on were ever written, so each assertion expects the
                // default passed in; the last one also uses a section that does not exist.
                Assert.Equal(3, svc.ReadInt("ServerPara", "DA_TxnCntLimit", 3));
                Assert.False(svc.ReadBool("ServerPara", "CheckCardPresent", false));
                Assert.Equal(10, svc.ReadInt("ServerPara", "CloudHbTimeMin", 10));
                Assert.Equal(9600, svc.ReadInt("Other", "SYLEDOR680ComPortBaudrate", 9600));
                Assert.Single(File.ReadAllLines(path), l => l.StartsWith("PaymentType="));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}

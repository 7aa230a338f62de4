/*
 * Runs xUnit tests of the TMS_Control download paths against a local TmsServer that serves the
 * files under a per-test temporary root. Each test writes the terminal's parameter data or program
 * archive into that root, starts the server with certificates made by a shell script, and points
 * TMS.ini at it. It then runs an HTTP download, an ISO download, a program download or a local
 * parameter load, and checks the INI, ICC, CAPK and unpacked files left in the bin folder. The
 * constructor and Dispose clear those bin files so that no test sees another's output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using FileIO;
using TMS;
using Xunit;

namespace UPE100.Tests
{
    // 025 TMS against the TMS stand-in (stubs/TmsStandIn) on loopback. TMS_Control keeps its files
    // beside the exe (AppDomain BaseDirectory + name), here the test bin folder; the certificates
    // are made for the run by stubs/TmsStandIn/make-certs.sh.
    public class TmsTests : IDisposable
    {
        /// <summary>
        /// Files are addressed as Bin + name rather than with Path.Combine, so this relies on
        /// BaseDirectory ending in a directory separator.
        /// </summary>
        internal static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Every bin file a test may create or copy, deleted both before and after each test so
        /// that assertions about absent files hold.
        /// </summary>
        private static readonly string[] BinFiles = { "TMS.ini", "Payment.ini", "UPE100.ini", "appl.ini", "CAcertSrv.pem", "tms.syvinex.Client.crt", "V-UPE_UpdateApp.exe" };
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named root and
        /// Dispose removes it afterwards.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "vupe-tms-" + Guid.NewGuid().ToString("N"));

        public TmsTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "Parameter"));
            foreach (string name in BinFiles)
            {
                // File.Delete does nothing for a missing file, so a clean bin folder needs no
                // existence check.
                File.Delete(Bin + name);
            }
        }

        public void Dispose()
        {
            foreach (string name in BinFiles)
            {
                File.Delete(Bin + name);
            }
            // The TMS folder holds downloaded tables, unpacked program sets and the ICC and CAPK
            // output, and it is removed recursively.
            if (Directory.Exists(Bin + "TMS"))
            {
                Directory.Delete(Bin + "TMS", true);
            }
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Makes the run's certificates, puts the two the engine loads beside it and starts the
        /// stand-in on a free loopback port, serving root.
        /// </summary>
        internal static TmsStandIn.TmsServer StartStandIn(string root)
        {
            // Walks up from the bin folder, one parent at a time, until some ancestor contains
            // stubs/TmsStandIn/make-certs.sh.
            string dir = Path.GetFullPath(Bin);
            while (!File.Exists(Path.Combine(dir, "stubs", "TmsStandIn", "make-certs.sh")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            string certs = Path.Combine(root, "certs");
            var psi = new ProcessStartInfo("bash", "\"" + Path.Combine(dir, "stubs", "TmsStandIn", "make-certs.sh") + "\" \"" + certs + "\"") { UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                // Allows the script at most 60 seconds and requires exit code 0, so a certificate
                // failure stops the test before any network step.
                Assert.True(p.WaitForExit(60000));
                Assert.Equal(0, p.ExitCode);
            }
            // Both copies overwrite, so certificates left from an earlier run in the same bin
            // folder are replaced.
            File.Copy(Path.Combine(certs, "CAcertSrv.pem"), Bin + "CAcertSrv.pem", true);
            File.Copy(Path.Combine(certs, "tms.syvinex.Client.crt"), Bin + "tms.syvinex.Client.crt", true);
            var server = new TmsStandIn.TmsServer(root, new X509Certificate2(Path.Combine(certs, "server.pfx"), "standin"));
            // Port 0 leaves the port choice to the system; callers read the chosen port back
            // through server.Port.
            server.Start(0);
            return server;
        }

        /// <summary>
        /// TMS.ini names the stand-in on loopback and the terminal.
        /// </summary>
        private static void PointTmsAt(int Port, string TerminalID)
        {
            // Only the [System] keys IP, Port and TerminalID are written, and every test calls
            // this after StartStandIn because the port is known only then.
            var tms = new clsIniFile(Bin + "TMS.ini", true);
            tms.WriteString("System", "IP", "127.0.0.1");
            tms.WriteInt("System", "Port", Port);
            tms.WriteString("System", "TerminalID", TerminalID);
        }

        [Fact]
        public void ParameterDownloadFromStandInWritesMappedIniKeys()
        {
            File.WriteAllLines(Path.Combine(root, "Parameter", "T0000001.ini"), new[]
            {
                "cloud_sign=KEY-T1", "cloud_storeid=S0001", "cloud_customerid=C0001", "cloud_url=127.0.0.1:8443",
                "processor_id=2", "fd_mrchid=RCTST0000001", "fd_termid=00000002", "hps_user=user1"
            });
            TmsStandIn.TmsServer server = StartStandIn(root);
            try
            {
                PointTmsAt(server.Port, "T0000001");
                // The service builds its payment host (demo) before the download, reloads
                // Payment.ini after it and reads UPE100.ini PaymentType last.
                SysInfo.Info.CardReaderType = SysInfo.eCardReaderType.None;
                SysInfo.Info.PaymentType = SysInfo.ePaymentType.SYLEDOR;
                var host = new UPE100Service.HostControl();
                host.Init();

                // Wait returns false if the task has not finished within 60 seconds, so this
                // checks completion only, not the task's result.
                Assert.True(new TMS_Control().ParameterDownload_http().Wait(60000));

                var pay = new clsIniFile(Bin + "Payment.ini", true);
                // The same pay instance is read again after the download for the [Cloud] and
                // processor assertions below.
                host.ReadIni_Default(ref pay);
                // Falls back to 0 if UPE100.ini has no PaymentType. processor_id=2 should leave 2
                // there, as the last assertion checks.
                SysInfo.Info.PaymentType = (SysInfo.ePaymentType)new clsIniFile(Bin + "UPE100.ini", true).ReadInt("ServerPara", "PaymentType", 0);
                // SystemBusy is cleared before the Get request is passed to Handle.
                SysInfo.Info.SystemBusy = false;
                // A Get command carrying the PaymentProcessorInfo info request, converted to XML
                // and answered by the host set up above.
                var req = new XML_Command_Message.Req { Cmd = new XML_Command_Message.Req_Cmd(MessagePool.CmdPool.Get, "") };
                req.Param = new XML_Command_Message.Req_Param { Info = new XML_Command_Message.Req_Info(MessagePool.CmdPool.Info_PaymentProcessorInfo, "") };
                var info = host.Handle(new UPE_XML.Convert().ToXML(req)).Data.Info;
                Assert.Equal("FirstData", info.PaymentProcessorId);
                Assert.Equal("RCTST0000001", info.MerchantId);
                Assert.Equal("KEY-T1", pay.ReadString("Cloud", "ApiKey", ""));
                Assert.Equal("S0001", pay.ReadString("Cloud", "StoreID", ""));
                Assert.Equal("https://127.0.0.1:8443/API/Cloud/TxnReport", pay.ReadString("Cloud", "URL_Report", ""));
                Assert.Equal("RCTST0000001", pay.ReadString("FirstData_Retail", "MerchID", ""));
                Assert.Equal("00000002", pay.ReadString("FirstData_Restaurant", "TermID", ""));
                Assert.Equal("user1", pay.ReadString("Retail", "UserName", ""));
                Assert.Equal(2, new clsIniFile(Bin + "UPE100.ini", true).ReadInt("ServerPara", "PaymentType", -1));
            }
            finally
            {
                server.Stop();
            }
        }

        // A terminal the TMS does not know gets the Error answer: nothing is downloaded or written.
        [Fact]
        public void ParameterDownloadForUnknownTerminalWritesNothing()
        {
            TmsStandIn.TmsServer server = StartStandIn(root);
            try
            {
                PointTmsAt(server.Port, "T0000009");

                // The server has no parameter file for T0000009. The constructor deleted appl.ini
                // and Payment.ini, so their absence afterwards comes from this call alone.
                Assert.True(new TMS_Control().ParameterDownload_http().Wait(60000));

                Assert.False(File.Exists(Bin + "appl.ini"));
                Assert.False(File.Exists(Bin + "Payment.ini"));
            }
            finally
            {
                server.Stop();
            }
        }

        // UpdateApp: the newest program set of the TMS is downloaded, unpacked and handed to the
        // update app (here a script in its place that notes its arguments).
        [Fact]
        public void ProgramDownloadUnpacksTheFileSetAndStartsTheUpdateApp()
        {
            // processor_id=0 gives the terminal a parameter set, while the program set comes from
            // the Application folder.
            File.WriteAllLines(Path.Combine(root, "Parameter", "T0000001.ini"), new[] { "processor_id=0" });
            Directory.CreateDirectory(Path.Combine(root, "Application"));
            using (var zip = new Ionic.Zip.ZipFile())
            {
                // The entry sits inside a V-UPE_1.2.3 folder, so unpacking yields
                // UnZipFiles/V-UPE_1.2.3/V-UPE_Service.exe.
                zip.AddEntry("V-UPE_1.2.3/V-UPE_Service.exe", "new service");
                zip.Save(Path.Combine(root, "Application", "V-UPE_1.2.3.zip"));
            }
            string args = Path.Combine(root, "args.txt");
            // A shell script placed at the update app's path writes each argument it receives on
            // its own line to args.txt in root. chmod then makes it executable.
            File.WriteAllText(Bin + "V-UPE_UpdateApp.exe", "#!/bin/sh\nprintf '%s\\n' \"$@\" > '" + args + "'\n");
            Process.Start("chmod", "+x \"" + Bin + "V-UPE_UpdateApp.exe\"").WaitForExit();
            TmsStandIn.TmsServer server = StartStandIn(root);
            try
            {
                PointTmsAt(server.Port, "T0000001");

                Assert.True(new TMS_Control().ProgramDownload_http().Wait(60000));

                string unzipped = Bin + "TMS/ProgramDownload/UnZipFiles/V-UPE_1.2.3";
                Assert.Equal("new service", File.ReadAllText(unzipped + "/V-UPE_Service.exe"));
                // The update app is started by the download and may finish after the task does, so
                // this polls up to 50 times at 100 ms, about 5 seconds, for args.txt.
                for (int n = 0; n < 50 && !File.Exists(args); n++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                string[] argv = File.ReadAllLines(args);
                // The expected argument list is -U -A Service -S, then the unpacked folder, then
                // -D and Bin. Skip(5) matching exactly two items means there are seven arguments
                // in all.
                Assert.Equal(new[] { "-U", "-A", "Service", "-S" }, argv.Take(4));
                Assert.Equal("new service", File.ReadAllText(argv[4] + "/V-UPE_Service.exe"));
                Assert.Equal(new[] { "-D", Bin }, argv.Skip(5));
            }
            finally
            {
                server.Stop();
            }
        }

        // With First Data as the payment (UPE100.ini PaymentType 2) the terminal table is First
        // Data's, and its Datawire IDs and cloud keys go into Payment.ini.
        [Fact]
        public void LoadParameterFileForFirstDataWritesItsPaymentIni()
        {
            // PaymentType 2 selects the terminal table layout built below, and this test checks it
            // against Payment.ini sections such as FirstData_Main.
            new clsIniFile(Bin + "UPE100.ini", true).WriteInt("ServerPara", "PaymentType", 2);
            // Field widths are bytes for Ans and hex digits for Hex, so Hex("0840", 4) is 2 bytes
            // and Ans("RCTST0000001", 15) is 12 characters plus 3 spaces.
            var terminal = new List<byte[]>
            {
                Ans("T0000001", 8), Ans("TPP001", 6), Ans("840", 3),
                Ans("00012345678901234567", 20), Ans("RCTST0000001", 15), Ans("10001", 5), Ans("00000001", 8),
                Ans("00098765432109876543", 20), Ans("RCTST0000002", 15), Ans("10002", 5), Ans("00000002", 8),
                Hex("E0F8C8", 6), Hex("F000F0A001", 10), Hex("0840", 4), Ans("01", 2),
            };
            // Twelve 32-byte slots follow, with only the first one filled and the rest all spaces.
            for (int i = 0; i < 12; i++)
            {
                terminal.Add(Ans(i == 0 ? "A0000000031010" : "", 32));
            }
            terminal.AddRange(new[] { Ans("05", 2), Ans("01", 2), Ans("S0001", 15), Ans("KEY-T1", 32), Ans("C0001", 15) });
            Directory.CreateDirectory(Bin + "TMS");
            // Written straight to TMS/TMS_Para.txt, so LoadParameterFile runs with no download at
            // all.
            File.WriteAllBytes(Bin + "TMS/TMS_Para.txt", Table(1, terminal.ToArray()));

            Assert.True(new TMS_Control().LoadParameterFile());

            var pay = new clsIniFile(Bin + "Payment.ini", true);
            Assert.Equal("TPP001", pay.ReadString("FirstData_Main", "TPPID", ""));
            Assert.Equal("RCTST0000001", pay.ReadString("FirstData_Retail", "MerchID", ""));
            Assert.Equal("00098765432109876543", pay.ReadString("FirstData_Restaurant", "DID", ""));
            Assert.Equal("KEY-T1", pay.ReadString("Cloud", "ApiKey", ""));
            Assert.Equal("S0001", pay.ReadString("Cloud", "ShopID", ""));
            Assert.Contains("9F1A n 0840", File.ReadAllLines(Bin + "TMS/Config/ICC/ICC_Terminal.txt"));
        }

        private static byte[] Ans(string text, int len)
        {
            // Pads with spaces to len but never truncates, so text longer than len gives more than
            // len bytes.
            return Encoding.ASCII.GetBytes(text.PadRight(len));
        }

        private static byte[] Hex(string hex, int len)
        {
            // Pads with '0' on the right to len hex digits, then reads two digits per byte. For
            // example, Hex("03", 6) gives 03 00 00, and Hex("", 256) gives 128 zero bytes.
            hex = hex.PadRight(len, '0');
            return Enumerable.Range(0, len / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>
        /// One table of a TMS parameter file: a 2-byte BCD length, the table id, the data.
        /// </summary>
        private static byte[] Table(int id, params byte[][] fields)
        {
            byte[] data = fields.SelectMany(f => f).ToArray();
            // The length counts the id byte as well. For 41 data bytes, "0042" packs through Hex
            // into the bytes 00 42, and the id byte and data follow.
            string len = (data.Length + 1).ToString("D4");
            return Hex(len, 4).Concat(new[] { (byte)id }).Concat(data).ToArray();
        }

        // The service tool's TMS download: ParameterDownload fetches the terminal's parameter tables
        // from the stand-in over ISO 8583 in pieces (TMS\TMS_Para.txt), then LoadParameterFile
        // writes the ICC files the card readers load (TMS\Config\ICC, TMS\Config\CAPK) and the
        // Heartland settings of its terminal table into Payment.ini.
        [Fact]
        public void IsoParameterDownloadThenLoadWritesReaderConfigAndPaymentIni()
        {
            // This layout has no PaymentType set, since the constructor deleted UPE100.ini, and it
            // ends after ten 32-byte slots and two 2-byte fields.
            var terminal = new List<byte[]>
            {
                Ans("T0000001", 8), Ans("SHOP", 42), Ans("", 42), Ans("", 42),
                Hex("E0F8C8", 6), Hex("F000F0A001", 10), Hex("0840", 4), Hex("0840", 4), Hex("02", 2), Hex("02", 2), Ans("0", 1),
                Ans("pwd", 12), Ans("dev1", 12), Ans("2577", 12), Ans("clerk2", 12),
                Ans("retailuser", 20), Ans("111", 12), Ans("222", 12), Ans("333", 12),
                Ans("restuser", 20), Ans("444", 12), Ans("555", 12), Ans("666", 12),
                Ans("30000", 12), Ans("https://127.0.0.1:9443/Hps.Exchange.PosGateway/PosGatewayService.asmx", 128),
                Ans("01", 2), Ans("00", 2),
            };
            for (int i = 0; i < 10; i++)
            {
                terminal.Add(Ans(i == 0 ? "A0000000031010" : "", 32));
            }
            terminal.Add(Ans("05", 2));
            terminal.Add(Ans("01", 2));

            // Table 18 carries one application entry keyed by the same 32-byte value as the first
            // terminal slot. Its fields come back as ICC_A0000000031010.txt, whose first line is
            // that value trimmed.
            byte[] aid = Table(18,
                Ans("A0000000031010", 32), Hex("01", 2), Hex("000000001000", 12), Hex("20", 2), Hex("50", 2),
                Hex("DC4000A800", 10), Hex("0010000000", 10), Hex("DC4004F800", 10),
                Hex("9F02", 256), Hex("", 256), Hex("", 256),
                Ans("Y1", 4), Ans("Z1", 4), Ans("", 12), Hex("", 64), Hex("000000000001", 12),
                Hex("A0000000031010", 32), Ans("008C", 12), Hex("00001388", 8), Hex("9F3704", 64));
            // Table 20 carries one key. Its label A000000003.92 yields the file A00000000392.txt,
            // with RID A000000003 and PKI 92, and Hex("20", 2) sets a 32-byte modulus inside the
            // 248-byte field.
            byte[] key = Table(20,
                Ans("A000000003.92", 20), Hex("92", 2), Hex("01", 2), Hex("429C954A3859CEF91295F663C963E582ED6EB200", 40),
                Hex("01", 2), Hex("20", 2), Hex("03", 6), Hex("996AF56F569187D09293C14810450ED8EE3357397B18A2458EFAA92DA3B6DF00", 496), Hex("1231", 4));

            // The terminal, application and key tables are joined into one .txt file, which the
            // ISO path serves in pieces.
            File.WriteAllBytes(Path.Combine(root, "Parameter", "T0000001.txt"), Table(1, terminal.ToArray()).Concat(aid).Concat(key).ToArray());
            // GetRuleSource is run on the bin folder's DataField.xml before any ISO exchange takes
            // place.
            new ISO8583.clsParsingParameter(Path.Combine(Bin, "DataField.xml")).GetRuleSource();
            TmsStandIn.TmsServer server = StartStandIn(root);
            try
            {
                int IsoPort = server.StartIso(0);
                // The stand-in answers an unknown terminal without F61/F62: the download fails.
                PointTmsAt(IsoPort, "T0000009");
                // A fresh TMS_Control is used for each download. Here the unknown terminal makes
                // ParameterDownload return false.
                Assert.False(new TMS_Control().ParameterDownload());

                PointTmsAt(IsoPort, "T0000001");
                var control = new TMS_Control();
                Assert.True(control.ParameterDownload());

                // The same control instance then loads the downloaded table file, which is gone
                // once loading ends, as the last assertion checks.
                Assert.True(control.LoadParameterFile());
            }
            finally
            {
                server.Stop();
            }

            string icc = Bin + "TMS/Config/ICC/";
            string[] term = File.ReadAllLines(icc + "ICC_Terminal.txt");
            Assert.Contains("50000002 b 00", term);
            Assert.Contains("9F1A n 0840", term);
            Assert.Contains("9F33 b E0F8C8", term);
            Assert.Contains("9F40 b F000F0A001", term);
            string[] app = File.ReadAllLines(icc + "ICC_A0000000031010.txt");
            Assert.Equal("A0000000031010", app[0]);
            Assert.Contains("40000004 n 000000001000", app);
            Assert.Contains("4000000A b 9F02", app);
            // The application file also gets lines that no field above sets directly, such as 97 b
            // 00.
            Assert.Contains("97 b 00", app);
            Assert.Contains("9F06 b A0000000031010", app);
            Assert.Contains("9F1B b 00001388", app);
            Assert.Contains("9F49 b 9F3704", app);
            Assert.True(File.Exists(icc + "ICC_DataFormats.txt"));
            string[] capk = File.ReadAllLines(Bin + "TMS/Config/CAPK/A00000000392.txt");
            Assert.Equal("RID A000000003", capk[0]);
            Assert.Contains("PKI 92", capk);
            // A hash and a 32-byte (PKLen 20) modulus that end in a zero byte keep it.
            Assert.Contains("HashValue 429C954A3859CEF91295F663C963E582ED6EB200", capk);
            Assert.Contains("PKModulus 996AF56F569187D09293C14810450ED8EE3357397B18A2458EFAA92DA3B6DF00", capk);

            var pay = new clsIniFile(Bin + "Payment.ini", true);
            // The 128-byte address field becomes [Main] URL. The twelve-character 666, last of the
            // three fields after restuser, becomes [Restaurant] DeviceId.
            Assert.Equal("https://127.0.0.1:9443/Hps.Exchange.PosGateway/PosGatewayService.asmx", pay.ReadString("Main", "URL", ""));
            Assert.Equal("retailuser", pay.ReadString("Retail", "UserName", ""));
            Assert.Equal("666", pay.ReadString("Restaurant", "DeviceId", ""));
            Assert.False(File.Exists(Bin + "TMS/TMS_Para.txt"));
        }
    }
}

/*
 * Runs the real UPE100Service in-process and exercises it end to end over loopback TCP.
 * ServiceFixture writes the settings files, picks a free port, starts the service and waits until
 * it is ready. Send turns a Req into XML and parses the reply; SendRaw passes text through
 * unchanged. SslServiceFixture turns on EnableSSL, creates a self-signed PFX with openssl and
 * talks TLS directly. Each test class shares one fixture, so its tests reach the same running
 * service and the same static SysInfo and CardInfo state.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AsyncSocket;
using MessagePool;
using UPE100Client;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    /// <summary>
    /// The service as it starts: UPE100Service reads the ini files the fixture writes beside the
    /// test assembly (demo reader in chip mode, demo host), listens on a free loopback port and
    /// answers over TCP.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>
        /// Chosen once in the constructor; SendRaw, SendSsl and the client-form test all connect to
        /// it.
        /// </summary>
        public int Port;
        private UPE100Service.UPE100Service Service;
        /// <summary>
        /// Conv converts between Req/Resp objects and XML text. Parser's ByteToString and
        /// StringToByte are handed to each socket client so requests and replies use the parser's
        /// byte conversion.
        /// </summary>
        private readonly UPE_XML.Convert Conv = new UPE_XML.Convert();
        private readonly StringParser.clsStringParser_UPE Parser = new StringParser.clsStringParser_UPE();

        public ServiceFixture() : this("")
        {
        }

        /// <summary>
        /// ExtraSettings is appended straight after the [ServerPara] keys, so any lines it holds
        /// fall under that section.
        /// </summary>
        protected ServiceFixture(string ExtraSettings)
        {
            // Binding port 0 makes the OS choose a free port; the probe is stopped right away so
            // the service can listen on that number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // The code names its files as BaseDirectory + name; the tests write them the same way.
            string b = AppDomain.CurrentDomain.BaseDirectory;
            // These files must exist before StartService because the service reads them at start,
            // all from BaseDirectory + name.
            File.WriteAllText(b + "UPE100.ini", "[ServerPara]\r\nListenPort=" + Port + "\r\nCardReaderType=0\r\nPaymentType=0\r\n" + ExtraSettings);
            // The demo reader runs in insert mode 1 with card type 1. In the reader tests this
            // pair gives an EMV insert of 4761530001111118, and the sale test here expects that
            // card's last four digits.
            File.WriteAllText(b + "Payment.ini", "[Main]\r\nDemoInsertMode=1\r\nDemoCardType=1\r\n");
            File.WriteAllText(b + "TMS.ini", "[System]\r\nEnableDownload=0\r\nIP=127.0.0.1\r\n");
            // A custom bbParams pair for the reader, loaded once at start.
            File.WriteAllText(b + "bb.sign", "S");
            File.WriteAllText(b + "bb.dat", "P");
            // Enable=1 asks the service to load the two files named here.
            // StartLoadsTheReaderBbParamsOnce later checks that this Enable key no longer reads as
            // true.
            File.WriteAllText(b + "Reader.ini", "[Load_DRAVENO_bbprams]\r\nEnable=1\r\nFileType=2\r\nSignatureFile=" + b + "bb.sign\r\nbbParamFile=" + b + "bb.dat\r\n");

            Service = new UPE100Service.UPE100Service();
            Service.StartService(new string[0]);
            // Polls every 100 ms for up to 200 tries (about 20 s) until the service is not busy
            // and accepts a connection. If it never gets there, the constructor still returns and
            // the tests fail on their own assertions.
            for (int i = 0; i < 200 && (SysInfo.Info.SystemBusy || !CanConnect()); i++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Opens and immediately disposes a connection; a SocketException means nothing is
        /// listening on Port yet.
        /// </summary>
        private bool CanConnect()
        {
            try
            {
                using (var c = new TcpClient("127.0.0.1", Port)) { return true; }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Each assertion fails the calling test at the step that broke. ReadDataList may hold the
        /// reply in several pieces, which are joined in order. The finally block closes the client
        /// even when an assertion throws.
        /// </summary>
        public string SendRaw(string Text)
        {
            var client = new clsSocketClient(10000) { ByteToString = Parser.ByteToString, StringToByte = Parser.StringToByte };
            try
            {
                Assert.True(client.Open("127.0.0.1", Port));
                Assert.True(client.Send(Text));
                Assert.True(client.Receive());
                return string.Join("", client.ReadDataList);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// Returns the service's answer deserialized as a Resp.
        /// </summary>
        public Resp Send(Req Request)
        {
            return Conv.ToObject<Resp>(SendRaw(Conv.ToXML(Request)));
        }

        /// <summary>
        /// Runs once after every test in the class has finished, stopping the shared service.
        /// </summary>
        public void Dispose()
        {
            Service.StopService();
        }
    }

    /// <summary>
    /// UPE100.ini EnableSSL: the listener takes TLS with the certificate beside the exe, which
    /// the fixture makes with openssl.
    /// </summary>
    public class SslServiceFixture : ServiceFixture
    {
        /// <summary>
        /// MakeCertificate runs before the base constructor, so the PFX exists before the service
        /// starts. Its return value is the EnableSSL line appended to UPE100.ini.
        /// </summary>
        public SslServiceFixture() : base(MakeCertificate())
        {
        }

        /// <summary>
        /// Runs openssl through sh -c in the test folder: it makes a two-day self-signed key and
        /// certificate for CN=localhost, then packs them into a PKCS#12 file with an empty export
        /// password. The file is named after GetCertificate.CertificateSocket.FileName, so the
        /// service finds it beside the exe.
        /// </summary>
        private static string MakeCertificate()
        {
            string Dir = AppDomain.CurrentDomain.BaseDirectory;
            string Pfx = Path.Combine(Dir, GetCertificate.CertificateSocket.FileName);
            string Cmd = "cd '" + Dir + "' && openssl req -x509 -newkey rsa:2048 -nodes -keyout ssl_key.pem -out ssl_cert.pem -days 2 -subj /CN=localhost"
                + " && openssl pkcs12 -export -legacy -inkey ssl_key.pem -in ssl_cert.pem -out '" + Pfx + "' -passout pass:";
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sh", "-c \"" + Cmd + "\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
            return "EnableSSL=1\r\n";
        }

        /// <summary>
        /// Bypasses clsSocketClient and uses SslStream directly. The validation callback returns
        /// true, so the self-signed certificate is accepted. The client authenticates as
        /// "localhost" over TLS 1.2 and sends the request XML as ASCII.
        /// </summary>
        public Resp SendSsl(Req Request)
        {
            var conv = new UPE_XML.Convert();
            using (var tcp = new TcpClient("127.0.0.1", Port))
            using (var ssl = new System.Net.Security.SslStream(tcp.GetStream(), false, (s, c, ch, e) => true))
            {
                ssl.AuthenticateAsClient("localhost", null, System.Security.Authentication.SslProtocols.Tls12, false);
                byte[] Out = System.Text.Encoding.ASCII.GetBytes(conv.ToXML(Request));
                ssl.Write(Out);
                string Text = "";
                var Buffer = new byte[4096];
                // A reply can arrive over several reads, so reading continues until the text ends
                // with the closing Resp tag or the stream returns no more bytes.
                while (!Text.EndsWith("</Resp>"))
                {
                    int n = ssl.Read(Buffer, 0, Buffer.Length);
                    if (n <= 0) break;
                    Text += System.Text.Encoding.ASCII.GetString(Buffer, 0, n);
                }
                return conv.ToObject<Resp>(Text);
            }
        }
    }

    public class SslServiceTests : IClassFixture<SslServiceFixture>
    {
        private readonly SslServiceFixture Service;

        public SslServiceTests(SslServiceFixture fixture)
        {
            Service = fixture;
        }

        [Fact]
        public void SslListenerAnswersOverTls()
        {
            // A Get for the SysVer info item; the exact version string shows that the request went
            // over TLS and reached the normal command handling.
            Resp resp = Service.SendSsl(new Req { Cmd = new Req_Cmd(CmdPool.Get, ""), Param = new Req_Param { Info = new Req_Info(CmdPool.Info_SysVer, null) } });
            Assert.Equal("0000", resp.Cmd.StatusCode);
            Assert.Equal("S/W ID: UPESV21A Ver: 1.2.2", resp.Data.Info.SysVer);
        }
    }

    public class ServiceTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture Service;

        public ServiceTests(ServiceFixture fixture)
        {
            Service = fixture;
        }

        /// <summary>
        /// Builds a Txn command with the given type and optional transaction id. A null Amt leaves
        /// TxnAmt unset, which Void, Reversal and Token use.
        /// </summary>
        private static Req Txn(string TxnType, string Amt = null, string TxnId = null)
        {
            var req = new Req(TxnType, TxnId) { Cmd = new Req_Cmd(CmdPool.Txn, "60") };
            req.Param.Txn.TxnAmt = Amt;
            return req;
        }

        [Fact]
        public void StartLoadsTheReaderBbParamsOnce()
        {
            // Reads Reader.ini after startup with a default of true. A false result shows that the
            // service changed the Enable=1 the fixture wrote.
            var ini = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Reader.ini", true);
            Assert.False(ini.ReadBool("Load_DRAVENO_bbprams", "Enable", true));
        }

        [Fact]
        public void ChipSaleOfTheDemoAmountIsApprovedWithTheMaskedPan()
        {
            // 5.00 is the amount the demo chip card approves; 7.00 in the next test is declined.
            Resp resp = Service.Send(Txn(CmdPool.TxnType_Sale, "5.00"));
            Assert.Equal("TxnResp", resp.Cmd.CmdId);
            Assert.Equal("0000", resp.Cmd.StatusCode);
            Assert.Equal("02", resp.Data.Txn.TxnResult);
            Assert.Equal("5.00", resp.Data.Txn.TxnAmt);
            // DemoCardType 1: the first demo card, 4761530001111118.
            Assert.Equal("************1118", resp.Data.Txn.PAN);
        }

        [Fact]
        public void ChipCardDeclinesOtherAmountsOffline()
        {
            // Any other amount on the demo chip card comes back as status 0007 and TxnResult 01.
            Resp resp = Service.Send(Txn(CmdPool.TxnType_AuthOnly, "7.00"));
            Assert.Equal("0007", resp.Cmd.StatusCode);
            Assert.Equal("01", resp.Data.Txn.TxnResult);
        }

        [Fact]
        public void KeyedSaleTakesTheCardFromTheRequest()
        {
            Req req = Txn(CmdPool.TxnType_Sale, "12.34");
            // Card number and expiry in the request are used instead of the demo card, and the PAN
            // in the reply is masked to its last four digits.
            req.Param.Txn.CardNbr = "5413330000000011";
            req.Param.Txn.ExpireMonth = "12";
            req.Param.Txn.ExpireYear = "30";
            Resp resp = Service.Send(req);
            Assert.Equal("02", resp.Data.Txn.TxnResult);
            Assert.Equal("************0011", resp.Data.Txn.PAN);
        }

        [Fact]
        public void TokenSaleTakesTheTokenFromTheRequest()
        {
            Req req = Txn(CmdPool.TxnType_Sale, "8.00");
            req.Param.Txn.Token = "4000100011112224";
            Resp resp = Service.Send(req);
            Assert.Equal("02", resp.Data.Txn.TxnResult);
            Assert.Equal("************2224", resp.Data.Txn.PAN);
        }

        [Theory]
        [InlineData(CmdPool.TxnType_Return, "5.00")]
        [InlineData(CmdPool.TxnType_Void, null)]
        [InlineData(CmdPool.TxnType_TipAdj, "1.00")]
        [InlineData(CmdPool.TxnType_AdditionalAuth, "2.00")]
        [InlineData(CmdPool.TxnType_AuthCapture, "5.00")]
        [InlineData(CmdPool.TxnType_Reversal, null)]
        [InlineData(CmdPool.TxnType_ForceSale, "3.00")]
        [InlineData(CmdPool.TxnType_Token, null)]
        public void HostTransactionsAreApproved(string TxnType, string Amt)
        {
            // Every type gets the same TxnId T001 and AuthCode, and each must still answer 0000
            // with result 02 and a TxnId starting T00.
            Req req = Txn(TxnType, Amt, "T001");
            req.Param.Txn.AuthCode = "123456";
            Resp resp = Service.Send(req);
            Assert.Equal("0000", resp.Cmd.StatusCode);
            Assert.Equal("02", resp.Data.Txn.TxnResult);
            Assert.StartsWith("T00", resp.Data.Txn.TxnId);
            // ForceSale must echo back both the amount and the supplied AuthCode.
            if (TxnType == CmdPool.TxnType_ForceSale)
            {
                Assert.Equal("3.00", resp.Data.Txn.TxnAmt);
                Assert.Equal("123456", resp.Data.Txn.AuthCode);
            }
            if (TxnType == CmdPool.TxnType_Token)
            {
                // A token for the demo card 4761530001111118, not its number.
                Assert.Matches("^[0-9]{12}1118$", resp.Data.TxnPreprocess.Token);
                Assert.NotEqual("4761530001111118", resp.Data.TxnPreprocess.Token);
            }
        }

        [Fact]
        public void BatchCloseSettles()
        {
            // Settlement takes no Param; its reply id is the command id plus Resp.
            Resp resp = Service.Send(new Req { Cmd = new Req_Cmd(CmdPool.TxnSettlement, "60") });
            Assert.Equal("TxnSettlementResp", resp.Cmd.CmdId);
            Assert.Equal("02", resp.Data.Txn.TxnResult);
        }

        [Theory]
        [InlineData(CmdPool.Info_SysVer)]
        [InlineData(CmdPool.Info_SysTime)]
        [InlineData(CmdPool.Info_DeviceConfig)]
        public void GetInfoAnswersItsItem(string Id)
        {
            Resp resp = Service.Send(new Req { Cmd = new Req_Cmd(CmdPool.Get, ""), Param = new Req_Param { Info = new Req_Info(Id, null) } });
            Assert.Equal("GetResp", resp.Cmd.CmdId);
            Assert.Equal("0000", resp.Cmd.StatusCode);
            Assert.Equal(Id, resp.Data.Info.Id);
            // Each info item fills a different field, so the ?? chain takes whichever one is set
            // and requires it to be non-empty.
            Assert.False(string.IsNullOrEmpty(resp.Data.Info.SysVer ?? resp.Data.Info.DateTime ?? resp.Data.Info.DeviceVer));
        }

        [Fact]
        public void SetReaderTimeAndRebootReachTheReader()
        {
            // A Set of the peripheral time, then a Sys reboot; both need status 0000.
            Resp set = Service.Send(new Req { Cmd = new Req_Cmd(CmdPool.Set, ""), Param = new Req_Param { Info = new Req_Info(CmdPool.Info_PeriTime, "2026-12-13 10:00:00") } });
            Assert.Equal("0000", set.Cmd.StatusCode);
            Resp reboot = Service.Send(new Req { Cmd = new Req_Cmd(CmdPool.Set, ""), Param = new Req_Param { Sys = new Req_Sys { Id = CmdPool.Sys_Reboot } } });
            Assert.Equal("0000", reboot.Cmd.StatusCode);
        }

        /// <summary>
        /// Non-numeric or missing amounts give 0015, and an unknown TxnType or config id gives
        /// 0012. An unknown CmdId is echoed with Resp added and 001A. XML that does not parse, and
        /// plain text, give UnknownResp with 0017.
        /// </summary>
        [Theory]
        [InlineData("<Req><Cmd><CmdId>Txn</CmdId></Cmd><Param><Txn><TxnType>Sale</TxnType><TxnAmt>abc</TxnAmt></Txn></Param></Req>", "TxnResp", "0015")]
        [InlineData("<Req><Cmd><CmdId>Txn</CmdId></Cmd><Param><Txn><TxnType>Sale</TxnType></Txn></Param></Req>", "TxnResp", "0015")]
        [InlineData("<Req><Cmd><CmdId>Txn</CmdId></Cmd><Param><Txn><TxnType>Gift</TxnType></Txn></Param></Req>", "TxnResp", "0012")]
        [InlineData("<Req><Cmd><CmdId>Dance</CmdId></Cmd></Req>", "DanceResp", "001A")]
        [InlineData("<Req><Cmd><CmdId>Txn</Cmd></Req>", "UnknownResp", "0017")]
        [InlineData("hello", "UnknownResp", "0017")]
        [InlineData("<Req><Cmd><CmdId>ConfigMgmt</CmdId></Cmd><Param><Config><Id>ProcessorInfo</Id></Config></Param></Req>", "ConfigMgmtResp", "0012")]
        public void BadRequestsAnswerTheirErrorStatus(string Text, string CmdId, string Status)
        {
            // SendRaw is used so the malformed text reaches the service exactly as written.
            var resp = new UPE_XML.Convert().ToObject<Resp>(Service.SendRaw(Text));
            Assert.Equal(CmdId, resp.Cmd.CmdId);
            Assert.Equal(Status, resp.Cmd.StatusCode);
        }

        [Fact]
        public void TestClientDialogsAreAnsweredByTheService()
        {
            // The test client's forms are created but never shown. Values are put into their
            // controls, and main.ToReq builds a request from each form.
            using (var main = new FrmMain())
            using (var sale = new FrmTxnSale())
            using (var manual = new FrmTxnManualSale())
            using (var tip = new FrmTxnTipAdj())
            using (var info = new FrmTxnInfo())
            using (var sys = new FrmSystemMgmt())
            {
                sale.Num_Amount.Value = 5.00m;
                sale.Num_Tip.Value = 0m;
                manual.Num_Amount.Value = 3.00m;
                manual.txt_CardNo.Text = "5413330000000011";
                tip.Txt_TransactionID.Text = "T001";
                tip.Num_Tip.Value = 1.00m;
                foreach (Req req in new[] { main.ToReq(sale), main.ToReq(manual), main.ToReq(tip), main.ToReq(info), main.ToReq(sys) })
                {
                    main.SendReq(req, "127.0.0.1", Service.Port);
                    // After each send, the newest row in the grid must show success.
                    Assert.Equal("0000 Successful", main.Grid_Txn.Rows[main.Grid_Txn.Rows.Count - 1].Cells["Col_Status"].Value);
                }
                // The manual sale's card 5413330000000011 must appear masked in the log.
                Assert.Contains("<PAN>************0011</PAN>", main.Txt_Log.Text);
            }
        }

        [Fact]
        public void BusySystemAnswersNotReady()
        {
            // SystemBusy is static and shared with the fixture's startup wait and the other tests,
            // so the finally block clears it even when the assertion fails; while it is set, a
            // sale answers 0001.
            SysInfo.Info.SystemBusy = true;
            try
            {
                Assert.Equal("0001", Service.Send(Txn(CmdPool.TxnType_Sale, "5.00")).Cmd.StatusCode);
            }
            finally
            {
                SysInfo.Info.SystemBusy = false;
            }
        }
    }
}

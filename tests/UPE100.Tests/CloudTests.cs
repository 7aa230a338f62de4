using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FileIO;
using MessagePool;
using SysInfo;
using TmsStandIn;
using UPE100Service;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    // 028 HostControl's cloud part against the cloud stand-in (stubs/TmsStandIn) on loopback: a sale
    // through HostControl with the demo reader and the demo host, and the heartbeat.
    public class CloudTests : IDisposable
    {
        private static readonly string Bin = TmsTests.Bin;
        /// <summary>
        /// Dispose deletes each of these from Bin after every test, so no test sees another's
        /// files.
        /// </summary>
        private static readonly string[] BinFiles = { "TMS.ini", "Payment.ini", "UPE100.ini", "CAcertSrv.pem", "tms.syvinex.Client.crt" };
        private readonly string root = Path.Combine(Path.GetTempPath(), "vupe-cloud-" + Guid.NewGuid().ToString("N"));
        private readonly TmsServer server;

        public CloudTests()
        {
            // The cloud key of store S0001, as the TMS hands it out with the terminal's parameters.
            Directory.CreateDirectory(Path.Combine(root, "Parameter"));
            File.WriteAllLines(Path.Combine(root, "Parameter", "T0000001.ini"), new[] { "cloud_sign=KEY-T1", "cloud_storeid=S0001" });
            server = TmsTests.StartStandIn(root);
            // Picks Parameter/T0000001.ini above and is the DeviceID the sale test expects in the
            // report.
            new clsIniFile(Bin + "TMS.ini", true).WriteString("System", "TerminalID", "T0000001");
            var pay = new clsIniFile(Bin + "Payment.ini", true);
            pay.WriteInt("Main", "DemoInsertMode", 1);
            pay.WriteInt("Main", "DemoCardType", 1);
            pay.WriteString("Cloud", "ApiKey", "KEY-T1");
            pay.WriteString("Cloud", "StoreID", "S0001");
            pay.WriteString("Cloud", "CustomerID", "C0001");
            pay.WriteString("Cloud", "URL_Heartbeat", "https://127.0.0.1:" + server.Port + "/API/Cloud/Heartbeat");
            pay.WriteString("Cloud", "URL_Report", "https://127.0.0.1:" + server.Port + "/API/Cloud/TxnReport");
        }

        public void Dispose()
        {
            // Resets the flag so the next test starts with the heartbeat off, even when
            // HeartbeatAtStartThenOnSchedule failed before clearing it.
            Info.CloudHbReport = false;
            server.Stop();
            foreach (string name in BinFiles)
            {
                File.Delete(Bin + name);
            }
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Polls up to 100 times, 200 ms apart (about 20 s). It then returns whatever has arrived,
        /// so too few posts fail an assertion instead of hanging the run. Each copy is taken under
        /// the list's lock.
        /// </summary>
        private CloudPost[] WaitPosts(int count)
        {
            for (int n = 0; n < 100; n++)
            {
                lock (server.CloudPosts)
                {
                    if (server.CloudPosts.Count >= count)
                    {
                        return server.CloudPosts.ToArray();
                    }
                }
                Thread.Sleep(200);
            }
            lock (server.CloudPosts)
            {
                return server.CloudPosts.ToArray();
            }
        }

        /// <summary>
        /// A card-present sale of the demo amount through HostControl (demo reader, demo host), as
        /// the service hands it a request.
        /// </summary>
        private static Resp Sale()
        {
            Info.CardReaderType = eCardReaderType.None;
            Info.PaymentType = ePaymentType.SYLEDOR;
            // Turns on the transaction report, which is the post the sale tests wait for.
            Info.CloudTrReport = true;
            var host = new HostControl();
            host.Init();
            Info.SystemBusy = false;
            var req = new Req(CmdPool.TxnType_Sale, null) { Cmd = new Req_Cmd(CmdPool.Txn, "60") };
            req.Param.Txn.TxnAmt = "5.00";
            req.Param.Txn.InvoiceId = "INV7";
            return host.Handle(new UPE_XML.Convert().ToXML(req));
        }

        [Fact]
        public void SaleIsReportedToTheCloudWithItsAmountAndSign()
        {
            Resp resp = Sale();
            // "02" is the approved result.
            Assert.Equal("02", resp.Data.Txn.TxnResult);

            // Single: one sale yields exactly one report.
            CloudPost post = WaitPosts(1).Single();
            Assert.Equal("/API/Cloud/TxnReport", post.Path);
            Assert.True(post.SignOk);
            Assert.Equal(5.00m, (decimal)post.Body["Amount"]);
            Assert.Equal("Sale", (string)post.Body["TxnType"]);
            Assert.Equal(resp.Data.Txn.TxnId, (string)post.Body["TransactionID"]);
            Assert.Equal("************1118", (string)post.Body["MaskedPAN"]);
            Assert.Equal("T0000001", (string)post.Body["DeviceID"]);
        }

        // A report signed with another key than the cloud's is refused there.
        [Fact]
        public void ReportSignedWithWrongKeyFailsTheCloudCheck()
        {
            new clsIniFile(Bin + "Payment.ini", true).WriteString("Cloud", "ApiKey", "OTHER");

            Sale();

            Assert.False(WaitPosts(1).Single().SignOk);
        }

        // A cloud that takes the connection and never answers costs the sale nothing: the report
        // waits in the background.
        [Fact]
        public void SilentCloudDoesNotHoldUpTheSale()
        {
            // Started but never accepting, so the connection completes and no TLS reply ever
            // comes.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                new clsIniFile(Bin + "Payment.ini", true).WriteString("Cloud", "URL_Report", "https://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/API/Cloud/TxnReport");

                var watch = Stopwatch.StartNew();
                Resp resp = Sale();

                Assert.Equal("02", resp.Data.Txn.TxnResult);
                // Asserts that the sale returns within 8 s while the report is still waiting on
                // the silent socket.
                Assert.True(watch.ElapsedMilliseconds < 8000, watch.ElapsedMilliseconds + " ms");
            }
            finally
            {
                silent.Stop();
            }
        }

        // The heartbeat at start, then on the schedule (here CloudIntervalTimeSec, hour and min 0).
        [Fact]
        public void HeartbeatAtStartThenOnSchedule()
        {
            Info.CloudHbReport = true;
            Info.Cloudhbhour = 0;
            Info.Cloudhbmin = 0;
            // With a 1 s interval, the three posts arrive well within WaitPosts' 20 s.
            Info.Cloudhbintervalsec = 1;

            new HostControl().SendCloud_Heartbeat("01");

            CloudPost[] posts = WaitPosts(3);
            // Off before the assertions, so a failed assertion leaves no heartbeat running.
            Info.CloudHbReport = false;
            Assert.True(posts.Length >= 3);
            Assert.All(posts, p => Assert.Equal("/API/Cloud/Heartbeat", p.Path));
            Assert.All(posts, p => Assert.True(p.SignOk));
            // The first post carries the type passed in ("01"); the scheduled ones are "02".
            Assert.Equal(new[] { "01", "02", "02" }, posts.Take(3).Select(p => (string)p.Body["HeartbeatType"]));
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FileIO;
using SysInfo;
using TmsStandIn;
using UPE100Service;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    // 028 HostControl's cloud part against the cloud stand-in (stubs/TmsStandIn) on loopback. The
    // service project does not build yet, so HostControl.Cloud.cs is compiled into the tests (see
    // the csproj) and the report is sent as HostControl sends it after a transaction.
    public class CloudTests : IDisposable
    {
        private static readonly string Bin = TmsTests.Bin;
        private static readonly string[] BinFiles = { "TMS.ini", "Payment.ini", "CAcertSrv.pem", "tms.syvinex.Client.crt" };
        private readonly string root = Path.Combine(Path.GetTempPath(), "vupe-cloud-" + Guid.NewGuid().ToString("N"));
        private readonly TmsServer server;

        public CloudTests()
        {
            // The cloud key of store S0001, as the TMS hands it out with the terminal's parameters.
            Directory.CreateDirectory(Path.Combine(root, "Parameter"));
            File.WriteAllLines(Path.Combine(root, "Parameter", "T0000001.ini"), new[] { "cloud_sign=KEY-T1", "cloud_storeid=S0001" });
            server = TmsTests.StartStandIn(root);
            new clsIniFile(Bin + "TMS.ini", true).WriteString("System", "TerminalID", "T0000001");
            var pay = new clsIniFile(Bin + "Payment.ini", true);
            pay.WriteString("Cloud", "ApiKey", "KEY-T1");
            pay.WriteString("Cloud", "StoreID", "S0001");
            pay.WriteString("Cloud", "CustomerID", "C0001");
            pay.WriteString("Cloud", "URL_Heartbeat", "https://127.0.0.1:" + server.Port + "/API/Cloud/Heartbeat");
            pay.WriteString("Cloud", "URL_Report", "https://127.0.0.1:" + server.Port + "/API/Cloud/TxnReport");
        }

        public void Dispose()
        {
            Info.CloudHbReport = false;
            server.Stop();
            foreach (string name in BinFiles)
            {
                File.Delete(Bin + name);
            }
            Directory.Delete(root, true);
        }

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

        private static Resp ApprovedSale(out Req req)
        {
            req = new Req("Sale", null);
            req.Param.Txn.TxnAmt = "12.50";
            req.Param.Txn.InvoiceId = "INV7";
            var resp = new Resp(req);
            resp.Data = new Resp_Data { Txn = new Resp_Txn { TxnResult = "02", RspCode = "00", RspText = "Success", AuthCode = "A1B2C3", TxnId = "T001213101500", TxnAmt = "12.50", PAN = "4111111111111111" } };
            return resp;
        }

        [Fact]
        public void SaleReportReachesTheCloudWithAmountAndValidSign()
        {
            Req req;
            Resp resp = ApprovedSale(out req);

            new HostControl().SendCloud_ReportTxn(req, resp);

            CloudPost post = WaitPosts(1).Single();
            Assert.Equal("/API/Cloud/TxnReport", post.Path);
            Assert.True(post.SignOk);
            Assert.Equal(12.50m, (decimal)post.Body["Amount"]);
            Assert.Equal("Sale", (string)post.Body["TxnType"]);
            Assert.Equal("T001213101500", (string)post.Body["TransactionID"]);
            Assert.Equal("************1111", (string)post.Body["MaskedPAN"]);
            Assert.Equal("T0000001", (string)post.Body["DeviceID"]);
        }

        // A report signed with another key than the cloud's is refused there.
        [Fact]
        public void ReportSignedWithWrongKeyFailsTheCloudCheck()
        {
            new clsIniFile(Bin + "Payment.ini", true).WriteString("Cloud", "ApiKey", "OTHER");
            Req req;
            Resp resp = ApprovedSale(out req);

            new HostControl().SendCloud_ReportTxn(req, resp);

            Assert.False(WaitPosts(1).Single().SignOk);
        }

        // The heartbeat at start, then on the schedule (here CloudIntervalTimeSec, hour and min 0).
        [Fact]
        public void HeartbeatAtStartThenOnSchedule()
        {
            Info.CloudHbReport = true;
            Info.Cloudhbhour = 0;
            Info.Cloudhbmin = 0;
            Info.Cloudhbintervalsec = 1;

            new HostControl().SendCloud_Heartbeat("01");

            CloudPost[] posts = WaitPosts(3);
            Info.CloudHbReport = false;
            Assert.True(posts.Length >= 3);
            Assert.All(posts, p => Assert.Equal("/API/Cloud/Heartbeat", p.Path));
            Assert.All(posts, p => Assert.True(p.SignOk));
            Assert.Equal(new[] { "01", "02", "02" }, posts.Take(3).Select(p => (string)p.Body["HeartbeatType"]));
        }

        // A cloud that can't be reached costs the transaction nothing: the call returns at once.
        [Fact]
        public void UnreachableCloudDoesNotHoldUpTheTransaction()
        {
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            new clsIniFile(Bin + "Payment.ini", true).WriteString("Cloud", "URL_Report", "https://127.0.0.1:" + port + "/API/Cloud/TxnReport");
            Req req;
            Resp resp = ApprovedSale(out req);

            var watch = Stopwatch.StartNew();
            new HostControl().SendCloud_ReportTxn(req, resp);
            Assert.True(watch.ElapsedMilliseconds < 1000);
        }
    }
}

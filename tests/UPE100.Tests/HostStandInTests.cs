using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using AsyncSocket;
using HostStandIns;
using MessagePool;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    /// <summary>
    /// The service with a payment gateway behind it (UPE100.ini PaymentType 1 Heartland, 2 First
    /// Data), the gateway being its local stand-in in stubs/HostStandIns.
    /// </summary>
    public class HostStandInTests
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        static HostStandInTests()
        {
            // The transaction store (Info.db) is one per process; DbCtrlTests deletes its files in
            // its static constructor, which must so run before this class opens the store.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DbCtrlTests).TypeHandle);
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string HeartlandIni(int GatewayPort)
        {
            return "[Main]\r\nIndustryType=0\r\nDemoInsertMode=0\r\nDemoCardType=1\r\nInterfaceTimeout=10000\r\n"
                + "URL=http://127.0.0.1:" + GatewayPort + "/Hps.Exchange.PosGateway/PosGatewayService.asmx\r\n"
                + "[Retail]\r\nLicenseId=12\r\nSiteId=345\r\nDeviceId=6789\r\nUserName=standin\r\nPassword=standin\r\n";
        }

        /// <summary>
        /// Starts the service on the ini files written beside the test assembly, hands a sender to
        /// Body, and stops the service.
        /// </summary>
        private static void WithService(int PaymentType, string PaymentIni, Action<Func<Req, Resp>> Body, string ServerPara = "")
        {
            int port = FreePort();
            File.WriteAllText(Dir + "UPE100.ini", "[ServerPara]\r\nListenPort=" + port + "\r\nCardReaderType=0\r\nPaymentType=" + PaymentType + "\r\n" + ServerPara);
            File.WriteAllText(Dir + "Payment.ini", PaymentIni);
            File.WriteAllText(Dir + "TMS.ini", "[System]\r\nEnableDownload=0\r\n");

            var service = new UPE100Service.UPE100Service();
            service.StartService(new string[0]);
            try
            {
                for (int i = 0; i < 200 && (SysInfo.Info.SystemBusy || !CanConnect(port)); i++)
                {
                    Thread.Sleep(100);
                }
                Body(req => Send(port, req));
            }
            finally
            {
                service.StopService();
            }
        }

        private static bool CanConnect(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) { return true; }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static Resp Send(int port, Req Request)
        {
            var conv = new UPE_XML.Convert();
            var parser = new StringParser.clsStringParser_UPE();
            var client = new clsSocketClient(60000) { ByteToString = parser.ByteToString, StringToByte = parser.StringToByte };
            try
            {
                Assert.True(client.Open("127.0.0.1", port));
                Assert.True(client.Send(conv.ToXML(Request)));
                Assert.True(client.Receive());
                return conv.ToObject<Resp>(string.Join("", client.ReadDataList));
            }
            finally
            {
                client.Close();
            }
        }

        private static Req Txn(string TxnType, string Amt, string TxnId = null)
        {
            var req = new Req(TxnType, TxnId) { Cmd = new Req_Cmd(CmdPool.Txn, "60") };
            req.Param.Txn.TxnAmt = Amt;
            return req;
        }

        /// <summary>A manual sale: the card number comes with the request.</summary>
        private static Req KeyedSale(string Amt)
        {
            Req req = Txn(CmdPool.TxnType_Sale, Amt);
            req.Param.Txn.CardNbr = "4111111111111111";
            req.Param.Txn.ExpireMonth = "12";
            req.Param.Txn.ExpireYear = "30";
            return req;
        }

        /// <summary>
        /// A sale is approved with the gateway's auth code and transaction id; voiding that id is
        /// approved under a new id.
        /// </summary>
        private static void SaleThenVoid(Func<Req, Resp> Send, Req Sale)
        {
            Resp sale = Send(Sale);
            Assert.Equal("0000", sale.Cmd.StatusCode);
            Assert.Equal("02", sale.Data.Txn.TxnResult);
            Assert.Matches(new Regex("^[0-9]{6}$"), sale.Data.Txn.AuthCode);
            Assert.Matches(new Regex("^[0-9]+$"), sale.Data.Txn.TxnId);

            Resp vo = Send(Txn(CmdPool.TxnType_Void, "12.00", sale.Data.Txn.TxnId));
            Assert.Equal("0000", vo.Cmd.StatusCode);
            Assert.Equal("02", vo.Data.Txn.TxnResult);
            Assert.Matches(new Regex("^[0-9]+$"), vo.Data.Txn.TxnId);
            Assert.NotEqual(sale.Data.Txn.TxnId, vo.Data.Txn.TxnId);
        }

        [Fact]
        public void HeartlandSaleThenVoid()
        {
            var gateway = new HeartlandStandIn();
            int gatewayPort = FreePort();
            gateway.Start(gatewayPort);
            try
            {
                // The demo reader keeps no clear track 2, which a swiped Heartland sale sends: keyed.
                WithService(1, HeartlandIni(gatewayPort), send =>
                {
                    SaleThenVoid(send, KeyedSale("12.00"));
                    // The gateway refuses an additional auth on a transaction it does not know.
                    Resp add = send(Txn(CmdPool.TxnType_AdditionalAuth, "1.00", "12345"));
                    Assert.Equal("03", add.Data.Txn.TxnResult);
                });
            }
            finally
            {
                gateway.Stop();
            }
        }

        /// <summary>The First Data stand-in, keeping the text of the requests it was sent.</summary>
        private class FirstDataSeen : FirstDataStandIn
        {
            public string Seen = "";

            protected override object Answer(XmlElement Body, out XmlRootAttribute Root)
            {
                Seen += Body.InnerText;
                return base.Answer(Body, out Root);
            }
        }

        [Fact]
        public void FirstDataKeyedSaleThenVoidAndTwoBatchCloses()
        {
            var gateway = new FirstDataSeen();
            int gatewayPort = FreePort();
            gateway.Start(gatewayPort);
            // First Data's STAN counter (clsTxn) lives in TermPara_<TermID>.ini: each run starts at 1.
            File.Delete(Dir + "TermPara_00000001.ini");
            try
            {
                WithService(2, "[Main]\r\nDemoInsertMode=0\r\nDemoCardType=1\r\n"
                    + "[FirstData_Main]\r\nPaymentURL=http://127.0.0.1:" + gatewayPort + "/rc\r\nGetDID=0\r\nEmvKeyDownload=0\r\nSettlementMethod=0\r\nIndustryType=0\r\n"
                    + "[FirstData_Retail]\r\nDID=00011111111111111111\r\nGroupID=10001\r\nMerchID=RCTST0000000001\r\nTermID=00000001\r\n",
                    send =>
                    {
                        // The stand-in declines a request with no card: the keyed number must reach it.
                        SaleThenVoid(send, KeyedSale("12.00"));
                        Assert.Contains("<AcctNum>4111111111111111</AcctNum>", gateway.Seen);
                        // IndustryType=0: the ids come from [FirstData_Retail].
                        Assert.Contains("<TermID>00000001</TermID>", gateway.Seen);
                        Assert.Contains("<MerchID>RCTST0000000001</MerchID>", gateway.Seen);

                        // Start from an empty batch (DbCtrlTests stores sales), then two closes, each
                        // with a new sale: the first close's records are not uploaded again.
                        SysInfo.Info.db.QueryList_STAN().ForEach(SysInfo.Info.db.DelTxn_settlement);
                        for (int i = 0; i < 2; i++)
                        {
                            Assert.Equal("02", send(KeyedSale("12.00")).Data.Txn.TxnResult);
                            Resp close = send(new Req { Cmd = new Req_Cmd(CmdPool.TxnSettlement, "60") });
                            Assert.Equal("02", close.Data.Txn.TxnResult);
                            Assert.Equal("BATCH ACCEPTED", close.Data.Txn.RspText);
                        }
                    });
            }
            finally
            {
                gateway.Stop();
            }
        }

        [Fact]
        public void GatewayDownAnswersCommunicationError()
        {
            // Nothing listens on the gateway port.
            WithService(1, HeartlandIni(FreePort()), send =>
            {
                Resp sale = send(KeyedSale("12.00"));
                Assert.Equal(StatusCodePool.Comm_Error_1003, sale.Cmd.StatusCode);
            });
        }

        [Fact]
        public void PendingSaleDeferredThenSent()
        {
            int gatewayPort = FreePort();
            var gateway = new HeartlandStandIn();
            WithService(1, HeartlandIni(gatewayPort), send =>
            {
                SysInfo.Info.db.DelTxn_Pending_ALL();
                // The stand-in is stopped: the sale is stored and answered deferred.
                Resp sale = send(KeyedSale("5.00"));
                Assert.Equal("0000", sale.Cmd.StatusCode);
                Assert.Equal("04", sale.Data.Txn.TxnResult);
                Assert.Equal("AUTHORIZATION DEFERRED", sale.Data.Txn.RspText);
                Assert.Equal(1, SysInfo.Info.db.QueryTxn_PendingCnt());
                // Past the count limit.
                Assert.Equal(StatusCodePool.Comm_Error_1003, send(KeyedSale("5.00")).Cmd.StatusCode);

                gateway.Start(gatewayPort);
                try
                {
                    // The pending sale goes first, so the batch holds it.
                    Resp close = send(new Req { Cmd = new Req_Cmd(CmdPool.TxnSettlement, "60") });
                    Assert.Equal("1", close.Data.Txn.TxnCnt);
                    Assert.Equal(5m, decimal.Parse(close.Data.Txn.TotalAmt, System.Globalization.CultureInfo.InvariantCulture));
                    Assert.Equal(0, SysInfo.Info.db.QueryTxn_PendingCnt());
                }
                finally
                {
                    gateway.Stop();
                }
            }, "EnablePendingMode=1\r\nDA_AmtLimit=10\r\nDA_TxnCntLimit=1\r\n");
        }
    }
}

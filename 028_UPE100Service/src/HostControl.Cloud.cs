/*
 * Builds signed heartbeat and per-transaction report messages and posts them as JSON over HTTP on
 * worker tasks, so the caller only pays for reading two ini files and serialising.
 * SendCloud_Heartbeat and SendCloud_ReportTxn each read a fresh CloudSetting, fill a message, sign
 * it and hand it to the generic PostCloud. PostCloud receives the typed answer and uses the
 * accessor delegates it is given to recompute and compare the answer's signature. The first "01"
 * heartbeat also starts a threading timer that repeats "02" heartbeats until Info.CloudHbReport
 * turns false. CloudCertificateCheck is the TLS callback for these posts, and CloudLog writes to
 * the console and the log while swallowing its own errors.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using DallaLio.Cloud;
using FileIO;
using LogLib;
using Newtonsoft.Json;
using SysInfo;
using XML_Command_Message;

namespace UPE100Service
{
    /// <summary>
    /// Cloud heartbeat and transaction report (UPE100.ini CloudHeartbeat, Info.CloudTrReport).
    /// Messages are 018's Cloud classes as JSON, posted to Payment.ini [Cloud] URL_Heartbeat and
    /// URL_Report (TMS writes them) with ApiKey, StoreID (or ShopID) and CustomerID of the same
    /// section. Each is signed by Offline_SignLib's request rule over StoreID, an order number
    /// (the transaction ID; for a heartbeat the device ID), TimeStamp and Amount ("0.00" form; "0"
    /// for a heartbeat); the answer's Sign is checked by its response rule and logged. Posts run
    /// in the background and every failure is only logged: the cloud never holds up a transaction.
    /// </summary>
    public partial class HostControl
    {
        /// <summary>
        /// Sent unchanged as the CloudApiVer field of every heartbeat and report.
        /// </summary>
        private const string CloudApiVer = "1.0";
        /// <summary>
        /// Used for both HttpWebRequest.Timeout and ReadWriteTimeout of each post; a slow cloud
        /// only holds up the worker task, not the transaction.
        /// </summary>
        private const int CloudTimeoutMs = 10000;

        /// <summary>
        /// One signer is shared by every post, including the concurrent worker tasks that check
        /// answers in PostCloud.
        /// </summary>
        private readonly Offline_SignLib CloudSign = new Offline_SignLib();

        /// <summary>
        /// Null until the first "01" heartbeat with a positive period creates it; the timer
        /// callback sets it back to null when heartbeats are switched off, which lets a later "01"
        /// start a new schedule.
        /// </summary>
        private Timer CloudHbTimer;

        /// <summary>
        /// Heartbeat to the cloud (UPE100.ini CloudHeartbeat); HeartbeatType "01" is the start and
        /// starts the schedule, "02" the scheduled one. The schedule is every CloudHbTimeHour hours
        /// and CloudHbTimeMin minutes (the tool's heartbeat hour and min), or, when both are 0,
        /// every CloudIntervalTimeSec seconds.
        /// </summary>
        public void SendCloud_Heartbeat(string HeartbeatType)
        {
            // With heartbeats off nothing is sent and no schedule is started, even for the "01"
            // start heartbeat.
            if (!Info.CloudHbReport)
            {
                return;
            }
            CloudLog("Cloud heartbeat " + HeartbeatType);
            try
            {
                // The settings are read from disk on every heartbeat, so a rewrite of Payment.ini
                // [Cloud] or TMS.ini applies to the next one.
                CloudSetting Cloud = new CloudSetting();
                Req_Heartbeat Hb = new Req_Heartbeat
                {
                    TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    CustomerID = Cloud.CustomerID,
                    StoreID = Cloud.StoreID,
                    DeviceID = Cloud.DeviceID,
                    DeviceSN = Environment.MachineName,
                    DeviceType = Info.CardReaderType.ToString(),
                    IPAddr = LocalIP(),
                    PaymentAppVer = Info.PaymentAppVer,
                    FirmwareVer = Info.SysVer,
                    HeartbeatType = HeartbeatType,
                    CloudApiVer = CloudApiVer,
                };
                // A heartbeat signs with the device ID in the order-number place and "0" as the
                // amount; PostCloud is given the same two values so the answer's signature is
                // checked against them too.
                Hb.Sign = CloudSign.Sale_Req(Cloud.ApiKey, Hb.StoreID, Hb.DeviceID, Hb.TimeStamp, "0");
                // A heartbeat answer has no trade number, so the TradeNo accessor returns "" for
                // the response signature.
                PostCloud<Resp_Heartbeat>(Cloud.URL_Heartbeat, Hb, Cloud, Hb.DeviceID, "0", r => r.CloudRspCode, r => r.CloudRspMsg, r => "", r => r.Sign);
            }
            catch (Exception ex)
            {
                CloudLog("[Error] Cloud heartbeat : " + ex.Message);
            }

            // The schedule starts after the first heartbeat attempt even if it failed, and only
            // while no timer exists; "02" calls never start one.
            if (HeartbeatType == "01" && CloudHbTimer == null)
            {
                // Example: hour 1 and min 30 give (3600 + 1800) * 1000 = 5,400,000 ms; the long
                // arithmetic keeps large hour values from overflowing an int.
                long Period = (Info.Cloudhbhour * 3600L + Info.Cloudhbmin * 60L) * 1000;
                if (Period <= 0)
                {
                    // Example: both hour and min 0 with an interval of 300 seconds give 300,000
                    // ms.
                    Period = Info.Cloudhbintervalsec * 1000L;
                }
                // When all three settings are zero or negative no timer is made and only the start
                // heartbeat is sent.
                if (Period > 0)
                {
                    // Due time and period are both Period, so the first "02" heartbeat comes one
                    // full period after the start heartbeat.
                    CloudHbTimer = new Timer(o =>
                    {
                        if (!Info.CloudHbReport)
                        {
                            // Turning CloudHbReport off stops the timer at its next tick and
                            // clears the field, so a later "01" can schedule again.
                            CloudHbTimer.Dispose();
                            CloudHbTimer = null;
                            return;
                        }
                        SendCloud_Heartbeat("02");
                    }, null, Period, Period);
                }
            }
        }

        /// <summary>
        /// Report of one transaction: what the request asked and the host answered.
        /// </summary>
        private void SendCloud_ReportTxn(Req Txn_Req, Resp Txn_Resp)
        {
            try
            {
                // Param and Data are tested for null before Txn is read, so a malformed request or
                // an error response reaches the check below instead of throwing.
                Req_Txn Txn = Txn_Req.Param == null ? null : Txn_Req.Param.Txn;
                Resp_Txn Result = Txn_Resp.Data == null ? null : Txn_Resp.Data.Txn;
                if (Txn == null || Result == null)
                {
                    // No transaction reached the host (bad request, reader error): nothing to report.
                    return;
                }

                decimal Amount;
                // The answer's amount is preferred over the request's; the TryParse result is not
                // checked, so unparsable text leaves Amount at 0 and it is reported and signed as
                // "0.00". Example: "12.5" gives 12.5.
                decimal.TryParse(Result.TxnAmt ?? Txn.TxnAmt, NumberStyles.Number, CultureInfo.InvariantCulture, out Amount);
                CloudSetting Cloud = new CloudSetting();
                // TransactionID is the host's TxnId from the answer and OrigTxnID the TxnId the
                // request carried; DeferTxnIndicator is "Y" only when DeferTxn set the deferred
                // TxnResult "04"; TxnDateTime is the time of this report.
                Req_ReportTxn Report = new Req_ReportTxn
                {
                    TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    CustomerID = Cloud.CustomerID,
                    StoreID = Cloud.StoreID,
                    DeviceID = Cloud.DeviceID,
                    DeviceSN = Environment.MachineName,
                    DeviceType = Info.CardReaderType.ToString(),
                    TxnType = Txn.TxnType,
                    Amount = Amount,
                    CurrencyCode = Txn.CurrCode ?? "840",
                    MaskedPAN = MaskPan(Result.ObfuscatedPAN ?? Result.PAN),
                    CardType = Result.CardType,
                    PaymentProcessor = Info.PaymentType.ToString(),
                    PaymentType = Txn.AccType,
                    DeferTxnIndicator = Result.TxnResult == TxnResult_Deferred ? "Y" : "N",
                    BatchNo = Result.BatchId,
                    EntryMode = Result.TxnInterface,
                    TxnDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    TransactionID = Result.TxnId,
                    OrigTxnID = Txn.TxnId,
                    AuthCode = Result.AuthCode,
                    ResponseCode = Result.RspCode,
                    ResponseText = Result.RspText,
                    InvoiceNumber = Txn.InvoiceId,
                    DebugMesg = Txn_Resp.Cmd == null ? null : Txn_Resp.Cmd.StatusCode + " " + Txn_Resp.Cmd.StatusText,
                    CloudApiVer = CloudApiVer,
                };
                // Example: 12.5 becomes "12.50". The same text is signed here and passed to
                // PostCloud, so the response signature is checked over the identical amount.
                string AmountText = Amount.ToString("0.00", CultureInfo.InvariantCulture);
                Report.Sign = CloudSign.Sale_Req(Cloud.ApiKey, Report.StoreID, Report.TransactionID, Report.TimeStamp, AmountText);
                // The answer's TxnReportID is the trade number in the response signature.
                PostCloud<Resp_ReportTxn>(Cloud.URL_Report, Report, Cloud, Report.TransactionID, AmountText, r => r.CloudRspCode, r => r.CloudRspMsg, r => r.TxnReportID, r => r.Sign);
            }
            catch (Exception ex)
            {
                CloudLog("[Error] Cloud report : " + ex.Message);
            }
        }

        /// <summary>
        /// Payment.ini [Cloud], and the terminal ID of TMS.ini as the device ID.
        /// </summary>
        private class CloudSetting
        {
            /// <summary>
            /// Filled once by the constructor; a key missing from the file leaves its field "".
            /// </summary>
            public string ApiKey, StoreID, CustomerID, URL_Heartbeat, URL_Report, DeviceID;

            public CloudSetting()
            {
                clsIniFile Pay = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini", true);
                ApiKey = Pay.ReadString("Cloud", "ApiKey", "");
                StoreID = Pay.ReadString("Cloud", "StoreID", "");
                // An empty or missing StoreID falls back to ShopID; with neither present StoreID
                // is "".
                if (StoreID == "")
                {
                    StoreID = Pay.ReadString("Cloud", "ShopID", "");
                }
                CustomerID = Pay.ReadString("Cloud", "CustomerID", "");
                URL_Heartbeat = Pay.ReadString("Cloud", "URL_Heartbeat", "");
                URL_Report = Pay.ReadString("Cloud", "URL_Report", "");
                // The device ID is TMS.ini [System] TerminalID, used both in messages and as the
                // heartbeat's order number.
                DeviceID = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "TMS.ini", true).ReadString("System", "TerminalID", "");
            }
        }

        /// <summary>
        /// Posts the message as JSON in the background; the answer and its signature check are
        /// logged.
        /// </summary>
        private void PostCloud<TResp>(string Url, object Message, CloudSetting Cloud, string OrderNo, string Amount,
            Func<TResp, string> RspCode, Func<TResp, string> RspMsg, Func<TResp, string> TradeNo, Func<TResp, string> Sign)
        {
            // A missing URL is logged and nothing is sent, on the calling thread, before any task
            // starts.
            if (string.IsNullOrEmpty(Url))
            {
                CloudLog("[Error] Cloud : no URL in Payment.ini [Cloud]");
                return;
            }
            // Serialised on the calling thread, so the worker task posts the message as it was at
            // this point.
            string Body = JsonConvert.SerializeObject(Message);
            // The task is not awaited: PostCloud returns at once, and every exception inside it
            // ends in the catch log below.
            Task.Run(() =>
            {
                try
                {
                    CloudLog("----> [Cloud] " + Url + " " + Body);
                    // The cast holds for http and https URLs; any other scheme throws here and is
                    // only logged.
                    HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(Url);
                    Request.Method = "POST";
                    Request.ContentType = "application/json";
                    Request.Timeout = CloudTimeoutMs;
                    Request.ReadWriteTimeout = CloudTimeoutMs;
                    // The callback is set on this request only, so other web requests of the
                    // process are unaffected.
                    Request.ServerCertificateValidationCallback = CloudCertificateCheck;
                    byte[] Data = Encoding.UTF8.GetBytes(Body);
                    // ContentLength is the UTF-8 byte count, which can exceed the character count
                    // of Body.
                    Request.ContentLength = Data.Length;
                    using (Stream s = Request.GetRequestStream())
                    {
                        s.Write(Data, 0, Data.Length);
                    }
                    string Answer;
                    // GetResponse throws on a non-success HTTP status, so such answers are logged
                    // as errors without their body being read.
                    using (WebResponse Response = Request.GetResponse())
                    using (StreamReader Reader = new StreamReader(Response.GetResponseStream(), Encoding.UTF8))
                    {
                        Answer = Reader.ReadToEnd();
                    }
                    CloudLog("<---- [Cloud] " + Answer);
                    // An answer that doesn't map to TResp makes the parser or the accessors below
                    // throw, which also ends in the catch log.
                    TResp Resp = JsonConvert.DeserializeObject<TResp>(Answer);
                    // The signature is recomputed from ApiKey, the answer's response code,
                    // StoreID, the same order number and amount text as the request, and the
                    // answer's trade number (null as ""), then compared with the answer's Sign;
                    // the result is only logged.
                    bool SignOk = CloudSign.Sale_Resp(Cloud.ApiKey, RspCode(Resp), Cloud.StoreID, OrderNo, Amount, TradeNo(Resp) ?? "") == Sign(Resp);
                    CloudLog("[Cloud] " + RspCode(Resp) + " " + RspMsg(Resp) + (SignOk ? " (sign ok)" : " (sign mismatch)"));
                }
                catch (Exception ex)
                {
                    CloudLog("[Error] Cloud post " + Url + " : " + ex.Message);
                }
            });
        }

        /// <summary>
        /// As the TMS connection: a certificate the system trusts, or one whose chain ends at the
        /// CA of CAcertSrv.pem beside the exe.
        /// </summary>
        private static bool CloudCertificateCheck(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // A certificate the system already accepts needs no further check.
            if (errors == SslPolicyErrors.None)
            {
                return true;
            }
            string CAPEM = AppDomain.CurrentDomain.BaseDirectory + "CAcertSrv.pem";
            // Only a chain error alone can be accepted by the CA file; a name mismatch, a missing
            // certificate or a missing file is rejected.
            if (errors != SslPolicyErrors.RemoteCertificateChainErrors || certificate == null || !File.Exists(CAPEM))
            {
                return false;
            }
            try
            {
                string Pem = File.ReadAllText(CAPEM);
                // Only the first certificate of the PEM is used; 27 is the length of the BEGIN
                // marker. A missing marker makes Substring or the base64 decoding throw, and the
                // catch answers false.
                int Start = Pem.IndexOf("-----BEGIN CERTIFICATE-----") + 27;
                X509Certificate2 CA = new X509Certificate2(Convert.FromBase64String(Pem.Substring(Start, Pem.IndexOf("-----END CERTIFICATE-----") - Start)));
                X509Chain CaChain = new X509Chain();
                // A separate chain is built without revocation checks and with unknown roots
                // allowed, the CA file's certificate offered as an extra store.
                CaChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                CaChain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
                CaChain.ChainPolicy.ExtraStore.Add(CA);
                // Allowing unknown roots makes Build pass for any root, so the last chain element
                // must also be byte-equal to the file's CA; a chain to any other root fails.
                return CaChain.Build(new X509Certificate2(certificate))
                    && CaChain.ChainElements[CaChain.ChainElements.Count - 1].Certificate.RawData.SequenceEqual(CA.RawData);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps the last 4 digits; a number already masked stays as it is.
        /// </summary>
        private static string MaskPan(string Pan)
        {
            // Null, empty, already masked (any '*') and numbers of four or fewer characters come
            // back unchanged.
            if (string.IsNullOrEmpty(Pan) || Pan.Contains("*") || Pan.Length <= 4)
            {
                return Pan;
            }
            // Example: "1234567890123456" becomes "************3456".
            return new string('*', Pan.Length - 4) + Pan.Substring(Pan.Length - 4);
        }

        private static string LocalIP()
        {
            try
            {
                IPAddress Ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                return Ip == null ? "127.0.0.1" : Ip.ToString();
            }
            catch (Exception)
            {
                return "127.0.0.1";
            }
        }

        /// <summary>
        /// Logging errors are swallowed so that logging can't break a post, a timer tick or a
        /// transaction.
        /// </summary>
        private static void CloudLog(string mData)
        {
            try
            {
                Console.WriteLine(mData);
                Log.Info(mData);
            }
            catch (Exception)
            {
            }
        }
    }
}

// Stand-in for the TMS server (terminal management: parameter and program download) and the cloud
// endpoint (heartbeat and transaction report) that V-UPE talks to over HTTPS, neither of which can be
// had here. Written from their callers: 025_TMS TMS_Control (*_http methods) and 028 HostControl.Cloud.
// It listens on 127.0.0.1 only and serves a folder:
//   <folder>/Parameter/<TID>.ini   parameter file (key=value, read by UPE_FileIO.clsCfgFile) of one
//                                  terminal; a TID without a file is an unknown terminal
//   <folder>/Parameter/<TID>.txt   binary parameter tables of one terminal for the ISO 8583 download
//                                  (TmsStandIn.Iso.cs)
//   <folder>/Application/*.zip     program file sets; the newest is the one offered, its name without
//                                  .zip is the application version
// Paths:
//   POST /API/TMS/DLVersionInfo    {"DeviceType","TID","TxnType":"DLVersionInfo","VersionNo"}
//   POST /API/TMS/Download         TxnType ParameterDL or ApplicationDL: a DownloadURL under /Files/
//   GET  /Files/<path>             a file of the folder
//   POST /API/Cloud/Heartbeat      DallaLio.Cloud.Req_Heartbeat  -> Resp_Heartbeat
//   POST /API/Cloud/TxnReport      DallaLio.Cloud.Req_ReportTxn  -> Resp_ReportTxn
// The cloud checks each Sign with the key that the parameter file of the same store hands out
// (cloud_sign where cloud_storeid = StoreID), by the rule of DallaLio.Cloud.Offline_SignLib: SHA-256,
// upper hex, of "Key&ShopID=..&ShopOrderNo=..&TimeStamp=..&Amount=..&Key", and signs its answer by the
// response rule "Key&ResponseCode=..&ShopID=..&ShopOrderNo=..&Amount=..&TradeNo=..&Key".
// HTTPS is an SslStream over a TcpListener with a minimal HTTP/1.1 reader: Mono's HttpListener takes
// its certificate only from files per port in the user's profile, which a test on a free port can't
// set up cleanly. No client certificate is asked for: TMS_Control sends certificates without keys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TmsStandIn
{
    /// <summary>
    /// One cloud message the stand-in received: its path, its JSON and whether its Sign checked.
    /// </summary>
    public class CloudPost
    {
        public string Path { get; set; }
        public JObject Body { get; set; }
        public bool SignOk { get; set; }
    }

    public partial class TmsServer
    {
        private readonly string Folder;
        private readonly X509Certificate2 Certificate;
        private TcpListener Listener;
        private Thread AcceptThread;
        private int ReportNo;

        public int Port { get; private set; }

        public List<CloudPost> CloudPosts { get; } = new List<CloudPost>();

        public TmsServer(string folder, X509Certificate2 certificate)
        {
            Folder = Path.GetFullPath(folder);
            Certificate = certificate;
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 takes a free port) and returns the port.
        /// </summary>
        public int Start(int port)
        {
            Listener = new TcpListener(IPAddress.Loopback, port);
            Listener.Start();
            Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
            AcceptThread = new Thread(AcceptLoop) { IsBackground = true };
            AcceptThread.Start();
            Log("listening on https://127.0.0.1:" + Port + " serving " + Folder);
            return Port;
        }

        public void Stop()
        {
            StopIso();
            Listener?.Stop();
            AcceptThread?.Join(2000);
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (SslStream ssl = new SslStream(client.GetStream(), false))
                {
                    client.ReceiveTimeout = 10000;
                    ssl.AuthenticateAsServer(Certificate, false, SslProtocols.Tls12, false);

                    string head = ReadHead(ssl);
                    if (head == null)
                    {
                        return;
                    }
                    string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] start = lines[0].Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string line in lines.Skip(1))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0)
                        {
                            headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                        }
                    }

                    string value;
                    if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    {
                        Write(ssl, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                    }
                    // Only Content-Length frames a request body here, so a body sent with
                    // Transfer-Encoding: chunked is taken as empty, whereas an HTTP/1.1 server
                    // must accept chunked request bodies.
                    int length = headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0;
                    byte[] body = new byte[length];
                    for (int got = 0; got < length;)
                    {
                        int n = ssl.Read(body, got, length - got);
                        if (n <= 0)
                        {
                            return;
                        }
                        got += n;
                    }

                    string method = start[0], path = start.Length > 1 ? Uri.UnescapeDataString(start[1]) : "/";
                    Log(method + " " + path + (length > 0 ? " " + Encoding.UTF8.GetString(body) : ""));
                    int status = 200;
                    string contentType = "application/json";
                    byte[] answer;
                    try
                    {
                        answer = Route(method, path, Encoding.UTF8.GetString(body), ref status, ref contentType);
                    }
                    catch (Exception ex)
                    {
                        status = 400;
                        contentType = "text/plain";
                        answer = Encoding.UTF8.GetBytes(ex.Message);
                    }
                    if (contentType == "application/json")
                    {
                        Log("-> " + status + " " + Encoding.UTF8.GetString(answer));
                    }
                    else
                    {
                        Log("-> " + status + " " + answer.Length + " bytes");
                    }

                    string reason = status == 200 ? "OK" : status == 404 ? "Not Found" : "Bad Request";
                    // Each connection serves exactly one request and is then closed, as the
                    // Connection: close header announces, whereas an HTTP/1.1 server otherwise
                    // keeps the connection open for further requests.
                    Write(ssl, Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + contentType
                        + "\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n"));
                    Write(ssl, answer);
                    ssl.Flush();
                }
            }
            catch (Exception ex)
            {
                Log("connection error: " + ex.Message);
            }
        }

        private static string ReadHead(Stream s)
        {
            List<byte> head = new List<byte>();
            while (head.Count < 65536)
            {
                int b = s.ReadByte();
                if (b < 0)
                {
                    return null;
                }
                head.Add((byte)b);
                int n = head.Count;
                if (n >= 4 && head[n - 4] == '\r' && head[n - 3] == '\n' && head[n - 2] == '\r' && head[n - 1] == '\n')
                {
                    return Encoding.ASCII.GetString(head.ToArray(), 0, n - 4);
                }
            }
            return null;
        }

        private static void Write(Stream s, byte[] data)
        {
            s.Write(data, 0, data.Length);
        }

        private byte[] Route(string method, string path, string body, ref int status, ref string contentType)
        {
            if (method == "GET" && path.StartsWith("/Files/"))
            {
                string file = Path.GetFullPath(Path.Combine(Folder, path.Substring("/Files/".Length)));
                if (!file.StartsWith(Folder + Path.DirectorySeparatorChar) || !File.Exists(file))
                {
                    status = 404;
                    contentType = "text/plain";
                    return Encoding.ASCII.GetBytes("Not Found");
                }
                contentType = "application/octet-stream";
                return File.ReadAllBytes(file);
            }
            if (method == "POST")
            {
                switch (path)
                {
                    case "/API/TMS/DLVersionInfo":
                    case "/API/TMS/Download":
                        return Json(Tms(path.Substring("/API/TMS/".Length), JObject.Parse(body)));
                    case "/API/Cloud/Heartbeat":
                    case "/API/Cloud/TxnReport":
                        return Json(Cloud(path, JObject.Parse(body)));
                }
            }
            status = 404;
            contentType = "text/plain";
            return Encoding.ASCII.GetBytes("Not Found");
        }

        private static byte[] Json(JObject o)
        {
            return Encoding.UTF8.GetBytes(o.ToString(Formatting.None));
        }

        #region TMS

        private JObject Tms(string api, JObject req)
        {
            string tid = (string)req["TID"] ?? "";
            string txnType = (string)req["TxnType"] ?? "";
            JObject resp = new JObject
            {
                ["ResponseCode"] = "00",
                ["ResponseMsg"] = "Success",
                ["TMSTransTime"] = DateTime.Now.ToString("yyyyMMddHHmmss"),
                ["TxnType"] = txnType,
            };
            FileInfo app = new DirectoryInfo(Path.Combine(Folder, "Application")).Exists
                ? new DirectoryInfo(Path.Combine(Folder, "Application")).GetFiles("*.zip").OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name).LastOrDefault()
                : null;

            if (api == "DLVersionInfo")
            {
                resp["ApplicationVer"] = app == null ? "" : Path.GetFileNameWithoutExtension(app.Name);
                if (txnType != "DLVersionInfo")
                {
                    return Error(resp, "Unknown TxnType " + txnType);
                }
                return app == null ? Error(resp, "No application") : resp;
            }

            resp["DownloadURL"] = "";
            resp["FileSize"] = "0";
            string para = Path.Combine(Folder, "Parameter", tid + ".ini");
            if (tid == "" || tid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(para))
            {
                return Error(resp, "Unknown terminal " + tid);
            }
            FileInfo file;
            switch (txnType)
            {
                case "ParameterDL":
                    file = new FileInfo(para);
                    break;
                case "ApplicationDL":
                    if (app == null)
                    {
                        return Error(resp, "No application");
                    }
                    file = app;
                    break;
                default:
                    return Error(resp, "Unknown TxnType " + txnType);
            }
            resp["DownloadURL"] = "https://127.0.0.1:" + Port + "/Files/" + file.FullName.Substring(Folder.Length + 1).Replace('\\', '/');
            resp["FileSize"] = file.Length.ToString();
            return resp;
        }

        private static JObject Error(JObject resp, string msg)
        {
            resp["ResponseCode"] = "Error";
            resp["ResponseMsg"] = msg;
            return resp;
        }

        #endregion

        #region Cloud

        private JObject Cloud(string path, JObject req)
        {
            bool report = path.EndsWith("TxnReport");
            string storeId = (string)req["StoreID"] ?? "";
            string timeStamp = (string)req["TimeStamp"] ?? "";
            // The heartbeat has no order and no amount: the device stands for the order, amount 0.
            string orderNo = report ? (string)req["TransactionID"] : (string)req["DeviceID"];
            string amount = report ? ((decimal?)req["Amount"] ?? 0m).ToString("0.00", CultureInfo.InvariantCulture) : "0";
            string key = CloudKey(storeId);

            JObject resp = new JObject
            {
                ["TimeStamp"] = DateTime.Now.ToString("yyyyMMddHHmmss"),
                ["CloudRspCode"] = "00",
                ["CloudRspMsg"] = "Success",
            };
            foreach (string name in new[] { "CustomerID", "StoreID", "MerchantID", "DeviceID", "DeviceSN", "DeviceType" })
            {
                resp[name] = req[name];
            }

            bool signOk = key != null && Sign(key, new[] { "ShopID", storeId, "ShopOrderNo", orderNo, "TimeStamp", timeStamp, "Amount", amount })
                == (string)req["Sign"];
            lock (CloudPosts)
            {
                CloudPosts.Add(new CloudPost { Path = path, Body = req, SignOk = signOk });
            }
            if (key == null)
            {
                resp["CloudRspCode"] = "01";
                resp["CloudRspMsg"] = "Unknown store " + storeId;
                resp["Sign"] = "";
                return resp;
            }
            if (!signOk)
            {
                resp["CloudRspCode"] = "02";
                resp["CloudRspMsg"] = "Sign error";
            }

            string tradeNo = "";
            if (report)
            {
                tradeNo = signOk ? "R" + Interlocked.Increment(ref ReportNo).ToString("D6") : "";
                resp["TxnReportID"] = tradeNo;
                resp["VendRefillIndicator"] = "N";
            }
            else
            {
                resp["SysUpdateIndicator"] = "N";
            }
            resp["Sign"] = Sign(key, new[] { "ResponseCode", (string)resp["CloudRspCode"], "ShopID", storeId, "ShopOrderNo", orderNo,
                "Amount", amount, "TradeNo", tradeNo });
            resp["CloudApiVer"] = req["CloudApiVer"];
            return resp;
        }

        /// <summary>
        /// The cloud key that the parameter file of this store hands out (cloud_sign), or null.
        /// </summary>
        private string CloudKey(string storeId)
        {
            string dir = Path.Combine(Folder, "Parameter");
            if (storeId == "" || !Directory.Exists(dir))
            {
                return null;
            }
            foreach (string file in Directory.GetFiles(dir, "*.ini"))
            {
                Dictionary<string, string> cfg = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && !line.TrimStart().StartsWith(";") && !line.TrimStart().StartsWith("#"))
                    {
                        cfg[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
                string id, sign;
                if (cfg.TryGetValue("cloud_storeid", out id) && id == storeId && cfg.TryGetValue("cloud_sign", out sign))
                {
                    return sign;
                }
            }
            return null;
        }

        private static string Sign(string key, string[] nameValues)
        {
            StringBuilder text = new StringBuilder(key);
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                text.Append("&").Append(nameValues[i]).Append("=").Append(nameValues[i + 1]);
            }
            text.Append("&").Append(key);
            using (SHA256 sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.Default.GetBytes(text.ToString())).Select(b => b.ToString("X2")));
            }
        }

        #endregion

        private static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [stand-in] " + text);
        }

        /// <summary>
        /// mono TmsStandIn.exe &lt;folder&gt; &lt;port&gt; &lt;server.pfx&gt; [password] [iso-port]; stops on Ctrl-C.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: TmsStandIn.exe <folder> <port> <server.pfx> [password] [iso-port]");
                return 2;
            }
            TmsServer server = new TmsServer(args[0], new X509Certificate2(args[2], args.Length > 3 ? args[3] : "standin"));
            server.Start(int.Parse(args[1]));
            if (args.Length > 4)
            {
                server.StartIso(int.Parse(args[4]));
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}

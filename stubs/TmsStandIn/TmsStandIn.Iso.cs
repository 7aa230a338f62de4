// Stand-in for the TMS server, part 2: the ISO 8583 parameter download over TCP that
// 025_TMS TMS_Control.ParameterDownload runs (the service tool's TMS download button): 0800 with
// processing code 930000, F41 the terminal, F61 what it has received so far; each answer carries
// the next piece of <folder>/Parameter/<TID>.txt (the binary table file TMS_Profile reads) in F62,
// with processing code 930001 while more follows and 930000 with the last piece. Messages are
// framed and coded by 016's clsISO8583 and clsStringParser_Client (DataField.xml beside the exe).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ISO8583;

namespace TmsStandIn
{
    public partial class TmsServer
    {
        private const int IsoPieceSize = 400;

        private TcpListener IsoListener;

        /// <summary>
        /// Open ISO 8583 connections (TMS_Control keeps its socket open): closed by Stop.
        /// </summary>
        private readonly List<TcpClient> IsoClients = new List<TcpClient>();

        public int IsoPort { get; private set; }

        /// <summary>
        /// Listens for the ISO 8583 download on 127.0.0.1:port (0 takes a free port); returns the port.
        /// </summary>
        public int StartIso(int port)
        {
            IsoListener = new TcpListener(IPAddress.Loopback, port);
            IsoListener.Start();
            IsoPort = ((IPEndPoint)IsoListener.LocalEndpoint).Port;
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = IsoListener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    lock (IsoClients)
                    {
                        IsoClients.Add(client);
                    }
                    new Thread(() => ServeIso(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Log("ISO 8583 on 127.0.0.1:" + IsoPort);
            return IsoPort;
        }

        private void ServeIso(TcpClient client)
        {
            clsStringParser_Client parser = new clsStringParser_Client();
            try
            {
                using (client)
                {
                    client.ReceiveTimeout = 30000;
                    NetworkStream stream = client.GetStream();
                    byte[] buffer = new byte[4096];
                    int n;
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        foreach (string raw in parser.ByteToString(buffer, n, ""))
                        {
                            clsISO8583 req = new clsISO8583(raw);
                            Log("ISO <- " + req.MessageType + " F03=" + req.Field[3] + " F41=" + req.Field[41] + " F61=" + req.Field[61]);
                            clsISO8583 resp = AnswerIso(req);
                            Log("ISO -> " + resp.MessageType + " F03=" + resp.Field[3] + " F39=" + resp.Field[39] + " F61=" + resp.Field[61]);
                            byte[] data = parser.StringToByte(resp.FieldToRaw());
                            stream.Write(data, 0, data.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log("ISO connection error: " + ex.Message);
            }
            lock (IsoClients)
            {
                IsoClients.Remove(client);
            }
        }

        private void StopIso()
        {
            IsoListener?.Stop();
            lock (IsoClients)
            {
                foreach (TcpClient client in IsoClients)
                {
                    client.Close();
                }
            }
        }

        private clsISO8583 AnswerIso(clsISO8583 req)
        {
            clsISO8583 resp = new clsISO8583 { MessageType = "0810" };
            resp.Field[3] = req.Field[3];
            resp.Field[11] = req.Field[11];
            resp.Field[12] = DateTime.Now.ToString("HHmmss");
            resp.Field[13] = DateTime.Now.ToString("MMdd");
            resp.Field[24] = req.Field[24];
            resp.Field[41] = req.Field[41];

            string tid = (req.Field[41] ?? "").Trim();
            string file = Path.Combine(Folder, "Parameter", tid + ".txt");
            if (req.Field[3] != "930000")
            {
                resp.Field[39] = "12";      // invalid transaction
                return resp;
            }
            if (tid == "" || tid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(file))
            {
                resp.Field[39] = "03";      // unknown terminal
                return resp;
            }

            // F61 of the request: length(4) tag(8) version length(2) version date-time(14) type(2)
            // file size(8) received size(8) download ID(18).
            string f61 = req.Field[61];
            int at = 14 + int.Parse(f61.Substring(12, 2)) * 2 + 14 + 2 + 8;
            int received = int.Parse(f61.Substring(at, 8));

            byte[] para = File.ReadAllBytes(file);
            DateTime stamp = File.GetLastWriteTime(file);
            byte[] piece = para.Skip(received).Take(IsoPieceSize).ToArray();
            bool last = received + piece.Length >= para.Length;

            string version = string.Concat(Encoding.ASCII.GetBytes(stamp.ToString("yyyyMMdd")).Select(b => b.ToString("x2")));
            string body = "00000000" + "0000000000" + (version.Length / 2).ToString("D2") + version + stamp.ToString("yyyyMMddHHmmss")
                + "3000" + para.Length.ToString("D8") + (received + piece.Length).ToString("D8") + stamp.ToString("yyyyMMddHHmmss").PadLeft(18, '0');
            resp.Field[3] = last ? "930000" : "930001";
            resp.Field[39] = "00";
            resp.Field[61] = (body.Length / 2).ToString("D4") + body;
            resp.Field[62] = piece.Length.ToString("D4") + string.Concat(piece.Select(b => b.ToString("x2")));
            return resp;
        }
    }
}

/*
 * Runs a terminal's remote management client. It asks a management server for program packages and
 * parameter data, either over a synchronous ISO 8583 socket or over HTTPS with JSON, stores what
 * arrives under a TMS folder beside the executable, and turns it into settings in several INI
 * files. Every public download method first calls Init, which reloads the server address, port,
 * terminal ID and code page from TMS.ini into fields that the request builders and response
 * parsers share. The socket parameter download is a loop: each response updates version, size,
 * received-count and download-ID fields that the next request echoes back, and the chunk bytes go
 * to TMS_Para.txt. LoadParameterFile must run after that loop to turn the file into a profile and
 * payment settings. HTTPS calls attach a client certificate from a PEM file when one is present,
 * and check the server against a local CA file.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using LogLib;
using FileIO;
using SyncSocket;
using ISO8583;
using AsyncSocket;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using Ionic.Zip;
using UPE_FileIO;
using TORLERIX;

namespace TMS
{

    public class TMS_Control
    {
        #region Parameter

        /// <summary>
        /// Each path is the application base directory joined to a fixed name, so every INI file
        /// and the TMS work folder sit beside the executable whatever the current working directory
        /// is.
        /// </summary>
        private string TMSIniFile = System.AppDomain.CurrentDomain.BaseDirectory + "TMS.ini";
        private string PayIniFile = System.AppDomain.CurrentDomain.BaseDirectory + "Payment.ini";
        private string UPEIniFile = System.AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini";
        /// <summary>
        /// Root for downloaded data: TMS_Para.txt, the Bak folder of processed parameter files, and
        /// the ProgramDownload tree with Info.ini, package archives, timestamped backups and
        /// UnZipFiles.
        /// </summary>
        private string TMS_Folder = System.AppDomain.CurrentDomain.BaseDirectory + "TMS";

        /// <summary>
        /// Set only by LoadParameterFile. The Save...INI helpers return without writing while it,
        /// or the terminal section they read, is null.
        /// </summary>
        public TMS_Profile Profile { get; set; }

        /// <summary>
        /// Created with the instance and public so the host can share it. Both program download
        /// paths call StopListen on it just before they start the updater process, so its listener
        /// is closed while the update runs.
        /// </summary>
        public AsyncSocket.clsSocketServer SocketServer = new clsSocketServer();

        /// <summary>
        /// Converts received bytes into ISO 8583 message strings. Its StringToByte is also given to
        /// every sync socket, so outgoing text and incoming parameter chunk data are converted the
        /// same way.
        /// </summary>
        private ISO8583.clsStringParser_Client StringParser = new ISO8583.clsStringParser_Client();

        /// <summary>
        /// Read from TMS.ini both in the constructor and again in Init, so it holds the file's
        /// value as of the later of those two reads.
        /// </summary>
        public bool UpdateReader { get; set; } = false;
        private bool EnableTMS { get; set; }
        private string TerminalID { get; set; }
        private string IP { get; set; }
        private int Port { get; set; }
        private bool EnableSSL { get; set; }
        /// <summary>
        /// Falls back to the system ANSI code page when TMS.ini has no value. LoadParameterFile
        /// passes it to TMS_Profile to decode TMS_Para.txt.
        /// </summary>
        private int CodePage { get; set; }

        /// <summary>
        /// Open only while ParameterDownload runs. GetResponse_ParameterDownload writes chunk bytes
        /// to its BaseStream, so it must be assigned before any response is parsed.
        /// </summary>
        private StreamWriter Writer { get; set; }
        /// <summary>
        /// Ends the ParameterDownload loop. GetResponse_ParameterDownload sets it when field 3 of a
        /// reply is 930000, or when the reply lacks field 61 or 62.
        /// </summary>
        private bool FinalTxn { get; set; }
        /// <summary>
        /// Set only when a reply lacks field 61 or 62. It makes ParameterDownload return false even
        /// though the loop ended normally.
        /// </summary>
        private bool ParaDownloadFailed { get; set; }

        private string ParameterVersion { get; set; }       // ZST Contain
        /// <summary>
        /// Eight-digit decimal string. It starts as 00000000, is overwritten by the value each
        /// reply carries, and is sent back unchanged in the next request's field 61.
        /// </summary>
        private string ParaFileSize { get; set; }           // Host To ZST

        /// <summary>
        /// Running total of the chunk sizes taken from the first four digits of each field 62. It
        /// is reset to zero at the start of ParameterDownload and echoed as eight digits in the
        /// next request.
        /// </summary>
        private int ReceiveSize { get; set; }
        /// <summary>
        /// Fixed once per ParameterDownload as the current HHmmss, so every request of one download
        /// sends the same field 11.
        /// </summary>
        private string TraceNo { get; set; }

        /// <summary>
        /// Starts as eighteen zeros. After each reply it holds whatever follows the received size
        /// in that reply's field 61, and it is appended as-is to the next request.
        /// </summary>
        private string ParaDownloadID { get; set; }

        /// <summary>
        /// Fourteen characters: zeros on the first request, then copied from each reply and echoed
        /// back.
        /// </summary>
        private string VersionDateTime { get; set; }

        public bool DownloadProgram = false;

        /// <summary>
        /// Replaced by Init on every call and pointed at the same IP as the socket server.
        /// ProgramDownload uses it to size and fetch each listed file.
        /// </summary>
        private TMS_FTP FTP_AP { get; set; }

        /// <summary>
        /// Init overwrites this with a value built from the configured IP and port plus the
        /// /API/TMS path. The HTTP methods append /DLVersionInfo or /Download to it.
        /// </summary>
        private string UrlTest = "https://203.0.113.10:443/API/TMS";

        /// <summary>
        /// Client certificate shared by the HttpClient handler and MyWebClient. Each HTTP method
        /// reloads it from the .crt file when that file exists; otherwise it keeps its previous
        /// value, or null.
        /// </summary>
        private X509Certificate2 Certificate;


        #endregion

        #region Initialize

        /// <summary>
        /// Reads only UpdateReader here, so that flag is available right after construction. The
        /// connection settings are not read until Init runs.
        /// </summary>
        public TMS_Control()
        {
            FileIO.clsIniFile ConfigFile = new FileIO.clsIniFile(TMSIniFile, true);
            UpdateReader = ConfigFile.ReadBool("System", "UpdateReader", false);
        }

        /// <summary>
        /// Loads connection settings from TMS.ini into the fields that every request builder and
        /// parser reads. Each public download method calls it first, so edits to TMS.ini take
        /// effect on the next call. A missing key falls back to the default given on its line.
        /// </summary>
        private bool Init()
        {
            FileIO.clsIniFile ConfigFile = new FileIO.clsIniFile(TMSIniFile, true);

            EnableTMS = ConfigFile.ReadBool("System", "EnableTMS", false);
            TerminalID = ConfigFile.ReadString("System", "TerminalID", "");
            IP = ConfigFile.ReadString("System", "IP", "192.168.0.99");
            Port = ConfigFile.ReadInt("System", "Port", 5050);
            EnableSSL = ConfigFile.ReadBool("System", "EnableSSL", false);
            CodePage = ConfigFile.ReadInt("System", "CodePage", Encoding.Default.CodePage);
            UpdateReader = ConfigFile.ReadBool("System", "UpdateReader", false);

            // A new FTP helper is built on each Init, so it always targets the IP just read.
            FTP_AP = new TMS_FTP(true, IP);

            // The HTTPS base address does not depend on EnableSSL; it always uses the https scheme
            // with the configured IP and port.
            UrlTest = "https://" + IP + ":" + Port + "/API/TMS";
            Console.WriteLine(UrlTest);

            // Clears the remote version, so a failed or rejected version query leaves remotever
            // empty rather than holding an old value.
            remotever = "";
            return true;
        }

        #endregion

        /// <summary>
        /// Asks the server for the file set description over the socket and returns its version
        /// string. When the reply splits into several messages, each is parsed and the last one's
        /// version wins; when there are no messages the result is empty.
        /// </summary>
        public string GetTMS_VUPE_Ver()
        {
            string FileSetVersion = "";
            Init();

            Log.Sys("TMS Program Download", true, eLogComponent.temp);
            Log.Info("");
            Log.Info("========> TMS Program Download Start");
            Log.Info("");
            Log.Info("TerminalID      : " + TerminalID);
            Log.Info("TMS Server IP   : " + IP);
            Log.Info("TMS Server Port : " + Port);
            Log.Info("Enable SSL      : " + EnableSSL);
            Log.Info("");

            // Opens a new TCP connection that serves only this exchange.
            SyncSocket.clsBaseSocketClientSync Sync = GetSyncSocket();

            string requestData = GetISO8583_FileSetInquery().FieldToRaw();
            Log.Info("----> [TMS] " + requestData);

            Sync.Send(requestData);

            // A single ReadByte collects the reply. The parser may split those bytes into several
            // ISO 8583 message strings, which the loop below handles in order.
            SyncSocket.SocketData Data = Sync.ReadByte();
            List<string> RecvList = StringParser.ByteToString(Data.ByteData, Data.Len, "");

            for (int n = 0; n < RecvList.Count; n++)
            {
                Log.Info("<---- [TMS] " + RecvList[n]);

                ISO8583.clsISO8583 TxnResp = new ISO8583.clsISO8583(RecvList[n]);

                // A reply without field 61 yields a TMS_FileSetInfo left as constructed, with an
                // empty file list.
                TMS_FileSetInfo FileSetInfo = GetResponse_FileSetInquery(TxnResp);
                FileSetVersion = FileSetInfo.FileSetVersion;
                Log.Info("[AP Download] FileSetVersion = " + FileSetInfo.FileSetVersion);
                Log.Info("[AP Download] FileSetVersionDateTime = " + FileSetInfo.FileSetVersion_DateTime);
                Log.Info("[AP Download] VersionDateTime = " + FileSetInfo.VersionDateTime);
                Log.Info("[AP Download] FileCnt = " + FileSetInfo.FileList.Count + "");
            }

            return FileSetVersion;
        }

        /// <summary>
        /// Filled only by GetTMS_VUPE_Ver_http, with the server's ApplicationVer. Callers read it
        /// after awaiting that method.
        /// </summary>
        public string remotever { get; set; }

        /// <summary>
        /// HTTPS counterpart of GetTMS_VUPE_Ver. It posts a DLVersionInfo JSON request and stores
        /// the returned application version in remotever instead of returning it. A non-success
        /// status or a ResponseCode of Error leaves remotever empty, as Init cleared it.
        /// </summary>
        public async Task GetTMS_VUPE_Ver_http()
        {
            // WebRequestHandler exposes ClientCertificates, which the optional client certificate
            // below is added to.
            WebRequestHandler handler = new WebRequestHandler();

            if (!Init())
            {
                return;
            }

            Log.Sys("TMS Program Download", true, eLogComponent.temp);
            Log.Info("");
            Log.Info("========> TMS Program Download Start");
            Log.Info("");
            Log.Info("TerminalID      : " + TerminalID);
            Log.Info("TMS Server IP   : " + IP);
            Log.Info("TMS Server Port : " + Port);
            Log.Info("Enable SSL      : " + EnableSSL);
            Log.Info("");


            
            Console.WriteLine("GetTMS_VUPE_Ver_http");

            
            Console.WriteLine("GetTMS_VUPE_Ver_http start...");
            // The client certificate is optional; without this file the request goes out with no
            // client certificate.
            string FilePath = System.AppDomain.CurrentDomain.BaseDirectory + "tms.syvinex.Client.crt";
            if (File.Exists(FilePath))
            {
                Certificate = GetCertificate(FilePath);
                Certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(Certificate);
                handler.ClientCertificates.Add(Certificate);
            }


            using (HttpClient client = new HttpClient(handler))
            {
                // ServicePointManager settings are process-wide, so this forces TLS 1.2 for every
                // HttpWebRequest-based connection in the process, including MyWebClient downloads.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // The process-wide validation callback hands certificate checks to
                // ValidateServerCertificate, which also accepts a server whose chain ends at the
                // local CAcertSrv.pem.
                ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;

                // Ten-second limit for the whole request; ParameterDownload_http allows thirty.
                client.Timeout = TimeSpan.FromMilliseconds(10000);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Add("User-Agent", "SYLEDOR");
                client.DefaultRequestHeaders.Add("Accept", "*/*");
                client.DefaultRequestHeaders.Add("Cache-Control", "no-cache");

                var tid = TerminalID;
                var TxnType = "DLVersionInfo";
                var VersionNo = "1.0.0";

                // The JSON is built by string concatenation, so TerminalID is inserted verbatim
                // and must not contain quotes or backslashes for the body to stay valid JSON.
                // DeviceType and VersionNo are fixed values.
                var RequestJson = @"{""DeviceType"":""02"",""TID"":""" + tid + @""",""TxnType"":""" + TxnType + @""",""VersionNo"":""" + VersionNo + @"""}";

                Console.WriteLine(RequestJson);


                using (var RequestContent = new StringContent(RequestJson, Encoding.UTF8, "application/json"))
                {
                    // A non-success status skips all parsing; only the console shows the status
                    // flag.
                    HttpResponseMessage response = await client.PostAsync(UrlTest + "/DLVersionInfo", RequestContent);

                    Console.WriteLine("response.IsSuccessStatusCode = " + response.IsSuccessStatusCode);
                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();

                        Console.WriteLine(result);

                        // Each Property lookup parses the body again. JObject.Property returns
                        // null for an absent name, so all five properties must be present or
                        // .Value throws out of this method.
                        JToken DownloadCode = JObject.Parse(result).Property("ResponseCode").Value;
                        JToken DownloadMsg = JObject.Parse(result).Property("ResponseMsg").Value;
                        JToken TMSTransTime = JObject.Parse(result).Property("TMSTransTime").Value;
                        JToken RespTxnType = JObject.Parse(result).Property("TxnType").Value;
                        JToken ApplicationVer = JObject.Parse(result).Property("ApplicationVer").Value;

                        Console.WriteLine("DownloadCode:" + DownloadCode.ToString() + "\r\n" +
                                            "DownloadMsg:" + DownloadMsg + "\r\n" +
                                             "Txntype:" + RespTxnType + "\r\n" +
                                             "TMSTransTime:" + TMSTransTime + "\r\n" +
                                             "ApplicationVer:" + ApplicationVer + "\r\n");


                        // Only the exact code Error stops here; any other code goes on to store
                        // ApplicationVer.
                        if (DownloadCode.ToString() == "Error")
                        {
                            Console.WriteLine("DownloadCode.ToString() == Error");
                            Console.WriteLine(DownloadMsg.ToString());
                            client.Dispose();
                            response.Dispose();
                            return;
                        }

                        remotever = ApplicationVer.ToString();
                    }
                }
            }
            Console.WriteLine("ParameterDownload_http download done...");
        }

        /// <summary>
        /// Socket-based program update. It queries the file set, records it in Info.ini, fetches
        /// each listed file by FTP into ProgramFolder, backs it up and unzips it into UnZipFiles,
        /// then launches the updater if nothing failed. It returns true even when files fail or no
        /// update starts, and false only when an exception escapes the steps outside the per-file
        /// try blocks.
        /// </summary>
        public bool ProgramDownload()
        {
            try
            {
                Init();

                Log.Sys("TMS Program Download", true, eLogComponent.temp);
                Log.Info("");
                Log.Info("========> TMS Program Download Start");
                Log.Info("");
                Log.Info("TerminalID      : " + TerminalID);
                Log.Info("TMS Server IP   : " + IP);
                Log.Info("TMS Server Port : " + Port);
                Log.Info("Enable SSL      : " + EnableSSL);
                Log.Info("");

                // The yyyy_MMdd_HHmmss timestamp names this run's backup folder, so two runs in
                // the same second share one folder.
                string Now = DateTime.Now.ToString("yyyy_MMdd_HHmmss");

                // The TMS and ProgramDownload folders are created on demand; timestamped backup
                // folders are added each run and never removed by this class.
                if (!Directory.Exists(TMS_Folder))
                {
                    Directory.CreateDirectory(TMS_Folder);
                }

                string ProgramFolder = TMS_Folder + @"\ProgramDownload";
                if (!Directory.Exists(ProgramFolder))
                {
                    Directory.CreateDirectory(ProgramFolder);
                }

                // UnZipFiles is deleted at the start of each run so the updater sees only this
                // run's packages.
                string UnZipFolder = ProgramFolder + @"\UnZipFiles";
                if (Directory.Exists(UnZipFolder))
                {
                    Directory.Delete(UnZipFolder, true);
                }

                // Polls up to ten times at 500 ms, about five seconds in total, for the deletion
                // to finish before recreating the folder. If the folder still exists after the
                // last try, no folder is created and extraction goes into the existing one.
                for (int n = 0; n < 10; n++)
                {
                    System.Threading.Thread.Sleep(500);
                    if (!Directory.Exists(UnZipFolder))
                    {
                        Directory.CreateDirectory(UnZipFolder);
                        break;
                    }
                }

                string BackupFolder = ProgramFolder + @"\" + Now;
                if (!Directory.Exists(BackupFolder))
                {
                    Directory.CreateDirectory(BackupFolder);
                }

                // Info.ini is rewritten key by key rather than replaced, so sections left by an
                // earlier, larger file set remain in it.
                string InfoPath = ProgramFolder + @"\Info.ini";

                SyncSocket.clsBaseSocketClientSync Sync = GetSyncSocket();

                string requestData = GetISO8583_FileSetInquery().FieldToRaw();
                Log.Info("----> [TMS] " + requestData);
                Console.WriteLine("----> [TMS] " + requestData);

                Sync.Send(requestData);
                Console.WriteLine("----> [TMS] SENT");

                // DownloadFailed is never reset between files, so after one failure every later
                // file also sets DoAppUpdate to false. Example: A succeeds, B fails, C succeeds
                // gives true, then false, then false. Files with FTP size zero leave DoAppUpdate
                // unchanged.
                bool DoAppUpdate = false;
                bool DownloadFailed = false;

                SyncSocket.SocketData Data = Sync.ReadByte();
                List<string> RecvList = StringParser.ByteToString(Data.ByteData, Data.Len, "");

                Console.WriteLine("FTP downloading");

                for (int n = 0; n < RecvList.Count; n++)
                {
                    Log.Info("<---- [TMS] " + RecvList[n]);
                    Console.WriteLine("<---- [TMS] " + RecvList[n]);


                    ISO8583.clsISO8583 TxnResp = new ISO8583.clsISO8583(RecvList[n]);

                    TMS_FileSetInfo FileSetInfo = GetResponse_FileSetInquery(TxnResp);

                    clsIniFile Ini1 = new clsIniFile(InfoPath, true);
                    Ini1.WriteString("Info", "FileSetVersion", FileSetInfo.FileSetVersion);
                    Ini1.WriteString("Info", "FileSetVersionDateTime", FileSetInfo.FileSetVersion_DateTime);
                    Ini1.WriteString("Info", "VersionDateTime", FileSetInfo.VersionDateTime);
                    Ini1.WriteInt("Info", "FileCnt", FileSetInfo.FileList.Count);
                    Log.Info("[AP Download] FileSetVersion = " + FileSetInfo.FileSetVersion);
                    Log.Info("[AP Download] FileSetVersionDateTime = " + FileSetInfo.FileSetVersion_DateTime);
                    Log.Info("[AP Download] VersionDateTime = " + FileSetInfo.VersionDateTime);
                    Log.Info("[AP Download] FileCnt = " + FileSetInfo.FileList.Count + "");

                    for (int m = 0; m < FileSetInfo.FileList.Count; m++)
                    {
                        // Sections are numbered from 1: the first listed file goes to File_1, the
                        // second to File_2.
                        Ini1.WriteString("File_" + (m + 1), "Nmae", FileSetInfo.FileList[m].Nmae);
                        Ini1.WriteString("File_" + (m + 1), "Version", FileSetInfo.FileList[m].Version);
                        Ini1.WriteString("File_" + (m + 1), "Signature", FileSetInfo.FileList[m].Signature);

                        Log.Info("");
                        Log.Info("[AP Download (" + (m + 1) + ")] Nmae = " + FileSetInfo.FileList[m].Nmae);
                        Log.Info("[AP Download (" + (m + 1) + ")] Version = " + FileSetInfo.FileList[m].Version);
                        Log.Info("[AP Download (" + (m + 1) + ")] Signature = " + FileSetInfo.FileList[m].Signature);

                        // A size of zero skips this file entirely, including its backup and unzip.
                        long FileSize = FTP_AP.GetFileSize(FileSetInfo.FileList[m].Nmae);
                        Log.Info("FileSize : " + FileSize);
                        Log.Info("FileSetInfo.FileList[n].Nmae : " + FileSetInfo.FileList[m].Nmae);
                        if (FileSize != 0)
                        {
                            Ini1.WriteString("File_" + (m + 1), "FileSize", FileSize.ToString());
                            Log.Info("[AP Download (" + (m + 1) + ")] FileSize = " + FileSize);

                            try
                            {
                                // The old copy is removed first; a failed delete is only logged,
                                // and the download then writes to the same path.
                                if (System.IO.File.Exists(ProgramFolder + @"\" + FileSetInfo.FileList[m].Nmae))
                                {
                                    System.IO.File.Delete(ProgramFolder + @"\" + FileSetInfo.FileList[m].Nmae);
                                }
                            }
                            catch (Exception e)
                            {
                                Log.Error("[AP Download (" + (m + 1) + ")] Delete Exception : " + e);
                            }

                            try
                            {
                                if (FTP_AP.DownloadFile(FileSetInfo.FileList[m].Nmae, ProgramFolder + @"\" + FileSetInfo.FileList[m].Nmae))
                                {
                                    Log.Info("[AP Download (" + (m + 1) + ")] FTP Successful");
                                }
                                else
                                {
                                    Log.Info("[AP Download (" + (m + 1) + ")] FTP Fail");
                                    DownloadFailed = true;
                                }
                            }
                            catch (Exception e)
                            {
                                Log.Error("[AP Download (" + (m + 1) + ")] FTP Exception : " + e);
                                DownloadFailed = true;
                            }

                            try
                            {
                                // Backup failures are only logged and do not block the update.
                                System.IO.File.Copy(ProgramFolder + @"\" + FileSetInfo.FileList[m].Nmae, BackupFolder + @"\" + FileSetInfo.FileList[m].Nmae);
                                System.IO.File.Copy(InfoPath, BackupFolder + @"\Info.ini");
                            }
                            catch (Exception e)
                            {
                                Log.Error("[AP Download (" + (m + 1) + ")] Backup Exception : " + e);
                            }

                            // Extraction failure marks the run as failed, so an unreadable archive
                            // prevents the updater from starting.
                            try
                            {
                                ReadOptions option = new ReadOptions { StatusMessageWriter = System.Console.Out };
                                using (ZipFile zip = ZipFile.Read(ProgramFolder + @"\" + FileSetInfo.FileList[m].Nmae, option))
                                {
                                    //这个要设置选项来覆盖 没有的话会报错
                                    zip.ExtractAll(UnZipFolder, ExtractExistingFileAction.OverwriteSilently);
                                }
                            }
                            catch (Exception e)
                            {
                                Log.Error("[AP Download (" + (m + 1) + ")] UnZip Exception : " + e);
                                DownloadFailed = true;
                            }

                            // Recomputed after every file with a non-zero size, so its final value
                            // reflects all files processed up to the last such file.
                            DoAppUpdate = !DownloadFailed;
                        }
                    }
                }

                Log.Info("");
                Log.Info("========> TMS Program Download End");
                Log.Info("");
                Log.Info("DoAppUpdate : " + DoAppUpdate);

                if (DoAppUpdate)
                {
                    /// Release New Program That In TMSfolder ///
                    string TMSProgramPath = "";
                    // Only the first subdirectory of UnZipFiles is treated as the program folder.
                    // Its path becomes the -S argument even when no updater executable is inside
                    // it.
                    string[] directorys = Directory.GetDirectories(UnZipFolder);
                    if ((directorys != null) && (directorys.Count() > 0))
                    {
                        TMSProgramPath = directorys[0].TrimEnd('\\');
                        DirectoryInfo theFolder = new DirectoryInfo(directorys[0]);
                        // The updater from the package replaces the one beside this program only
                        // when DigitSignature.IsSigned accepts it. Any exception here, including
                        // one from an empty search result, is swallowed, and the updater already
                        // present is the one launched.
                        FileInfo[] ProgramName = theFolder.GetFiles("V-UPE_UpdateApp.exe");
                        if (ProgramName != null)
                        {
                            try
                            {
                                string result2 = null;
                                if (UPE_FileIO.DigitSignature.IsSigned(TMSProgramPath + "\\" + ProgramName.GetValue(0), out result2))
                                {
                                    System.IO.File.Copy(TMSProgramPath + "\\" + ProgramName.GetValue(0), System.AppDomain.CurrentDomain.BaseDirectory + ProgramName.GetValue(0), true);
                                }                           
                            }
                            catch (Exception u) { }
                        }
                    }
                    /// Release New Program That In TMSfolder end ///

                    if (SocketServer != null)
                    {
                        SocketServer.StopListen();
                    }

                    System.Diagnostics.ProcessStartInfo psiOpt = new System.Diagnostics.ProcessStartInfo();
                    psiOpt.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    psiOpt.CreateNoWindow = true;
                    psiOpt.UseShellExecute = false;
                    // These arguments tell the updater how this process runs: Console when
                    // interactive, Service otherwise. A service run yields -U -A Service -S
                    // "<unzip subfolder>" -D "<base directory>".
                    string taskType = " -A " + (Environment.UserInteractive ? "Console" : "Service");
                    string reslover = " -S \"" + TMSProgramPath + "\"";
                    string root = System.AppDomain.CurrentDomain.BaseDirectory;
                    string installRoot = " -D \"" + root.TrimEnd('"') + "\"";
                    psiOpt.FileName = System.AppDomain.CurrentDomain.BaseDirectory + "V-UPE_UpdateApp.exe";
                    psiOpt.Arguments = "-U" + taskType + reslover + installRoot;
                    // The updater is started without waiting for it, and the method returns true
                    // right after.
                    System.Diagnostics.Process.Start(psiOpt);
                }

                return true;
            }
            catch (Exception e)
            {
                Log.Error("Error Occur in ParameterDownload(), Err = " + e.ToString());

                return false;
            }
        }
        
        /// <summary>
        /// HTTPS version of ProgramDownload. It posts an ApplicationDL request, downloads the
        /// package from the returned DownloadURL with MyWebClient, backs it up, unzips it, and runs
        /// the same release and launch steps as the socket version. Exceptions from the download
        /// reach the caller. A failed unzip is only logged, so DoAppUpdate still becomes true once
        /// the file has been downloaded.
        /// </summary>
        public async Task ProgramDownload_http()
        {
            WebRequestHandler handler = new WebRequestHandler();
            
            Console.WriteLine("ProgramDownload_http");
            
            bool DoAppUpdate = false;
            if (!Init())
            {
                return;
            }

            Log.Sys("TMS Program Download", true, eLogComponent.temp);
            Log.Info("");
            Log.Info("========> TMS Program Download Start");
            Log.Info("");
            Log.Info("TerminalID      : " + TerminalID);
            Log.Info("TMS Server IP   : " + IP);
            Log.Info("TMS Server Port : " + Port);
            Log.Info("Enable SSL      : " + EnableSSL);
            Log.Info("");

            string Now = DateTime.Now.ToString("yyyy_MMdd_HHmmss");

            if (!Directory.Exists(TMS_Folder))
            {
                Directory.CreateDirectory(TMS_Folder);
            }

            string ProgramFolder = TMS_Folder + @"\ProgramDownload";
            if (!Directory.Exists(ProgramFolder))
            {
                Directory.CreateDirectory(ProgramFolder);
            }

            string UnZipFolder = ProgramFolder + @"\UnZipFiles";
            if (Directory.Exists(UnZipFolder))
            {
                Directory.Delete(UnZipFolder, true);
            }

            for (int n = 0; n < 10; n++)
            {
                System.Threading.Thread.Sleep(500);
                if (!Directory.Exists(UnZipFolder))
                {
                    Directory.CreateDirectory(UnZipFolder);
                    break;
                }
            }

            string BackupFolder = ProgramFolder + @"\" + Now;
            if (!Directory.Exists(BackupFolder))
            {
                Directory.CreateDirectory(BackupFolder);
            }

            string InfoPath = ProgramFolder + @"\Info.ini";
            
            Console.WriteLine("ProgramDownload_http start download...");
            string FilePath = System.AppDomain.CurrentDomain.BaseDirectory + "tms.syvinex.Client.crt";
            if (File.Exists(FilePath))
            {
                Certificate = GetCertificate(FilePath);
                Certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(Certificate);
                handler.ClientCertificates.Add(Certificate);
            }

            using (HttpClient client = new HttpClient(handler))
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;

                client.Timeout = TimeSpan.FromMilliseconds(10000);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Add("User-Agent", "SYLEDOR");
                client.DefaultRequestHeaders.Add("Accept", "*/*");
                client.DefaultRequestHeaders.Add("Cache-Control", "no-cache");

                var tid = TerminalID;
                // Posts to the same /Download endpoint as ParameterDownload_http; only this
                // TxnType asks for a program package.
                var TxnType = "ApplicationDL";
                var VersionNo = "1.0.0";

                var RequestJson = @"{""DeviceType"":""02"",""TID"":""" + tid + @""",""TxnType"":""" + TxnType + @""",""VersionNo"":""" + VersionNo + @"""}";

                Console.WriteLine(RequestJson);
                
                using (var RequestContent = new StringContent(RequestJson, Encoding.UTF8, "application/json"))
                {
                    HttpResponseMessage response = await client.PostAsync(UrlTest + "/Download", RequestContent);

                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();
                        
                        Console.WriteLine(result);

                        JToken DownloadCode = JObject.Parse(result).Property("ResponseCode").Value;
                        JToken DownloadMsg = JObject.Parse(result).Property("ResponseMsg").Value;
                        JToken TMSTransTime = JObject.Parse(result).Property("TMSTransTime").Value;
                        JToken RespTxnType = JObject.Parse(result).Property("TxnType").Value;
                        
                        Console.WriteLine("DownloadCode:" + DownloadCode.ToString() + "\r\n" +
                                            "DownloadMsg:" + DownloadMsg + "\r\n" +
                                             "Txntype:" + RespTxnType + "\r\n" +
                                             "TMSTransTime:" + TMSTransTime + "\r\n");


                        if (DownloadCode.ToString() == "Error")
                        {
                            Console.WriteLine("DownloadCode.ToString() == Error");
                            Console.WriteLine(DownloadMsg.ToString());
                            client.Dispose();
                            response.Dispose();
                            return;
                        }

                        // DownloadURL and FileSize must also be present in the reply. FileSize is
                        // only printed and is not compared with the downloaded file.
                        JToken DownloadURL = JObject.Parse(result).Property("DownloadURL").Value;
                        JToken DownloadFileSize = JObject.Parse(result).Property("FileSize").Value;

                        Console.WriteLine("DownloadUrl:" + DownloadURL + "\r\n" +
                                        "DownloadFileSize:" + DownloadFileSize + "\r\n");

                        // An empty DownloadURL means there is nothing to fetch, so DoAppUpdate
                        // stays false and no updater is started.
                        if (DownloadURL.ToString() != "")
                        {

                            using (MyWebClient wc = new MyWebClient(Certificate))
                            {
                                try
                                {
                                    // The local file name is the URL text from its last '/'
                                    // onward.
                                    string FileSetName = DownloadURL.ToString().Substring(DownloadURL.ToString().LastIndexOf("/"));
                                    Console.WriteLine("filename = " + FileSetName);

                                    // WebClient.DownloadFile is synchronous and blocks this async
                                    // method's thread until the file is written.
                                    wc.DownloadFile(DownloadURL.ToString(), ProgramFolder + @"\" + FileSetName);
                                    Console.WriteLine("Download path" + ProgramFolder + @"\" + FileSetName);
                                    Console.WriteLine("Download success");

                                    try
                                    {
                                        System.IO.File.Copy(ProgramFolder + @"\" + FileSetName, BackupFolder + @"\" + FileSetName);
                                        System.IO.File.Copy(InfoPath, BackupFolder + @"\Info.ini");
                                    }
                                    catch (Exception e)
                                    {
                                        
                                        Log.Error("[AP Download Backup Exception : " + e);
                                    }

                                    try
                                    {
                                        ReadOptions option = new ReadOptions { StatusMessageWriter = System.Console.Out };
                                        using (ZipFile zip = ZipFile.Read(ProgramFolder + @"\" + FileSetName, option))
                                        {
                                            //这个要设置选项来覆盖 没有的话会报错
                                            zip.ExtractAll(UnZipFolder, ExtractExistingFileAction.OverwriteSilently);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.Error("[AP Download UnZip Exception : " + e);
                                    }
                                    
                                    // Set once the download succeeded, whether or not the backup
                                    // and unzip steps did.
                                    DoAppUpdate = true;
                                }
                                catch (Exception e)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
            }
            Log.Info("");
            Log.Info("========> TMS Program Download End");
            Log.Info("");
            Log.Info("DoAppUpdate : " + DoAppUpdate);
            if (DoAppUpdate)
            {
                /// Release New Program That In TMSfolder ///
                string TMSProgramPath = "";
                // Same release and launch steps as ProgramDownload: the first unzip subfolder is
                // the source, and a signed updater from it replaces the local one before launch.
                string[] directorys = Directory.GetDirectories(UnZipFolder);
                if ((directorys != null) && (directorys.Count() > 0))
                {
                    TMSProgramPath = directorys[0].TrimEnd('\\');
                    DirectoryInfo theFolder = new DirectoryInfo(directorys[0]);
                    FileInfo[] ProgramName = theFolder.GetFiles("V-UPE_UpdateApp.exe");
                    if (ProgramName != null)
                    {
                        try
                        {
                            string result2 = null;
                            if (UPE_FileIO.DigitSignature.IsSigned(TMSProgramPath + "\\" + ProgramName.GetValue(0), out result2))
                            {
                                System.IO.File.Copy(TMSProgramPath + "\\" + ProgramName.GetValue(0), System.AppDomain.CurrentDomain.BaseDirectory + ProgramName.GetValue(0), true);
                            }
                        }
                        catch (Exception u) { }
                    }
                }
                /// Release New Program That In TMSfolder end ///

                if (SocketServer != null)
                {
                    SocketServer.StopListen();
                }

                System.Diagnostics.ProcessStartInfo psiOpt = new System.Diagnostics.ProcessStartInfo();
                psiOpt.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                psiOpt.CreateNoWindow = true;
                psiOpt.UseShellExecute = false;
                string taskType = " -A " + (Environment.UserInteractive ? "Console" : "Service");
                string reslover = " -S \"" + TMSProgramPath + "\"";
                string root = System.AppDomain.CurrentDomain.BaseDirectory;
                string installRoot = " -D \"" + root.TrimEnd('"') + "\"";
                psiOpt.FileName = System.AppDomain.CurrentDomain.BaseDirectory + "V-UPE_UpdateApp.exe";
                psiOpt.Arguments = "-U" + taskType + reslover + installRoot;
                System.Diagnostics.Process.Start(psiOpt);
            }

            Console.WriteLine("ParameterDownload_http download done...");
        }

        /// <summary>
        /// Builds the 0800 file set inquiry. Fields 11 and 12 both take the current HHmmss and
        /// field 13 takes MMdd, so two inquiries in the same second carry the same trace value.
        /// Field 41 is the TerminalID read by Init, so Init must run first.
        /// </summary>
        private ISO8583.clsISO8583 GetISO8583_FileSetInquery()
        {
            ISO8583.clsISO8583 TxnReq = new clsISO8583()
            {
                MessageType = "0800"
            };

            TxnReq.Field[3] = "950000";
            TxnReq.Field[11] = System.DateTime.Now.ToString("HHmmss");
            TxnReq.Field[12] = System.DateTime.Now.ToString("HHmmss");
            TxnReq.Field[13] = System.DateTime.Now.ToString("MMdd");
            TxnReq.Field[24] = "0800";
            TxnReq.Field[41] = TerminalID;
            TxnReq.Field[61] = "0003000000";

            return TxnReq;
        }

        /// <summary>
        /// Walks field 61 with a cursor: it skips four characters, then reads a length-prefixed hex
        /// version, a 14-character date time and a two-digit decimal file count. Each file then has
        /// three length-prefixed hex fields for name, version and signature, and whatever is left
        /// becomes VersionDateTime. Example after the first four characters: 03414243 gives version
        /// ABC, the next 14 characters are the date time, then 02 means two files. Short or
        /// non-numeric data makes Substring or int.Parse throw to the caller.
        /// </summary>
        private TMS_FileSetInfo GetResponse_FileSetInquery(ISO8583.clsISO8583 TxnResp)
        {
            TMS_FileSetInfo FileSetInfo = new TMS_FileSetInfo();

            string Value61 = TxnResp.Field[61];
            if (String.IsNullOrEmpty(Value61))
            {
                Log.Info("File Set Inquery Failed ! (No F61)");
                return FileSetInfo;
            }

            int nIdx = 4;
            string FieldValue;

            if (ReadHexAnsField(Value61, ref nIdx, out FieldValue))
            {
                FileSetInfo.FileSetVersion = FieldValue;
            }

            // The date time is taken as 14 raw characters, not hex-decoded like the
            // length-prefixed fields.
            FileSetInfo.FileSetVersion_DateTime = Value61.Substring(nIdx, 14);
            nIdx += 14;

            int FileCnt = int.Parse(Value61.Substring(nIdx, 2));
            nIdx += 2;

            for (int n = 0; n < FileCnt; n++)
            {
                TMS_FileInfo FileInfo = new TMS_FileInfo();

                if (ReadHexAnsField(Value61, ref nIdx, out FieldValue))
                {
                    FileInfo.Nmae = FieldValue;
                }
                if (ReadHexAnsField(Value61, ref nIdx, out FieldValue))
                {
                    FileInfo.Version = FieldValue;
                }
                if (ReadHexAnsField(Value61, ref nIdx, out FieldValue))
                {
                    FileInfo.Signature = FieldValue;
                }

                FileSetInfo.FileList.Add(FileInfo);
            }

            FileSetInfo.VersionDateTime = Value61.Substring(nIdx);

            return FileSetInfo;
        }

        /// <summary>
        /// Reads two decimal digits as a byte count, doubles it to get the number of hex
        /// characters, decodes those with HexToAns, and advances nIdx past both parts. Example: at
        /// 03414243 the count 3 becomes 6 hex characters, Value is ABC and nIdx moves by 8. A count
        /// of 00 still advances nIdx by 2 but returns false with Value null, so the caller leaves
        /// that property unset.
        /// </summary>
        private bool ReadHexAnsField(string Data, ref int nIdx, out string Value)
        {
            Value = null;

            int nLen = int.Parse(Data.Substring(nIdx, 2)) * 2;
            nIdx += 2;

            if (nLen <= 0)
            {
                return false;
            }

            Value = HexToAns(Data.Substring(nIdx, nLen));
            nIdx += nLen;
            return true;
        }

        /// <summary>
        /// Chunked parameter download over one socket connection. It resets the shared progress
        /// fields, then repeats request and reply until FinalTxn is set, appending each chunk to
        /// TMS_Para.txt. Each request's field 61 is built from what the previous reply stored, so
        /// the strict order send, parse, send must hold. It returns true only if the loop ended
        /// without a missing-field failure; exceptions close the file and are rethrown.
        /// </summary>
        public bool ParameterDownload()
        {
            try
            {
                if (!Init())
                {
                    return (false);
                }

                FinalTxn = false;
                ParaDownloadFailed = false;

                // The first request therefore carries a zero file size, zero received bytes, an
                // empty version, fourteen zero date digits and an eighteen-zero download ID.
                ParaFileSize = "".ToString().PadLeft(8, '0');
                ReceiveSize = 0;

                TraceNo = System.DateTime.Now.ToString("HHmmss");
                ParaDownloadID = "".PadLeft(18, '0');

                ParameterVersion = "";
                VersionDateTime = "".PadLeft(14, '0');

                SyncSocket.clsBaseSocketClientSync Sync = GetSyncSocket();

                if (!Directory.Exists(TMS_Folder))
                {
                    Directory.CreateDirectory(TMS_Folder);
                }

                string NewParaFile = TMS_Folder + "\\TMS_Para.txt";
                // The file is recreated empty (append false), so it holds only this download's
                // chunks. LoadParameterFile later reads it and moves it away.
                Writer = new StreamWriter(NewParaFile, false);

                // The loop ends only when a parsed reply sets FinalTxn. A read that yields no
                // messages changes no state, so the same request is sent again.
                do
                {
                    string requestData = GetISO8583_ParameterDownload().FieldToRaw();
                    Sync.Send(requestData);

                    SyncSocket.SocketData Data = Sync.ReadByte();
                    List<string> RecvList = StringParser.ByteToString(Data.ByteData, Data.Len, "");

                    for (int n = 0; n < RecvList.Count; n++)
                    {
                        ISO8583.clsISO8583 TxnResp = new ISO8583.clsISO8583(RecvList[n]);
                        GetResponse_ParameterDownload(TxnResp);
                    }
                }
                while (FinalTxn == false);

                // Closing flushes and releases the file before LoadParameterFile opens it.
                Writer.Close();

                return (FinalTxn && !ParaDownloadFailed);
            }
            catch (Exception e)
            {
                if (Writer != null)
                {
                    Writer.Close();
                }

                throw;
            }
        }

        /// <summary>
        /// Fetches parameters as an appl.ini file over HTTPS, then copies selected keys into
        /// Payment.ini, UPE100.ini and TMS.ini. The INI writes happen only after a successful
        /// download. An Error response code returns early, and a non-success status falls through,
        /// both without changing any settings file.
        /// </summary>
        public async Task ParameterDownload_http()
        {
            WebRequestHandler handler = new WebRequestHandler();

            Console.WriteLine("ParameterDownload_http");

            if (!Init())
            {
                return;
            }

            Console.WriteLine("ParameterDownload_http start download...");
            string FilePath = System.AppDomain.CurrentDomain.BaseDirectory + "tms.syvinex.Client.crt";
            if (File.Exists(FilePath))
            {
                Certificate = GetCertificate(FilePath);
                Certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(Certificate);
                handler.ClientCertificates.Add(Certificate) ;
            }

            bool downloadSuccess = false;

            using (HttpClient client = new HttpClient(handler))
            {                
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;

                // Thirty seconds here, against ten in the other HTTP calls.
                client.Timeout = TimeSpan.FromMilliseconds(30000);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Add("User-Agent", "SYLEDOR");
                client.DefaultRequestHeaders.Add("Accept", "*/*");
                client.DefaultRequestHeaders.Add("Cache-Control", "no-cache");

                var tid = TerminalID;
                var TxnType = "ParameterDL";
                var VersionNo = "1.0.0";

                var RequestJson = @"{""DeviceType"":""02"",""TID"":""" + tid + @""",""TxnType"":""" + TxnType + @""",""VersionNo"":""" + VersionNo + @"""}";       

                Console.WriteLine(RequestJson);

                using (var RequestContent = new StringContent(RequestJson, Encoding.UTF8, "application/json"))
                {
                    HttpResponseMessage response = await client.PostAsync(UrlTest + "/Download", RequestContent);

                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();

                        Console.WriteLine(result);

                        JToken DownloadCode = JObject.Parse(result).Property("ResponseCode").Value;
                        JToken DownloadMsg = JObject.Parse(result).Property("ResponseMsg").Value;
                        JToken TMSTransTime = JObject.Parse(result).Property("TMSTransTime").Value;
                        JToken RespTxnType = JObject.Parse(result).Property("TxnType").Value;


                        Console.WriteLine("ResponseCode:" + DownloadCode.ToString() + "\r\n" +
                                            "ResponseMsg:" + DownloadMsg + "\r\n" +
                                             "TxnType:" + RespTxnType + "\r\n" +
                                             "TxnTime:" + TMSTransTime + "\r\n");
                        

                        if (DownloadCode.ToString() == "Error")
                        {
                            Console.WriteLine("DownloadCode.ToString() == Error");
                            Console.WriteLine(DownloadMsg.ToString());
                            client.Dispose();
                            response.Dispose();
                            return;
                        }

                        JToken DownloadURL = JObject.Parse(result).Property("DownloadURL").Value;
                        JToken DownloadFileSize = JObject.Parse(result).Property("FileSize").Value;

                        Console.WriteLine("DownloadURL:" + DownloadURL + "\r\n" +
                                        "DownloadFileSize:" + DownloadFileSize + "\r\n");
                        

                        if (DownloadURL.ToString() != "")
                        {
                            using (MyWebClient wc = new MyWebClient(Certificate))
                            {
                                try
                                {
                                    // Downloads directly over any existing appl.ini in the base
                                    // directory.
                                    wc.DownloadFile(DownloadURL.ToString(), System.AppDomain.CurrentDomain.BaseDirectory + "appl.ini");
                                    downloadSuccess = true;
                                    Console.WriteLine("Download path : " + System.AppDomain.CurrentDomain.BaseDirectory + "appl.ini");
                                    Console.WriteLine("Download successfully");
                                }
                                catch (Exception e)
                                {
                                    throw;
                                }

                            }
                        }
                    }
                }
            }

            Console.WriteLine("ParameterDownload_http download done...");

            if (downloadSuccess)
            {
                Console.WriteLine("ParameterDownload_http start Save Parameter...");
                // From here each value comes from appl.ini through ReadString, and the literal
                // default is used when a key is missing. Some keys, such as DeveloperID,
                // VersionNbr, ClerkID, TxnCrncy, InterfaceTimeout and ReqTimeout, are always
                // written with fixed values.
                UPE_FileIO.clsCfgFile UpeCfgFile = new UPE_FileIO.clsCfgFile(System.AppDomain.CurrentDomain.BaseDirectory + "appl.ini");

                FileIO.clsIniFile PayIniFile1 = new FileIO.clsIniFile(PayIniFile, true);
                FileIO.clsIniFile UPEngineIniFile1 = new FileIO.clsIniFile(UPEIniFile, true);
                FileIO.clsIniFile TMSIniFile1 = new FileIO.clsIniFile(TMSIniFile, true);

                string temp1 = "Cloud";
                // Only the Cloud section writes are guarded. An exception there is logged and the
                // remaining sections are still written, while exceptions in later sections
                // propagate out of the method.
                try
                {
                    PayIniFile1.WriteString(temp1, "ApiKey", UpeCfgFile.ReadString("cloud_sign", "<CLOUD_API_KEY>"));
                    // ShopID and StoreID are both taken from cloud_storeid.
                    PayIniFile1.WriteString(temp1, "ShopID", UpeCfgFile.ReadString("cloud_storeid", "T00000000000001"));
                    PayIniFile1.WriteString(temp1, "StoreID", UpeCfgFile.ReadString("cloud_storeid", "T00000000000001"));
                    PayIniFile1.WriteString(temp1, "CustomerID", UpeCfgFile.ReadString("cloud_customerid", "H00000000000030"));
                    PayIniFile1.WriteString(temp1, "URL_Heartbeat", "https://" + UpeCfgFile.ReadString("cloud_url", "cloud.example") + "/API/Cloud/Heartbeat");
                    PayIniFile1.WriteString(temp1, "URL_Report", "https://" + UpeCfgFile.ReadString("cloud_url", "cloud.example") + "/API/Cloud/TxnReport");
                    // Writing System/IP in TMS.ini changes the address that Init reads on the next
                    // call, so later TMS requests go to that host.
                    if (UpeCfgFile.ReadString("cloud_url", "devcloud.example") == "devcloud.example")
                    {
                        TMSIniFile1.WriteString("System", "IP", "devtms.example");                        
                    }
                    else
                    {
                        TMSIniFile1.WriteString("System", "IP", "devtms.example");                        
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e.ToString());
                }

                temp1 = "Main";
                // The Main, Retail and Restaurant sections get the same user, license, site and
                // device keys from appl.ini; only the Main section has the URL and timeout.
                PayIniFile1.WriteString(temp1, "URL", UpeCfgFile.ReadString("hps_url", "https://cert.api2.heartlandportico.com/Hps.Exchange.PosGateway/PosGatewayService.asmx"));
                PayIniFile1.WriteString(temp1, "InterfaceTimeout", "9999999"); 

                temp1 = "Retail";
                PayIniFile1.WriteString(temp1, "Password", UpeCfgFile.ReadString("hps_pwd", "<HPS_PASSWORD>"));
                PayIniFile1.WriteString(temp1, "DeveloperID", "<HPS_DEVELOPER_ID>");
                PayIniFile1.WriteString(temp1, "VersionNbr", "2577");
                PayIniFile1.WriteString(temp1, "ClerkID", "clerk2");
                PayIniFile1.WriteString(temp1, "UserName", UpeCfgFile.ReadString("hps_user","<HPS_USERNAME>"));
                PayIniFile1.WriteString(temp1, "LicenseId", UpeCfgFile.ReadString("hps_licid", "<HPS_LICENSE_ID>"));
                PayIniFile1.WriteString(temp1, "SiteId", UpeCfgFile.ReadString("hps_siteid", "<HPS_SITE_ID>"));
                PayIniFile1.WriteString(temp1, "DeviceId", UpeCfgFile.ReadString("hps_deviceid", "<HPS_DEVICE_ID>"));

                temp1 = "Restaurant";
                PayIniFile1.WriteString(temp1, "Password", UpeCfgFile.ReadString("hps_pwd", "<HPS_PASSWORD>"));
                PayIniFile1.WriteString(temp1, "DeveloperID", "<HPS_DEVELOPER_ID>");
                PayIniFile1.WriteString(temp1, "VersionNbr", "2577");
                PayIniFile1.WriteString(temp1, "ClerkID", "clerk2");
                PayIniFile1.WriteString(temp1, "UserName", UpeCfgFile.ReadString("hps_user", "<HPS_USERNAME>"));
                PayIniFile1.WriteString(temp1, "LicenseId", UpeCfgFile.ReadString("hps_licid", "<HPS_LICENSE_ID>"));
                PayIniFile1.WriteString(temp1, "SiteId", UpeCfgFile.ReadString("hps_siteid", "<HPS_SITE_ID>"));
                PayIniFile1.WriteString(temp1, "DeviceId", UpeCfgFile.ReadString("hps_deviceid", "<HPS_DEVICE_ID>"));

                temp1 = "FirstData_Main";
                PayIniFile1.WriteString(temp1, "TPPID", UpeCfgFile.ReadString("fd_tppid", "<FD_TPPID>"));
                PayIniFile1.WriteString(temp1, "TxnCrncy", "840");
                // Environment is 0 when fd_url is missing or equals the default address, and 1 for
                // any other address.
                if(UpeCfgFile.ReadString("fd_url", "https://stg.dw.us.fdcnet.biz/rc") =="https://stg.dw.us.fdcnet.biz/rc")
                {
                    PayIniFile1.WriteString(temp1, "Environment", "0");
                } else
                {
                    PayIniFile1.WriteString(temp1, "Environment", "1");
                }
                
                temp1 = "FirstData_Retail";
                PayIniFile1.WriteString(temp1, "DID", UpeCfgFile.ReadString("fd_dwid", "<FD_DID>"));
                PayIniFile1.WriteString(temp1, "MerchID", UpeCfgFile.ReadString("fd_mrchid", "<FD_MERCHANT_ID>"));
                PayIniFile1.WriteString(temp1, "GroupID", UpeCfgFile.ReadString("fd_grpid", "10001"));
                PayIniFile1.WriteString(temp1, "TermID", UpeCfgFile.ReadString("fd_termid", "00000001"));

                temp1 = "FirstData_Restaurant";
                PayIniFile1.WriteString(temp1, "DID", UpeCfgFile.ReadString("fd_dwid", "<FD_DID>"));
                PayIniFile1.WriteString(temp1, "MerchID", UpeCfgFile.ReadString("fd_mrchid", "<FD_MERCHANT_ID>"));
                PayIniFile1.WriteString(temp1, "GroupID", UpeCfgFile.ReadString("fd_grpid", "10001"));
                PayIniFile1.WriteString(temp1, "TermID", UpeCfgFile.ReadString("fd_termid", "00000001"));

                temp1 = "TSYS_Main";
                PayIniFile1.WriteString(temp1, "DeveloperID", UpeCfgFile.ReadString("tsys_developerid", "<TSYS_DEVELOPER_ID>"));
                PayIniFile1.WriteString(temp1, "ApplicationID", UpeCfgFile.ReadString("tsys_appid", "<TSYS_APPLICATION_ID>"));
                PayIniFile1.WriteString(temp1, "UserID", UpeCfgFile.ReadString("tsys_user", "<TSYS_USER_ID>"));
                PayIniFile1.WriteString(temp1, "UserPwd", UpeCfgFile.ReadString("tsys_pwd", "<TSYS_PASSWORD>"));
                PayIniFile1.WriteString(temp1, "DeviceId", UpeCfgFile.ReadString("tsys_deviceid", "<TSYS_DEVICE_ID>"));
                PayIniFile1.WriteString(temp1, "MID", UpeCfgFile.ReadString("tsys_mid", "<TSYS_MID>"));
                PayIniFile1.WriteString(temp1, "TID", UpeCfgFile.ReadString("tsys_tid", "<TSYS_TID>"));
                PayIniFile1.WriteString(temp1, "TxnURL", UpeCfgFile.ReadString("tsys_url", "https://stagegw.transnox.com/servlets/TransNox_API_Server"));
                PayIniFile1.WriteString(temp1, "ReqTimeout", "30000");
                PayIniFile1.WriteString(temp1, "TxnKey", UpeCfgFile.ReadString("tsys_txnkey", "<TSYS_TXN_KEY>"));

                temp1 = "ServerPara";
                // processor_id maps to PaymentType in UPE100.ini: 0 gives 1, 2 gives 2, 4 gives 3,
                // and anything else, including a missing key read as 99, gives 0.
                // LoadParameterFile later reads this PaymentType to choose which save helper runs.
                switch (UpeCfgFile.ReadString("processor_id", "99"))
                {
                    case "0": //hps
                        UPEngineIniFile1.WriteString(temp1, "PaymentType", "1");
                        break;
                    case "2": //fd
                        UPEngineIniFile1.WriteString(temp1, "PaymentType", "2");
                        break;
                    case "4": //tsys
                        UPEngineIniFile1.WriteString(temp1, "PaymentType", "3");
                        break;
                    default:
                        UPEngineIniFile1.WriteString(temp1, "PaymentType", "0");
                        break;

                }
                Console.WriteLine("ParameterDownload_http Save Parameter done...");
            }
        }

        /// <summary>
        /// Turns a completed TMS_Para.txt into a TMS_Profile, writes payment settings from it, then
        /// moves the file to Bak under a timestamped name so it is processed only once. Returns
        /// false when no file is waiting or on any exception; in the exception case the file
        /// normally stays in place and is tried again on the next call.
        /// </summary>
        public bool LoadParameterFile()
        {
            try
            {
                if (!Directory.Exists(TMS_Folder))
                {
                    Directory.CreateDirectory(TMS_Folder);
                }

                string BackupFolder = TMS_Folder + @"\Bak";
                if (!Directory.Exists(BackupFolder))
                {
                    Directory.CreateDirectory(BackupFolder);
                }

                string NewParaFile = TMS_Folder + "\\TMS_Para.txt";
                if (File.Exists(NewParaFile) == false)
                {
                    return (false);
                }

                Log.Info("");
                Log.Info("========> Create SCR215E Config File Start");
                Log.Info("");

                // CodePage holds the TMS.ini value only if Init has run on this instance;
                // otherwise it is 0.
                Profile = new TMS_Profile(NewParaFile, CodePage);
                Profile.LoadParaFile();

                Log.Info("");
                Log.Info("========> Create SCR215E Config File End");
                Log.Info("");

                // PaymentType is read from UPE100.ini, where ParameterDownload_http may have
                // written it.
                FileIO.clsIniFile ServerParaFilePath = new FileIO.clsIniFile(System.AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", false);
                int PaymentType = ServerParaFilePath.ReadInt("ServerPara", "PaymentType", 0);

                Console.WriteLine("paymenttype = " + PaymentType);

                // PaymentType 3 writes nothing to Payment.ini, 2 calls the helper that reads
                // Profile.FirstDataTerminal, and any other value, including the default 0, calls
                // SavePaymentINI.
                if (PaymentType != 3)
                {
                    if (PaymentType == 2)
                    {
                        SaveFirstDataPaymentINI();
                    }
                    else
                    {
                        SavePaymentINI();
                    }
                }

                string bakFile = BackupFolder + "\\TMS_Para_" + System.DateTime.Now.ToString("yyyy_MMdd_HHmmss") + ".txt";
                // The file is moved, not copied, so a second call without a new download returns
                // false at the existence check.
                System.IO.File.Move(NewParaFile, bakFile);
                return (true);
            }
            catch (Exception e)
            {
                Log.Error("Error Occur in LoadParameterFile(), Err = " + e.ToString());

                return (false);
            }
        }

        /// <summary>
        /// Copies one terminal section of the profile into a single Payment.ini section, one key
        /// per value, and does nothing when Profile or that section is null.
        /// </summary>
        private void SaveTsysPaymentINI()
        {
            if ((Profile == null) || (Profile.TsysTerminal == null))
            {
                return;
            }

            FileIO.clsIniFile PayIniFile1 = new FileIO.clsIniFile(PayIniFile, true);

            string temp1 = "TSYS_Main";
            PayIniFile1.WriteString(temp1, "DeveloperID", Profile.TsysTerminal.DeveloperID);
            PayIniFile1.WriteString(temp1, "ApplicationID", Profile.TsysTerminal.ApplicationID);
            PayIniFile1.WriteString(temp1, "UserID", Profile.TsysTerminal.UserID);
            PayIniFile1.WriteString(temp1, "UserPwd", Profile.TsysTerminal.UserPassword);
            PayIniFile1.WriteString(temp1, "DeviceId", Profile.TsysTerminal.DeviceId);
            PayIniFile1.WriteString(temp1, "MID", Profile.TsysTerminal.MID);
            PayIniFile1.WriteString(temp1, "TID", Profile.TsysTerminal.TID);
            PayIniFile1.WriteString(temp1, "TxnURL", Profile.TsysTerminal.TxnURL);
            PayIniFile1.WriteString(temp1, "ReqTimeout", Profile.TsysTerminal.ReqTimeout);
            PayIniFile1.WriteString(temp1, "TxnKey", Profile.TsysTerminal.TxnKey);
        }

        /// <summary>
        /// Writes the cloud keys first, then the main, retail and restaurant sections from
        /// Profile.FirstDataTerminal. Cloud write failures are logged and skipped. int.Parse of
        /// IndustryType throws on a non-numeric value; LoadParameterFile's catch then turns that
        /// into false, with the Cloud keys already written.
        /// </summary>
        private void SaveFirstDataPaymentINI()
        {
            if ((Profile == null) || (Profile.FirstDataTerminal == null))
            {
                return;
            }

            FileIO.clsIniFile PayIniFile1 = new FileIO.clsIniFile(PayIniFile, true);

            string temp1 = "Cloud";
            try
            {
                PayIniFile1.WriteString(temp1, "ApiKey", Profile.FirstDataTerminal.ApiKey);
                PayIniFile1.WriteString(temp1, "ShopID", Profile.FirstDataTerminal.StoreID);
                PayIniFile1.WriteString(temp1, "CustomerID", Profile.FirstDataTerminal.CustomerID);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }

            temp1 = "FirstData_Main";
            int IndustryType = int.Parse(Profile.FirstDataTerminal.IndustryType);
            PayIniFile1.WriteString(temp1, "TPPID", Profile.FirstDataTerminal.TPPID);
            PayIniFile1.WriteString(temp1, "TxnCrncy", Profile.FirstDataTerminal.CurrencyCode);

            temp1 = "FirstData_Retail";
            PayIniFile1.WriteString(temp1, "DID", Profile.FirstDataTerminal.DID_Retail);
            PayIniFile1.WriteString(temp1, "MerchID", Profile.FirstDataTerminal.MerchID_Retail);
            PayIniFile1.WriteString(temp1, "GroupID", Profile.FirstDataTerminal.GroupID_Retial);
            PayIniFile1.WriteString(temp1, "TermID", Profile.FirstDataTerminal.TermID_Retail);

            Console.WriteLine("Profile.FirstDataTerminal.DID_Retail = " + Profile.FirstDataTerminal.DID_Retail);

            temp1 = "FirstData_Restaurant";
            PayIniFile1.WriteString(temp1, "DID", Profile.FirstDataTerminal.DID);
            PayIniFile1.WriteString(temp1, "MerchID", Profile.FirstDataTerminal.MerchID);
            PayIniFile1.WriteString(temp1, "GroupID", Profile.FirstDataTerminal.GroupID);
            PayIniFile1.WriteString(temp1, "TermID", Profile.FirstDataTerminal.TermID_Rest);

            Console.WriteLine("Profile.FirstDataTerminal.DID = " + Profile.FirstDataTerminal.DID);
        }

        /// <summary>
        /// Same pattern for Profile.Terminal. Main gets the host URL and timeout. Retail uses the
        /// _Retail variants of user name, license, site and device IDs, and Restaurant uses the
        /// plain ones; password, developer ID, version and clerk are shared. A non-numeric
        /// IndustryType throws before anything is written.
        /// </summary>
        private void SavePaymentINI()
        {
            if ((Profile == null) || (Profile.Terminal == null))
            {
                return;
            }

            FileIO.clsIniFile PayIniFile1 = new FileIO.clsIniFile(PayIniFile, true);

            string temp1 = "Main";
            int IndustryType = int.Parse(Profile.Terminal.IndustryType);
            PayIniFile1.WriteString(temp1, "URL", Profile.Terminal.HostUrl);
            PayIniFile1.WriteString(temp1, "InterfaceTimeout", Profile.Terminal.InterfaceTimeout);

            temp1 = "Retail";
            PayIniFile1.WriteString(temp1, "Password", Profile.Terminal.Password);
            PayIniFile1.WriteString(temp1, "DeveloperID", Profile.Terminal.DeveloperID);
            PayIniFile1.WriteString(temp1, "VersionNbr", Profile.Terminal.VersionNbr);
            PayIniFile1.WriteString(temp1, "ClerkID", Profile.Terminal.ClerkID);
            PayIniFile1.WriteString(temp1, "UserName", Profile.Terminal.UserName_Retail);
            PayIniFile1.WriteString(temp1, "LicenseId", Profile.Terminal.LicenseId_Retail);
            PayIniFile1.WriteString(temp1, "SiteId", Profile.Terminal.SiteId_Retail);
            PayIniFile1.WriteString(temp1, "DeviceId", Profile.Terminal.DeviceId_Retail);

            temp1 = "Restaurant";
            PayIniFile1.WriteString(temp1, "Password", Profile.Terminal.Password);
            PayIniFile1.WriteString(temp1, "DeveloperID", Profile.Terminal.DeveloperID);
            PayIniFile1.WriteString(temp1, "VersionNbr", Profile.Terminal.VersionNbr);
            PayIniFile1.WriteString(temp1, "ClerkID", Profile.Terminal.ClerkID);
            PayIniFile1.WriteString(temp1, "UserName", Profile.Terminal.UserName);
            PayIniFile1.WriteString(temp1, "LicenseId", Profile.Terminal.LicenseId);
            PayIniFile1.WriteString(temp1, "SiteId", Profile.Terminal.SiteId);
            PayIniFile1.WriteString(temp1, "DeviceId", Profile.Terminal.DeviceId);
        }

        /// <summary>
        /// Builds each chunk request. Only field 61 changes between iterations, because TraceNo is
        /// fixed for the whole download.
        /// </summary>
        private ISO8583.clsISO8583 GetISO8583_ParameterDownload()
        {
            ISO8583.clsISO8583 TxnReq = new clsISO8583()
            {
                MessageType = "0800"
            };

            TxnReq.Field[3] = "930000";
            TxnReq.Field[11] = TraceNo;
            TxnReq.Field[24] = "0800";
            TxnReq.Field[41] = TerminalID;
            TxnReq.Field[61] = Get_F61_Req();

            return TxnReq;
        }

        /// <summary>
        /// Layout: a four-digit length equal to half the remaining character count, eight zeros, a
        /// two-digit byte length of the hex version, the hex version, a 14-character date time, 30
        /// (AnsToHex of "0"), an eight-digit file size, an eight-digit received size, and the
        /// download ID. First request: 8+2+0+14+2+8+8+18 = 60 characters, so the prefix is 0030 and
        /// the whole field is 64 characters.
        /// </summary>
        private string Get_F61_Req()
        {
            string TagData = "".PadLeft(8, '0');

            string ParaVer = this.ParameterVersion;
            string VerDateTime = this.VersionDateTime;
            string ParaType = AnsToHex("0");
            string FileSize = this.ParaFileSize;
            // PadLeft never truncates, so a received total above eight digits would lengthen the
            // field.
            string RcvSize = this.ReceiveSize.ToString().PadLeft(8, '0');
            string PDID = ParaDownloadID;

            string Len4 = (ParaVer.Length / 2).ToString().PadLeft(2, '0');
            string TagData2 = TagData + Len4 + ParaVer + VerDateTime + ParaType + FileSize + RcvSize + PDID;

            string Len2 = (TagData2.Length / 2).ToString().PadLeft(4, '0');
            TagData2 = Len2 + TagData2;

            return (TagData2);
        }

        /// <summary>
        /// Parses one chunk reply and updates the state that the next request echoes. Field 61 is
        /// read from index 22: a two-digit byte length, that many hex pairs of version, 14
        /// date-time characters, four skipped characters, an eight-digit file size, an eight-digit
        /// received size, and then the download ID to the end. Field 62 starts with a four-digit
        /// decimal chunk size that is added to ReceiveSize; the rest is converted to bytes and
        /// appended to TMS_Para.txt.
        /// </summary>
        private void GetResponse_ParameterDownload(ISO8583.clsISO8583 TxnResp)
        {
            // Completion is checked before the data fields, so the final reply's chunk is still
            // written when its fields are present.
            if (TxnResp.Field[3] == "930000")
            {
                FinalTxn = true;
            }

            string Value61 = TxnResp.Field[61];
            string Value62 = TxnResp.Field[62];

            // Missing data also ends the loop, but it is flagged as a failure so ParameterDownload
            // returns false.
            if ((String.IsNullOrEmpty(Value61)) || (String.IsNullOrEmpty(Value62)))
            {
                Log.Info("Parameter Download Failed ! (No F61 or F62 Data)");
                ParaDownloadFailed = true;
                FinalTxn = true;
                return;
            }

            int nIdx = 22;
            int nLen4 = int.Parse(Value61.Substring(nIdx, 2)) * 2;
            nIdx += 2;
            ParameterVersion = Value61.Substring(nIdx, nLen4);
            nIdx += nLen4;
            VersionDateTime = Value61.Substring(nIdx, 14);
            nIdx += 14;
            nIdx += 4;
            ParaFileSize = Value61.Substring(nIdx, 8);
            nIdx += 8;
            string RcvSize = Value61.Substring(nIdx, 8);

            // ReceiveSize grows by the declared size, not by the number of converted bytes.
            int SendSize = int.Parse(Value62.Substring(0, 4));
            ReceiveSize += SendSize;

            Log.Info("Parameter Version : " + HexToAns(ParameterVersion));
            // int.Parse of the file size throws on non-digits, which aborts the whole download
            // through ParameterDownload's catch.
            Log.Info("Download Status   : " + ReceiveSize.ToString() + " / " + int.Parse(ParaFileSize).ToString());
            Log.Info("");

            nIdx += 8;
            // Index 8 past the received size; everything from here to the end of field 61 becomes
            // the next request's download ID.
            ParaDownloadID = Value61.Substring(nIdx);
            byte[] buffer = StringParser.StringToByte(Value62.Substring(4));
            // Writes directly to the underlying stream, bypassing the StreamWriter's text
            // encoding.
            Writer.BaseStream.Write(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// Creates a new IPv4 TCP client for each exchange, with 60-second send and receive
        /// timeouts, aimed at the IP and Port read by Init and using SSL when EnableSSL is set.
        /// Sends go through StringParser.StringToByte, matching how replies are decoded.
        /// </summary>
        private SyncSocket.clsBaseSocketClientSync GetSyncSocket()
        {
            SyncSocket.BaseSocket sock = new BaseSocket();

            sock.Socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            sock.Socket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReuseAddress, true);
            sock.SendTimeout = 60000;
            sock.ReceiveTimeout = 60000;

            return (new SyncSocket.clsBaseSocketClientSync(sock, this.IP, this.Port, EnableSSL)
            {
                StringToByte = StringParser.StringToByte,
            });

        }

        /// <summary>
        /// Each character becomes its code in lowercase hex, padded to two digits: "A0" gives
        /// "4130". Input must be single-byte characters; a character above 0xFF would produce more
        /// than two digits and break the pairing the readers expect.
        /// </summary>
        private string AnsToHex(string AnsData)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (char ch in AnsData)
            {
                sb.Append(System.Convert.ToString(System.Convert.ToInt32(ch), 16).PadLeft(2, '0'));
            }

            return (sb.ToString());
        }

        /// <summary>
        /// Reads the string two characters at a time as hex: "414243" gives "ABC". An odd trailing
        /// character is ignored because the count is Length / 2, and a non-hex pair throws
        /// FormatException.
        /// </summary>
        private string HexToAns(string HexData)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (var item in Enumerable.Range(0, HexData.Length / 2).Select(i => HexData.Substring(i * 2, 2)))
                sb.Append(System.Convert.ToChar(System.Convert.ToInt32(item, 16)));

            return (sb.ToString());
        }

        /// <summary>
        /// Loads the first CERTIFICATE block of a PEM text file; used for both the client
        /// certificate and the local CA.
        /// </summary>
        protected X509Certificate2 GetCertificate(string FilePath)
        {
            string txt = System.IO.File.ReadAllText(FilePath);
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(GetBytesFromPEM(txt, "CERTIFICATE"));
        }

        /// <summary>
        /// Accepts a server certificate with no policy errors. When the only error is
        /// RemoteCertificateChainErrors, it rebuilds the chain with CAcertSrv.pem added, unknown
        /// authorities allowed and revocation not checked, and accepts only if the chain's top
        /// element is byte-for-byte that CA. A name mismatch, a missing certificate, a missing CA
        /// file or any exception rejects the connection.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }

            if (sslPolicyErrors != SslPolicyErrors.RemoteCertificateChainErrors || certificate == null)
            {
                return false;
            }

            string CAPEM = System.AppDomain.CurrentDomain.BaseDirectory + "CAcertSrv.pem";
            if (!File.Exists(CAPEM))
            {
                return false;
            }

            try
            {
                X509Certificate2 ca = GetCertificate(CAPEM);
                X509Chain caChain = new X509Chain();
                caChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                caChain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
                caChain.ChainPolicy.ExtraStore.Add(ca);
                // With AllowUnknownCertificateAuthority, Build can succeed for an unknown root, so
                // the comparison below is what ties acceptance to the local CA.
                if (!caChain.Build(new X509Certificate2(certificate)))
                {
                    return false;
                }
                X509Certificate2 root = caChain.ChainElements[caChain.ChainElements.Count - 1].Certificate;
                return root.RawData.SequenceEqual(ca.RawData);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the text between the BEGIN and END lines of the given section and Base64-decodes
        /// it; Convert.FromBase64String ignores the line breaks inside. Only the first matching
        /// block is read.
        /// </summary>
        private byte[] GetBytesFromPEM(string pemString, string section)
        {
            string header = String.Format("-----BEGIN {0}-----", section);
            string footer = String.Format("-----END {0}-----", section);

            int start = pemString.IndexOf(header, StringComparison.Ordinal) + header.Length;
            int end = pemString.IndexOf(footer, start, StringComparison.Ordinal) - start;

            if (start < 0 || end < 0)
            {
                return null;
            }

            return Convert.FromBase64String(pemString.Substring(start, end));
        }

        /// <summary>
        /// WebClient that adds the given client certificate to every request it creates and copies
        /// the client's Credentials onto it. The server check still comes from the process-wide
        /// ServicePointManager callback.
        /// </summary>
        public class MyWebClient : WebClient
        {
            private X509Certificate2 certificate;

            public MyWebClient(X509Certificate2 certificate)
            {
                this.certificate = certificate;
            }

            protected override WebRequest GetWebRequest(Uri address)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                request.ClientCertificates.Add(certificate);
                request.Credentials = Credentials;

                return request;
            }
        }
    }
}

/*
 * Hosts the payment service. OnStart logs and runs initialisation on a separate thread. That
 * thread reads UPE100.ini into the shared Info settings, wires a socket server to the host
 * controller's callbacks and starts listening. It then loads the reader's parameter and exception
 * files, can download parameters from TMS, reads the settings again, sends a cloud heartbeat and
 * logs version details. Info.SystemBusy is true during this sequence and is cleared at its end.
 * OnStop only stops the listener, and StartService and StopService let a console run drive the
 * same OnStart and OnStop.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.ServiceProcess;
using System.ComponentModel;

using System.Diagnostics;

using SysInfo; 
using FileIO;
using TMS;
using AsyncSocket;
using System.IO.Ports;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Security.Cryptography;

namespace UPE100Service
{
    /// <summary>
    /// One socket server, string parser and TMS control are created with the instance and shared.
    /// During initialisation the TMS control is handed the socket server and the host controller is
    /// handed the TMS control.
    /// </summary>
    public class UPE100Service : ServiceBase
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in StartServiceThread, so it stays null until that thread has reached its
        /// creation.
        /// </summary>
        HostControl HostCtrl { get; set; }
        clsSocketServer SocketServer = new clsSocketServer();
        GetCertificate.CertificateSocket Certificate = new GetCertificate.CertificateSocket();
        StringParser.clsStringParser_UPE StringParser = new StringParser.clsStringParser_UPE();
        TMS.TMS_Control TMS = new TMS.TMS_Control();


        public UPE100Service()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Program Start
        /// </summary>
        private void StartServiceThread()
        {
            // TMS is given the same listener instance that is started further down.
            TMS.SocketServer = SocketServer;

            // The busy flag and its labels mark the system as initialising; the flag is cleared
            // only at the end of this method.
            SysInfo.Info.SystemBusy = true;
            Info.SystemBusy_FuncName = "System Initilizing";
            Info.SystemBusy_Desc = "System Parameter Init";

            // Keys missing from the file fall back to the defaults given here, for example
            // ListenPort 1000 and COM1 at 9600 baud.
            FileIO.clsIniFile ini = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", true);
            bool EnableSSL = ini.ReadBool("ServerPara", "EnableSSL", false);
            int Port = ini.ReadInt("ServerPara", "ListenPort", 1000);
            Info.CardReaderType = (SysInfo.eCardReaderType)ini.ReadInt("ServerPara", "CardReaderType", (int)SysInfo.eCardReaderType.MCH200);
            Info.PaymentType = (SysInfo.ePaymentType)ini.ReadInt("ServerPara", "PaymentType", (int)SysInfo.ePaymentType.SYLEDOR);
            BrataLio.CardInfo.QuickChipMode = ini.ReadBool("ServerPara", "QuickChipMode", false);
            // Cloud transaction reporting is always switched on whatever the file says, while
            // heartbeat reporting is read from CloudHeartbeat.
            Info.CloudTrReport = true;
            Info.CloudHbReport = ini.ReadBool("ServerPara", "CloudHeartbeat", false);
            Info.PL2303IO_Type = ini.ReadInt("ServerPara", "PL2303IO_Type", 0);
            Info.SYLEDOR680ComPortName = ini.ReadString("ServerPara", "SYLEDOR680ComPortName", "COM1");
            Info.SYLEDOR680Baudrate = ini.ReadInt("ServerPara", "SYLEDOR680ComPortBaudrate", 9600);
            Info.Cloudhbhour = ini.ReadInt("ServerPara", "CloudHbTimeHour", 0);
            Info.Cloudhbmin = ini.ReadInt("ServerPara", "CloudHbTimeMin", 10);
            Info.Cloudhbintervalsec = ini.ReadInt("ServerPara", "CloudIntervalTimeSec", 10);
            Info.EnablePendingMode = ini.ReadBool("ServerPara", "EnablePendingMode", false);
            Info.DA_AmtLimit = ini.ReadDbl("ServerPara", "DA_AmtLimit", 10);
            Info.DA_TxnCntLimit = ini.ReadInt("ServerPara", "DA_TxnCntLimit", 3);
            // Track mode is fixed to Enable and is not read from the file.
            Info.TrackMode = SysInfo.eTrackMode.Enable;
            Info.CheckCardPresent = ini.ReadBool("ServerPara", "CheckCardPresent", false);
            //
            // SysInfo
            //
            Info.SysVer = "S/W ID: UPESV21A Ver: 1.2.2";
            // The version strings are fixed in the code and are not read from configuration.
            Info.PaymentEngineVer = "S/W ID: L31A1001, Ver: 1.2.2";
            Info.PaymentAppVer = "UPESV21A.122";

            //-------------------------------
            //
            // HostControl
            //
            HostCtrl = new HostControl();
            // The host controller is built before the socket server is set up, because its
            // ServerReadCallBack becomes the read handler below.
            HostCtrl.TMS = TMS;
            //-------------------------------
            //
            // SocketServer
            //
            SocketServer.ErrorLog = LogLib.Log.Error;
            SocketServer.DebugLog = LogLib.Log.Debug;
            // The server converts between bytes and strings with the parser's ByteToString and
            // StringToByte.
            SocketServer.ByteToString = StringParser.ByteToString;
            SocketServer.StringToByte = StringParser.StringToByte;
            // Incoming data is passed to HostCtrl.ServerReadCallBack.
            SocketServer.ServerReadCallBack = HostCtrl.ServerReadCallBack;
            SocketServer.MoreReceive = true;
            SocketServer.EnableSSL = EnableSSL;
            // The certificate is fetched only when SSL is enabled; with SSL off, ServerCertificate
            // is left unset.
            if (SocketServer.EnableSSL)
            {
                // Create an instance of a certificate and pass it to the
                // Server constructor.
                SocketServer.ServerCertificate = this.Certificate.GetServerCertificate();
            }

            // Listening starts on the configured port before the host controller and the reader
            // are initialised, so requests can arrive while SystemBusy is still true.
            SocketServer.StartListening(Port, 10);


            //
            // Delete UProcess Files
            //
            try
            {
                // Removes TMS\ProgramDownload and its contents under the base folder. Any failure
                // here is caught and ignored so startup continues.
                string FilePath = AppDomain.CurrentDomain.BaseDirectory + "TMS" + "\\ProgramDownload";
                if (Directory.Exists(FilePath))
                {
                    Directory.Delete(FilePath, true);
                }
            }
            catch (Exception) { }

            // Init runs before readreaderinfo and before Load_bbprams and Load_Exception_Table,
            // which call into HostCtrl.CardReader.
            HostCtrl.Init();

            HostCtrl.readreaderinfo();

            Load_bbprams();
            Load_Exception_Table();

            //
            // Parameter Download : TMS Connection
            //
            FileIO.clsIniFile initms = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "TMS.ini", true);
            // Download defaults to off; the TMS step runs only when EnableDownload is true in the
            // System section of TMS.ini.
            bool EnableDownload = initms.ReadBool("System", "EnableDownload", false);
            if (EnableDownload)
            {
                try
                {
                    Console.WriteLine("ParameterDownload_http start");
                    // Wait blocks this initialisation thread until the download finishes. A fault
                    // in the task arrives wrapped in an AggregateException, which is caught and
                    // written to the console so startup goes on.
                    Task task = TMS.ParameterDownload_http();
                    task.Wait();
                    task.Dispose();
                    Console.WriteLine("ParameterDownload_http end");
                    
                }
                catch (AggregateException ex)
                {
                    Console.WriteLine("AggregateException err" + ex.ToString());
                }

                Console.WriteLine("GetTMS_VUPE_Ver_http start");
                // Prints remotever as the TMS control holds it after the download attempt.
                Console.WriteLine("TMS.remotever = " + TMS.remotever);

                FileIO.clsIniFile pinifile = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini", true);
                // The Payment.ini defaults are applied to the host controller only when the
                // download step ran.
                HostCtrl.ReadIni_Default(ref pinifile);
            }

            //-------------------------------
            //
            // Read Config
            //
            Info.SystemBusy = true;
            // The busy labels are set again before the settings are read a second time.
            Info.SystemBusy_FuncName = "System Initilizing";
            Info.SystemBusy_Desc = "System Parameter Init";

            // Reads the same UPE100.ini keys with the same defaults, so each Info value set
            // earlier is replaced by what the file holds at this point.
            FileIO.clsIniFile inird = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", true);
            EnableSSL = inird.ReadBool("ServerPara", "EnableSSL", false);
            Port = inird.ReadInt("ServerPara", "ListenPort", 1000);
            Info.CardReaderType = (SysInfo.eCardReaderType)inird.ReadInt("ServerPara", "CardReaderType", (int)SysInfo.eCardReaderType.MCH200);
            Info.PaymentType = (SysInfo.ePaymentType)inird.ReadInt("ServerPara", "PaymentType", (int)SysInfo.ePaymentType.SYLEDOR);
            BrataLio.CardInfo.QuickChipMode = inird.ReadBool("ServerPara", "QuickChipMode", false);
            Info.CloudTrReport = true;
            Info.CloudHbReport = inird.ReadBool("ServerPara", "CloudHeartbeat", false);
            Info.PL2303IO_Type = inird.ReadInt("ServerPara", "PL2303IO_Type", 0);
            Info.SYLEDOR680ComPortName = inird.ReadString("ServerPara", "SYLEDOR680ComPortName", "COM1");
            Info.SYLEDOR680Baudrate = inird.ReadInt("ServerPara", "SYLEDOR680ComPortBaudrate", 9600);
            Info.Cloudhbhour = inird.ReadInt("ServerPara", "CloudHbTimeHour", 0);
            Info.Cloudhbmin = inird.ReadInt("ServerPara", "CloudHbTimeMin", 10);
            Info.Cloudhbintervalsec = inird.ReadInt("ServerPara", "CloudIntervalTimeSec", 10);
            Info.EnablePendingMode = inird.ReadBool("ServerPara", "EnablePendingMode", false);
            Info.DA_AmtLimit = inird.ReadDbl("ServerPara", "DA_AmtLimit", 10);
            Info.DA_TxnCntLimit = inird.ReadInt("ServerPara", "DA_TxnCntLimit", 3);
            Info.TrackMode = SysInfo.eTrackMode.Enable;
            Info.CheckCardPresent = inird.ReadBool("ServerPara", "CheckCardPresent", false);


            // Sent once per start, after the settings have been read the second time.
            HostCtrl.SendCloud_Heartbeat("01");

            // The firmware check runs only for MCH200_TORLERIX, after the heartbeat.
            if (SysInfo.Info.CardReaderType == eCardReaderType.MCH200_TORLERIX)
            {
                // Check and Update TORLERIX Firmware
                HostCtrl.CheckAndUpdateFirmware();
            }

            // These are status lines only; any exception here is swallowed so the busy flag below
            // is still cleared.
            try
            {
                WriteLog_StatusInfo("Cloud function : Cloud Transaction Report =" + Info.CloudTrReport.ToString());
                WriteLog_StatusInfo("Cloud function : Cloud Heartbeat Report =" + Info.CloudHbReport.ToString());
                Version infoVersion = Assembly.GetExecutingAssembly().GetName().Version;
                // Example: Build 7000 and Revision 21600 give 7000 days after 1 January 2000 plus
                // 2 × 21600 = 43200 seconds, which is 12:00:00 on that day.
                DateTime buildDate = new DateTime(2000, 1, 1).Add(new TimeSpan(
                                                    TimeSpan.TicksPerDay * infoVersion.Build + // days since 1 January 2000
                                                    TimeSpan.TicksPerSecond * 2 * infoVersion.Revision));   // seconds since midnight, (multiply by 2 to get original)
                WriteLog_StatusInfo("V-UPE Assembly Information :");
                WriteLog_StatusInfo("Exe Version = " + infoVersion.ToString());
                WriteLog_StatusInfo("Build Date  = " + buildDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch (Exception) { }

            // Marks initialisation as finished.
            SysInfo.Info.SystemBusy = false;
        }

        /// <summary>
        /// Runs only for the SPAD001 reader type and loads BIN_range.txt together with its
        /// signature BIN_range1.sign into the card reader. The table is passed as raw bytes, but
        /// the signature is passed as the ASCII bytes of its Base64 text. If either file is
        /// missing, an error is logged and the load is skipped; an exception is logged and ends the
        /// method.
        /// </summary>
        private void Load_Exception_Table()
        {
            Info.SystemBusy_FuncName = "Reader Settings";
            Info.SystemBusy_Desc = "Load Exception table";
            string SignatureFile    = AppDomain.CurrentDomain.BaseDirectory + "BIN_range1.sign";
            string ExceptionFile    = AppDomain.CurrentDomain.BaseDirectory + "BIN_range.txt";

            byte[] bin_file_string = null;
            byte[] lbin_file_string = null;

            bool success1 = true;
            bool success2 = true;


            if (Info.CardReaderType == eCardReaderType.SPAD001)
            {
                try
                {
                    if (!System.IO.File.Exists(SignatureFile))
                    {
                        
                        success1 = false;
                        WriteLog("[Error] The signature file does not exist");
                    }
                    else
                    {
                        // Example: signature bytes 0x01 0x02 0x03 become the Base64 text "AQID",
                        // which is passed on as those four ASCII characters.
                        lbin_file_string = System.Text.ASCIIEncoding.ASCII.GetBytes(Convert.ToBase64String(System.IO.File.ReadAllBytes(SignatureFile)));
                    }
                    //
                    // Exception File
                    //
                    if (!System.IO.File.Exists(ExceptionFile))
                    {
                        success2 = false;
                        WriteLog("[Error] The bbParam file does not exist");
                    }
                    else
                    {
                        bin_file_string = System.IO.File.ReadAllBytes(ExceptionFile);
                    }

                    // Both flags must still be true, that is both files were found and read,
                    // before the table is sent to the reader.
                    if (success1)
                    {
                        if (success2)
                        {
                            int retcode = HostCtrl.CardReader.Load_Exception_tbl(lbin_file_string, bin_file_string);
                            WriteLog("Load_exception_table RetCode = " + retcode.ToString());
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    WriteLog("[Error] " + ex.ToString());
                    return;
                }
            }
            
        }



        /// <summary>
        /// Loads a signed parameter file pair into the card reader when Reader.ini enables it.
        /// FileType 0 and 1 select fixed file names in the base folder; any other value takes both
        /// paths from the ini. An exception outside the inner blocks is logged and swallowed.
        /// </summary>
        private void Load_bbprams()
        {
            try
            {
                Info.SystemBusy_FuncName = "Reader Settings";
                Info.SystemBusy_Desc = "Load bbprams";

                FileIO.clsIniFile ini = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Reader.ini", true);
                // Enable defaults to true when the key is missing, so a Reader.ini without this
                // section still triggers a load.
                Boolean enable = ini.ReadBool("Load_DRAVENO_bbprams", "Enable", true);
                if (enable)
                {
                    //
                    // FileType
                    //  0 : Production
                    //  1 : Test
                    //  2 : Custom
                    //
                    int FileType = ini.ReadInt("Load_DRAVENO_bbprams", "FileType", 0);

                    byte[] bbparams_string    = null;
                    byte[] bbparams_p7s_string = null;

                    WriteLog("Loadb bprams : Enable");
                    //
                    // SignatureFile
                    //
                    bool success1 = true;
                    // Each file is read inside its own try, so a failure on the signature is
                    // logged and the parameter file is still checked.
                    try
                    {
                        string SignatureFile;
                        if (FileType == 0)
                        {
                            WriteLog("Load Production bbParams");
                            SignatureFile = AppDomain.CurrentDomain.BaseDirectory + "hpsnewprodbbparms.dat.sign";
                        }
                        else if (FileType == 1)
                        {
                            WriteLog("Load Test bbParams");
                            SignatureFile = AppDomain.CurrentDomain.BaseDirectory + "hpsnewtestparms.dat.sign";
                        }
                        else
                        {
                            WriteLog("Load bbParams ( Custom file )");
                            // Custom paths are used exactly as written in the ini, without the
                            // base folder in front.
                            SignatureFile = ini.ReadString("Load_DRAVENO_bbprams", "SignatureFile", "");
                        }
                        WriteLog("Signature File = " + SignatureFile);

                        if (!System.IO.File.Exists(SignatureFile))
                        {
                            success1 = false;
                            WriteLog("[Error] The signature file does not exist");
                        }
                        else
                        {
                            bbparams_p7s_string = System.IO.File.ReadAllBytes(SignatureFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        success1 = false;
                        WriteLog("[Error] " + ex.ToString());
                    }

                    bool success2 = true;
                    //
                    // bbParamFile
                    //
                    try
                    {
                        string bbParamFile;

                        if (FileType == 0)
                        {
                            bbParamFile = AppDomain.CurrentDomain.BaseDirectory + "hpsnewprodbbparms.dat";
                        }
                        else if (FileType == 1)
                        {
                            bbParamFile = AppDomain.CurrentDomain.BaseDirectory + "hpsnewtestbbparms.dat";
                        }
                        else
                        {
                            bbParamFile = ini.ReadString("Load_DRAVENO_bbprams", "bbParamFile", "");
                        }
                        WriteLog("bbParam File = " + bbParamFile);

                        if (!System.IO.File.Exists(bbParamFile))
                        {
                            success2 = false;
                            WriteLog("[Error] The bbParam file does not exist");
                        }
                        else
                        {
                            bbparams_string = System.IO.File.ReadAllBytes(bbParamFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        success2 = false;
                        WriteLog("[Error] " + ex.ToString());
                    }

                    // Enable is written back as false before the load and whatever its outcome.
                    // The load therefore runs once, and later starts skip it until the key is set
                    // to true again.
                    ini.WriteBool("Load_DRAVENO_bbprams", "Enable", false);

                    if (success1)
                    {
                        if (success2)
                        {
                            // The signature bytes are passed first and the parameter bytes second;
                            // the return code is only logged.
                            int retcode = HostCtrl.CardReader.Load_bbprams(bbparams_p7s_string, bbparams_string);
                            WriteLog("Load_bbprams RetCode = " + retcode.ToString());
                        }
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }
        }



        /// <summary>
        /// The work runs on a new thread so that OnStart returns quickly. The audit lines below are
        /// written while initialisation may still be running, and an exception on that thread is
        /// not caught here.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                LogLib.Log.StatusInfo("==============================");
                LogLib.Log.StatusInfo(" SYLEDOR V-UPE Service - Start");
                LogLib.Log.StatusInfo("==============================");

                // Start the actual program on its own thread to avoid locking service
                Thread thread = new Thread(new ThreadStart(this.StartServiceThread));
                thread.Start();

                LogLib.Log.Sys("Audit Log Initialization", true);
                LogLib.Log.Sys("Application/Service Started", true);
            }
            catch (Exception ex)
            {
                LogLib.Log.Error(ex.ToString());
                LogLib.Log.Sys("Audit Log Initialization", false);
            }
        }

        /// <summary>
        /// 用來測試的時候可以使用這邊啟動
        /// </summary>
        /// <param name="args"></param>
        public void StartService(string[] args)
        {
            try
            {
                Console.WriteLine("==========================");
                Console.WriteLine(" SYLEDOR V-UPE Service Start");
                Console.WriteLine("==========================");
                Console.WriteLine("");
                Console.WriteLine("Press Enter to Stop Service...");
                Console.WriteLine("");

                // Console mode goes through the same OnStart path as the service, background
                // initialisation thread included.
                this.OnStart(args);

                LogLib.Log.Info("(Debug Console Mode)");
            }
            catch (Exception ex)
            {
                LogLib.Log.Error(ex.ToString());
            }
        }


        /// <summary>
        /// Only the socket listener is stopped. The stop lines are logged in finally, so they
        /// appear even if StopListen throws.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                SocketServer.StopListen();
            }
            catch (Exception ex)
            {
                LogLib.Log.Error(ex.ToString());
            }
            finally
            {
                LogLib.Log.Info("SYLEDOR V-UPE Service - Stop");
                LogLib.Log.Info("");
            }
        }
        /// <summary>
        /// 用來停止
        /// </summary>
        public void StopService()
        {
            try
            {
                // Counts down 3, 2, 1 with a one-second sleep each before calling OnStop, so a
                // console shutdown takes at least three seconds.
                int sec = 3;

                for (int i = 0; i < sec; i++)
                {
                    Console.WriteLine((sec - i) + " sec...");
                    System.Threading.Thread.Sleep(1000);
                }
                Console.WriteLine("SYLEDOR V-UPE Service Stop");

                OnStop();
            }
            catch (Exception ex)
            {
                LogLib.Log.Error(ex.ToString());
            }
        }


        /// <summary>
        /// Writes to both the console and the Info log. Any exception from either is swallowed so
        /// that logging never interrupts the caller.
        /// </summary>
        private void WriteLog(string mData)
        {
            try
            {
                Console.WriteLine(mData);
                LogLib.Log.Info(mData);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as WriteLog, but logs at the StatusInfo level.
        /// </summary>
        private void WriteLog_StatusInfo(string mData)
        {
            try
            {
                Console.WriteLine(mData);
                LogLib.Log.StatusInfo(mData);
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the same service name that Program checks for and the installer registers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "V-UPE-Service";
        }
    }
}

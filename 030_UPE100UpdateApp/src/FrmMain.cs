/*
 * Runs a one-shot program update when the form loads: it stops the V-UPE service or console
 * process, stops the test client and tool processes, backs up the destination folder, checks
 * signatures and copies the new files over, may send a firmware file to the card reader, restarts
 * the service, and then closes itself on a timer. The constructor parses command-line switches
 * into SrcPath, DstPath, ServiceMode and RebootOnly, which FrmMain_Load and the file methods read.
 * Every step reports through ShowText, which appends to the on-screen log and to UpdateInfo. The
 * close timer writes UpdateInfo to a log file before exiting. ReplaceFiles also records a one-line
 * result in vupeupdateres.txt.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Management;
using UPE_FileIO;
using UPE100ServiceTool;

namespace UPE100UpdateApp
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Parses switches: -R sets reboot-only mode, -S and -D take the next argument as the
        /// source and destination folder, and -A takes the next argument and sets ServiceMode only
        /// when it equals "Service", ignoring case. Unknown arguments are ignored. The loop does
        /// not skip the value after a switch, so that value is also tested as a switch itself.
        /// </summary>
        public FrmMain(string[] args) {

            InitializeComponent();

            // With null args the paths stay null and ServiceMode stays false.
            // Directory.Exists(null) returns false, so BackupFiles and ReplaceFiles later report
            // an invalid path and copy nothing.
            if (args == null) {
                return;
            }

            SrcPath = "";
            DstPath = "";

            for(int i=0; i < args.Length; i++) {
                if (args[i] == "-R") {
                    //Reboot Only Mode
                    RebootOnly = true;
                    ShowText("<< RebootOnly >>\r\n");
                }
                else if (args[i] == "-S" && i + 1 < args.Length) {
                    // Strips a trailing quote and then all trailing backslashes, so the later Path
                    // + "\\" + name joins produce one separator. For example, the value C:\New\"
                    // becomes C:\New.
                    SrcPath = args[i + 1].TrimEnd('"').TrimEnd('\\');
                }
                else if (args[i] == "-D" && i + 1 < args.Length) {
                    DstPath = args[i + 1].TrimEnd('"').TrimEnd('\\');
                }
                else if (args[i] == "-A" && i + 1 < args.Length) {
                    if (string.Compare(args[i+1],"Service", true) == 0) {
                        ServiceMode = true;
                    }
                    else {
                        ServiceMode = false;
                    }
                }
            }

            ShowText("ServiceMode = " + ServiceMode.ToString());
            ShowText("SrcPath = " + SrcPath);
            ShowText("DstPath = " + DstPath + "\r\n");
        }

        /// <summary>
        /// Countdown in milliseconds until the form writes its log and exits. TimerClose_Tick
        /// subtracts the timer interval from it on each tick.
        /// </summary>
        int CloseTime = 20000;
        bool RebootOnly = false;
        /// <summary>
        /// Timestamped copy of every ShowText line, written to the AppUpdateLog file when the
        /// program exits.
        /// </summary>
        StringBuilder UpdateInfo = new StringBuilder();
        /// <summary>
        /// Set to true only when ReplaceFiles finishes with no failed retry.
        /// </summary>
        private bool replacestatus = false;

        bool ServiceMode {
            get;
            set;
        }

        string SrcPath {
            get;
            set;
        }

        string DstPath {
            get;
            set;
        }

        /// <summary>
        /// Runs the whole update synchronously inside the Load handler. The order is: stop the
        /// service or console app, stop the test client and the tool, back up and replace files
        /// unless RebootOnly is set, update the reader firmware, start the service again, then
        /// start the close countdown. The stop and start stages each sit in their own try/catch, so
        /// an exception there is logged and the next stage still runs.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e) {

            const int DELAY_TIME_MS = 10000;

            try {
                //用正常程序關閉服務
                if (ServiceMode) {
                    ShowText("Stop V-UPE Windows Service....");
                    ServiceControl.Stop();

                    // Polls up to 10 times. Each wait is DELAY_TIME_MS + 25000 = 35000 ms, so a
                    // service that keeps running holds this loop for up to 350 seconds, after
                    // which the update continues anyway.
                    for (int i = 0; i < 10; i++) {

                        if (ServiceControl.IsRunning_Service() == false) {
                            break;
                        }
                        else {
                            ShowText("The service has not been stopped. Wait " + DELAY_TIME_MS.ToString() + " ms");
                            System.Threading.Thread.Sleep(DELAY_TIME_MS + 25000);
                        }
                    }
                }
                else {
                    ShowText("Stop V-UPE_Service Console Application...");
                    // Only the first process with this name is killed. The loop below then polls
                    // ServiceControl.IsRunning, waiting the same 35000 ms per attempt.
                    Process[] tmpProcess = Process.GetProcessesByName("V-UPE_Service");

                    if (tmpProcess.Length > 0) {
                        tmpProcess[0].Kill();
                    }

                    for (int i = 0; i < 10; i++) {

                        if (ServiceControl.IsRunning() == false) {
                            break;
                        }
                        else {
                            ShowText("The application has not been stopped. Wait " + DELAY_TIME_MS.ToString() + " ms");
                            System.Threading.Thread.Sleep(DELAY_TIME_MS + 25000);
                        }
                    }
                }

                //等一下才動作,  讓服務可以完全關閉
                ShowText("Wait " + DELAY_TIME_MS.ToString() + " ms");
                // This fixed 35000 ms pause follows whichever branch ran, as long as that branch
                // threw no exception.
                System.Threading.Thread.Sleep(DELAY_TIME_MS + 25000);
            }
            catch (Exception ex) {
                ShowText(ex.Message);
            }

            ShowText(" ");
            ShowText("Service running state : " + ServiceControl.IsRunning().ToString());


            //Close V-UPE_TestClient
            try {
                // GetProcessesByName matches the name without the .exe extension. Only the first
                // match is killed, and the 10000 ms wait happens only when a match was found.
                Process[] tmpProcess = Process.GetProcessesByName("V-UPE_TestClient");

                if (tmpProcess.Length > 0) {
                    ShowText("Stop V-UPE_TestClient Application...");
                    tmpProcess[0].Kill();

                    //等一下才動作,  讓服務可以完全關閉
                    ShowText("Wait " + DELAY_TIME_MS.ToString() + " ms");
                    System.Threading.Thread.Sleep(DELAY_TIME_MS);
                }

            }
            catch (Exception ex) {
                ShowText(ex.Message);
            }

            ShowText(" ");

            //Close V-UPE Tool
            try {
                // Same handling as the test client: kill only the first match, then wait 10000 ms
                // only if one was found.
                Process[] tmpProcess = Process.GetProcessesByName("V-UPE Tool");

                if (tmpProcess.Length > 0) {
                    ShowText("Stop V-UPE Tool Application...");
                    tmpProcess[0].Kill();

                    //等一下才動作,  讓服務可以完全關閉
                    ShowText("Wait " + DELAY_TIME_MS.ToString() + " ms");
                    System.Threading.Thread.Sleep(DELAY_TIME_MS);
                }
            }
            catch (Exception ex) {
                ShowText(ex.Message);
            }

            ShowText(" ");

            //檢查檔案數位簽章並覆蓋
            if (RebootOnly == false) {
                //replace new file
                BackupFiles();
                // BackupFiles runs first, so the timestamped backup holds the destination files as
                // they were before ReplaceFiles overwrites them.
                ReplaceFiles();
                ShowText(" ");
            }

            // The firmware step runs in every mode, including reboot-only, and acts only when the
            // reader type read from UPE100.ini is "6".
            ShowText("DRAVENO FW");
            //update firmware
            updatefw();


            //啟動程式
            try {
                //用正常程序開啟服務
                if (ServiceMode) {
                    ShowText("Start V-UPE Windows Service....");
                    ServiceControl.Start();
                }
                else {
                    ShowText("Start V-UPE_Service Console Application...");
                    // Console mode launches V-UPE_Service.exe from this program's own base
                    // directory, not from DstPath.
                    Process.Start(AppDomain.CurrentDomain.BaseDirectory + "V-UPE_Service.exe");
                }


                ShowText("Wait " + DELAY_TIME_MS.ToString() + " ms");
                System.Threading.Thread.Sleep(DELAY_TIME_MS);

            }
            catch (Exception ex) {
                ShowText(ex.Message);
            }

            ShowText("Finished !!");
            ShowText(" ");

            ShowText("The program will close after " + (CloseTime / 1000).ToString() + " seconds");
            // The interval set in the designer is replaced with 5000 ms here. With CloseTime at
            // 20000, the ticks announce 15, 10 and 5 seconds, and the fourth tick brings CloseTime
            // to 0. The fifth tick writes the log and exits, about 25 seconds after this point.
            TimerClose.Interval = 5000;
            TimerClose.Enabled = true;
        }

        private void TimerClose_Tick(object sender, EventArgs e) {

            // The zero check comes before the subtraction, so exit happens on the tick after
            // CloseTime reaches 0. That is also why no "0 seconds" message is shown.
            if (CloseTime <= 0) {

                string LogPath = AppDomain.CurrentDomain.BaseDirectory + "AppUpdateLog\\";

                //Create Log Path
                try {
                    // Errors here are ignored. If the folder is missing, the StreamWriter below
                    // throws, that exception is ignored too, and no log file is written.
                    if (!Directory.Exists(LogPath)) {
                        Directory.CreateDirectory(LogPath);
                    }
                }
                catch (Exception) {
                    
                }
                

                //記錄此次更新過程
                try {

                    // The name is AppUpdate_ followed by the local time as yyyy_MMdd_HHmmss, with
                    // _RebootOnly appended in reboot-only mode.
                    string FileName = DateTime.Now.ToString("yyyy_MMdd_HHmmss");

                    if (RebootOnly) {
                        FileName += "_RebootOnly";
                    }

                    using (StreamWriter sw = new StreamWriter(LogPath + "AppUpdate_" + FileName + ".Log")) {
                        sw.Write(UpdateInfo.ToString());
                        sw.Flush();
                    }
                }
                catch (Exception) {
                   
                }

                Close();
                // Environment.Exit ends the process even if other foreground threads remain. It
                // passes the current Environment.ExitCode, which defaults to 0.
                System.Environment.Exit(System.Environment.ExitCode);
                return;
            }



            // Subtracts the interval in effect, which is 5000 ms after FrmMain_Load has run.
            CloseTime -= TimerClose.Interval;

            if (CloseTime > 0) {
                ShowText("The program will close after " + (CloseTime / 1000).ToString() + " seconds");
            }
        }

        private void Btn_Copy_Click(object sender, EventArgs e) {
            // Copies the full log from the text box, not just the latest status line.
            Clipboard.SetData(DataFormats.Text, Txt_Result.Text);
        }

        /// <summary>
        /// Copies each file directly inside DstPath into a new Backup_yyyy_MMdd_HHmmss folder
        /// created inside DstPath. Subfolders, including earlier backups, are not copied, because
        /// GetFiles lists only the files in the folder itself.
        /// </summary>
        private void BackupFiles() {

            //Step 1. Check DstPath Folder
            if (Directory.Exists(DstPath) == false) {
                ShowText("[BackupFiles] Invalid DstPath !!");
                return;
            }

            //Step 2. Create Backup Folder in DstPath
            string BakPath = DstPath + "\\Backup_" + DateTime.Now.ToString("yyyy_MMdd_HHmmss");

            if (Directory.Exists(BakPath) == false) {
                Directory.CreateDirectory(BakPath);
            }

            ShowText("=============================================");
            ShowText("Backup Files from [ " + DstPath + " ] to [ " + BakPath + " ]");

            //Step 3. Get Source Files
            FileInfo[] FileInfoList = GetFileList(DstPath);

            // This check runs after the backup folder is created, so an empty backup folder is
            // left behind when DstPath holds no files.
            if (FileInfoList == null || FileInfoList.Count() == 0) {
                ShowText("[BackupFiles] No file in DstPath !!");
                return;
            }


            ShowText("Total Files = " + FileInfoList.Count());


            //Step 4. Copy the Files to the Backup Folder
            for (int i = 0; i < FileInfoList.Length; i++) {
                string file_name = DstPath + "\\" + FileInfoList[i].Name;
                string new_file_name = BakPath + "\\" + FileInfoList[i].Name;
                string msg = (i + 1).ToString().PadLeft(3, ' ') + ". ";

                try {
                    // Overwrites any file of the same name in the backup folder. A failed copy is
                    // logged and the loop moves on to the next file.
                    File.Copy(file_name, new_file_name, true);
                    ShowText(msg + "Pass [ " + FileInfoList.GetValue(i) + " ]");
                }
                catch (Exception ex) {
                    //copy 失敗的話印出錯誤訊息, 通常是檔案上鎖或權限不足
                    ShowText(msg + "Fail [ " + FileInfoList.GetValue(i) + " ] " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Only a CardReaderType of "6" in section ServerPara leads anywhere. In that case the VER
        /// key of SCH001FIRMWARE in VER.ini names the file, and BaseDirectory + name + ".bin" is
        /// flashed only if it exists. If it does not exist, the method returns with no failure
        /// message. Paths are built by plain concatenation onto BaseDirectory.
        /// </summary>
        private void updatefw() {
            IniManager ini = new IniManager(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini");
            string readertype = ini.ReadIniFile("ServerPara", "CardReaderType", "1");
            ShowText("updatefw readertype : " + readertype);
            if (readertype == "6") {
                IniManager vini = new IniManager(AppDomain.CurrentDomain.BaseDirectory + "VER.ini");
                string fwver = vini.ReadIniFile("SCH001FIRMWARE", "VER", "NULL");
                ShowText("updatefw filename : " + fwver);
                ShowText("updatefw path : " + AppDomain.CurrentDomain.BaseDirectory + fwver + ".bin");

                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + fwver + ".bin")) {
                    ShowText("updatefw start update");
                    updatesch001fw(AppDomain.CurrentDomain.BaseDirectory + fwver + ".bin");
                }
            }
        }

        /// <summary>
        /// Works in stages. It opens the reader's port through the packet driver, sends "U110" and
        /// expects the reply "U20". It then polls until GetReaderPID finds a port and streams the
        /// file over a plain SerialPort with the XMODEM 1K sender. Finally it reopens the port
        /// through the driver once and closes it. A failed stage logs a message and returns, and
        /// exceptions are logged by the catch at the end.
        /// </summary>
        private void updatesch001fw(string path) {
            bool finishupdate = false;
            byte[] portname;
            string pname;
            SYLEDOR.PacketCommand.DRAVENO_T2 readerDriver = new SYLEDOR.PacketCommand.DRAVENO_T2();
            try {
                //process start
                readerDriver.GetReaderPID(out portname);
                
                // This is the driver's own GetReaderPID, not the static one below. Only a null
                // port name stops the update here.
                if (portname != null) {
                    pname = Encoding.ASCII.GetString(portname);
                    readerDriver.PortName = pname;
                    readerDriver.BaudRate = 115200;
                    readerDriver.DataBits = 8;
                    readerDriver.Parity = 0;
                    readerDriver.StopBits = 1;
                    readerDriver.Open();
                }
                else {
                    ShowText("UpdateFw dev open fail.");
                    return;
                }

                byte[] cmdbyte = Encoding.ASCII.GetBytes("U110");
                readerDriver.WritePacket(true, SYLEDOR.PacketCommand.PktType.Command, cmdbyte);

                // The loop runs for k = 1 to 3, giving a fixed 3000 ms wait before the reply is
                // read.
                for (int k = 1; k < 4; k++) {
                    System.Threading.Thread.Sleep(1000);
                }

                readerDriver.ReadPacket(out byte[] response);
                string cmdstr = Encoding.ASCII.GetString(response);

                // The whole reply, decoded as ASCII, must equal "U20". The driver is closed in
                // both branches, so the port is released before it is opened again as a SerialPort
                // below.
                if (cmdstr == "U20") {
                    readerDriver.Close(true);
                }
                else {
                    readerDriver.Close(true);
                    ShowText("UpdateFw U110 fail");
                    return;
                }

                // Polls the static GetReaderPID up to 9 times, one second apart, stopping at the
                // first port found. After 9 misses, the check below logs a failure and returns.
                for (int k2 = 1; k2 < 10; k2++) {
                    System.Threading.Thread.Sleep(1000);
                    if (GetReaderPID() != null) {
                        break;
                    }
                }

                SerialPort tmpport = new SerialPort();
                // If Open throws, the exception is swallowed here. DiscardOutBuffer on the
                // unopened port then throws InvalidOperationException, which the outer catch logs.
                try {
                    if (GetReaderPID() != null) {
                        tmpport.PortName = Encoding.ASCII.GetString(GetReaderPID());
                    }
                    else {
                        ShowText("UpdateFw GetReaderPID fail");
                        return;
                    }

                    tmpport.BaudRate = 115200;
                    tmpport.DataBits = 8;
                    tmpport.Parity = Parity.None;
                    tmpport.StopBits = StopBits.One;
                    tmpport.Open();
                }
                catch (Exception)
                {
                }

                tmpport.DiscardOutBuffer();
                tmpport.DiscardInBuffer();
                XMODEM_FullDotNET x1k = new XMODEM_FullDotNET(tmpport, XMODEM_FullDotNET.Variants.XModem1K);
                x1k.MaxSenderRetries = 3;
                x1k.NumCancellationBytesRequired = 3;
                x1k.SenderPacketRetryTimeoutMillisec = 10000;
                x1k.SendInactivityTimeoutMillisec = 12000;

                ShowText(path);

                int filelen;
                byte[] filebytes;
                //detect file size
                if (System.IO.File.Exists(path)) {
                    filebytes = System.IO.File.ReadAllBytes(path);
                    filelen = filebytes.Length;
                    ShowText("file_size : " + filelen.ToString());
                }
                else {
                    ShowText("UpdateFw read fw file fail");
                    return;
                }

                // leftlen counts the file bytes not yet handed to the sender.
                int leftlen = filelen;
                //send block by block
                byte[] file1kb = new byte[1024];
                x1k.Send(null);

                // Example with 2500 bytes: the blocks at offsets 0 and 1024 take 1024 bytes each,
                // with leftlen going 2500, 1476, 452. At offset 2048 the buffer shrinks to 452
                // bytes and finishupdate is set. A 2048-byte file ends on a full block, because
                // leftlen is exactly 1024 on the second pass. A 0-byte file skips the loop, so
                // finishupdate stays false.
                for (int k3 = 0; k3 < filelen; k3 += 1024) {
                    if (leftlen >= 1024) {
                        Buffer.BlockCopy(filebytes, k3, file1kb, 0, 1024);
                        // A count other than the block length ends the loop before finishupdate is
                        // set, so the update is reported as failed.
                        if (x1k.AddToOutboundPacket(file1kb) != 1024) {
                            break;
                        }
                    }
                    else {
                        // This branch only runs for the final partial block, so the shrunken
                        // buffer is not needed at full size again.
                        Array.Resize(ref file1kb, leftlen);
                        Buffer.BlockCopy(filebytes, k3, file1kb, 0, leftlen);
                        if (x1k.AddToOutboundPacket(file1kb) != leftlen) {
                            break;
                        }
                    }

                    if (leftlen <= 1024) {
                        //ended
                        finishupdate = true;
                    }
                    else {
                        leftlen -= 1024;
                    }
                }

                if (finishupdate) {
                    // After EndFile the code waits 9 seconds (k4 = 1 to 9). It then only checks
                    // that the driver can find and open the reader's port again, and closes it
                    // without sending a command.
                    x1k.EndFile();

                    for (int k4 = 1; k4 < 10; k4++) {
                        System.Threading.Thread.Sleep(1000);
                    }

                    readerDriver.GetReaderPID(out portname);

                    if (portname != null) {
                        pname = Encoding.ASCII.GetString(portname);
                        readerDriver.PortName = pname;
                        readerDriver.BaudRate = 115200;
                        readerDriver.DataBits = 8;
                        readerDriver.Parity = 0;
                        readerDriver.StopBits = 1;
                        readerDriver.Open();
                    }
                    else {
                        ShowText("UpdateFw dev open fail.");
                        return;
                    }

                    readerDriver.Close(true);
                    return;
                }

                ShowText("UpdateFw update process fail");

            }
            catch (Exception ex) {
                ShowText("UpdateFw exception : " + ex.Message);
            }
        }

        /// <summary>
        /// Lists serial ports through the WMI class Win32_SerialPort. It returns the DeviceID, such
        /// as COM3, as ASCII bytes for the first port whose PNPDeviceID has "2720" in the four
        /// characters after "PID_". It returns null if no port matches or WMI raises
        /// ManagementException.
        /// </summary>
        public static byte[] GetReaderPID() {
            ManagementScope scope = new ManagementScope();
            SelectQuery query = new SelectQuery("SELECT * FROM Win32_SerialPort");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            byte[] returnbyte = null;

            try {
                foreach (ManagementObject mObj in searcher.Get()) {
                    string pnpdeviceid = mObj["PNPDeviceID"].ToString();
                    string portnam = mObj["DeviceID"].ToString();

                    int vindex = pnpdeviceid.IndexOf("PID_");

                    // If "PID_" is absent, IndexOf gives -1 and the comparison reads from index 3
                    // instead. A string too short for either Substring throws
                    // ArgumentOutOfRangeException, which this catch does not handle, so it reaches
                    // the caller.
                    if (string.Compare(pnpdeviceid.Substring(vindex + 4).Substring(0, 4), "2720") == 0) {
                        returnbyte = Encoding.ASCII.GetBytes(portnam);
                        break;
                    }
                }
            }
            catch (ManagementException) {
                return null;
            }

            return returnbyte;
        }

        /// <summary>
        /// Copies every file directly inside SrcPath to DstPath. All files except .bin and .ini
        /// must pass DigitSignature.IsSigned before anything is copied, and one unsigned file
        /// cancels the whole replacement. A destination file that cannot be overwritten is moved
        /// into DstPath\Bak and the copy is retried. On failure, the V-UPE VER key in VER.ini is
        /// set to NOTCOMPLETE.
        /// </summary>
        private void ReplaceFiles() {

            //Step 1. Check SrcPath folder
            if (Directory.Exists(SrcPath) == false) {
                ShowText("[ReplaceFiles] Invalid SrcPath !!");
                writetoresultfile("[ReplaceFiles] Invalid SrcPath !!");
                return;
            }

            //Step 2. Check DstPath folder
            if (Directory.Exists(DstPath) == false) {
                ShowText("[ReplaceFiles] Invalid DstPath !!");
                writetoresultfile("[ReplaceFiles] Invalid DstPath !!");
                return;
            }

            ShowText("=============================================");
            ShowText("Replace Files from [ " + SrcPath + " ] to [ " + DstPath + " ]");

            //Step 3. Create Backup Folder in DstPath
            string BakPath = DstPath + "\\Bak";

            //刪除舊的 Bak 資料夾
            try {
                if (Directory.Exists(BakPath)) {
                    ShowText("Delete Folder : " + BakPath);
                    // When this delete succeeds, Bak holds only files moved aside in this run.
                    // File.Move below then cannot collide with a copy left by an earlier run.
                    Directory.Delete(BakPath, true);
                }
            }
            catch (Exception ex) {
                ShowText(ex.ToString());
            }

            //建立新的 Bak 資料夾
            try {
                // If the folder is still reported as existing, the loop waits 500 ms and checks
                // again, up to 10 times. Once the folder is absent it is created, followed by a
                // 1000 ms pause. If it never disappears, the old folder is reused.
                for (int i = 0; i < 10; i++) {
                    if (Directory.Exists(BakPath) == false) {
                        Directory.CreateDirectory(BakPath);
                        System.Threading.Thread.Sleep(1000);
                        break;
                    }

                    //等一下,  讓資料夾能順利建立
                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (Exception ex) {
                ShowText(ex.ToString());
            }

            //Step 4. Get Source Files
            FileInfo[] FileInfoList = GetFileList(SrcPath);

            // An empty SrcPath passes both loops and is recorded as success. A null list writes no
            // result at all.
            if (FileInfoList != null) {

                ShowText("Total Files = " + FileInfoList.Count());

                bool fileCheckOk = true;
                string strError;

                //Check Digit Signature for all files
                for (int i = 0; i < FileInfoList.Length; i++) {
                    DigitSignature check_cert = new DigitSignature();
                    string file_name = SrcPath + "\\" + FileInfoList[i].Name;

                    // The extension test is case-sensitive, so a file ending in .BIN is still
                    // signature-checked.
                    if (FileInfoList[i].Extension != ".bin" && FileInfoList[i].Extension != ".ini") {
                        if (!DigitSignature.IsSigned(file_name, out strError)) {
                            fileCheckOk = false;
                            ShowText("[ Verify Digit Signature ] Fail ( " + FileInfoList[i].Name + " ) " + strError);
                        }
                    }
                }

                bool err_replace_flag = false;

                //Step 4. Check Digit Signature And Replace the File
                if (fileCheckOk) {

                    for (int i = 0; i < FileInfoList.Length; i++) {

                        bool err_replace_file = false;

                        string src_file_name = SrcPath + "\\" + FileInfoList[i].Name;
                        string dst_file_name = DstPath + "\\" + FileInfoList[i].Name;
                        string msg = (i + 1).ToString().PadLeft(3, ' ') + ". ";

                        try {

                            //不覆蓋 V-UPE_UpdateApp.exe
                            if (FileInfoList[i].Name == "V-UPE_UpdateApp.exe") {
                                ShowText(msg + "Skip [ " + FileInfoList.GetValue(i) + " ]");
                                continue;
                            }

                            File.Copy(src_file_name, dst_file_name, true);
                            ShowText(msg + "Pass [ " + FileInfoList.GetValue(i) + " ]");
                        }
                        catch (Exception ex) {
                            err_replace_file = true;

                            //copy 失敗的話印出錯誤訊息, 通常是檔案上鎖或權限不足
                            ShowText(msg + "Fail [ " + FileInfoList.GetValue(i) + " ] " + ex.Message);
                        }

                        //Retry
                        if (err_replace_file) {
                            // Moves the existing destination file into Bak, then copies again.
                            // Only a failure of this retry marks the whole replacement as failed.
                            try {
                                ShowText("   " + msg + "Move [ " + FileInfoList.GetValue(i) + " ] to " + BakPath);
                                File.Move(dst_file_name, BakPath + "\\" + FileInfoList[i].Name);

                                File.Copy(src_file_name, dst_file_name, true);
                                ShowText("   " + msg + "Retry-Pass [ " + FileInfoList.GetValue(i) + " ]");

                            }
                            catch (Exception ex) {
                                err_replace_flag = true;
                                ShowText("   " + msg + "Retry-Fail [ " + FileInfoList.GetValue(i) + " ] " + ex.Message);
                            }
                        }
                    }
                }
                else {
                    ShowText("No Replace Files");
                    err_replace_flag = true;
                }

                if (err_replace_flag) {
                    //更新失敗
                    writetoresultfile("Update Fail!!");
                    // NOTCOMPLETE is written only on this path. A successful replacement leaves
                    // VER.ini unchanged.
                    IniManager vini = new IniManager(AppDomain.CurrentDomain.BaseDirectory + "VER.ini");
                    vini.WriteIniFile("V-UPE", "VER", "NOTCOMPLETE");
                }
                else {
                    //更新成功
                    writetoresultfile("Update Success!!");
                    replacestatus = true;
                }
            }
        }

        /// <summary>
        /// Recreates vupeupdateres.txt on every call, so only the last status remains, as a single
        /// line such as updatestatustext=Update Success!!. Write errors are ignored.
        /// </summary>
        private void writetoresultfile(string resstr) {
            try {
                using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "vupeupdateres.txt")) {
                    sw.WriteLine("updatestatustext=" + resstr);
                    sw.Flush();
                }
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Returns null for a missing folder, and otherwise only the files directly inside it.
        /// </summary>
        private FileInfo[] GetFileList(string PathName) {

            FileInfo[] FileInfoList = null;

            if (Directory.Exists(PathName)) {
                DirectoryInfo dirInfo = new DirectoryInfo(PathName);
                FileInfoList = dirInfo.GetFiles();
            }

            return FileInfoList;
        }

        /// <summary>
        /// Each message goes to three places: timestamped into UpdateInfo for the exit log, without
        /// a timestamp into the status label (replacing the previous text), and timestamped onto
        /// the text box. DateTime.Now is read separately each time, so the two timestamps can
        /// differ by a second.
        /// </summary>
        private void ShowText(string mText) {

            UpdateInfo.Append(DateTime.Now.ToString("HH:mm:ss ") + mText + "\r\n");
            UpdateControlText(this.Lbl_Status, mText);
            AppendControlText(this.Txt_Result, DateTime.Now.ToString("HH:mm:ss ") + mText + "\r\n");
        }

        private void AppendControlText(Control mControl, string mText) {

            try {
                // Off the UI thread, the method calls itself again through Invoke, which blocks
                // until the UI thread has run it. Errors are shown in a message box instead of
                // being thrown.
                if (this.InvokeRequired) {
                    UpdateCtrlTextCallBack LogCallback = new UpdateCtrlTextCallBack(AppendControlText);
                    this.Invoke(LogCallback, new object[] { mControl, mText });
                }
                else {
                    mControl.Text += mText;

                    // The type-name test matches exactly TextBox, not subclasses. Moving the caret
                    // to the end and scrolling keeps the newest line visible.
                    if (mControl.GetType().Name == "TextBox") {
                        ((TextBox)mControl).SelectionStart = mControl.Text.Length;
                        ((TextBox)mControl).ScrollToCaret();
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same Invoke marshalling as AppendControlText but replaces the text instead of
        /// appending. Null messages are ignored.
        /// </summary>
        private void UpdateControlText(Control mControl, string mText) {

            if (mText == null) {
                return;
            }

            try {
                if (this.InvokeRequired) {
                    UpdateCtrlTextCallBack LogCallback = new UpdateCtrlTextCallBack(UpdateControlText);
                    this.Invoke(LogCallback, new object[] { mControl, mText });
                }
                else {
                    mControl.Text = mText;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

       
        private void Lbl_Status_Click(object sender, EventArgs e) {

        }
    }
}

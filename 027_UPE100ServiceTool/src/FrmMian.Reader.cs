/*
 * Holds the reader-maintenance handlers of the main form. Path settings for the DRAVENO and MCH200
 * parameter files are saved to and loaded from Reader.ini beside the executable. The device
 * actions (exception table, bbParam load, U8 reboot, firmware update) share one pattern: read
 * PL2303IO_Type from UPE100.ini, optionally open the PL2303 controller, locate the reader port,
 * open it at 115200 baud, send, close, and close the controller with the same type index. The TMS
 * handlers delegate to TMS_Control. The static GetReaderPID overloads and COM_Detection find a
 * serial port by scanning the Windows WMI serial-port list for a USB PID.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceProcess;
using FileIO;
using System.IO.Ports;
using DLL_PL2303;   //COM屬性使用但錯誤
using System.Management;
using System.IO;
using System.Text;
using SYLEDOR.PacketCommand;        //for draveno
using System.Configuration;
using System.Threading;

namespace UPE100ServiceTool
{
    public partial class FrmMian : Form
    {
        /// <summary>
        /// Lets the user pick the DRAVENO bbParam file. Cancelling the dialog returns before the
        /// text box is touched, so the previous path stays; the other browse handlers below follow
        /// the same rule.
        /// </summary>
        private void Btn_bbParamFile_Click(object sender, System.EventArgs e)
        {
            var OpenFile = new OpenFileDialog();

            if (OpenFile.ShowDialog() != DialogResult.OK)
                return;

            Txt_bbParamFile_draveno.Text = OpenFile.FileName;
        }

        /// <summary>
        /// Persists only the path and file-type choices. Nothing here touches a device.
        /// </summary>
        private void Btn_Save_ReaderSetting_Click(object sender, System.EventArgs e)
        {
            SavePara_Reader();
        }

        private void SavePara_Reader()
        {
            // Each save writes into Reader.ini in the application base directory, the same file
            // LoadPara_Reader reads, so section and key names must match between the two methods.
            clsIniFile Ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Reader.ini", true);
            Ini.WriteBool("Load_DRAVENO_bbprams", "Enable", Chk_Enable_Loadbbp_draveno.Checked);
            Ini.WriteString("Load_DRAVENO_bbprams", "SignatureFile", Txt_SignatureFile_draveno.Text);
            Ini.WriteString("Load_DRAVENO_bbprams", "bbParamFile", Txt_bbParamFile_draveno.Text);
            // Radio choice is stored as 0 for Proc, 1 for Test and 2 for anything else, which
            // includes Manual and the case where no button is checked. The load handler uses a
            // separate 1/2/3 numbering in file_type; the two schemes are not interchangeable.
            int i;
            if (RBtn_bbParam_Proc_draveno.Checked)
                i = 0;
            else if (RBtn_bbParam_Test_draveno.Checked)
                i = 1;
            else
                i = 2;
            Ini.WriteInt("Load_DRAVENO_bbprams", "FileType", i);

            // The MCH200 section stores only the bbParam path and file type. Its signature and
            // exception-table paths are not saved here.
            Ini.WriteString("Load_MCH200_bbprams", "bbParamFile", Txt_bbParamFile_mch200.Text);
            int j;
            if (RBtn_bbParam_Proc_mch200.Checked)
                j = 0;
            else if (RBtn_bbParam_Test_mch200.Checked)
                j = 1;
            else
                j = 2;
            Ini.WriteInt("Load_MCH200_bbprams", "FileType", j);
        }

        /// <summary>
        /// Restores the controls written by SavePara_Reader. Missing keys fall back to Enable=true,
        /// empty paths and FileType 0, which selects Proc.
        /// </summary>
        private void LoadPara_Reader()
        {
            clsIniFile Ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Reader.ini", true);
            Chk_Enable_Loadbbp_draveno.Checked = Ini.ReadBool("Load_DRAVENO_bbprams", "Enable", true);
            Txt_SignatureFile_draveno.Text = Ini.ReadString("Load_DRAVENO_bbprams", "SignatureFile", "");
            Txt_bbParamFile_draveno.Text = Ini.ReadString("Load_DRAVENO_bbprams", "bbParamFile", "");

            int i;
            // Any stored value other than 0 or 1 selects Manual. For example FileType=7 checks
            // RBtn_bbParam_Manual_draveno.
            i = Ini.ReadInt("Load_DRAVENO_bbprams", "FileType", 0);
            if (i == 0)
            {
                RBtn_bbParam_Proc_draveno.Checked = true;
            }
            else if (i == 1)
            {
                RBtn_bbParam_Test_draveno.Checked = true;
            }
            else
            {
                RBtn_bbParam_Manual_draveno.Checked = true;
            }



            Txt_bbParamFile_mch200.Text = Ini.ReadString("Load_MCH200_bbprams", "bbParamFile", "");

            int j;
            // Uses the same 0/1/else mapping as the DRAVENO section, so an unexpected value again
            // lands on Manual.
            j = Ini.ReadInt("Load_MCH200_bbprams", "FileType", 0);
            if (j == 0)
            {
                RBtn_bbParam_Proc_mch200.Checked = true;
            }
            else if (j == 1)
            {
                RBtn_bbParam_Test_mch200.Checked = true;
            }
            else
            {
                RBtn_bbParam_Manual_mch200.Checked = true;
            }
            // Checking a radio button in code does not by itself re-run this enablement logic, so
            // it is called directly to bring the path controls in line with the loaded choice.
            // Passing nulls works because the handler never reads its arguments.
            RBtn_bbParam_Click(null, null);

        }

        /// <summary>
        /// Path controls are editable only when neither Proc nor Test is checked, which in practice
        /// means Manual. Proc and Test use fixed file names from the base directory, so a typed
        /// path would be ignored. Only the DRAVENO controls are affected.
        /// </summary>
        private void RBtn_bbParam_Click(object sender, System.EventArgs e)
        {
            bool enable;
            enable = false;
            if ((RBtn_bbParam_Proc_draveno.Checked) || (RBtn_bbParam_Test_draveno.Checked))
                enable = true;
            else
                enable = false;
            Txt_SignatureFile_draveno.Enabled = !enable;
            Btn_SignatureFile_draveno.Enabled = !enable;
            Txt_bbParamFile_draveno.Enabled = !enable;
            Btn_bbParamFile_draveno.Enabled = !enable;
        }

        private void Btn_bbParamFile_mch200_Click(object sender, System.EventArgs e)
        {
            var OpenFile = new OpenFileDialog();

            if (OpenFile.ShowDialog() != DialogResult.OK)
                return;

            Txt_bbParamFile_mch200.Text = OpenFile.FileName;
        }

        /// <summary>
        /// Selects the signature file that the exception-table load Base64-encodes before sending.
        /// </summary>
        private void btn_lresignature_mch200_Click(object sender, System.EventArgs e)
        {
            var OpenFile = new OpenFileDialog();

            if (OpenFile.ShowDialog() != DialogResult.OK)
                return;

            txt_lresignature_mch200.Text = OpenFile.FileName;
        }

        /// <summary>
        /// Selects the raw exception-table file sent as-is by the exception-table load.
        /// </summary>
        private void btn_lrefile_mch200_Click(object sender, System.EventArgs e)
        {
            var OpenFile = new OpenFileDialog();

            if (OpenFile.ShowDialog() != DialogResult.OK)
                return;

            txt_lrefile_mch200.Text = OpenFile.FileName;
        }

        /// <summary>
        /// Loads an exception table into the MCH200. Steps: optional PL2303 open, port discovery,
        /// open, file check, clear, set, close. The outer catch turns any exception into a warning
        /// box titled ProgramName.
        /// </summary>
        private void btn_LoadExceptionTbl_mch200_Click(object sender, System.EventArgs e)
        {
            try {
            //serial port選擇MOXA或PL2303controller
            string i_path = "";
            i_path = AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini";
            FileIO.clsIniFile Ini = new FileIO.clsIniFile(i_path, true);
            int iPL2303Type = 0;
            // PL2303IO_Type selects the controller mode. 0 skips the controller entirely, 1 opens
            // type index 0, and any other non-zero value opens index 1. For example, 2 calls
            // open(1).
            iPL2303Type = Ini.ReadInt("ServerPara", "PL2303IO_Type", 0);
            PL2303IO myPL2303IO = null;
            if (iPL2303Type != 0)
            {
                myPL2303IO = new PL2303IO();
                if (iPL2303Type == 1)
                    myPL2303IO.open(0);    //0:TYPE0
                else
                    myPL2303IO.open(1);    //1:TYPE1
                //if you need to know serialport is open or not check here  

                lbl_updatefwres.Text = "PL2303IO OPEN";
                // Blocks the UI thread for five seconds after the controller is opened and before
                // the reader is searched for.
                Thread.Sleep(5000);
            }

            SYLEDOR.PacketCommand.MCH200 mch200 = new SYLEDOR.PacketCommand.MCH200();
            byte[] port = null;

            // The reader object reports its own port through the out parameter. A null result is
            // treated as "reader not present" and ends the handler.
            mch200.GetReaderPID(out port);

            if (port != null)
            {
                string pname;
                // The port bytes are ASCII text such as a COM name, so they are decoded and used
                // directly as PortName.
                pname = Encoding.ASCII.GetString(port);
                lrestatus.Text = "mch200 COM = " + pname;
                lrestatus.BackColor = System.Drawing.Color.Yellow;


                mch200.PortName = pname;
                // 115200 baud, 8 data bits, parity 0 and 1 stop bit; the same line settings are
                // used for every reader in this file.
                mch200.BaudRate = 115200;
                mch200.DataBits = 8;
                mch200.Parity = 0;
                mch200.StopBits = 1;
                mch200.Open();

                lrestatus.Text = "Port Open..." + pname + mch200.IsOpen.ToString();
                lrestatus.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                lrestatus.Text = "MCH200 not found ";
                lrestatus.BackColor = System.Drawing.Color.Red;
                return;
            }

            // Both the table file and the signature file must exist. Otherwise the already-open
            // port is closed before returning.
            if (!System.IO.File.Exists(txt_lrefile_mch200.Text) || !System.IO.File.Exists(txt_lresignature_mch200.Text))
            {
                //關閉連線
                mch200.Close(true);

                lrestatus.Text = "MCH200 file not found ";
                lrestatus.BackColor = System.Drawing.Color.Red;
                return;
            }
            byte[] reb = System.IO.File.ReadAllBytes(txt_lrefile_mch200.Text);
            // The signature goes to the device as the ASCII bytes of its Base64 text, while the
            // table is sent as raw file bytes.
            string tmpstrsig = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(txt_lresignature_mch200.Text));
            var resig = Encoding.ASCII.GetBytes(tmpstrsig);

            // The existing table is cleared first so that SetBinExceptionTbl writes into an empty
            // table.
            mch200.ClearBinExceptionTbl();
            int ret = mch200.SetBinExceptionTbl(resig, reb);

            // A non-zero return is a device error code and is shown in the status label. Zero
            // means success.
            if (ret != 0)
            {
                lrestatus.Text = "MCH200 load Exception failed " + ret.ToString();
                lrestatus.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                lrestatus.Text = "MCH200 load Exception Table complete ";
                lrestatus.BackColor = System.Drawing.Color.LightGreen;
            }

            //關閉連線
            mch200.Close(true);
            // Closing uses the same type index as the earlier open, so 1 closes index 0 and any
            // other non-zero value closes index 1.
            if (iPL2303Type != 0)
            {
                if (iPL2303Type == 1)
                {
                    myPL2303IO.close(0);    //0:TYPE0
                }
                else
                {
                    myPL2303IO.close(1);    //1:TYPE1
                }
            }
            } catch (Exception ex) { MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        private void RBtn_bbParam_Test_draveno_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sends DRAVENO bbParam and signature files to the reader. File paths come from the Proc,
        /// Test or Manual choice, and each stage is reported on the result label.
        /// </summary>
        private void btn_load_bbparam_DRAVENO_Click(object sender, System.EventArgs e)
        {
            try {
            //serial port選擇MOXA或PL2303controller
            string i_path = "";
            i_path = AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini";
            FileIO.clsIniFile Ini = new FileIO.clsIniFile(i_path, true);
            int iPL2303Type = 0;
            iPL2303Type = Ini.ReadInt("ServerPara", "PL2303IO_Type", 0);
            PL2303IO myPL2303IO = null;
            if (iPL2303Type != 0)
            {
                myPL2303IO = new PL2303IO();
                if (iPL2303Type == 1)
                    myPL2303IO.open(0);    //0:TYPE0
                else
                    myPL2303IO.open(1);    //1:TYPE1
                //if you need to know serialport is open or not check here   
                lbl_updatefwres.Text = "PL2303IO OPEN";
                Thread.Sleep(5000);
            }

            // file_type stays -1 when no radio button is checked. The path chosen below is then
            // the empty string, File.Exists reports false, and the handler stops with "Signature
            // File Not Exist."
            int file_type = -1;
            byte[] bFile_BbParam = null;
            byte[] bFile_Signature = null;

            lbl_load_bbparam_DRAVENO_result.Text = "Get Setting value.";
            lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Yellow;
            if (RBtn_bbParam_Proc_draveno.Checked)
            {
                file_type = 1;
            }
            else if (RBtn_bbParam_Test_draveno.Checked)
            {
                file_type = 2;
            }
            else if (RBtn_bbParam_Manual_draveno.Checked)
            {
                file_type = 3;
            }

            lbl_load_bbparam_DRAVENO_result.Text = "Get Signature File.";
            lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Yellow;
            try
            {
                bool fileexist = true;
                try
                {   //讀入簽章檔
                    string o_signaturefilepath = "";
                    // Proc (1) and Test (2) use fixed names in the base directory. Only Manual (3)
                    // reads the path from the text box.
                    if (file_type == 1)
                    {
                        o_signaturefilepath = AppDomain.CurrentDomain.BaseDirectory + "hpsnewprodbbparms.dat.sign";
                    }
                    else if (file_type == 2)
                    {
                        o_signaturefilepath = AppDomain.CurrentDomain.BaseDirectory + "hpsnewtestparms.dat.sign";
                    }
                    else if (file_type == 3)
                    {
                        o_signaturefilepath = Txt_SignatureFile_draveno.Text;
                    }
                    // A missing signature file returns immediately, before any device is opened.
                    if (System.IO.File.Exists(o_signaturefilepath))
                    {
                        fileexist = true;
                        bFile_Signature = System.IO.File.ReadAllBytes(o_signaturefilepath);
                    }
                    else
                    {
                        fileexist = false;
                        lbl_load_bbparam_DRAVENO_result.Text = "Signature File Not Exist.";
                        lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Red;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    lbl_load_bbparam_DRAVENO_result.Text = "Get Signature File Exception.";
                    lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Red;
                }
                // Every progress step overwrites the same label, so only the latest stage stays
                // visible.
                lbl_load_bbparam_DRAVENO_result.Text = "Get bbParam File.";
                lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Yellow;
                bool fileexist1 = true;
                try
                {   //讀入參數檔
                    string o_bbParamfilepath = "";
                    // Uses the same file_type choice as the signature path, so Proc pairs the prod
                    // bbParam with the prod signature.
                    if (file_type == 1)
                    {
                        o_bbParamfilepath = AppDomain.CurrentDomain.BaseDirectory + "hpsnewprodbbparms.dat";
                    }
                    else if (file_type == 2)
                    {
                        o_bbParamfilepath = AppDomain.CurrentDomain.BaseDirectory + "hpsnewtestbbparms.dat";
                    }
                    else if (file_type == 3)
                    {
                        o_bbParamfilepath = Txt_bbParamFile_draveno.Text;
                    }

                    // A missing bbParam file also returns before the reader is opened.
                    if (System.IO.File.Exists(o_bbParamfilepath))
                    {
                        fileexist1 = true;
                        bFile_BbParam = System.IO.File.ReadAllBytes(o_bbParamfilepath);
                    }
                    else
                    {
                        fileexist1 = false;
                        lbl_load_bbparam_DRAVENO_result.Text = "bbParam File Not Exist.";
                        lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Red;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    lbl_load_bbparam_DRAVENO_result.Text = "Get bbParam File Exception.";
                    lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Red;
                }
                lbl_load_bbparam_DRAVENO_result.Text = "open device.";
                lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Yellow;

                SYLEDOR.PacketCommand.DRAVENO_T2 mydevice = new SYLEDOR.PacketCommand.DRAVENO_T2();
                byte[] port = null;

                // The DRAVENO_T2 object finds its own port, the same way the MCH200 is located in
                // the exception-table load.
                mydevice.GetReaderPID(out port);

                if (port != null)
                {
                    string pname;
                    pname = Encoding.ASCII.GetString(port);
                    lbl_load_bbparam_DRAVENO_result.Text = "draveno COM = " + pname;
                    lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Yellow;


                    mydevice.PortName = pname;
                    mydevice.BaudRate = 115200;
                    mydevice.DataBits = 8;
                    mydevice.Parity = 0;
                    mydevice.StopBits = 1;
                    mydevice.Open();
                    lbl_load_bbparam_DRAVENO_result.Text = "Port Open..." + pname + mydevice.IsOpen.ToString();
                    lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Yellow;

                }
                else
                {
                    lbl_load_bbparam_DRAVENO_result.Text = "draveno not found ";
                    lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Red;
                    return;
                }

                // Both flags must be true before anything is sent. Each flag is false only on a
                // path where the handler has already returned, so in the shown flow the send runs
                // whenever this point is reached.
                if (fileexist)
                {
                    if (fileexist1)
                    {
                        // Both files are Base64-encoded and turned into bytes. Base64 text is
                        // plain ASCII, so Encoding.Default yields the same bytes as ASCII here.
                        string strbbparam = System.Convert.ToBase64String(bFile_BbParam);
                        string strsignature = System.Convert.ToBase64String(bFile_Signature);

                        byte[] sig = Encoding.Default.GetBytes(strbbparam);
                        byte[] para = Encoding.Default.GetBytes(strsignature);
                        // The first argument carries the encoded signature file and the second the
                        // encoded bbParam file. A return of 0 counts as success.
                        if (mydevice.SetBbParam(para, sig) == 0)
                        {
                            lbl_load_bbparam_DRAVENO_result.Text = "Load DRAVENO bbparam Complete.";
                            lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.LightGreen;
                        }
                        else
                        {
                            lbl_load_bbparam_DRAVENO_result.Text = "Load DRAVENO bbparam failed.";
                            lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }

                //關閉連線
                mydevice.Close(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // Reached after the inner catch as well, so the controller is closed even when reading
            // files or sending failed with an exception.
            if (iPL2303Type != 0)
            {
                if (iPL2303Type == 1)
                {
                    myPL2303IO.close(0);    //0:TYPE0
                }
                else
                {
                    myPL2303IO.close(1);    //1:TYPE1
                }
            }
            } catch (Exception ex) { MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>
        /// Runs two TMS steps in sequence, the download and then the parameter-file processing. The
        /// second step runs even if the first reported failure.
        /// </summary>
        private void DownLoad_Click(object sender, EventArgs e)
        {
            try
            {
                TMS.TMS_Control myTMS = new TMS.TMS_Control();

                lbl_TMS_Download_Parameter.Text = "Start TMS Parameter Download.";
                lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.Yellow;
                // DoEvents lets the yellow status paint before the blocking download call starts.
                Application.DoEvents();
                if (myTMS.ParameterDownload())
                {
                    lbl_TMS_Download_Parameter.Text = "Start TMS Parameter Process.";
                    lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    lbl_TMS_Download_Parameter.Text = "TMS Parameter Download Fail.";
                    lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.Red;
                }
                Application.DoEvents();

                // The label is overwritten by this step's result. So a failed download followed by
                // a successful LoadParameterFile ends showing "TMS DownLoad Complete."
                if (myTMS.LoadParameterFile())
                {
                    lbl_TMS_Download_Parameter.Text = "TMS DownLoad Complete.";
                    lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    lbl_TMS_Download_Parameter.Text = " TMS Parameter Process Fail.";
                    lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                lbl_TMS_Download_Parameter.Text = "TMS DownLoad Error.";
                lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.Red;
                MessageBox.Show(ex.ToString());
            }
        }

        public void reboottimecount()
        {
        }
        private void btn_draveno_reboot_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Stops the service, sends U8 to the DRAVENO reader, waits 20 seconds, restarts the
        /// service and then closes the PL2303 controller.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try {
            //serial port選擇MOXA或PL2303controller
            string i_path = "";
            i_path = AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini";
            FileIO.clsIniFile Ini = new FileIO.clsIniFile(i_path, true);
            int iPL2303Type = 0;
            iPL2303Type = Ini.ReadInt("ServerPara", "PL2303IO_Type", 0);
            PL2303IO myPL2303IO = null;
            if (iPL2303Type != 0)
            {
                myPL2303IO = new PL2303IO();
                if (iPL2303Type == 1)
                    myPL2303IO.open(0);    //0:TYPE0
                else
                    myPL2303IO.open(1);    //1:TYPE1
                //if you need to know serialport is open or not check here   
                lbl_updatefwres.Text = "PL2303IO OPEN";
                Thread.Sleep(5000);
            }


            try
            {
                // EnableUI is cleared during the service call and restored in finally.
                // RefreshStatus updates the displayed service state whether or not Stop succeeded.
                EnableUI = false;
                // The terminal service is stopped before the reader is opened, so the reader port
                // is free, and it is started again afterwards: after the 20-second wait below when
                // the reboot command was sent, at once otherwise.
                ServiceControl.Stop();

                MessageBox.Show("The V-UPE service has been successfully stopped", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                RefreshStatus();
                EnableUI = true;
            }


            try
            {
                SYLEDOR.PacketCommand.DRAVENO_T2 mydevice = new SYLEDOR.PacketCommand.DRAVENO_T2();
                byte[] port = null;

                // The reader is looked up only after the service stop attempt, even if that stop
                // threw.
                mydevice.GetReaderPID(out port);

                if (port != null)
                {
                    string pname;
                    pname = Encoding.ASCII.GetString(port);
                    lbl_Rebootres.Text = "draveno COM = " + pname;
                    lbl_Rebootres.BackColor = System.Drawing.Color.Yellow;
                    mydevice.PortName = pname;
                    mydevice.BaudRate = 115200;
                    mydevice.DataBits = 8;
                    mydevice.Parity = 0;
                    mydevice.StopBits = 1;
                    mydevice.Open();
                    lbl_Rebootres.Text = "Port Open..." + pname + " " + mydevice.IsOpen.ToString();
                    lbl_Rebootres.BackColor = System.Drawing.Color.LightGreen;
                    Application.DoEvents();
                }
                else
                {
                    lbl_Rebootres.Text = "draveno not found ";
                    lbl_Rebootres.BackColor = System.Drawing.Color.Red;
                    // The reboot is skipped, but the service is still restarted and the PL2303
                    // controller closed.
                    goto RestartService;
                }

                // U8 is sent as a MANUAL packet, and a zero return is taken as accepted. The port
                // is closed on both outcomes before execution moves on.
                string update_start = "U8";
                if (mydevice.WritePacket(true, SYLEDOR.PacketCommand.PktType.MANUAL, System.Text.Encoding.ASCII.GetBytes(update_start)) == 0)
                {
                    lbl_Rebootres.Text = "U8 command ok";
                    lbl_Rebootres.BackColor = System.Drawing.Color.LightGreen;
                    Application.DoEvents();
                }
                else
                {
                    lbl_Rebootres.Text = "U8 command Fail";
                    lbl_Rebootres.BackColor = System.Drawing.Color.Red;
                    Application.DoEvents();
                    mydevice.Close(true);
                    goto RestartService;
                }

                //關閉連線
                mydevice.Close(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            //waiting for reboot finished.
            for (int i = 1; i < 21; i++)
            {
                // Counts 1 to 20 seconds. Refresh plus DoEvents keep the label repainting, since
                // Sleep blocks the UI thread between ticks.
                lbl_Rebootres.Text = "Time : " + i.ToString() + " s";
                lbl_Rebootres.BackColor = System.Drawing.Color.LightGreen;
                this.Refresh();
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }


        // All three paths rejoin here: the normal path after the wait, "not found" and a failed
        // U8. The service restart and controller close therefore always run.
        RestartService:
            try
            {
                EnableUI = false;
                ServiceControl.Start();

                MessageBox.Show("The V-UPE service has been successfully started", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                RefreshStatus();
                EnableUI = true;
            }
            if (iPL2303Type != 0)
            {
                if (iPL2303Type == 1)
                {
                    myPL2303IO.close(0);    //0:TYPE0
                }
                else
                {
                    myPL2303IO.close(1);    //1:TYPE1
                }
            }
            } catch (Exception ex) { MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>
        /// Returns the DeviceID of the first WMI serial port whose PNPDeviceID has "2720" as the
        /// four characters after "PID_", as ASCII bytes. It returns null if no port matches or the
        /// WMI query raises a ManagementException.
        /// </summary>
        public static byte[] GetReaderPID()
        {

            ManagementScope oMs = new ManagementScope();
            System.Management.SelectQuery oQuery = new System.Management.SelectQuery("SELECT * FROM Win32_SerialPort");
            //create objectsearcher
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            ManagementObjectCollection oReturnCollection = null;
            try
            {
                oReturnCollection = oSearcher.Get();
                foreach (ManagementObject oDevice in oReturnCollection)
                {
                    // PNPDeviceID supplies the USB identity used for matching. DeviceID is the
                    // port name that callers assign to SerialPort.PortName.
                    string pnpid = oDevice["PNPDeviceID"].ToString();
                    string port = oDevice["DeviceID"].ToString();
                    int intIndex = pnpid.IndexOf("PID_");
                    // String.Compare returns 0 only on an exact, case-sensitive match of the four
                    // extracted characters.
                    if (String.Compare(pnpid.Substring(intIndex + 4).Substring(0, 4), "2720") == 0)
                        return Encoding.ASCII.GetBytes(port);
                }
            }
            catch (ManagementException ex1)
            {

            }
            return null;
        }


        /// <summary>
        /// Same scan keyed by reader name. Only "A10P" has rules, accepting either of two PID
        /// values, so any other name always yields null.
        /// </summary>
        public static byte[] GetReaderPID(string reader)
        {

            ManagementScope oMs = new ManagementScope();
            System.Management.SelectQuery oQuery = new System.Management.SelectQuery("SELECT * FROM Win32_SerialPort");
            //create objectsearcher
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            ManagementObjectCollection oReturnCollection = null;
            try
            {
                oReturnCollection = oSearcher.Get();
                foreach (ManagementObject oDevice in oReturnCollection)
                {
                    string pnpid = oDevice["PNPDeviceID"].ToString();
                    string port = oDevice["DeviceID"].ToString();
                    int intIndex = pnpid.IndexOf("PID_");
                    if (reader == "A10P")
                    {
                        // The first matching port wins. Ports listed later by WMI are never
                        // examined.
                        if (String.Compare(pnpid.Substring(intIndex + 4).Substring(0, 4), "294A") == 0)
                            return Encoding.ASCII.GetBytes(port);
                        else if (String.Compare(pnpid.Substring(intIndex + 4).Substring(0, 4), "C100") == 0)
                            return Encoding.ASCII.GetBytes(port);
                    }

                }
            }
            catch (ManagementException ex1)
            {
                return null;
            }
            return null;
        }


        /// <summary>
        /// Firmware update for the DRAVENO reader. It sends U110 over the packet protocol, checks
        /// for the U20 reply, waits for a port with the fixed PID to appear, then streams the file
        /// over XMODEM-1K on a plain SerialPort.
        /// </summary>
        private void btn_draveno_update_Click(object sender, EventArgs e)
        {
            try {
            //serial port選擇MOXA或PL2303controller
            string i_path = "";
            i_path = AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini";
            FileIO.clsIniFile Ini = new FileIO.clsIniFile(i_path, true);
            int iPL2303Type = 0;
            iPL2303Type = Ini.ReadInt("ServerPara", "PL2303IO_Type", 0);
            PL2303IO myPL2303IO = null;
            if (iPL2303Type != 0)
            {
                myPL2303IO = new PL2303IO();
                if (iPL2303Type == 1)
                    myPL2303IO.open(0);    //0:TYPE0
                else
                    myPL2303IO.open(1);    //1:TYPE1
                //if you need to know serialport is open or not check here   
                lbl_updatefwres.Text = "PL2303IO OPEN";
                Thread.Sleep(5000);
            }


            // updatestatus turns true only when the final block of the file has been accepted.
            // EndFile and the OK result depend on it.
            bool updatestatus = false;
            string portname;

            SerialPort updatePort = null;

            //instance
            SYLEDOR.PacketCommand.DRAVENO_T2 mydevice = new SYLEDOR.PacketCommand.DRAVENO_T2();
            try
            {
                byte[] port = null;
                mydevice.GetReaderPID(out port);
                if (port != null)
                {

                    portname = Encoding.ASCII.GetString(port);
                    lbl_updatefwres.Text = "draveno COM = " + portname;
                    Application.DoEvents();

                    //open port
                    mydevice.PortName = portname;
                    mydevice.BaudRate = 115200;
                    mydevice.DataBits = 8;
                    mydevice.Parity = 0;
                    mydevice.StopBits = 1;
                    mydevice.Open();
                    lbl_updatefwres.Text = "Port Open... " + portname;
                    Application.DoEvents();

                }
                else
                {
                    lbl_updatefwres.Text = "draveno not found ";
                    Application.DoEvents();
                    return;
                }

                //傳U110準備
                byte[] Uxxx = System.Text.Encoding.ASCII.GetBytes("U110");

                // The write's return value is not checked. Success is judged only by the reply
                // read after the 3-second wait.
                mydevice.WritePacket(true, SYLEDOR.PacketCommand.PktType.MANUAL, Uxxx);

                //waiting for reboot finished.                
                for (int i = 1; i < 4; i++)
                {
                    lbl_updatefwres.Text = "Time : " + i.ToString() + "/3 s";
                    this.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                }

                byte[] result = null;
                mydevice.ReadPacket(out result, SYLEDOR.PacketCommand.PktType.MANUAL);
                // Only an exact "U20" reply continues. Anything else closes the packet port and
                // ends the update.
                if (System.Text.Encoding.ASCII.GetString(result) == "U20")
                {
                    lbl_updatefwres.Text = "U110 Command Ok";
                }
                else
                {
                    lbl_updatefwres.Text = "U110 Command Fail";
                    mydevice.Close(true);
                    return;
                }


                //waiting for reboot finished.                
                for (int i = 1; i < 10; i++)
                {
                    lbl_updatefwres.Text = "Time : " + i.ToString() + "/10 s";
                    this.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);

                    // Polls the static GetReaderPID once a second and stops as soon as a matching
                    // port exists, for at most nine waits.
                    if (GetReaderPID() != null) break;
                }

                // A separate SerialPort is used for the transfer because XMODEM_FullDotNET takes a
                // SerialPort. Open errors are shown, but execution continues to the transfer.
                updatePort = new SerialPort();
                try
                {
                    // GetReaderPID runs a fresh WMI query on each call, so the null check and the
                    // name lookup query twice.
                    if (GetReaderPID() != null)
                        updatePort.PortName = Encoding.ASCII.GetString(GetReaderPID());
                    else
                    {
                        lbl_updatefwres.Text = "Update serial port not found";
                        return;
                    }

                    updatePort.BaudRate = 115200;
                    updatePort.DataBits = 8;
                    updatePort.Parity = Parity.None;
                    updatePort.StopBits = StopBits.One;
                    updatePort.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                //---開啟連線 end

                updatePort.DiscardOutBuffer();
                updatePort.DiscardInBuffer();
                // The modem may retry a packet up to 3 times, waits 10 s per packet retry and 12 s
                // of inactivity, and needs 3 cancellation bytes to treat a transfer as cancelled.
                XMODEM_FullDotNET myModem = new XMODEM_FullDotNET(updatePort, XMODEM_FullDotNET.Variants.XModem1K, 26, 4);
                myModem.MaxSenderRetries = 3;
                myModem.NumCancellationBytesRequired = 3;
                myModem.SenderPacketRetryTimeoutMillisec = 10000;
                myModem.SendInactivityTimeoutMillisec = 12000;


                byte[] reb;
                int rebtotallength;
                int UploadLength;
                // A missing firmware file ends the handler before Send is called. The finally
                // block below still closes the update port.
                if (System.IO.File.Exists(txt_fwfilepath.Text))
                {
                    //firmware fine
                    //*****************檢測開始********************
                    reb = System.IO.File.ReadAllBytes(txt_fwfilepath.Text);
                    rebtotallength = reb.Length;
                }
                else
                {
                    lbl_updatefwres.Text = "Update serial port not found";
                    return;
                }

                //*****************檢測結束********************                
                //----開始傳送firmware start---------
                //設定一次1024
                UploadLength = rebtotallength;
                // Send(null) starts the transfer, and the file is then fed in 1024-byte blocks
                // through AddToOutboundPacket before EndFile.
                byte[] pbuf = new byte[1024];
                //設定 xmodem initial
                myModem.Send(null);

                // Example for a 2500-byte file. Blocks start at 0 and 1024 with 1024 bytes each,
                // UploadLength drops 2500→1476→452, and at 2048 pbuf is resized to 452 and
                // updatestatus becomes true. A 2048-byte file sets updatestatus on its second full
                // block. An empty file never enters the loop and ends as FAIL.
                for (int i = 0; i < rebtotallength; i = i + 1024)
                {
                    Application.DoEvents();
                    // pbuf is reused across iterations, so it is shrunk for the final short block;
                    // only real file bytes are handed to the modem.
                    if (UploadLength >= 1024)
                        Buffer.BlockCopy(reb, i, pbuf, 0, 1024);
                    else
                    {
                        Array.Resize(ref pbuf, UploadLength);
                        Buffer.BlockCopy(reb, i, pbuf, 0, UploadLength);
                    }

                    // Any return other than the block length is treated as an abort, which leaves
                    // updatestatus false so EndFile is never called and the result shows FAIL.
                    if (myModem.AddToOutboundPacket(pbuf) != pbuf.Length)
                    {
                        lbl_updatefwres.Text = "Xmodem aborted!";
                        break;
                    }
                    else
                    {
                        if (UploadLength > 1024)
                        {
                            UploadLength = UploadLength - 1024;

                            lbl_updatefwres.Text = "firmware update processing...";
                            Application.DoEvents();
                        }
                        else
                        {
                            updatestatus = true;
                        }
                    }
                }
                // EndFile runs only after the last block was accepted.
                if (updatestatus)
                {
                    myModem.EndFile();
                    lbl_updatefwres.ForeColor = System.Drawing.Color.Green;
                    lbl_updatefwres.Text = "OK";
                }
                else
                {
                    lbl_updatefwres.ForeColor = System.Drawing.Color.Red;
                    lbl_updatefwres.Text = "FAIL";
                }
                //----開始傳送firmware  end---------
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closes the update port on every exit from the try, including the early returns
                // inside it.
                if (updatePort != null && updatePort.IsOpen)
                {
                    updatePort.Close();
                }
            }
            // The PL2303 controller is closed only when execution gets past the try/finally. The
            // early returns inside the try skip this block.
            if (iPL2303Type != 0)
            {
                if (iPL2303Type == 1)
                {
                    myPL2303IO.close(0);    //0:TYPE0
                }
                else
                {
                    myPL2303IO.close(1);    //1:TYPE1
                }
            }
            } catch (Exception ex) { MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>
        /// Selects the firmware image that the DRAVENO update sends over XMODEM.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var OpenFile = new OpenFileDialog();

            if (OpenFile.ShowDialog() != DialogResult.OK)
                return;

            txt_fwfilepath.Text = OpenFile.FileName;
        }

        private void Page_Para_Click(object sender, EventArgs e)
        {
        }




        private void chk_hbfixtime_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chk_hbintervaltime_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Together with the type1 handler this keeps at most one of the two boxes checked. Both
        /// may still be unchecked.
        /// </summary>
        private void chk_pl2303io_type0_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_pl2303io_type0.Checked)
                chk_pl2303io_type1.Checked = false;
        }

        private void chk_pl2303io_type1_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_pl2303io_type1.Checked)
                chk_pl2303io_type0.Checked = false;
        }

        /// <summary>
        /// Waits synchronously on the HTTP download task, so the UI thread blocks until it
        /// finishes. A faulted task surfaces as an AggregateException in the catch.
        /// </summary>
        private void btn_HTTP_DownLoad_Click(object sender, EventArgs e)
        {
            try
            {
                TMS.TMS_Control myTMS = new TMS.TMS_Control();
                Application.DoEvents();

                myTMS.ParameterDownload_http().Wait();
                lbl_TMS_Download_Parameter.Text = "TMS DownLoad Complete.";
                lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.LightGreen;
            }
            catch (Exception ex)
            {
                lbl_TMS_Download_Parameter.Text = "TMS DownLoad Error.";
                lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.Red;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Selects the A10P firmware path.
        /// </summary>
        private void btn_lfwfilepath_A10P_Click(object sender, EventArgs e)
        {
            var OpenFile = new OpenFileDialog();

            if (OpenFile.ShowDialog() != DialogResult.OK)
                return;

            txt_fwfilepath_A10P.Text = OpenFile.FileName;
        }

        /// <summary>
        /// Appends one line to the log box, with the newline added after the text.
        /// </summary>
        private void write_log(string log)
        {
            txt_log.AppendText(log);
            txt_log.AppendText(Environment.NewLine);
        }

        /// <summary>
        /// Waits 1 s, then queries for an A10P port up to 20 times, 500 ms apart, logging each
        /// attempt. The result is left in the form's port and detectedport fields, and detectedport
        /// is "" when nothing is found.
        /// </summary>
        private void COM_Detection()
        {
            Thread.Sleep(1000);
            for (int i = 0; i < 20; i++)
            {
                port = GetReaderPID("A10P");

                // Both fields are set on every attempt, so after a miss they hold null and "" from
                // the last query.
                detectedport = port != null ? System.Text.Encoding.ASCII.GetString(port) : "";
                write_log("detectedport = " + detectedport);
                if (port != null)
                {                    
                    break;
                }
                Thread.Sleep(500);
            }
        }
        //A10P communication section
        private void Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
        {

            // Logs the received buffer decoded as ASCII between two marker strings. The element
            // type argument is not used.
            txt_log.AppendText("DataReceived1");
            txt_log.AppendText(Encoding.ASCII.GetString(BufferData));
            txt_log.AppendText(Environment.NewLine);
            txt_log.AppendText("DataReceived2");
        }

    }

}

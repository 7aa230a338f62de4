/*
 * A Windows Forms tool that installs, uninstalls, starts and stops a service executable kept
 * beside the program, and edits the INI files UPE100.ini, Payment.ini and TMS.ini in the
 * application base directory. On load, the INI values are read into the controls, clamped where a
 * combo index or numeric range demands it. Each Save button writes its own tab's controls back.
 * The payment combo and the merchant-mode combo together decide which Payment.ini section is shown
 * and written. After a payment change, GetMerchantMode, SetFirstDataGrpEnable and
 * MerchantModeChange run in that order, so the merchant index is settled before the fields are
 * reloaded.
 */
using System;
using System.Windows.Forms;
using FileIO;
using System.IO.Ports;
using System.Management;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Reflection;

namespace UPE100ServiceTool
{
    public partial class FrmMian : Form
    {
        #region Fields
        /// <summary>
        /// Used as the caption of every MessageBox raised by the four service buttons.
        /// </summary>
        private string ProgramName = "V-UPE Service Tool";
        /// <summary>
        /// Combined with Application.StartupPath by the install and uninstall handlers, so the
        /// service executable must sit in the same folder as this tool.
        /// </summary>
        private string ExeName = "V-UPE_Service.exe";

        /// <summary>
        /// Cached industry-type values read from Payment.ini, one per payment index (_HL for index
        /// 1, _FD for index 2); GetMerchantMode refreshes both on each call and SavePara updates
        /// the one matching the current payment.
        /// </summary>
        private int MerchantMode_FD;
        private int MerchantMode_HL;
        private SYLEDOR.PacketCommand.PackageBase_Protocol DLL;
        private string detectedport;
        private byte[] port;

        private System.ComponentModel.IContainer components;
        private TabControl TabCtrl;
        private TabPage Page_Service;
        private GroupBox Grp_Install;
        private Button Btn_Install;
        private TabPage Page_Para;
        private GroupBox Grp_Start;
        private Button Btn_Stop;
        private Button Btn_Start;
        private Button Btn_Uninstall;
        private GroupBox Grp_Connect;
        private NumericUpDown Num_ListenPort;
        private Label Lbl_ListenPort;
        private CheckBox Chk_EnableSSL;
        private GroupBox Grp_System;
        private Label Lbl_MerchantMode;
        private ComboBox Cbo_MerchantMode;
        private Label Lbl_CardReader;
        private ComboBox Cbo_CardReader;
        private Label Lbl_Payment;
        private ComboBox Cbo_Payment;
        private CheckBox Chk_QuickChipMode;
        private Button Btn_SavePara;
        private TabPage Page_Pending;
        private Button Btn_Pending_Save;
        private GroupBox Grp_Pending;
        private NumericUpDown Num_PendingAmt;
        private Label Lbl_PendingAmt;
        private CheckBox Chk_EnablePending;
        private NumericUpDown Num_PendingCnt;
        private Label Lbl_PendingCnt;
        private TabPage Page_TMS;
        private GroupBox Grp_TMS;
        private CheckBox Chk_EnableTMS;
        private NumericUpDown Num_TMS_Port;
        private Label Lbl_TMS_Port;
        private TextBox Txt_TMS_TerminalID;
        private Label Lbl_TMS_TerminalID;
        private TextBox Txt_TMS_IP;
        private Label Lbl_TMS_IP;
        private CheckBox Chk_TMS_EnableSSL;
        private Button Btn_TMS_Save;
        private CheckBox Chk_TMS_UpdateReader;
        private GroupBox Grp_FirstData;
        private CheckBox Chk_GetDID;
        private Label Lbl_Env_FirstData;
        private ComboBox Cbo_Env_FirstData;
        private GroupBox Grp_CardReaderDemo;
        private Label Lbl_CardType;
        private ComboBox Cbo_CardType;
        private Label Lbl_InsertMode;
        private ComboBox Cbo_InsertMode;
        private CheckBox Chk_EmvKeyDL;
        private GroupBox Grp_FirstData_Para;
        private TextBox Txt_ServiceID;
        private TextBox Txt_DID;
        private TextBox Txt_AuthKey2;
        private TextBox Txt_AuthKey1;
        private Label Lbl_ServiceID;
        private Label Lbl_DID;
        private Label Lbl_AuthKey2;
        private Label Lbl_AuthKey1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel ToolStripLbl_Version;
        private ToolStripStatusLabel ToolStripLbl_VersionText;
        private ToolStripStatusLabel ToolStripLbl_BuildDate;
        private ToolStripStatusLabel ToolStripLbl_BuildDateText;
        private GroupBox Grp_FirstData_Para2;
        private TextBox Txt_TID;
        private TextBox Txt_MID;
        private TextBox Txt_GID;
        private Label Lbl_TID;
        private Label Lbl_MID;
        private Label Lbl_GID;
        private CheckBox Chk_UsePLPOSDebitFlg;
        private CheckBox Chk_UseNetAccInd;
        private TextBox Txt_Status_Run;
        private Label Lbl_Status_Run;
        private TextBox Txt_Status_Install;
        private Label Lbl_Status_Install;
        private TabPage Page_Reader_bbparams;
        private Button Btn_Save_ReaderSetting;
        private GroupBox Grp_Loadbbp;
        private Button Btn_bbParamFile_draveno;
        private Button Btn_SignatureFile_draveno;
        private TextBox Txt_bbParamFile_draveno;
        private Label Lbl_bbParamFile;
        private TextBox Txt_SignatureFile_draveno;
        private Label Lbl_SignatureFile;
        private CheckBox Chk_Enable_Loadbbp_draveno;
        private RadioButton RBtn_bbParam_Manual_draveno;
        private RadioButton RBtn_bbParam_Test_draveno;
        private RadioButton RBtn_bbParam_Proc_draveno;
        private GroupBox groupBox1;
        private RadioButton RBtn_bbParam_Manual_mch200;
        private RadioButton RBtn_bbParam_Test_mch200;
        private RadioButton RBtn_bbParam_Proc_mch200;
        private Button Btn_bbParamFile_mch200;
        private TextBox Txt_bbParamFile_mch200;
        private Label label1;
        private TabPage Page_Reader_Exceptiontbl;
        private GroupBox grp_loadexceptiontable;
        private Button btn_LoadExceptionTbl_mch200;
        private Label lbllrefile;
        private Label lbllresignfile;
        private Label lrestatus;
        private Button btn_lrefile_mch200;
        private Button btn_lresignature_mch200;
        private TextBox txt_lrefile_mch200;
        private TextBox txt_lresignature_mch200;
        private Label lbl_load_bbparam_DRAVENO_result;
        private Button btn_load_bbparam_DRAVENO;
        private GroupBox Grp_TMS_Download_Parameter;
        private Label lbl_TMS_Download_Parameter;
        private Button btn_TMS_DownLoad;
        private GroupBox grp_DRAVENO_reboot;
        private Label lbl_Rebootres;
        private Button btn_draveno_reboot;
        private GroupBox groupBox2;
        private Label lbl_updatefwres;
        private Button btn_draveno_update;
        private Label label2;
        private Button btn_lfwfilepath;
        private TextBox txt_fwfilepath;
        private GroupBox Grp_Cloud;
        private TextBox txt_cloudhbdays;
        private Label lb_days;
        private TextBox txt_cloudhbmin;
        private TextBox txt_cloudhbhours;
        private Label lb_min;
        private Label lb_hour;
        private CheckBox chk_hbenable;
        private GroupBox groupBox3;
        private ComboBox cbo_SYLEDOR680Comportbaudrate;
        private Label Lbl_SYLEDOR680ComBaudrate;
        private ComboBox cbo_SYLEDOR680ComportName;
        private Label Lbl_SYLEDOR680ComName;
        private GroupBox Grp_pl2303io;
        private CheckBox chk_pl2303io_type0;
        private CheckBox chk_pl2303io_type1;
        private GroupBox Grp_TxnSetting;
        private CheckBox chk_chkCardPresent;
        private Button btn_HTTP_DownLoad;
        private Label label9;
        private TextBox Txt_Service_IP;
        private Label label6;
        private TextBox Txt_Service_TID;
        private Label label7;
        private NumericUpDown Num_Service_Port;
        private Label label8;
        private RadioButton Rdb_Service_Disable;
        private RadioButton Rdb_Service_Enable;
        private GroupBox groupBox4;
        private Label label3;
        private Button btn_lfwfilepath_A10P;
        private TextBox txt_fwfilepath_A10P;
        private Label lbl_updatefwres_A10P;
        private Button btn_A10P_update;
        private TextBox txt_log;
        private Button btn_A10P_reboot;
        private TextBox Txt_DID_set;
        private Label label4;
        private Label Lbl_SettlementMethod;
        private ComboBox Cbo_SettlementMethod;

        /// <summary>
        /// Write-only switch over the four service buttons; each service handler sets it false
        /// before calling ServiceControl and back to true in its finally block, so the buttons
        /// return even when the call throws.
        /// </summary>
        private bool EnableUI
        {
            set
            {
                Btn_Install.Enabled = value;
                Btn_Uninstall.Enabled = value;
                Btn_Start.Enabled = value;
                Btn_Stop.Enabled = value;
            }
        }
        #endregion

        #region ctor/open/close
        /// <summary>
        /// The control fields are created here, before FrmMian_Load fills them from the INI files.
        /// </summary>
        public FrmMian()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the serial-port and baud-rate combos before LoadPara runs, so both always hold a
        /// selection when SavePara later reads SelectedItem.
        /// </summary>
        private void LoadSYLEDOR680Para()
        {
            // "None" goes first so index 0 is valid even when the machine reports no serial ports.
            cbo_SYLEDOR680ComportName.Items.Add("None");
            string[] arrayport = SerialPort.GetPortNames();

            for (int i = 0; i < arrayport.Length; i++)
            {
                cbo_SYLEDOR680ComportName.Items.Add(arrayport[i]);
            }
            cbo_SYLEDOR680ComportName.SelectedIndex = 0;

            string[] baudratestr = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
            for (int i = 0; i < baudratestr.Length; i++)
            {
                cbo_SYLEDOR680Comportbaudrate.Items.Add(baudratestr[i]);
            }

            // Index 3 in the list above is "9600", the default baud rate shown on each launch.
            cbo_SYLEDOR680Comportbaudrate.SelectedIndex = 3;
        }
        /// <summary>
        /// Order matters: the combos are filled before LoadPara, and LoadPara sets Cbo_Payment
        /// before calling GetMerchantMode, which reads that index.
        /// </summary>
        private void FrmMian_Load(object sender, EventArgs e)
        {
            LoadSYLEDOR680Para();

            LoadPara();
            LoadPara_TMS();

            LoadPara_Reader();
            clsIniFile VersionFile = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "VER.ini", false);
            string verstr = VersionFile.ReadString("SCH001FIRMWARE","VER","NULL.bin");
            // The VER value is a file stem; for a stored value X the path becomes the base
            // directory followed by X.bin.
            txt_fwfilepath.Text = AppDomain.CurrentDomain.BaseDirectory + verstr + ".bin";
            RefreshStatus();
        }

        /// <summary>
        /// Runs after Load, when Cbo_Payment and Cbo_MerchantMode already hold their INI values,
        /// and brings the payment groups and the credential fields in line with them.
        /// </summary>
        private void FrmMian_Shown(object sender, EventArgs e)
        {
            SetFirstDataGrpEnable();
            MerchantModeChange();

            try
            {
                Version v = Assembly.GetExecutingAssembly().GetName().Version;
                // Follows the .NET automatic-version convention: Build counts days since
                // 2000-01-01 (864,000,000,000 ticks a day) and Revision counts two-second steps
                // since midnight (20,000,000 ticks). For example, Build 1 with Revision 1800 gives
                // 2000-01-02 01:00:00.
                DateTime time = new DateTime(2000, 1, 1).Add(new TimeSpan((v.Revision * 20000000L) + (v.Build * 864000000000L)));
                ToolStripLbl_VersionText.Text = v.ToString();
                ToolStripLbl_BuildDateText.Text = time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (Exception)
            {

            }
        }
        #endregion


        /// <summary>
        /// The finally block refreshes the status boxes and re-enables the buttons whether the
        /// install succeeds or throws; failures reach the user only as the exception message.
        /// </summary>
        private void Btn_Install_Click(object sender, EventArgs e)
        {
            try
            {
                EnableUI = false;
                ServiceControl.Install(System.Windows.Forms.Application.StartupPath + "\\" + ExeName);

                MessageBox.Show("The V-UPE service was successfully installed", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                RefreshStatus();
                EnableUI = true;
            }
        }

        /// <summary>
        /// Two stages: first stop the service, ignoring any error such as the service already being
        /// stopped or absent, then uninstall it in a separate try so a failed stop never blocks the
        /// uninstall attempt.
        /// </summary>
        private void Btn_Uninstall_Click(object sender, EventArgs e)
        {
            try
            {
                EnableUI = false;
                ServiceControl.Stop();
            }
            catch (Exception)
            {

            }
            EnableUI = true;

            try
            {
                EnableUI = false;
                ServiceControl.Uninstall(System.Windows.Forms.Application.StartupPath + "\\" + ExeName);
                MessageBox.Show("The V-UPE service has been successfully uninstalled", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                RefreshStatus();
                EnableUI = true;
            }
        }

        /// <summary>
        /// Same pattern as install: any ServiceControl exception is shown as a warning, and the
        /// status boxes are refreshed afterwards either way.
        /// </summary>
        private void Btn_Start_Click(object sender, EventArgs e)
        {
            try
            {
                EnableUI = false;
                ServiceControl.Start();
                MessageBox.Show("The V-UPE service has been successfully started", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                RefreshStatus();
                EnableUI = true;
            }
        }

        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                EnableUI = false;
                ServiceControl.Stop();
                MessageBox.Show("The V-UPE service has been successfully stopped", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                RefreshStatus();
                EnableUI = true;
            }
        }

        /// <summary>
        /// Reads UPE100.ini and Payment.ini into the parameter controls. Values that become combo
        /// indices are clamped so SelectedIndex stays in range; out-of-range values are pulled to
        /// the nearest bound rather than rejected.
        /// </summary>
        private void LoadPara()
        {
            clsIniFile ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", true);

            bool enableSSL = ini.ReadBool("ServerPara", "EnableSSL", false);
            Chk_EnableSSL.Checked = enableSSL;

            int port = ini.ReadInt("ServerPara", "ListenPort", 1000);
            // Clamps to the TCP port range; for example, a stored 0 shows as 1 and 70000 shows as
            // 65535.
            if (port < 1) port = 1;
            if (port > 65535) port = 65535;
            Num_ListenPort.Value = port;

            int cardReaderType = ini.ReadInt("ServerPara", "CardReaderType", 1);
            if (cardReaderType < 0) cardReaderType = 0;
            // The clamp keeps the index within 0..12, so Cbo_CardReader must hold at least 13
            // entries or the assignment throws.
            if (cardReaderType > 12) cardReaderType = 12;
            Cbo_CardReader.SelectedIndex = cardReaderType;

            int paymentType = ini.ReadInt("ServerPara", "PaymentType", 1);
            if (paymentType < 0) paymentType = 0;
            if (paymentType > 3) paymentType = 3;
            Cbo_Payment.SelectedIndex = paymentType;

            bool quickChipMode = ini.ReadBool("ServerPara", "QuickChipMode", false);
            Chk_QuickChipMode.Checked = quickChipMode;

            ini.ReadBool("ServerPara", "CloudTransaction", false);
            bool enableHeartbeat = ini.ReadBool("ServerPara", "CloudHeartbeat", false);
            chk_hbenable.Checked = enableHeartbeat;

            int hour = ini.ReadInt("ServerPara", "CloudHbTimeHour", 0);
            int min = ini.ReadInt("ServerPara", "CloudHbTimeMin", 30);
            int days = ini.ReadInt("ServerPara", "CloudHbTimeDays", 0);
            txt_cloudhbdays.Text = days.ToString();
            txt_cloudhbhours.Text = hour.ToString();
            txt_cloudhbmin.Text = min.ToString();

            // The stored type maps onto two check boxes: 1 ticks the first, 2 ticks the second,
            // and any other value clears both. SavePara writes the same mapping back.
            int pl2303iotype = ini.ReadInt("ServerPara", "PL2303IO_Type", 0);
            if (pl2303iotype == 1)
            {
                chk_pl2303io_type0.Checked = true;
                chk_pl2303io_type1.Checked = false;
            }
            else if (pl2303iotype == 2)
            {
                chk_pl2303io_type0.Checked = false;
                chk_pl2303io_type1.Checked = true;
            }
            else
            {
                chk_pl2303io_type0.Checked = false;
                chk_pl2303io_type1.Checked = false;
            }

            bool enablePending = ini.ReadBool("ServerPara", "EnablePendingMode", false);
            Chk_EnablePending.Checked = enablePending;

            double DA_AmtLimit = ini.ReadDbl("ServerPara", "DA_AmtLimit", 10);
            // NumericUpDown.Value throws if the stored amount lies outside the control's
            // Minimum..Maximum, and the same holds for the count below.
            Num_PendingAmt.Value = (decimal)DA_AmtLimit;

            int DA_TxnCntLimit = ini.ReadInt("ServerPara", "DA_TxnCntLimit", 3);
            Num_PendingCnt.Value = DA_TxnCntLimit;

            // Must run after Cbo_Payment.SelectedIndex is set above, because it picks the industry
            // type by that index.
            GetMerchantMode();

            clsIniFile ini2 = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini", true);

            int environment = ini2.ReadInt("FirstData_Main", "Environment", 0);
            if (environment < 0) environment = 0;
            if (environment > 1) environment = 1;
            Cbo_Env_FirstData.SelectedIndex = environment;

            bool getDID = ini2.ReadBool("FirstData_Main", "GetDID", false);
            Chk_GetDID.Checked = getDID;

            bool enableEMV = ini2.ReadBool("FirstData_Main", "EmvKeyDownload", false);
            Chk_EmvKeyDL.Checked = enableEMV;

            bool PLPOSDebitFlg = ini2.ReadBool("FirstData_Main", "UsePLPOSDebitFlg", false);
            Chk_UsePLPOSDebitFlg.Checked = PLPOSDebitFlg;

            bool UseNetAccInd = ini2.ReadBool("FirstData_Main", "UseNetAccInd", false);
            Chk_UseNetAccInd.Checked = UseNetAccInd;

            // Unlike the values above, these two indices are not clamped, so the stored numbers
            // must already be valid positions in their combos.
            int insertMode = ini2.ReadInt("Main", "DemoInsertMode", 0);
            Cbo_InsertMode.SelectedIndex = insertMode;

            int cardType = ini2.ReadInt("Main", "DemoCardType", 0);
            Cbo_CardType.SelectedIndex = cardType;

            // Stored as 1 or 2 but shown as index 0 or 1; for example, a stored 5 clamps to 2 and
            // selects index 1. SavePara adds 1 back on write.
            int method = ini2.ReadInt("FirstData_Main", "SettlementMethod", 1);
            if (method < 1) method = 1;
            if (method > 2) method = 2;
            Cbo_SettlementMethod.SelectedIndex = method - 1;
        }

        /// <summary>
        /// Re-reads both industry types from Payment.ini, then shows the one belonging to the
        /// current payment index. For payment indices other than 1 and 2 it returns early and
        /// leaves Cbo_MerchantMode as it was.
        /// </summary>
        private void GetMerchantMode()
        {
            clsIniFile ini2 = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini", true);
            MerchantMode_HL = ini2.ReadInt("Main", "IndustryType", 0);
            MerchantMode_FD = ini2.ReadInt("FirstData_Main", "IndustryType", 0);

            int merchantMode;

            if (Cbo_Payment.SelectedIndex == 1)
            {
                merchantMode = MerchantMode_HL;
            }
            else if (Cbo_Payment.SelectedIndex == 2)
            {
                merchantMode = MerchantMode_FD;
            }
            else
                return;

            // Clamped to 0..2 so it fits the merchant-mode combo; for example, a stored 7 selects
            // index 2.
            if (merchantMode < 0) merchantMode = 0;
            if (merchantMode > 2) merchantMode = 2;
            Cbo_MerchantMode.SelectedIndex = merchantMode;
        }

        /// <summary>
        /// Writes UPE100.ini first, then Payment.ini. If Int32.Parse throws on a heartbeat box that
        /// is empty or non-numeric, the exception propagates to Btn_SavePara_Click, and none of the
        /// later writes in this call take place.
        /// </summary>
        private void SavePara()
        {
            clsIniFile ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", true);

            ini.WriteBool("ServerPara", "EnableSSL", Chk_EnableSSL.Checked);
            ini.WriteInt("ServerPara", "ListenPort", (int)Num_ListenPort.Value);
            ini.WriteInt("ServerPara", "CardReaderType", Cbo_CardReader.SelectedIndex);
            ini.WriteInt("ServerPara", "PaymentType", Cbo_Payment.SelectedIndex);

            ini.WriteBool("ServerPara", "QuickChipMode", Chk_QuickChipMode.Checked);
            // Always written as true, whatever was read at load time.
            ini.WriteBool("ServerPara", "CloudTransaction", true);
            ini.WriteBool("ServerPara", "CloudHeartbeat", chk_hbenable.Checked);
            // The first box wins: if both PL2303 boxes are ticked, type 1 is stored.
            if (chk_pl2303io_type0.Checked == true)
            {
                ini.WriteInt("ServerPara", "PL2303IO_Type", 1);
            }
            else if (chk_pl2303io_type1.Checked == true)
            {
                ini.WriteInt("ServerPara", "PL2303IO_Type", 2);
            }
            else
            {
                ini.WriteInt("ServerPara", "PL2303IO_Type", 0);
            }
            // SelectedItem is non-null here only because LoadSYLEDOR680Para always selects an entry in
            // both combos at load time.
            ini.WriteString("ServerPara", "SYLEDOR680ComPortName", cbo_SYLEDOR680ComportName.SelectedItem.ToString());
            ini.WriteString("ServerPara", "SYLEDOR680ComPortBaudrate", cbo_SYLEDOR680Comportbaudrate.SelectedItem.ToString());
            // An out-of-range hour is stored as 0 rather than rejected; for example, "25" is saved
            // as 0 and "7" as 7. The minutes and days fields follow the same pattern with their
            // own bounds.
            int hourval = Int32.Parse(txt_cloudhbhours.Text);
            if (hourval >= 0 && hourval <= 23)
                ini.WriteInt("ServerPara", "CloudHbTimeHour", hourval);
            else
                ini.WriteInt("ServerPara", "CloudHbTimeHour", 0);
            int minval = Int32.Parse(txt_cloudhbmin.Text);
            if (minval >= 0 && minval <= 59)
                ini.WriteInt("ServerPara", "CloudHbTimeMin", minval);
            else
                ini.WriteInt("ServerPara", "CloudHbTimeMin", 0);

            int daysval = Int32.Parse(txt_cloudhbdays.Text);
            if (daysval >= 0 && daysval <= 59)
                ini.WriteInt("ServerPara", "CloudHbTimeDays", daysval);
            else
                ini.WriteInt("ServerPara", "CloudHbTimeDays", 0);

            ini.WriteBool("ServerPara", "CheckCardPresent", chk_chkCardPresent.Checked);

            clsIniFile ini2 = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini", true);

            // The industry type goes only to the section for the active payment index, and the
            // matching cache field is updated. The settlement method is written only for payment
            // index 2, converted back to its 1-based stored value.
            if (Cbo_Payment.SelectedIndex == 1)
            {
                MerchantMode_HL = Cbo_MerchantMode.SelectedIndex;
                ini2.WriteInt("Main", "IndustryType", Cbo_MerchantMode.SelectedIndex);
            }
            else if (Cbo_Payment.SelectedIndex == 2)
            {
                MerchantMode_FD = Cbo_MerchantMode.SelectedIndex;
                ini2.WriteInt("FirstData_Main", "IndustryType", Cbo_MerchantMode.SelectedIndex);
                ini2.WriteInt("FirstData_Main", "SettlementMethod", Cbo_SettlementMethod.SelectedIndex + 1);
            }

            ini2.WriteInt("FirstData_Main", "Environment", Cbo_Env_FirstData.SelectedIndex);
            ini2.WriteBool("FirstData_Main", "GetDID", Chk_GetDID.Checked);
            ini2.WriteBool("FirstData_Main", "EmvKeyDownload", Chk_EmvKeyDL.Checked);
            ini2.WriteBool("FirstData_Main", "UsePLPOSDebitFlg", Chk_UsePLPOSDebitFlg.Checked);
            ini2.WriteBool("FirstData_Main", "UseNetAccInd", Chk_UseNetAccInd.Checked);

            ini2.WriteInt("Main", "DemoInsertMode", Cbo_InsertMode.SelectedIndex);
            ini2.WriteInt("Main", "DemoCardType", Cbo_CardType.SelectedIndex);

            // Credentials are saved only for payment index 2. Merchant index 0 selects the retail
            // section and any other index selects the restaurant section, the same rule
            // MerchantModeChange uses to read them back.
            if (Cbo_Payment.SelectedIndex == 2)
            {
                String sectionname;
                if (Cbo_MerchantMode.SelectedIndex == 0)
                {
                    sectionname = "FirstData_Retail";
                }
                else
                {
                    sectionname = "FirstData_Restaurant";
                }
                // Short terminal IDs are zero-padded to eight characters before saving, and the
                // text box shows the padded value; for example, "123" becomes "00000123". Longer
                // IDs are left unchanged.
                if (Txt_TID.Text.Length < 8)
                { 
                    Txt_TID.Text = Txt_TID.Text.PadLeft(8, '0');
                }

                ini2.WriteString(sectionname, "GroupID", Txt_GID.Text);
                ini2.WriteString(sectionname, "MerchID", Txt_MID.Text);
                ini2.WriteString(sectionname, "TermID", Txt_TID.Text);
                ini2.WriteString(sectionname, "DID", Txt_DID_set.Text);

                // The two auth-key boxes are only derived for display, as GroupID+MerchID and
                // TermID, and are not written to the file.
                String tmpkey1 =  Txt_GID.Text + Txt_MID.Text;
                String tmpkey2 = Txt_TID.Text;
                Txt_AuthKey1.Text = tmpkey1;
                Txt_AuthKey2.Text = tmpkey2;

                Txt_DID.Text = Txt_DID_set.Text;
            }
        }
        /// <summary>
        /// The catch shows the full exception text, which includes parse errors from the heartbeat
        /// boxes; the restart prompt appears only when SavePara finishes without throwing.
        /// </summary>
        private void Btn_SavePara_Click(object sender, EventArgs e)
        {
            try
            {
                SavePara();
                MessageBox.Show("Parameters have changed, please restart the service.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void Cbo_Payment_SelectedIndexChanged(object sender, EventArgs e)
        {
            //切换支付类型 所以需要读取新的商户类型
            GetMerchantMode();
            // MerchantModeChange must run after GetMerchantMode so it reloads the fields for the
            // merchant index just selected, not the previous one.
            SetFirstDataGrpEnable();
            MerchantModeChange();
        }

        private void SetFirstDataGrpEnable()
        {
            // Only payment index 2 enables the three payment-specific groups; every other index
            // disables them.
            bool isEnable = Cbo_Payment.SelectedIndex == 2;

            Grp_FirstData.Enabled = isEnable;
            Grp_FirstData_Para.Enabled = isEnable;
            Grp_FirstData_Para2.Enabled = isEnable;
        }

        private void Cbo_CardReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCardReaderDemoGrpEnable();
        }

        private void SetCardReaderDemoGrpEnable()
        {
            // The demo card settings are editable only when card reader index 0 is selected.
            bool isEnable = Cbo_CardReader.SelectedIndex == 0;
            Grp_CardReaderDemo.Enabled = isEnable;
        }

        private void Cbo_MerchantMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            MerchantModeChange();
        }

        /// <summary>
        /// Reloads the credential boxes from Payment.ini for the current payment and merchant
        /// indices. For any payment index other than 2, every box, the service ID included, is set
        /// to an empty string. The auth-key boxes are derived the same way SavePara derives them.
        /// </summary>
        private void MerchantModeChange()
        {
            string authKey1="";
            string authKey2="";
            string did="", svcid="", gid = "", mid = "", tid = "";

            if (Cbo_Payment.SelectedIndex == 2)
            {
                clsIniFile ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini", true);
                string sectionname = "FirstData_Main";
                // The service ID always comes from the main section, whatever the merchant mode;
                // the literal is only the default for a missing key.
                svcid = ini.ReadString(sectionname, "ServiceID", "160");

                if (Cbo_MerchantMode.SelectedIndex == 0)
                {
                    sectionname = "FirstData_Retail";
                }
                else
                {
                    sectionname = "FirstData_Restaurant";
                }

                did = ini.ReadString(sectionname, "DID", "");
                gid = ini.ReadString(sectionname, "GroupID", "");
                mid = ini.ReadString(sectionname, "MerchID", "");
                tid = ini.ReadString(sectionname, "TermID", "");
            }

            authKey1 = gid + mid;
            authKey2 = tid;

            Txt_GID.Text = gid;
            Txt_MID.Text = mid;
            Txt_TID.Text = tid;
            Txt_DID_set.Text = did;
            Txt_AuthKey1.Text = authKey1;
            Txt_AuthKey2.Text = authKey2;

            Txt_DID.Text = did;
            Txt_ServiceID.Text = svcid;
        }
        
        /// <summary>
        /// Queries the running state only when the service exists; when it is absent, the run box
        /// is blanked. Any ServiceControl exception is shown in full, and the status boxes keep
        /// their previous values.
        /// </summary>
        public void RefreshStatus()
        {
            try
            {
                if (ServiceControl.IsServiceExisted())
                {
                    Txt_Status_Install.BackColor = System.Drawing.Color.LightGreen;
                    Txt_Status_Install.Text = "Installed";

                    if (ServiceControl.IsRunning())
                    {
                        Txt_Status_Run.BackColor = System.Drawing.Color.LightGreen;
                        Txt_Status_Run.Text = "In execution";
                    }
                    else
                    {
                        Txt_Status_Run.BackColor = System.Drawing.Color.Pink;
                        Txt_Status_Run.Text = "Not started";
                    }
                }
                else
                {
                    Txt_Status_Install.BackColor = System.Drawing.SystemColors.Info;
                    Txt_Status_Install.Text = "Not Installed";

                    Txt_Status_Run.BackColor = System.Drawing.SystemColors.Info;
                    Txt_Status_Run.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Saves only the three pending-mode keys into UPE100.ini, independently of SavePara, and
        /// shows no confirmation. The amount is converted from the control's decimal to a double
        /// for the INI.
        /// </summary>
        private void Btn_Pending_Save_Click(object sender, EventArgs e)
        {
            clsIniFile ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", true);

            ini.WriteBool("ServerPara", "EnablePendingMode", Chk_EnablePending.Checked);
            ini.WriteInt("ServerPara", "DA_TxnCntLimit", (int)Num_PendingCnt.Value);
            ini.WriteDbl("ServerPara", "DA_AmtLimit", (double)Num_PendingAmt.Value);
        }

        private void Btn_TMS_Save_Click(object sender, EventArgs e)
        {
            SavePara_TMS();
        }

        /// <summary>
        /// Writes the six TMS keys from the TMS tab controls only. The service-tab boxes filled
        /// from the same keys in LoadPara_TMS are not read here.
        /// </summary>
        private void SavePara_TMS()
        {
            clsIniFile ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "TMS.ini", true);

            ini.WriteBool("System", "EnableTMS", Chk_EnableTMS.Checked);
            ini.WriteString("System", "TerminalID", Txt_TMS_TerminalID.Text);
            ini.WriteString("System", "IP", Txt_TMS_IP.Text);
            ini.WriteInt("System", "Port", (int)Num_TMS_Port.Value);
            ini.WriteBool("System", "EnableSSL", Chk_TMS_EnableSSL.Checked);
            ini.WriteBool("System", "UpdateReader", Chk_TMS_UpdateReader.Checked);
        }

        /// <summary>
        /// Each of the keys TerminalID, IP and Port feeds two controls, one on the TMS tab and one
        /// in the service group. A Port value outside either NumericUpDown's range makes the
        /// assignment throw.
        /// </summary>
        private void LoadPara_TMS()
        {
            clsIniFile ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "TMS.ini", true);

            Chk_EnableTMS.Checked = ini.ReadBool("System", "EnableTMS", false);
            Txt_TMS_TerminalID.Text = ini.ReadString("System", "TerminalID", "");
            Txt_TMS_IP.Text = ini.ReadString("System", "IP", "192.168.0.99");
            Num_TMS_Port.Value = ini.ReadInt("System", "Port", 5050);
            Chk_TMS_EnableSSL.Checked = ini.ReadBool("System", "EnableSSL", false);
            Chk_TMS_UpdateReader.Checked = ini.ReadBool("System", "UpdateReader", false);

            Txt_Service_TID.Text = ini.ReadString("System", "TerminalID", "");
            Txt_Service_IP.Text = ini.ReadString("System", "IP", "192.168.0.99");
            Num_Service_Port.Value = ini.ReadInt("System", "Port", 5050);

            // Exactly one of the two radio buttons ends up checked, depending on the
            // EnableDownload flag, which defaults to false.
            bool enableDownload = ini.ReadBool("System", "EnableDownload", false);
            if (enableDownload)
            {
                Rdb_Service_Enable.Checked = true;
            }
            else
            {
                Rdb_Service_Disable.Checked = true;
            }
        }

        /// <summary>
        /// Copies the chosen path into the signature-file box; cancelling the dialog leaves the box
        /// unchanged.
        /// </summary>
        private void Btn_SignatureFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenDialog = new OpenFileDialog();
            if(OpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Txt_SignatureFile_draveno.Text = OpenDialog.FileName;
            }
        }        
    }
}

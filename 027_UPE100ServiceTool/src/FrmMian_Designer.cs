namespace UPE100ServiceTool
{
    public partial class FrmMian
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// 此為設計工具所需的方法 - 請勿使用程式碼編輯器來修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMian));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.Page_Service = new System.Windows.Forms.TabPage();
            this.Grp_Start = new System.Windows.Forms.GroupBox();
            this.Txt_Status_Run = new System.Windows.Forms.TextBox();
            this.Lbl_Status_Run = new System.Windows.Forms.Label();
            this.Btn_Stop = new System.Windows.Forms.Button();
            this.Btn_Start = new System.Windows.Forms.Button();
            this.Grp_Install = new System.Windows.Forms.GroupBox();
            this.Rdb_Service_Disable = new System.Windows.Forms.RadioButton();
            this.Rdb_Service_Enable = new System.Windows.Forms.RadioButton();
            this.Btn_Uninstall = new System.Windows.Forms.Button();
            this.Btn_Install = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.Lbl_Status_Install = new System.Windows.Forms.Label();
            this.Txt_Service_IP = new System.Windows.Forms.TextBox();
            this.Txt_Status_Install = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Txt_Service_TID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Num_Service_Port = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.Page_Para = new System.Windows.Forms.TabPage();
            this.Grp_TxnSetting = new System.Windows.Forms.GroupBox();
            this.chk_chkCardPresent = new System.Windows.Forms.CheckBox();
            this.Grp_pl2303io = new System.Windows.Forms.GroupBox();
            this.chk_pl2303io_type1 = new System.Windows.Forms.CheckBox();
            this.chk_pl2303io_type0 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbo_SYLEDOR680Comportbaudrate = new System.Windows.Forms.ComboBox();
            this.Lbl_SYLEDOR680ComBaudrate = new System.Windows.Forms.Label();
            this.cbo_SYLEDOR680ComportName = new System.Windows.Forms.ComboBox();
            this.Lbl_SYLEDOR680ComName = new System.Windows.Forms.Label();
            this.Grp_Cloud = new System.Windows.Forms.GroupBox();
            this.chk_hbenable = new System.Windows.Forms.CheckBox();
            this.txt_cloudhbdays = new System.Windows.Forms.TextBox();
            this.lb_days = new System.Windows.Forms.Label();
            this.txt_cloudhbmin = new System.Windows.Forms.TextBox();
            this.txt_cloudhbhours = new System.Windows.Forms.TextBox();
            this.lb_min = new System.Windows.Forms.Label();
            this.lb_hour = new System.Windows.Forms.Label();
            this.Grp_FirstData_Para2 = new System.Windows.Forms.GroupBox();
            this.Txt_DID_set = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Txt_TID = new System.Windows.Forms.TextBox();
            this.Txt_MID = new System.Windows.Forms.TextBox();
            this.Txt_GID = new System.Windows.Forms.TextBox();
            this.Lbl_TID = new System.Windows.Forms.Label();
            this.Lbl_MID = new System.Windows.Forms.Label();
            this.Lbl_GID = new System.Windows.Forms.Label();
            this.Grp_FirstData_Para = new System.Windows.Forms.GroupBox();
            this.Txt_ServiceID = new System.Windows.Forms.TextBox();
            this.Txt_DID = new System.Windows.Forms.TextBox();
            this.Txt_AuthKey2 = new System.Windows.Forms.TextBox();
            this.Txt_AuthKey1 = new System.Windows.Forms.TextBox();
            this.Lbl_ServiceID = new System.Windows.Forms.Label();
            this.Lbl_DID = new System.Windows.Forms.Label();
            this.Lbl_AuthKey2 = new System.Windows.Forms.Label();
            this.Lbl_AuthKey1 = new System.Windows.Forms.Label();
            this.Grp_CardReaderDemo = new System.Windows.Forms.GroupBox();
            this.Lbl_CardType = new System.Windows.Forms.Label();
            this.Cbo_CardType = new System.Windows.Forms.ComboBox();
            this.Lbl_InsertMode = new System.Windows.Forms.Label();
            this.Cbo_InsertMode = new System.Windows.Forms.ComboBox();
            this.Grp_FirstData = new System.Windows.Forms.GroupBox();
            this.Chk_UseNetAccInd = new System.Windows.Forms.CheckBox();
            this.Chk_UsePLPOSDebitFlg = new System.Windows.Forms.CheckBox();
            this.Chk_EmvKeyDL = new System.Windows.Forms.CheckBox();
            this.Chk_GetDID = new System.Windows.Forms.CheckBox();
            this.Lbl_Env_FirstData = new System.Windows.Forms.Label();
            this.Cbo_Env_FirstData = new System.Windows.Forms.ComboBox();
            this.Btn_SavePara = new System.Windows.Forms.Button();
            this.Grp_System = new System.Windows.Forms.GroupBox();
            this.Lbl_SettlementMethod = new System.Windows.Forms.Label();
            this.Cbo_SettlementMethod = new System.Windows.Forms.ComboBox();
            this.Chk_QuickChipMode = new System.Windows.Forms.CheckBox();
            this.Lbl_Payment = new System.Windows.Forms.Label();
            this.Cbo_Payment = new System.Windows.Forms.ComboBox();
            this.Lbl_CardReader = new System.Windows.Forms.Label();
            this.Cbo_CardReader = new System.Windows.Forms.ComboBox();
            this.Lbl_MerchantMode = new System.Windows.Forms.Label();
            this.Cbo_MerchantMode = new System.Windows.Forms.ComboBox();
            this.Grp_Connect = new System.Windows.Forms.GroupBox();
            this.Chk_EnableSSL = new System.Windows.Forms.CheckBox();
            this.Num_ListenPort = new System.Windows.Forms.NumericUpDown();
            this.Lbl_ListenPort = new System.Windows.Forms.Label();
            this.Page_Pending = new System.Windows.Forms.TabPage();
            this.Btn_Pending_Save = new System.Windows.Forms.Button();
            this.Grp_Pending = new System.Windows.Forms.GroupBox();
            this.Num_PendingAmt = new System.Windows.Forms.NumericUpDown();
            this.Lbl_PendingAmt = new System.Windows.Forms.Label();
            this.Chk_EnablePending = new System.Windows.Forms.CheckBox();
            this.Num_PendingCnt = new System.Windows.Forms.NumericUpDown();
            this.Lbl_PendingCnt = new System.Windows.Forms.Label();
            this.Page_TMS = new System.Windows.Forms.TabPage();
            this.btn_HTTP_DownLoad = new System.Windows.Forms.Button();
            this.Grp_TMS_Download_Parameter = new System.Windows.Forms.GroupBox();
            this.lbl_TMS_Download_Parameter = new System.Windows.Forms.Label();
            this.btn_TMS_DownLoad = new System.Windows.Forms.Button();
            this.Btn_TMS_Save = new System.Windows.Forms.Button();
            this.Grp_TMS = new System.Windows.Forms.GroupBox();
            this.Chk_TMS_UpdateReader = new System.Windows.Forms.CheckBox();
            this.Chk_TMS_EnableSSL = new System.Windows.Forms.CheckBox();
            this.Txt_TMS_IP = new System.Windows.Forms.TextBox();
            this.Lbl_TMS_IP = new System.Windows.Forms.Label();
            this.Txt_TMS_TerminalID = new System.Windows.Forms.TextBox();
            this.Lbl_TMS_TerminalID = new System.Windows.Forms.Label();
            this.Chk_EnableTMS = new System.Windows.Forms.CheckBox();
            this.Num_TMS_Port = new System.Windows.Forms.NumericUpDown();
            this.Lbl_TMS_Port = new System.Windows.Forms.Label();
            this.Page_Reader_bbparams = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RBtn_bbParam_Manual_mch200 = new System.Windows.Forms.RadioButton();
            this.RBtn_bbParam_Test_mch200 = new System.Windows.Forms.RadioButton();
            this.RBtn_bbParam_Proc_mch200 = new System.Windows.Forms.RadioButton();
            this.Btn_bbParamFile_mch200 = new System.Windows.Forms.Button();
            this.Txt_bbParamFile_mch200 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Btn_Save_ReaderSetting = new System.Windows.Forms.Button();
            this.Grp_Loadbbp = new System.Windows.Forms.GroupBox();
            this.lbl_load_bbparam_DRAVENO_result = new System.Windows.Forms.Label();
            this.btn_load_bbparam_DRAVENO = new System.Windows.Forms.Button();
            this.RBtn_bbParam_Manual_draveno = new System.Windows.Forms.RadioButton();
            this.RBtn_bbParam_Test_draveno = new System.Windows.Forms.RadioButton();
            this.RBtn_bbParam_Proc_draveno = new System.Windows.Forms.RadioButton();
            this.Btn_bbParamFile_draveno = new System.Windows.Forms.Button();
            this.Btn_SignatureFile_draveno = new System.Windows.Forms.Button();
            this.Txt_bbParamFile_draveno = new System.Windows.Forms.TextBox();
            this.Lbl_bbParamFile = new System.Windows.Forms.Label();
            this.Txt_SignatureFile_draveno = new System.Windows.Forms.TextBox();
            this.Lbl_SignatureFile = new System.Windows.Forms.Label();
            this.Chk_Enable_Loadbbp_draveno = new System.Windows.Forms.CheckBox();
            this.Page_Reader_Exceptiontbl = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_A10P_reboot = new System.Windows.Forms.Button();
            this.txt_log = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_lfwfilepath_A10P = new System.Windows.Forms.Button();
            this.txt_fwfilepath_A10P = new System.Windows.Forms.TextBox();
            this.lbl_updatefwres_A10P = new System.Windows.Forms.Label();
            this.btn_A10P_update = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_lfwfilepath = new System.Windows.Forms.Button();
            this.txt_fwfilepath = new System.Windows.Forms.TextBox();
            this.lbl_updatefwres = new System.Windows.Forms.Label();
            this.btn_draveno_update = new System.Windows.Forms.Button();
            this.grp_DRAVENO_reboot = new System.Windows.Forms.GroupBox();
            this.lbl_Rebootres = new System.Windows.Forms.Label();
            this.btn_draveno_reboot = new System.Windows.Forms.Button();
            this.grp_loadexceptiontable = new System.Windows.Forms.GroupBox();
            this.btn_lrefile_mch200 = new System.Windows.Forms.Button();
            this.btn_lresignature_mch200 = new System.Windows.Forms.Button();
            this.txt_lrefile_mch200 = new System.Windows.Forms.TextBox();
            this.txt_lresignature_mch200 = new System.Windows.Forms.TextBox();
            this.lbllrefile = new System.Windows.Forms.Label();
            this.lbllresignfile = new System.Windows.Forms.Label();
            this.lrestatus = new System.Windows.Forms.Label();
            this.btn_LoadExceptionTbl_mch200 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripLbl_Version = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLbl_VersionText = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLbl_BuildDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLbl_BuildDateText = new System.Windows.Forms.ToolStripStatusLabel();

            this.TabCtrl.SuspendLayout();
            this.Page_Service.SuspendLayout();
            this.Grp_Start.SuspendLayout();
            this.Grp_Install.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Service_Port)).BeginInit();
            this.Page_Para.SuspendLayout();
            this.Grp_TxnSetting.SuspendLayout();
            this.Grp_pl2303io.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.Grp_Cloud.SuspendLayout();
            this.Grp_FirstData_Para2.SuspendLayout();
            this.Grp_FirstData_Para.SuspendLayout();
            this.Grp_CardReaderDemo.SuspendLayout();
            this.Grp_FirstData.SuspendLayout();
            this.Grp_System.SuspendLayout();
            this.Grp_Connect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ListenPort)).BeginInit();
            this.Page_Pending.SuspendLayout();
            this.Grp_Pending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_PendingAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_PendingCnt)).BeginInit();
            this.Page_TMS.SuspendLayout();
            this.Grp_TMS_Download_Parameter.SuspendLayout();
            this.Grp_TMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_TMS_Port)).BeginInit();
            this.Page_Reader_bbparams.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Grp_Loadbbp.SuspendLayout();
            this.Page_Reader_Exceptiontbl.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grp_DRAVENO_reboot.SuspendLayout();
            this.grp_loadexceptiontable.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();

            // 
            // TabCtrl
            // 
            this.TabCtrl.Controls.Add(this.Page_Service);
            this.TabCtrl.Controls.Add(this.Page_Para);
            this.TabCtrl.Controls.Add(this.Page_Pending);
            this.TabCtrl.Controls.Add(this.Page_TMS);
            this.TabCtrl.Controls.Add(this.Page_Reader_bbparams);
            this.TabCtrl.Controls.Add(this.Page_Reader_Exceptiontbl);
            this.TabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCtrl.Location = new System.Drawing.Point(0, 0);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(952, 957);
            this.TabCtrl.TabIndex = 0;
            // 
            // Page_Service
            // 
            this.Page_Service.Controls.Add(this.Grp_Start);
            this.Page_Service.Controls.Add(this.Grp_Install);
            this.Page_Service.Location = new System.Drawing.Point(4, 26);
            this.Page_Service.Name = "Page_Service";
            this.Page_Service.Padding = new System.Windows.Forms.Padding(3);
            this.Page_Service.Size = new System.Drawing.Size(944, 927);
            this.Page_Service.TabIndex = 0;
            this.Page_Service.Text = "Service Settings";
            this.Page_Service.UseVisualStyleBackColor = true;
            // 
            // Grp_Start
            // 
            this.Grp_Start.Controls.Add(this.Txt_Status_Run);
            this.Grp_Start.Controls.Add(this.Lbl_Status_Run);
            this.Grp_Start.Controls.Add(this.Btn_Stop);
            this.Grp_Start.Controls.Add(this.Btn_Start);
            this.Grp_Start.Enabled = false;
            this.Grp_Start.Location = new System.Drawing.Point(541, 702);
            this.Grp_Start.Name = "Grp_Start";
            this.Grp_Start.Size = new System.Drawing.Size(395, 156);
            this.Grp_Start.TabIndex = 1;
            this.Grp_Start.TabStop = false;
            this.Grp_Start.Text = "Install and uninstall";
            this.Grp_Start.Visible = false;
            // 
            // Txt_Status_Run
            // 
            this.Txt_Status_Run.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Status_Run.BackColor = System.Drawing.SystemColors.Info;
            this.Txt_Status_Run.Location = new System.Drawing.Point(96, 31);
            this.Txt_Status_Run.Name = "Txt_Status_Run";
            this.Txt_Status_Run.ReadOnly = true;
            this.Txt_Status_Run.Size = new System.Drawing.Size(275, 27);
            this.Txt_Status_Run.TabIndex = 7;
            this.Txt_Status_Run.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Lbl_Status_Run
            // 
            this.Lbl_Status_Run.AutoSize = true;
            this.Lbl_Status_Run.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_Status_Run.Location = new System.Drawing.Point(27, 36);
            this.Lbl_Status_Run.Name = "Lbl_Status_Run";
            this.Lbl_Status_Run.Size = new System.Drawing.Size(45, 16);
            this.Lbl_Status_Run.TabIndex = 6;
            this.Lbl_Status_Run.Text = "Status";
            // 
            // Btn_Stop
            // 
            this.Btn_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Stop.Location = new System.Drawing.Point(21, 109);
            this.Btn_Stop.Name = "Btn_Stop";
            this.Btn_Stop.Size = new System.Drawing.Size(350, 33);
            this.Btn_Stop.TabIndex = 1;
            this.Btn_Stop.Text = "Stop Service";
            this.Btn_Stop.UseVisualStyleBackColor = true;
            this.Btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
            // 
            // Btn_Start
            // 
            this.Btn_Start.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Start.Location = new System.Drawing.Point(21, 70);
            this.Btn_Start.Name = "Btn_Start";
            this.Btn_Start.Size = new System.Drawing.Size(350, 33);
            this.Btn_Start.TabIndex = 0;
            this.Btn_Start.Text = "Start Service";
            this.Btn_Start.UseVisualStyleBackColor = true;
            this.Btn_Start.Click += new System.EventHandler(this.Btn_Start_Click);
            // 
            // Grp_Install
            // 
            this.Grp_Install.Controls.Add(this.Rdb_Service_Disable);
            this.Grp_Install.Controls.Add(this.Rdb_Service_Enable);
            this.Grp_Install.Controls.Add(this.Btn_Uninstall);
            this.Grp_Install.Controls.Add(this.Btn_Install);
            this.Grp_Install.Controls.Add(this.label9);
            this.Grp_Install.Controls.Add(this.Lbl_Status_Install);
            this.Grp_Install.Controls.Add(this.Txt_Service_IP);
            this.Grp_Install.Controls.Add(this.Txt_Status_Install);
            this.Grp_Install.Controls.Add(this.label6);
            this.Grp_Install.Controls.Add(this.Txt_Service_TID);
            this.Grp_Install.Controls.Add(this.label7);
            this.Grp_Install.Controls.Add(this.Num_Service_Port);
            this.Grp_Install.Controls.Add(this.label8);
            this.Grp_Install.Location = new System.Drawing.Point(65, 28);
            this.Grp_Install.Name = "Grp_Install";
            this.Grp_Install.Size = new System.Drawing.Size(751, 368);
            this.Grp_Install.TabIndex = 0;
            this.Grp_Install.TabStop = false;
            this.Grp_Install.Text = "Install and uninstall";
            // 
            // Rdb_Service_Disable
            // 
            this.Rdb_Service_Disable.AutoSize = true;
            this.Rdb_Service_Disable.Enabled = false;
            this.Rdb_Service_Disable.Location = new System.Drawing.Point(320, 343);
            this.Rdb_Service_Disable.Name = "Rdb_Service_Disable";
            this.Rdb_Service_Disable.Size = new System.Drawing.Size(73, 20);
            this.Rdb_Service_Disable.TabIndex = 15;
            this.Rdb_Service_Disable.Text = "Disable";
            this.Rdb_Service_Disable.UseVisualStyleBackColor = true;
            this.Rdb_Service_Disable.Visible = false;
            // 
            // Rdb_Service_Enable
            // 
            this.Rdb_Service_Enable.AutoSize = true;
            this.Rdb_Service_Enable.Checked = true;
            this.Rdb_Service_Enable.Enabled = false;
            this.Rdb_Service_Enable.Location = new System.Drawing.Point(196, 343);
            this.Rdb_Service_Enable.Name = "Rdb_Service_Enable";
            this.Rdb_Service_Enable.Size = new System.Drawing.Size(69, 20);
            this.Rdb_Service_Enable.TabIndex = 14;
            this.Rdb_Service_Enable.TabStop = true;
            this.Rdb_Service_Enable.Text = "Enable";
            this.Rdb_Service_Enable.UseVisualStyleBackColor = true;
            this.Rdb_Service_Enable.Visible = false;
            // 
            // Btn_Uninstall
            // 
            this.Btn_Uninstall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Uninstall.Location = new System.Drawing.Point(12, 110);
            this.Btn_Uninstall.Name = "Btn_Uninstall";
            this.Btn_Uninstall.Size = new System.Drawing.Size(706, 33);
            this.Btn_Uninstall.TabIndex = 1;
            this.Btn_Uninstall.Text = "Uninstall";
            this.Btn_Uninstall.UseVisualStyleBackColor = true;
            this.Btn_Uninstall.Click += new System.EventHandler(this.Btn_Uninstall_Click);
            // 
            // Btn_Install
            // 
            this.Btn_Install.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Install.Location = new System.Drawing.Point(12, 71);
            this.Btn_Install.Name = "Btn_Install";
            this.Btn_Install.Size = new System.Drawing.Size(706, 33);
            this.Btn_Install.TabIndex = 0;
            this.Btn_Install.Text = "Install";
            this.Btn_Install.UseVisualStyleBackColor = true;
            this.Btn_Install.Click += new System.EventHandler(this.Btn_Install_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Enabled = false;
            this.label9.Location = new System.Drawing.Point(24, 343);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(139, 16);
            this.label9.TabIndex = 13;
            this.label9.Text = "Downlaod Parameter";
            this.label9.Visible = false;
            // 
            // Lbl_Status_Install
            // 
            this.Lbl_Status_Install.AutoSize = true;
            this.Lbl_Status_Install.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_Status_Install.Location = new System.Drawing.Point(18, 37);
            this.Lbl_Status_Install.Name = "Lbl_Status_Install";
            this.Lbl_Status_Install.Size = new System.Drawing.Size(45, 16);
            this.Lbl_Status_Install.TabIndex = 4;
            this.Lbl_Status_Install.Text = "Status";
            // 
            // Txt_Service_IP
            // 
            this.Txt_Service_IP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Service_IP.Enabled = false;
            this.Txt_Service_IP.Location = new System.Drawing.Point(187, 274);
            this.Txt_Service_IP.MaxLength = 15;
            this.Txt_Service_IP.Name = "Txt_Service_IP";
            this.Txt_Service_IP.Size = new System.Drawing.Size(531, 27);
            this.Txt_Service_IP.TabIndex = 12;
            this.Txt_Service_IP.Visible = false;
            // 
            // Txt_Status_Install
            // 
            this.Txt_Status_Install.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Status_Install.BackColor = System.Drawing.SystemColors.Info;
            this.Txt_Status_Install.Location = new System.Drawing.Point(87, 32);
            this.Txt_Status_Install.Name = "Txt_Status_Install";
            this.Txt_Status_Install.ReadOnly = true;
            this.Txt_Status_Install.Size = new System.Drawing.Size(631, 27);
            this.Txt_Status_Install.TabIndex = 5;
            this.Txt_Status_Install.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(24, 279);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "Server IP";
            this.label6.Visible = false;
            // 
            // Txt_Service_TID
            // 
            this.Txt_Service_TID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Service_TID.Enabled = false;
            this.Txt_Service_TID.Location = new System.Drawing.Point(187, 241);
            this.Txt_Service_TID.MaxLength = 12;
            this.Txt_Service_TID.Name = "Txt_Service_TID";
            this.Txt_Service_TID.Size = new System.Drawing.Size(531, 27);
            this.Txt_Service_TID.TabIndex = 10;
            this.Txt_Service_TID.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Enabled = false;
            this.label7.Location = new System.Drawing.Point(24, 246);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 16);
            this.label7.TabIndex = 9;
            this.label7.Text = "Terminal ID";
            this.label7.Visible = false;
            // 
            // Num_Service_Port
            // 
            this.Num_Service_Port.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_Service_Port.Enabled = false;
            this.Num_Service_Port.Location = new System.Drawing.Point(187, 307);
            this.Num_Service_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Num_Service_Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Num_Service_Port.Name = "Num_Service_Port";
            this.Num_Service_Port.Size = new System.Drawing.Size(531, 27);
            this.Num_Service_Port.TabIndex = 8;
            this.Num_Service_Port.Value = new decimal(new int[] { 5050, 0, 0, 0 });
            this.Num_Service_Port.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(24, 309);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 16);
            this.label8.TabIndex = 7;
            this.label8.Text = "Server Port";
            this.label8.Visible = false;
            // 
            // Page_Para
            // 
            this.Page_Para.AutoScroll = true;
            this.Page_Para.AutoScrollMargin = new System.Drawing.Size(16, 16);
            this.Page_Para.AutoScrollMinSize = new System.Drawing.Size(16, 16);
            this.Page_Para.Controls.Add(this.Grp_TxnSetting);
            this.Page_Para.Controls.Add(this.Grp_pl2303io);
            this.Page_Para.Controls.Add(this.groupBox3);
            this.Page_Para.Controls.Add(this.Grp_Cloud);
            this.Page_Para.Controls.Add(this.Grp_FirstData_Para2);
            this.Page_Para.Controls.Add(this.Grp_FirstData_Para);
            this.Page_Para.Controls.Add(this.Grp_CardReaderDemo);
            this.Page_Para.Controls.Add(this.Grp_FirstData);
            this.Page_Para.Controls.Add(this.Btn_SavePara);
            this.Page_Para.Controls.Add(this.Grp_System);
            this.Page_Para.Controls.Add(this.Grp_Connect);
            this.Page_Para.Location = new System.Drawing.Point(4, 26);
            this.Page_Para.Name = "Page_Para";
            this.Page_Para.Padding = new System.Windows.Forms.Padding(3);
            this.Page_Para.Size = new System.Drawing.Size(944, 927);
            this.Page_Para.TabIndex = 1;
            this.Page_Para.Text = "Parameter Settings";
            this.Page_Para.UseVisualStyleBackColor = true;
            this.Page_Para.Click += new System.EventHandler(this.Page_Para_Click);
            // 
            // Grp_TxnSetting
            // 
            this.Grp_TxnSetting.Controls.Add(this.chk_chkCardPresent);
            this.Grp_TxnSetting.Location = new System.Drawing.Point(401, 791);
            this.Grp_TxnSetting.Name = "Grp_TxnSetting";
            this.Grp_TxnSetting.Size = new System.Drawing.Size(367, 76);
            this.Grp_TxnSetting.TabIndex = 11;
            this.Grp_TxnSetting.TabStop = false;
            this.Grp_TxnSetting.Text = "Transaction Setting";
            // 
            // chk_chkCardPresent
            // 
            this.chk_chkCardPresent.AutoSize = true;
            this.chk_chkCardPresent.Location = new System.Drawing.Point(6, 26);
            this.chk_chkCardPresent.Name = "chk_chkCardPresent";
            this.chk_chkCardPresent.Size = new System.Drawing.Size(318, 20);
            this.chk_chkCardPresent.TabIndex = 13;
            this.chk_chkCardPresent.Text = "enable Check Card Present Before Transaction";
            this.chk_chkCardPresent.UseVisualStyleBackColor = true;
            // 
            // Grp_pl2303io
            // 
            this.Grp_pl2303io.Controls.Add(this.chk_pl2303io_type1);
            this.Grp_pl2303io.Controls.Add(this.chk_pl2303io_type0);
            this.Grp_pl2303io.Location = new System.Drawing.Point(16, 791);
            this.Grp_pl2303io.Name = "Grp_pl2303io";
            this.Grp_pl2303io.Size = new System.Drawing.Size(363, 76);
            this.Grp_pl2303io.TabIndex = 10;
            this.Grp_pl2303io.TabStop = false;
            this.Grp_pl2303io.Text = "PL2303 IO Setting";
            // 
            // chk_pl2303io_type1
            // 
            this.chk_pl2303io_type1.AutoSize = true;
            this.chk_pl2303io_type1.Location = new System.Drawing.Point(6, 52);
            this.chk_pl2303io_type1.Name = "chk_pl2303io_type1";
            this.chk_pl2303io_type1.Size = new System.Drawing.Size(195, 20);
            this.chk_pl2303io_type1.TabIndex = 14;
            this.chk_pl2303io_type1.Text = "enable PL2303 IO(Type 1)";
            this.chk_pl2303io_type1.UseVisualStyleBackColor = true;
            this.chk_pl2303io_type1.CheckedChanged += new System.EventHandler(this.chk_pl2303io_type1_CheckedChanged);
            // 
            // chk_pl2303io_type0
            // 
            this.chk_pl2303io_type0.AutoSize = true;
            this.chk_pl2303io_type0.Location = new System.Drawing.Point(6, 26);
            this.chk_pl2303io_type0.Name = "chk_pl2303io_type0";
            this.chk_pl2303io_type0.Size = new System.Drawing.Size(195, 20);
            this.chk_pl2303io_type0.TabIndex = 13;
            this.chk_pl2303io_type0.Text = "enable PL2303 IO(Type 0)";
            this.chk_pl2303io_type0.UseVisualStyleBackColor = true;
            this.chk_pl2303io_type0.CheckedChanged += new System.EventHandler(this.chk_pl2303io_type0_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbo_SYLEDOR680Comportbaudrate);
            this.groupBox3.Controls.Add(this.Lbl_SYLEDOR680ComBaudrate);
            this.groupBox3.Controls.Add(this.cbo_SYLEDOR680ComportName);
            this.groupBox3.Controls.Add(this.Lbl_SYLEDOR680ComName);
            this.groupBox3.Location = new System.Drawing.Point(16, 314);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(752, 70);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "TORLERIX Setting";
            // 
            // cbo_SYLEDOR680Comportbaudrate
            // 
            this.cbo_SYLEDOR680Comportbaudrate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbo_SYLEDOR680Comportbaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SYLEDOR680Comportbaudrate.FormattingEnabled = true;
            this.cbo_SYLEDOR680Comportbaudrate.Location = new System.Drawing.Point(303, 32);
            this.cbo_SYLEDOR680Comportbaudrate.Name = "cbo_SYLEDOR680Comportbaudrate";
            this.cbo_SYLEDOR680Comportbaudrate.Size = new System.Drawing.Size(103, 24);
            this.cbo_SYLEDOR680Comportbaudrate.TabIndex = 5;
            // 
            // Lbl_SYLEDOR680ComBaudrate
            // 
            this.Lbl_SYLEDOR680ComBaudrate.AutoSize = true;
            this.Lbl_SYLEDOR680ComBaudrate.Location = new System.Drawing.Point(203, 35);
            this.Lbl_SYLEDOR680ComBaudrate.Name = "Lbl_SYLEDOR680ComBaudrate";
            this.Lbl_SYLEDOR680ComBaudrate.Size = new System.Drawing.Size(94, 16);
            this.Lbl_SYLEDOR680ComBaudrate.TabIndex = 4;
            this.Lbl_SYLEDOR680ComBaudrate.Text = "ComBaudrate";
            // 
            // cbo_SYLEDOR680ComportName
            // 
            this.cbo_SYLEDOR680ComportName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbo_SYLEDOR680ComportName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SYLEDOR680ComportName.FormattingEnabled = true;
            this.cbo_SYLEDOR680ComportName.Location = new System.Drawing.Point(92, 32);
            this.cbo_SYLEDOR680ComportName.Name = "cbo_SYLEDOR680ComportName";
            this.cbo_SYLEDOR680ComportName.Size = new System.Drawing.Size(103, 24);
            this.cbo_SYLEDOR680ComportName.TabIndex = 3;
            // 
            // Lbl_SYLEDOR680ComName
            // 
            this.Lbl_SYLEDOR680ComName.AutoSize = true;
            this.Lbl_SYLEDOR680ComName.Location = new System.Drawing.Point(11, 35);
            this.Lbl_SYLEDOR680ComName.Name = "Lbl_SYLEDOR680ComName";
            this.Lbl_SYLEDOR680ComName.Size = new System.Drawing.Size(75, 16);
            this.Lbl_SYLEDOR680ComName.TabIndex = 2;
            this.Lbl_SYLEDOR680ComName.Text = "ComName";
            // 
            // Grp_Cloud
            // 
            this.Grp_Cloud.Controls.Add(this.chk_hbenable);
            this.Grp_Cloud.Controls.Add(this.txt_cloudhbdays);
            this.Grp_Cloud.Controls.Add(this.lb_days);
            this.Grp_Cloud.Controls.Add(this.txt_cloudhbmin);
            this.Grp_Cloud.Controls.Add(this.txt_cloudhbhours);
            this.Grp_Cloud.Controls.Add(this.lb_min);
            this.Grp_Cloud.Controls.Add(this.lb_hour);
            this.Grp_Cloud.Location = new System.Drawing.Point(16, 722);
            this.Grp_Cloud.Name = "Grp_Cloud";
            this.Grp_Cloud.Size = new System.Drawing.Size(752, 62);
            this.Grp_Cloud.TabIndex = 7;
            this.Grp_Cloud.TabStop = false;
            this.Grp_Cloud.Text = "Cloud Setting";
            // 
            // chk_hbenable
            // 
            this.chk_hbenable.AutoSize = true;
            this.chk_hbenable.Location = new System.Drawing.Point(6, 26);
            this.chk_hbenable.Name = "chk_hbenable";
            this.chk_hbenable.Size = new System.Drawing.Size(129, 20);
            this.chk_hbenable.TabIndex = 13;
            this.chk_hbenable.Text = "enable heartbeat";
            this.chk_hbenable.UseVisualStyleBackColor = true;
            // 
            // txt_cloudhbdays
            // 
            this.txt_cloudhbdays.Location = new System.Drawing.Point(223, 24);
            this.txt_cloudhbdays.Name = "txt_cloudhbdays";
            this.txt_cloudhbdays.Size = new System.Drawing.Size(74, 27);
            this.txt_cloudhbdays.TabIndex = 12;
            // 
            // lb_days
            // 
            this.lb_days.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lb_days.AutoSize = true;
            this.lb_days.Location = new System.Drawing.Point(141, 27);
            this.lb_days.Name = "lb_days";
            this.lb_days.Size = new System.Drawing.Size(76, 16);
            this.lb_days.TabIndex = 11;
            this.lb_days.Text = "days(0-31)";
            // 
            // txt_cloudhbmin
            // 
            this.txt_cloudhbmin.Location = new System.Drawing.Point(568, 24);
            this.txt_cloudhbmin.Name = "txt_cloudhbmin";
            this.txt_cloudhbmin.Size = new System.Drawing.Size(100, 27);
            this.txt_cloudhbmin.TabIndex = 9;
            // 
            // txt_cloudhbhours
            // 
            this.txt_cloudhbhours.Location = new System.Drawing.Point(385, 24);
            this.txt_cloudhbhours.Name = "txt_cloudhbhours";
            this.txt_cloudhbhours.Size = new System.Drawing.Size(100, 27);
            this.txt_cloudhbhours.TabIndex = 8;
            // 
            // lb_min
            // 
            this.lb_min.AutoSize = true;
            this.lb_min.Location = new System.Drawing.Point(491, 27);
            this.lb_min.Name = "lb_min";
            this.lb_min.Size = new System.Drawing.Size(71, 16);
            this.lb_min.TabIndex = 3;
            this.lb_min.Text = "min(0-59)";
            // 
            // lb_hour
            // 
            this.lb_hour.AutoSize = true;
            this.lb_hour.Location = new System.Drawing.Point(303, 27);
            this.lb_hour.Name = "lb_hour";
            this.lb_hour.Size = new System.Drawing.Size(76, 16);
            this.lb_hour.TabIndex = 2;
            this.lb_hour.Text = "hour(0-23)";
            // 
            // Grp_FirstData_Para2
            // 
            this.Grp_FirstData_Para2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_FirstData_Para2.Controls.Add(this.Txt_DID_set);
            this.Grp_FirstData_Para2.Controls.Add(this.label4);
            this.Grp_FirstData_Para2.Controls.Add(this.Txt_TID);
            this.Grp_FirstData_Para2.Controls.Add(this.Txt_MID);
            this.Grp_FirstData_Para2.Controls.Add(this.Txt_GID);
            this.Grp_FirstData_Para2.Controls.Add(this.Lbl_TID);
            this.Grp_FirstData_Para2.Controls.Add(this.Lbl_MID);
            this.Grp_FirstData_Para2.Controls.Add(this.Lbl_GID);
            this.Grp_FirstData_Para2.Location = new System.Drawing.Point(448, 559);
            this.Grp_FirstData_Para2.Name = "Grp_FirstData_Para2";
            this.Grp_FirstData_Para2.Size = new System.Drawing.Size(320, 157);
            this.Grp_FirstData_Para2.TabIndex = 6;
            this.Grp_FirstData_Para2.TabStop = false;
            this.Grp_FirstData_Para2.Text = " First Data Parameter ";
            // 
            // Txt_DID_set
            // 
            this.Txt_DID_set.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_DID_set.BackColor = System.Drawing.SystemColors.Window;
            this.Txt_DID_set.Location = new System.Drawing.Point(125, 123);
            this.Txt_DID_set.Name = "Txt_DID_set";
            this.Txt_DID_set.Size = new System.Drawing.Size(173, 27);
            this.Txt_DID_set.TabIndex = 9;
            this.Txt_DID_set.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "DID";
            this.label4.Visible = false;
            // 
            // Txt_TID
            // 
            this.Txt_TID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_TID.BackColor = System.Drawing.SystemColors.Window;
            this.Txt_TID.Location = new System.Drawing.Point(125, 90);
            this.Txt_TID.MaxLength = 8;
            this.Txt_TID.Name = "Txt_TID";
            this.Txt_TID.Size = new System.Drawing.Size(173, 27);
            this.Txt_TID.TabIndex = 7;
            // 
            // Txt_MID
            // 
            this.Txt_MID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_MID.BackColor = System.Drawing.SystemColors.Window;
            this.Txt_MID.Location = new System.Drawing.Point(125, 60);
            this.Txt_MID.MaxLength = 16;
            this.Txt_MID.Name = "Txt_MID";
            this.Txt_MID.Size = new System.Drawing.Size(173, 27);
            this.Txt_MID.TabIndex = 6;
            // 
            // Txt_GID
            // 
            this.Txt_GID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_GID.BackColor = System.Drawing.SystemColors.Window;
            this.Txt_GID.Location = new System.Drawing.Point(125, 30);
            this.Txt_GID.MaxLength = 13;
            this.Txt_GID.Name = "Txt_GID";
            this.Txt_GID.Size = new System.Drawing.Size(173, 27);
            this.Txt_GID.TabIndex = 5;
            // 
            // Lbl_TID
            // 
            this.Lbl_TID.AutoSize = true;
            this.Lbl_TID.Location = new System.Drawing.Point(25, 93);
            this.Lbl_TID.Name = "Lbl_TID";
            this.Lbl_TID.Size = new System.Drawing.Size(84, 16);
            this.Lbl_TID.TabIndex = 3;
            this.Lbl_TID.Text = "Terminal ID";
            // 
            // Lbl_MID
            // 
            this.Lbl_MID.AutoSize = true;
            this.Lbl_MID.Location = new System.Drawing.Point(25, 63);
            this.Lbl_MID.Name = "Lbl_MID";
            this.Lbl_MID.Size = new System.Drawing.Size(87, 16);
            this.Lbl_MID.TabIndex = 2;
            this.Lbl_MID.Text = "Merchant ID";
            // 
            // Lbl_GID
            // 
            this.Lbl_GID.AutoSize = true;
            this.Lbl_GID.Location = new System.Drawing.Point(25, 33);
            this.Lbl_GID.Name = "Lbl_GID";
            this.Lbl_GID.Size = new System.Drawing.Size(68, 16);
            this.Lbl_GID.TabIndex = 1;
            this.Lbl_GID.Text = "Group ID";
            // 
            // Grp_FirstData_Para
            // 
            this.Grp_FirstData_Para.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_FirstData_Para.Controls.Add(this.Txt_ServiceID);
            this.Grp_FirstData_Para.Controls.Add(this.Txt_DID);
            this.Grp_FirstData_Para.Controls.Add(this.Txt_AuthKey2);
            this.Grp_FirstData_Para.Controls.Add(this.Txt_AuthKey1);
            this.Grp_FirstData_Para.Controls.Add(this.Lbl_ServiceID);
            this.Grp_FirstData_Para.Controls.Add(this.Lbl_DID);
            this.Grp_FirstData_Para.Controls.Add(this.Lbl_AuthKey2);
            this.Grp_FirstData_Para.Controls.Add(this.Lbl_AuthKey1);
            this.Grp_FirstData_Para.Location = new System.Drawing.Point(448, 390);
            this.Grp_FirstData_Para.Name = "Grp_FirstData_Para";
            this.Grp_FirstData_Para.Size = new System.Drawing.Size(320, 160);
            this.Grp_FirstData_Para.TabIndex = 5;
            this.Grp_FirstData_Para.TabStop = false;
            this.Grp_FirstData_Para.Text = " First Data Infomation ";
            // 
            // Txt_ServiceID
            // 
            this.Txt_ServiceID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_ServiceID.BackColor = System.Drawing.SystemColors.Info;
            this.Txt_ServiceID.Location = new System.Drawing.Point(112, 91);
            this.Txt_ServiceID.Name = "Txt_ServiceID";
            this.Txt_ServiceID.ReadOnly = true;
            this.Txt_ServiceID.Size = new System.Drawing.Size(186, 27);
            this.Txt_ServiceID.TabIndex = 8;
            // 
            // Txt_DID
            // 
            this.Txt_DID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_DID.BackColor = System.Drawing.SystemColors.Info;
            this.Txt_DID.Location = new System.Drawing.Point(112, 123);
            this.Txt_DID.Name = "Txt_DID";
            this.Txt_DID.ReadOnly = true;
            this.Txt_DID.Size = new System.Drawing.Size(186, 27);
            this.Txt_DID.TabIndex = 7;
            this.Txt_DID.Visible = false;
            // 
            // Txt_AuthKey2
            // 
            this.Txt_AuthKey2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_AuthKey2.BackColor = System.Drawing.SystemColors.Info;
            this.Txt_AuthKey2.Location = new System.Drawing.Point(112, 60);
            this.Txt_AuthKey2.Name = "Txt_AuthKey2";
            this.Txt_AuthKey2.ReadOnly = true;
            this.Txt_AuthKey2.Size = new System.Drawing.Size(186, 27);
            this.Txt_AuthKey2.TabIndex = 6;
            // 
            // Txt_AuthKey1
            // 
            this.Txt_AuthKey1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_AuthKey1.BackColor = System.Drawing.SystemColors.Info;
            this.Txt_AuthKey1.Location = new System.Drawing.Point(112, 30);
            this.Txt_AuthKey1.Name = "Txt_AuthKey1";
            this.Txt_AuthKey1.ReadOnly = true;
            this.Txt_AuthKey1.Size = new System.Drawing.Size(186, 27);
            this.Txt_AuthKey1.TabIndex = 5;
            // 
            // Lbl_ServiceID
            // 
            this.Lbl_ServiceID.AutoSize = true;
            this.Lbl_ServiceID.Location = new System.Drawing.Point(25, 94);
            this.Lbl_ServiceID.Name = "Lbl_ServiceID";
            this.Lbl_ServiceID.Size = new System.Drawing.Size(74, 16);
            this.Lbl_ServiceID.TabIndex = 4;
            this.Lbl_ServiceID.Text = "Service ID";
            // 
            // Lbl_DID
            // 
            this.Lbl_DID.AutoSize = true;
            this.Lbl_DID.Location = new System.Drawing.Point(25, 126);
            this.Lbl_DID.Name = "Lbl_DID";
            this.Lbl_DID.Size = new System.Drawing.Size(35, 16);
            this.Lbl_DID.TabIndex = 3;
            this.Lbl_DID.Text = "DID";
            this.Lbl_DID.Visible = false;
            // 
            // Lbl_AuthKey2
            // 
            this.Lbl_AuthKey2.AutoSize = true;
            this.Lbl_AuthKey2.Location = new System.Drawing.Point(25, 63);
            this.Lbl_AuthKey2.Name = "Lbl_AuthKey2";
            this.Lbl_AuthKey2.Size = new System.Drawing.Size(73, 16);
            this.Lbl_AuthKey2.TabIndex = 2;
            this.Lbl_AuthKey2.Text = "AuthKey2";
            // 
            // Lbl_AuthKey1
            // 
            this.Lbl_AuthKey1.AutoSize = true;
            this.Lbl_AuthKey1.Location = new System.Drawing.Point(25, 33);
            this.Lbl_AuthKey1.Name = "Lbl_AuthKey1";
            this.Lbl_AuthKey1.Size = new System.Drawing.Size(73, 16);
            this.Lbl_AuthKey1.TabIndex = 1;
            this.Lbl_AuthKey1.Text = "AuthKey1";
            // 
            // Grp_CardReaderDemo
            // 
            this.Grp_CardReaderDemo.Controls.Add(this.Lbl_CardType);
            this.Grp_CardReaderDemo.Controls.Add(this.Cbo_CardType);
            this.Grp_CardReaderDemo.Controls.Add(this.Lbl_InsertMode);
            this.Grp_CardReaderDemo.Controls.Add(this.Cbo_InsertMode);
            this.Grp_CardReaderDemo.Location = new System.Drawing.Point(16, 595);
            this.Grp_CardReaderDemo.Name = "Grp_CardReaderDemo";
            this.Grp_CardReaderDemo.Size = new System.Drawing.Size(415, 94);
            this.Grp_CardReaderDemo.TabIndex = 4;
            this.Grp_CardReaderDemo.TabStop = false;
            this.Grp_CardReaderDemo.Text = " Card Reader No Device Setting ";
            // 
            // Lbl_CardType
            // 
            this.Lbl_CardType.AutoSize = true;
            this.Lbl_CardType.Location = new System.Drawing.Point(25, 61);
            this.Lbl_CardType.Name = "Lbl_CardType";
            this.Lbl_CardType.Size = new System.Drawing.Size(74, 16);
            this.Lbl_CardType.TabIndex = 5;
            this.Lbl_CardType.Text = "Card Type";
            // 
            // Cbo_CardType
            // 
            this.Cbo_CardType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Cbo_CardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_CardType.FormattingEnabled = true;
            this.Cbo_CardType.Items.AddRange(new object[] {
            "Random",
            "Visa",
            "Master",
            "JCB",
            "Amex",
            "Discover",
            "Diners"});
            this.Cbo_CardType.Location = new System.Drawing.Point(163, 58);
            this.Cbo_CardType.Name = "Cbo_CardType";
            this.Cbo_CardType.Size = new System.Drawing.Size(230, 24);
            this.Cbo_CardType.TabIndex = 4;
            // 
            // Lbl_InsertMode
            // 
            this.Lbl_InsertMode.AutoSize = true;
            this.Lbl_InsertMode.Location = new System.Drawing.Point(25, 31);
            this.Lbl_InsertMode.Name = "Lbl_InsertMode";
            this.Lbl_InsertMode.Size = new System.Drawing.Size(83, 16);
            this.Lbl_InsertMode.TabIndex = 3;
            this.Lbl_InsertMode.Text = "Insert Mode";
            // 
            // Cbo_InsertMode
            // 
            this.Cbo_InsertMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Cbo_InsertMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_InsertMode.FormattingEnabled = true;
            this.Cbo_InsertMode.Items.AddRange(new object[] {
            "MSR",
            "EMV"});
            this.Cbo_InsertMode.Location = new System.Drawing.Point(163, 28);
            this.Cbo_InsertMode.Name = "Cbo_InsertMode";
            this.Cbo_InsertMode.Size = new System.Drawing.Size(230, 24);
            this.Cbo_InsertMode.TabIndex = 2;
            // 
            // Grp_FirstData
            // 
            this.Grp_FirstData.Controls.Add(this.Chk_UseNetAccInd);
            this.Grp_FirstData.Controls.Add(this.Chk_UsePLPOSDebitFlg);
            this.Grp_FirstData.Controls.Add(this.Chk_EmvKeyDL);
            this.Grp_FirstData.Controls.Add(this.Chk_GetDID);
            this.Grp_FirstData.Controls.Add(this.Lbl_Env_FirstData);
            this.Grp_FirstData.Controls.Add(this.Cbo_Env_FirstData);
            this.Grp_FirstData.Location = new System.Drawing.Point(16, 390);
            this.Grp_FirstData.Name = "Grp_FirstData";
            this.Grp_FirstData.Size = new System.Drawing.Size(415, 199);
            this.Grp_FirstData.TabIndex = 3;
            this.Grp_FirstData.TabStop = false;
            this.Grp_FirstData.Text = " First Data Settings ";
            // 
            // Chk_UseNetAccInd
            // 
            this.Chk_UseNetAccInd.AutoSize = true;
            this.Chk_UseNetAccInd.Location = new System.Drawing.Point(28, 153);
            this.Chk_UseNetAccInd.Name = "Chk_UseNetAccInd";
            this.Chk_UseNetAccInd.Size = new System.Drawing.Size(123, 20);
            this.Chk_UseNetAccInd.TabIndex = 10;
            this.Chk_UseNetAccInd.Text = "Use NetAccInd";
            this.Chk_UseNetAccInd.UseVisualStyleBackColor = true;
            // 
            // Chk_UsePLPOSDebitFlg
            // 
            this.Chk_UsePLPOSDebitFlg.AutoSize = true;
            this.Chk_UsePLPOSDebitFlg.Location = new System.Drawing.Point(28, 123);
            this.Chk_UsePLPOSDebitFlg.Name = "Chk_UsePLPOSDebitFlg";
            this.Chk_UsePLPOSDebitFlg.Size = new System.Drawing.Size(153, 20);
            this.Chk_UsePLPOSDebitFlg.TabIndex = 9;
            this.Chk_UsePLPOSDebitFlg.Text = "Use PLPOSDebitFlg";
            this.Chk_UsePLPOSDebitFlg.UseVisualStyleBackColor = true;
            // 
            // Chk_EmvKeyDL
            // 
            this.Chk_EmvKeyDL.AutoSize = true;
            this.Chk_EmvKeyDL.Location = new System.Drawing.Point(28, 93);
            this.Chk_EmvKeyDL.Name = "Chk_EmvKeyDL";
            this.Chk_EmvKeyDL.Size = new System.Drawing.Size(320, 20);
            this.Chk_EmvKeyDL.TabIndex = 8;
            this.Chk_EmvKeyDL.Text = "When the program starts, EMV Key Download";
            this.Chk_EmvKeyDL.UseVisualStyleBackColor = true;
            // 
            // Chk_GetDID
            // 
            this.Chk_GetDID.AutoSize = true;
            this.Chk_GetDID.Location = new System.Drawing.Point(28, 63);
            this.Chk_GetDID.Name = "Chk_GetDID";
            this.Chk_GetDID.Size = new System.Drawing.Size(298, 20);
            this.Chk_GetDID.TabIndex = 7;
            this.Chk_GetDID.Text = "When the program starts, try to get the DID";
            this.Chk_GetDID.UseVisualStyleBackColor = true;
            // 
            // Lbl_Env_FirstData
            // 
            this.Lbl_Env_FirstData.AutoSize = true;
            this.Lbl_Env_FirstData.Location = new System.Drawing.Point(25, 33);
            this.Lbl_Env_FirstData.Name = "Lbl_Env_FirstData";
            this.Lbl_Env_FirstData.Size = new System.Drawing.Size(89, 16);
            this.Lbl_Env_FirstData.TabIndex = 1;
            this.Lbl_Env_FirstData.Text = "Environment";
            // 
            // Cbo_Env_FirstData
            // 
            this.Cbo_Env_FirstData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Cbo_Env_FirstData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Env_FirstData.FormattingEnabled = true;
            this.Cbo_Env_FirstData.Items.AddRange(new object[] {
            "Staging",
            "Production"});
            this.Cbo_Env_FirstData.Location = new System.Drawing.Point(163, 30);
            this.Cbo_Env_FirstData.Name = "Cbo_Env_FirstData";
            this.Cbo_Env_FirstData.Size = new System.Drawing.Size(230, 24);
            this.Cbo_Env_FirstData.TabIndex = 0;
            // 
            // Btn_SavePara
            // 
            this.Btn_SavePara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SavePara.Location = new System.Drawing.Point(649, 873);
            this.Btn_SavePara.Name = "Btn_SavePara";
            this.Btn_SavePara.Size = new System.Drawing.Size(119, 31);
            this.Btn_SavePara.TabIndex = 2;
            this.Btn_SavePara.Text = "Save";
            this.Btn_SavePara.UseVisualStyleBackColor = true;
            this.Btn_SavePara.Click += new System.EventHandler(this.Btn_SavePara_Click);
            // 
            // Grp_System
            // 
            this.Grp_System.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_System.Controls.Add(this.Lbl_SettlementMethod);
            this.Grp_System.Controls.Add(this.Cbo_SettlementMethod);
            this.Grp_System.Controls.Add(this.Chk_QuickChipMode);
            this.Grp_System.Controls.Add(this.Lbl_Payment);
            this.Grp_System.Controls.Add(this.Cbo_Payment);
            this.Grp_System.Controls.Add(this.Lbl_CardReader);
            this.Grp_System.Controls.Add(this.Cbo_CardReader);
            this.Grp_System.Controls.Add(this.Lbl_MerchantMode);
            this.Grp_System.Controls.Add(this.Cbo_MerchantMode);
            this.Grp_System.Location = new System.Drawing.Point(16, 118);
            this.Grp_System.Name = "Grp_System";
            this.Grp_System.Size = new System.Drawing.Size(752, 185);
            this.Grp_System.TabIndex = 1;
            this.Grp_System.TabStop = false;
            this.Grp_System.Text = " System Settings ";
            // 
            // Lbl_SettlementMethod
            // 
            this.Lbl_SettlementMethod.AutoSize = true;
            this.Lbl_SettlementMethod.Location = new System.Drawing.Point(25, 123);
            this.Lbl_SettlementMethod.Name = "Lbl_SettlementMethod";
            this.Lbl_SettlementMethod.Size = new System.Drawing.Size(125, 16);
            this.Lbl_SettlementMethod.TabIndex = 8;
            this.Lbl_SettlementMethod.Text = "Settlement Method";
            // 
            // Cbo_SettlementMethod
            // 
            this.Cbo_SettlementMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Cbo_SettlementMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_SettlementMethod.FormattingEnabled = true;
            this.Cbo_SettlementMethod.Items.AddRange(new object[] {
            "HostCapture",
            "TerminalCapture"});
            this.Cbo_SettlementMethod.Location = new System.Drawing.Point(163, 120);
            this.Cbo_SettlementMethod.Name = "Cbo_SettlementMethod";
            this.Cbo_SettlementMethod.Size = new System.Drawing.Size(567, 24);
            this.Cbo_SettlementMethod.TabIndex = 7;
            // 
            // Chk_QuickChipMode
            // 
            this.Chk_QuickChipMode.AutoSize = true;
            this.Chk_QuickChipMode.Location = new System.Drawing.Point(28, 159);
            this.Chk_QuickChipMode.Name = "Chk_QuickChipMode";
            this.Chk_QuickChipMode.Size = new System.Drawing.Size(139, 20);
            this.Chk_QuickChipMode.TabIndex = 6;
            this.Chk_QuickChipMode.Text = "Quick Chip Mode";
            this.Chk_QuickChipMode.UseVisualStyleBackColor = true;
            // 
            // Lbl_Payment
            // 
            this.Lbl_Payment.AutoSize = true;
            this.Lbl_Payment.Location = new System.Drawing.Point(25, 93);
            this.Lbl_Payment.Name = "Lbl_Payment";
            this.Lbl_Payment.Size = new System.Drawing.Size(121, 16);
            this.Lbl_Payment.TabIndex = 5;
            this.Lbl_Payment.Text = "Payment Gateway";
            // 
            // Cbo_Payment
            // 
            this.Cbo_Payment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Cbo_Payment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Payment.FormattingEnabled = true;
            this.Cbo_Payment.Items.AddRange(new object[] {
            "No Payment Gateway (Demo Only)",
            "Heartland",
            "FirstData",
            "TSYS"});
            this.Cbo_Payment.Location = new System.Drawing.Point(163, 90);
            this.Cbo_Payment.Name = "Cbo_Payment";
            this.Cbo_Payment.Size = new System.Drawing.Size(567, 24);
            this.Cbo_Payment.TabIndex = 4;
            this.Cbo_Payment.SelectedIndexChanged += new System.EventHandler(this.Cbo_Payment_SelectedIndexChanged);
            // 
            // Lbl_CardReader
            // 
            this.Lbl_CardReader.AutoSize = true;
            this.Lbl_CardReader.Location = new System.Drawing.Point(25, 63);
            this.Lbl_CardReader.Name = "Lbl_CardReader";
            this.Lbl_CardReader.Size = new System.Drawing.Size(86, 16);
            this.Lbl_CardReader.TabIndex = 3;
            this.Lbl_CardReader.Text = "Card Reader";
            // 
            // Cbo_CardReader
            // 
            this.Cbo_CardReader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Cbo_CardReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_CardReader.FormattingEnabled = true;
            this.Cbo_CardReader.Items.AddRange(new object[] {
            "No Device (Demo Only)",
            "SCR215E(MITANIX2)",
            "SCR215E(TA)",
            "SCR215E(PT)",
            "SPAD001(PT)",
            "DRAVENO + MCH200(MITANIX2)",
            "DRAVENO + MCH200 + TORLERIX(PT)",
            "DRAVENO + MCH200(PT)",
            "SPAD001(TA)",
            "A10P",
            "TORLERIX",
            "BEZEL8",
            "SCR215E(PT) + A10P"});
            this.Cbo_CardReader.Location = new System.Drawing.Point(163, 60);
            this.Cbo_CardReader.Name = "Cbo_CardReader";
            this.Cbo_CardReader.Size = new System.Drawing.Size(567, 24);
            this.Cbo_CardReader.TabIndex = 2;
            this.Cbo_CardReader.SelectedIndexChanged += new System.EventHandler(this.Cbo_CardReader_SelectedIndexChanged);
            // 
            // Lbl_MerchantMode
            // 
            this.Lbl_MerchantMode.AutoSize = true;
            this.Lbl_MerchantMode.Location = new System.Drawing.Point(25, 33);
            this.Lbl_MerchantMode.Name = "Lbl_MerchantMode";
            this.Lbl_MerchantMode.Size = new System.Drawing.Size(107, 16);
            this.Lbl_MerchantMode.TabIndex = 1;
            this.Lbl_MerchantMode.Text = "Merchant Mode";
            // 
            // Cbo_MerchantMode
            // 
            this.Cbo_MerchantMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Cbo_MerchantMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_MerchantMode.FormattingEnabled = true;
            this.Cbo_MerchantMode.Items.AddRange(new object[] {
            "Retail",
            "Restaurant",
            "MOTO"});
            this.Cbo_MerchantMode.Location = new System.Drawing.Point(163, 30);
            this.Cbo_MerchantMode.Name = "Cbo_MerchantMode";
            this.Cbo_MerchantMode.Size = new System.Drawing.Size(567, 24);
            this.Cbo_MerchantMode.TabIndex = 0;
            this.Cbo_MerchantMode.SelectedIndexChanged += new System.EventHandler(this.Cbo_MerchantMode_SelectedIndexChanged);
            // 
            // Grp_Connect
            // 
            this.Grp_Connect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_Connect.Controls.Add(this.Chk_EnableSSL);
            this.Grp_Connect.Controls.Add(this.Num_ListenPort);
            this.Grp_Connect.Controls.Add(this.Lbl_ListenPort);
            this.Grp_Connect.Location = new System.Drawing.Point(16, 16);
            this.Grp_Connect.Name = "Grp_Connect";
            this.Grp_Connect.Size = new System.Drawing.Size(752, 91);
            this.Grp_Connect.TabIndex = 0;
            this.Grp_Connect.TabStop = false;
            this.Grp_Connect.Text = " Connect Settings ";
            // 
            // Chk_EnableSSL
            // 
            this.Chk_EnableSSL.AutoSize = true;
            this.Chk_EnableSSL.Location = new System.Drawing.Point(28, 61);
            this.Chk_EnableSSL.Name = "Chk_EnableSSL";
            this.Chk_EnableSSL.Size = new System.Drawing.Size(99, 20);
            this.Chk_EnableSSL.TabIndex = 2;
            this.Chk_EnableSSL.Text = "Enable SSL";
            this.Chk_EnableSSL.UseVisualStyleBackColor = true;
            // 
            // Num_ListenPort
            // 
            this.Num_ListenPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_ListenPort.Location = new System.Drawing.Point(163, 27);
            this.Num_ListenPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Num_ListenPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Num_ListenPort.Name = "Num_ListenPort";
            this.Num_ListenPort.Size = new System.Drawing.Size(567, 27);
            this.Num_ListenPort.TabIndex = 1;
            this.Num_ListenPort.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // Lbl_ListenPort
            // 
            this.Lbl_ListenPort.AutoSize = true;
            this.Lbl_ListenPort.Location = new System.Drawing.Point(25, 32);
            this.Lbl_ListenPort.Name = "Lbl_ListenPort";
            this.Lbl_ListenPort.Size = new System.Drawing.Size(75, 16);
            this.Lbl_ListenPort.TabIndex = 0;
            this.Lbl_ListenPort.Text = "Listen Port";
            // 
            // Page_Pending
            // 
            this.Page_Pending.Controls.Add(this.Btn_Pending_Save);
            this.Page_Pending.Controls.Add(this.Grp_Pending);
            this.Page_Pending.Location = new System.Drawing.Point(4, 26);
            this.Page_Pending.Name = "Page_Pending";
            this.Page_Pending.Padding = new System.Windows.Forms.Padding(3);
            this.Page_Pending.Size = new System.Drawing.Size(944, 927);
            this.Page_Pending.TabIndex = 2;
            this.Page_Pending.Text = "Pending Settings";
            this.Page_Pending.UseVisualStyleBackColor = true;
            // 
            // Btn_Pending_Save
            // 
            this.Btn_Pending_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Pending_Save.Location = new System.Drawing.Point(643, 178);
            this.Btn_Pending_Save.Name = "Btn_Pending_Save";
            this.Btn_Pending_Save.Size = new System.Drawing.Size(119, 31);
            this.Btn_Pending_Save.TabIndex = 3;
            this.Btn_Pending_Save.Text = "Save";
            this.Btn_Pending_Save.UseVisualStyleBackColor = true;
            this.Btn_Pending_Save.Click += new System.EventHandler(this.Btn_Pending_Save_Click);
            // 
            // Grp_Pending
            // 
            this.Grp_Pending.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_Pending.Controls.Add(this.Num_PendingAmt);
            this.Grp_Pending.Controls.Add(this.Lbl_PendingAmt);
            this.Grp_Pending.Controls.Add(this.Chk_EnablePending);
            this.Grp_Pending.Controls.Add(this.Num_PendingCnt);
            this.Grp_Pending.Controls.Add(this.Lbl_PendingCnt);
            this.Grp_Pending.Location = new System.Drawing.Point(16, 16);
            this.Grp_Pending.Name = "Grp_Pending";
            this.Grp_Pending.Size = new System.Drawing.Size(746, 156);
            this.Grp_Pending.TabIndex = 1;
            this.Grp_Pending.TabStop = false;
            this.Grp_Pending.Text = " Pending Settings ";
            // 
            // Num_PendingAmt
            // 
            this.Num_PendingAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_PendingAmt.Location = new System.Drawing.Point(229, 103);
            this.Num_PendingAmt.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Num_PendingAmt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Num_PendingAmt.Name = "Num_PendingAmt";
            this.Num_PendingAmt.Size = new System.Drawing.Size(495, 27);
            this.Num_PendingAmt.TabIndex = 4;
            this.Num_PendingAmt.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // Lbl_PendingAmt
            // 
            this.Lbl_PendingAmt.AutoSize = true;
            this.Lbl_PendingAmt.Location = new System.Drawing.Point(25, 108);
            this.Lbl_PendingAmt.Name = "Lbl_PendingAmt";
            this.Lbl_PendingAmt.Size = new System.Drawing.Size(187, 16);
            this.Lbl_PendingAmt.TabIndex = 3;
            this.Lbl_PendingAmt.Text = "Pending Amount Limit (usd)";
            // 
            // Chk_EnablePending
            // 
            this.Chk_EnablePending.AutoSize = true;
            this.Chk_EnablePending.Location = new System.Drawing.Point(28, 35);
            this.Chk_EnablePending.Name = "Chk_EnablePending";
            this.Chk_EnablePending.Size = new System.Drawing.Size(224, 20);
            this.Chk_EnablePending.TabIndex = 2;
            this.Chk_EnablePending.Text = "Enable Pending / Failed Record";
            this.Chk_EnablePending.UseVisualStyleBackColor = true;
            // 
            // Num_PendingCnt
            // 
            this.Num_PendingCnt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_PendingCnt.Location = new System.Drawing.Point(229, 70);
            this.Num_PendingCnt.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.Num_PendingCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Num_PendingCnt.Name = "Num_PendingCnt";
            this.Num_PendingCnt.Size = new System.Drawing.Size(495, 27);
            this.Num_PendingCnt.TabIndex = 1;
            this.Num_PendingCnt.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // Lbl_PendingCnt
            // 
            this.Lbl_PendingCnt.AutoSize = true;
            this.Lbl_PendingCnt.Location = new System.Drawing.Point(25, 75);
            this.Lbl_PendingCnt.Name = "Lbl_PendingCnt";
            this.Lbl_PendingCnt.Size = new System.Drawing.Size(162, 16);
            this.Lbl_PendingCnt.TabIndex = 0;
            this.Lbl_PendingCnt.Text = "Max Pending Txn Count";
            // 
            // Page_TMS
            // 
            this.Page_TMS.Controls.Add(this.btn_HTTP_DownLoad);
            this.Page_TMS.Controls.Add(this.Grp_TMS_Download_Parameter);
            this.Page_TMS.Controls.Add(this.Btn_TMS_Save);
            this.Page_TMS.Controls.Add(this.Grp_TMS);
            this.Page_TMS.Location = new System.Drawing.Point(4, 26);
            this.Page_TMS.Name = "Page_TMS";
            this.Page_TMS.Padding = new System.Windows.Forms.Padding(3);
            this.Page_TMS.Size = new System.Drawing.Size(944, 927);
            this.Page_TMS.TabIndex = 3;
            this.Page_TMS.Text = "TMS Settings";
            this.Page_TMS.UseVisualStyleBackColor = true;
            // 
            // btn_HTTP_DownLoad
            // 
            this.btn_HTTP_DownLoad.Enabled = false;
            this.btn_HTTP_DownLoad.Location = new System.Drawing.Point(16, 456);
            this.btn_HTTP_DownLoad.Name = "btn_HTTP_DownLoad";
            this.btn_HTTP_DownLoad.Size = new System.Drawing.Size(115, 62);
            this.btn_HTTP_DownLoad.TabIndex = 6;
            this.btn_HTTP_DownLoad.Text = "123";
            this.btn_HTTP_DownLoad.UseVisualStyleBackColor = true;
            this.btn_HTTP_DownLoad.Visible = false;
            this.btn_HTTP_DownLoad.Click += new System.EventHandler(this.btn_HTTP_DownLoad_Click);
            // 
            // Grp_TMS_Download_Parameter
            // 
            this.Grp_TMS_Download_Parameter.Controls.Add(this.lbl_TMS_Download_Parameter);
            this.Grp_TMS_Download_Parameter.Controls.Add(this.btn_TMS_DownLoad);
            this.Grp_TMS_Download_Parameter.Location = new System.Drawing.Point(16, 322);
            this.Grp_TMS_Download_Parameter.Name = "Grp_TMS_Download_Parameter";
            this.Grp_TMS_Download_Parameter.Size = new System.Drawing.Size(751, 128);
            this.Grp_TMS_Download_Parameter.TabIndex = 5;
            this.Grp_TMS_Download_Parameter.TabStop = false;
            this.Grp_TMS_Download_Parameter.Text = "TMS DownLoad Parameter";
            // 
            // lbl_TMS_Download_Parameter
            // 
            this.lbl_TMS_Download_Parameter.BackColor = System.Drawing.Color.LightGreen;
            this.lbl_TMS_Download_Parameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_TMS_Download_Parameter.Font = new System.Drawing.Font("PMingLiU", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_TMS_Download_Parameter.Location = new System.Drawing.Point(25, 49);
            this.lbl_TMS_Download_Parameter.Name = "lbl_TMS_Download_Parameter";
            this.lbl_TMS_Download_Parameter.Size = new System.Drawing.Size(565, 39);
            this.lbl_TMS_Download_Parameter.TabIndex = 15;
            this.lbl_TMS_Download_Parameter.Text = "status";
            // 
            // btn_TMS_DownLoad
            // 
            this.btn_TMS_DownLoad.Location = new System.Drawing.Point(618, 44);
            this.btn_TMS_DownLoad.Name = "btn_TMS_DownLoad";
            this.btn_TMS_DownLoad.Size = new System.Drawing.Size(120, 44);
            this.btn_TMS_DownLoad.TabIndex = 14;
            this.btn_TMS_DownLoad.Text = "Download";
            this.btn_TMS_DownLoad.UseVisualStyleBackColor = true;
            this.btn_TMS_DownLoad.Click += new System.EventHandler(this.DownLoad_Click);
            // 
            // Btn_TMS_Save
            // 
            this.Btn_TMS_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_TMS_Save.Location = new System.Drawing.Point(648, 275);
            this.Btn_TMS_Save.Name = "Btn_TMS_Save";
            this.Btn_TMS_Save.Size = new System.Drawing.Size(119, 31);
            this.Btn_TMS_Save.TabIndex = 4;
            this.Btn_TMS_Save.Text = "Save";
            this.Btn_TMS_Save.UseVisualStyleBackColor = true;
            this.Btn_TMS_Save.Click += new System.EventHandler(this.Btn_TMS_Save_Click);
            // 
            // Grp_TMS
            // 
            this.Grp_TMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_TMS.Controls.Add(this.Chk_TMS_UpdateReader);
            this.Grp_TMS.Controls.Add(this.Chk_TMS_EnableSSL);
            this.Grp_TMS.Controls.Add(this.Txt_TMS_IP);
            this.Grp_TMS.Controls.Add(this.Lbl_TMS_IP);
            this.Grp_TMS.Controls.Add(this.Txt_TMS_TerminalID);
            this.Grp_TMS.Controls.Add(this.Lbl_TMS_TerminalID);
            this.Grp_TMS.Controls.Add(this.Chk_EnableTMS);
            this.Grp_TMS.Controls.Add(this.Num_TMS_Port);
            this.Grp_TMS.Controls.Add(this.Lbl_TMS_Port);
            this.Grp_TMS.Location = new System.Drawing.Point(16, 16);
            this.Grp_TMS.Name = "Grp_TMS";
            this.Grp_TMS.Size = new System.Drawing.Size(751, 253);
            this.Grp_TMS.TabIndex = 1;
            this.Grp_TMS.TabStop = false;
            this.Grp_TMS.Text = " TMS Settings ";
            // 
            // Chk_TMS_UpdateReader
            // 
            this.Chk_TMS_UpdateReader.AutoSize = true;
            this.Chk_TMS_UpdateReader.Location = new System.Drawing.Point(37, 210);
            this.Chk_TMS_UpdateReader.Name = "Chk_TMS_UpdateReader";
            this.Chk_TMS_UpdateReader.Size = new System.Drawing.Size(408, 20);
            this.Chk_TMS_UpdateReader.TabIndex = 8;
            this.Chk_TMS_UpdateReader.Text = "Upload TMS Data to SCR215E / SPAD001 / DRAVENO Device";
            this.Chk_TMS_UpdateReader.UseVisualStyleBackColor = true;
            // 
            // Chk_TMS_EnableSSL
            // 
            this.Chk_TMS_EnableSSL.AutoSize = true;
            this.Chk_TMS_EnableSSL.Location = new System.Drawing.Point(37, 174);
            this.Chk_TMS_EnableSSL.Name = "Chk_TMS_EnableSSL";
            this.Chk_TMS_EnableSSL.Size = new System.Drawing.Size(99, 20);
            this.Chk_TMS_EnableSSL.TabIndex = 7;
            this.Chk_TMS_EnableSSL.Text = "Enable SSL";
            this.Chk_TMS_EnableSSL.UseVisualStyleBackColor = true;
            // 
            // Txt_TMS_IP
            // 
            this.Txt_TMS_IP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_TMS_IP.Location = new System.Drawing.Point(172, 95);
            this.Txt_TMS_IP.MaxLength = 99;
            this.Txt_TMS_IP.Name = "Txt_TMS_IP";
            this.Txt_TMS_IP.Size = new System.Drawing.Size(556, 27);
            this.Txt_TMS_IP.TabIndex = 6;
            // 
            // Lbl_TMS_IP
            // 
            this.Lbl_TMS_IP.AutoSize = true;
            this.Lbl_TMS_IP.Location = new System.Drawing.Point(34, 100);
            this.Lbl_TMS_IP.Name = "Lbl_TMS_IP";
            this.Lbl_TMS_IP.Size = new System.Drawing.Size(99, 16);
            this.Lbl_TMS_IP.TabIndex = 5;
            this.Lbl_TMS_IP.Text = "TMS Server IP";
            // 
            // Txt_TMS_TerminalID
            // 
            this.Txt_TMS_TerminalID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_TMS_TerminalID.Location = new System.Drawing.Point(172, 62);
            this.Txt_TMS_TerminalID.MaxLength = 12;
            this.Txt_TMS_TerminalID.Name = "Txt_TMS_TerminalID";
            this.Txt_TMS_TerminalID.Size = new System.Drawing.Size(556, 27);
            this.Txt_TMS_TerminalID.TabIndex = 4;
            // 
            // Lbl_TMS_TerminalID
            // 
            this.Lbl_TMS_TerminalID.AutoSize = true;
            this.Lbl_TMS_TerminalID.Location = new System.Drawing.Point(34, 67);
            this.Lbl_TMS_TerminalID.Name = "Lbl_TMS_TerminalID";
            this.Lbl_TMS_TerminalID.Size = new System.Drawing.Size(118, 16);
            this.Lbl_TMS_TerminalID.TabIndex = 3;
            this.Lbl_TMS_TerminalID.Text = "TMS Terminal ID";
            // 
            // Chk_EnableTMS
            // 
            this.Chk_EnableTMS.AutoSize = true;
            this.Chk_EnableTMS.Location = new System.Drawing.Point(25, 34);
            this.Chk_EnableTMS.Name = "Chk_EnableTMS";
            this.Chk_EnableTMS.Size = new System.Drawing.Size(104, 20);
            this.Chk_EnableTMS.TabIndex = 2;
            this.Chk_EnableTMS.Text = "Enable TMS";
            this.Chk_EnableTMS.UseVisualStyleBackColor = true;
            // 
            // Num_TMS_Port
            // 
            this.Num_TMS_Port.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_TMS_Port.Location = new System.Drawing.Point(172, 128);
            this.Num_TMS_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Num_TMS_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Num_TMS_Port.Name = "Num_TMS_Port";
            this.Num_TMS_Port.Size = new System.Drawing.Size(556, 27);
            this.Num_TMS_Port.TabIndex = 1;
            this.Num_TMS_Port.Value = new decimal(new int[] {
            5050,
            0,
            0,
            0});
            // 
            // Lbl_TMS_Port
            // 
            this.Lbl_TMS_Port.AutoSize = true;
            this.Lbl_TMS_Port.Location = new System.Drawing.Point(34, 133);
            this.Lbl_TMS_Port.Name = "Lbl_TMS_Port";
            this.Lbl_TMS_Port.Size = new System.Drawing.Size(111, 16);
            this.Lbl_TMS_Port.TabIndex = 0;
            this.Lbl_TMS_Port.Text = "TMS Server Port";
            // 
            // Page_Reader_bbparams
            // 
            this.Page_Reader_bbparams.Controls.Add(this.groupBox1);
            this.Page_Reader_bbparams.Controls.Add(this.Btn_Save_ReaderSetting);
            this.Page_Reader_bbparams.Controls.Add(this.Grp_Loadbbp);
            this.Page_Reader_bbparams.Location = new System.Drawing.Point(4, 26);
            this.Page_Reader_bbparams.Name = "Page_Reader_bbparams";
            this.Page_Reader_bbparams.Padding = new System.Windows.Forms.Padding(3);
            this.Page_Reader_bbparams.Size = new System.Drawing.Size(944, 927);
            this.Page_Reader_bbparams.TabIndex = 4;
            this.Page_Reader_bbparams.Text = "Settings bbparams";
            this.Page_Reader_bbparams.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.RBtn_bbParam_Manual_mch200);
            this.groupBox1.Controls.Add(this.RBtn_bbParam_Test_mch200);
            this.groupBox1.Controls.Add(this.RBtn_bbParam_Proc_mch200);
            this.groupBox1.Controls.Add(this.Btn_bbParamFile_mch200);
            this.groupBox1.Controls.Add(this.Txt_bbParamFile_mch200);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(16, 331);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(840, 142);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Load MCH200 bbprams ";
            // 
            // RBtn_bbParam_Manual_mch200
            // 
            this.RBtn_bbParam_Manual_mch200.AutoSize = true;
            this.RBtn_bbParam_Manual_mch200.Location = new System.Drawing.Point(49, 78);
            this.RBtn_bbParam_Manual_mch200.Name = "RBtn_bbParam_Manual_mch200";
            this.RBtn_bbParam_Manual_mch200.Size = new System.Drawing.Size(217, 20);
            this.RBtn_bbParam_Manual_mch200.TabIndex = 11;
            this.RBtn_bbParam_Manual_mch200.Text = "Load bbParams ( Custom file )";
            this.RBtn_bbParam_Manual_mch200.UseVisualStyleBackColor = true;
            // 
            // RBtn_bbParam_Test_mch200
            // 
            this.RBtn_bbParam_Test_mch200.AutoSize = true;
            this.RBtn_bbParam_Test_mch200.Location = new System.Drawing.Point(49, 52);
            this.RBtn_bbParam_Test_mch200.Name = "RBtn_bbParam_Test_mch200";
            this.RBtn_bbParam_Test_mch200.Size = new System.Drawing.Size(153, 20);
            this.RBtn_bbParam_Test_mch200.TabIndex = 10;
            this.RBtn_bbParam_Test_mch200.Text = "Load Test bbParams";
            this.RBtn_bbParam_Test_mch200.UseVisualStyleBackColor = true;
            // 
            // RBtn_bbParam_Proc_mch200
            // 
            this.RBtn_bbParam_Proc_mch200.AutoSize = true;
            this.RBtn_bbParam_Proc_mch200.Checked = true;
            this.RBtn_bbParam_Proc_mch200.Location = new System.Drawing.Point(49, 26);
            this.RBtn_bbParam_Proc_mch200.Name = "RBtn_bbParam_Proc_mch200";
            this.RBtn_bbParam_Proc_mch200.Size = new System.Drawing.Size(195, 20);
            this.RBtn_bbParam_Proc_mch200.TabIndex = 9;
            this.RBtn_bbParam_Proc_mch200.TabStop = true;
            this.RBtn_bbParam_Proc_mch200.Text = "Load Production bbParams";
            this.RBtn_bbParam_Proc_mch200.UseVisualStyleBackColor = true;
            // 
            // Btn_bbParamFile_mch200
            // 
            this.Btn_bbParamFile_mch200.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_bbParamFile_mch200.Location = new System.Drawing.Point(739, 102);
            this.Btn_bbParamFile_mch200.Name = "Btn_bbParamFile_mch200";
            this.Btn_bbParamFile_mch200.Size = new System.Drawing.Size(52, 27);
            this.Btn_bbParamFile_mch200.TabIndex = 8;
            this.Btn_bbParamFile_mch200.Text = "...";
            this.Btn_bbParamFile_mch200.UseVisualStyleBackColor = true;
            this.Btn_bbParamFile_mch200.Click += new System.EventHandler(this.Btn_bbParamFile_mch200_Click);
            // 
            // Txt_bbParamFile_mch200
            // 
            this.Txt_bbParamFile_mch200.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_bbParamFile_mch200.Location = new System.Drawing.Point(168, 104);
            this.Txt_bbParamFile_mch200.MaxLength = 15;
            this.Txt_bbParamFile_mch200.Name = "Txt_bbParamFile_mch200";
            this.Txt_bbParamFile_mch200.Size = new System.Drawing.Size(565, 27);
            this.Txt_bbParamFile_mch200.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(72, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "bbParam File";
            // 
            // Btn_Save_ReaderSetting
            // 
            this.Btn_Save_ReaderSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Save_ReaderSetting.Location = new System.Drawing.Point(691, 508);
            this.Btn_Save_ReaderSetting.Name = "Btn_Save_ReaderSetting";
            this.Btn_Save_ReaderSetting.Size = new System.Drawing.Size(119, 31);
            this.Btn_Save_ReaderSetting.TabIndex = 5;
            this.Btn_Save_ReaderSetting.Text = "Save";
            this.Btn_Save_ReaderSetting.UseVisualStyleBackColor = true;
            this.Btn_Save_ReaderSetting.Click += new System.EventHandler(this.Btn_Save_ReaderSetting_Click);
            // 
            // Grp_Loadbbp
            // 
            this.Grp_Loadbbp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_Loadbbp.Controls.Add(this.lbl_load_bbparam_DRAVENO_result);
            this.Grp_Loadbbp.Controls.Add(this.btn_load_bbparam_DRAVENO);
            this.Grp_Loadbbp.Controls.Add(this.RBtn_bbParam_Manual_draveno);
            this.Grp_Loadbbp.Controls.Add(this.RBtn_bbParam_Test_draveno);
            this.Grp_Loadbbp.Controls.Add(this.RBtn_bbParam_Proc_draveno);
            this.Grp_Loadbbp.Controls.Add(this.Btn_bbParamFile_draveno);
            this.Grp_Loadbbp.Controls.Add(this.Btn_SignatureFile_draveno);
            this.Grp_Loadbbp.Controls.Add(this.Txt_bbParamFile_draveno);
            this.Grp_Loadbbp.Controls.Add(this.Lbl_bbParamFile);
            this.Grp_Loadbbp.Controls.Add(this.Txt_SignatureFile_draveno);
            this.Grp_Loadbbp.Controls.Add(this.Lbl_SignatureFile);
            this.Grp_Loadbbp.Controls.Add(this.Chk_Enable_Loadbbp_draveno);
            this.Grp_Loadbbp.Location = new System.Drawing.Point(16, 16);
            this.Grp_Loadbbp.Name = "Grp_Loadbbp";
            this.Grp_Loadbbp.Size = new System.Drawing.Size(840, 309);
            this.Grp_Loadbbp.TabIndex = 2;
            this.Grp_Loadbbp.TabStop = false;
            this.Grp_Loadbbp.Text = " Load DRAVENO bbprams ";
            // 
            // lbl_load_bbparam_DRAVENO_result
            // 
            this.lbl_load_bbparam_DRAVENO_result.BackColor = System.Drawing.Color.LightGreen;
            this.lbl_load_bbparam_DRAVENO_result.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_load_bbparam_DRAVENO_result.Font = new System.Drawing.Font("PMingLiU", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_load_bbparam_DRAVENO_result.Location = new System.Drawing.Point(69, 239);
            this.lbl_load_bbparam_DRAVENO_result.Name = "lbl_load_bbparam_DRAVENO_result";
            this.lbl_load_bbparam_DRAVENO_result.Size = new System.Drawing.Size(565, 39);
            this.lbl_load_bbparam_DRAVENO_result.TabIndex = 13;
            this.lbl_load_bbparam_DRAVENO_result.Text = "status";
            // 
            // btn_load_bbparam_DRAVENO
            // 
            this.btn_load_bbparam_DRAVENO.Location = new System.Drawing.Point(674, 242);
            this.btn_load_bbparam_DRAVENO.Name = "btn_load_bbparam_DRAVENO";
            this.btn_load_bbparam_DRAVENO.Size = new System.Drawing.Size(120, 44);
            this.btn_load_bbparam_DRAVENO.TabIndex = 12;
            this.btn_load_bbparam_DRAVENO.Text = "Load data";
            this.btn_load_bbparam_DRAVENO.UseVisualStyleBackColor = true;
            this.btn_load_bbparam_DRAVENO.Click += new System.EventHandler(this.btn_load_bbparam_DRAVENO_Click);
            // 
            // RBtn_bbParam_Manual_draveno
            // 
            this.RBtn_bbParam_Manual_draveno.AutoSize = true;
            this.RBtn_bbParam_Manual_draveno.Location = new System.Drawing.Point(49, 141);
            this.RBtn_bbParam_Manual_draveno.Name = "RBtn_bbParam_Manual_draveno";
            this.RBtn_bbParam_Manual_draveno.Size = new System.Drawing.Size(217, 20);
            this.RBtn_bbParam_Manual_draveno.TabIndex = 11;
            this.RBtn_bbParam_Manual_draveno.Text = "Load bbParams ( Custom file )";
            this.RBtn_bbParam_Manual_draveno.UseVisualStyleBackColor = true;
            this.RBtn_bbParam_Manual_draveno.Click += new System.EventHandler(this.RBtn_bbParam_Click);
            // 
            // RBtn_bbParam_Test_draveno
            // 
            this.RBtn_bbParam_Test_draveno.AutoSize = true;
            this.RBtn_bbParam_Test_draveno.Location = new System.Drawing.Point(49, 106);
            this.RBtn_bbParam_Test_draveno.Name = "RBtn_bbParam_Test_draveno";
            this.RBtn_bbParam_Test_draveno.Size = new System.Drawing.Size(153, 20);
            this.RBtn_bbParam_Test_draveno.TabIndex = 10;
            this.RBtn_bbParam_Test_draveno.Text = "Load Test bbParams";
            this.RBtn_bbParam_Test_draveno.UseVisualStyleBackColor = true;
            this.RBtn_bbParam_Test_draveno.CheckedChanged += new System.EventHandler(this.RBtn_bbParam_Test_draveno_CheckedChanged);
            this.RBtn_bbParam_Test_draveno.Click += new System.EventHandler(this.RBtn_bbParam_Click);
            // 
            // RBtn_bbParam_Proc_draveno
            // 
            this.RBtn_bbParam_Proc_draveno.AutoSize = true;
            this.RBtn_bbParam_Proc_draveno.Checked = true;
            this.RBtn_bbParam_Proc_draveno.Location = new System.Drawing.Point(49, 71);
            this.RBtn_bbParam_Proc_draveno.Name = "RBtn_bbParam_Proc_draveno";
            this.RBtn_bbParam_Proc_draveno.Size = new System.Drawing.Size(195, 20);
            this.RBtn_bbParam_Proc_draveno.TabIndex = 9;
            this.RBtn_bbParam_Proc_draveno.TabStop = true;
            this.RBtn_bbParam_Proc_draveno.Text = "Load Production bbParams";
            this.RBtn_bbParam_Proc_draveno.UseVisualStyleBackColor = true;
            this.RBtn_bbParam_Proc_draveno.Click += new System.EventHandler(this.RBtn_bbParam_Click);
            // 
            // Btn_bbParamFile_draveno
            // 
            this.Btn_bbParamFile_draveno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_bbParamFile_draveno.Location = new System.Drawing.Point(742, 209);
            this.Btn_bbParamFile_draveno.Name = "Btn_bbParamFile_draveno";
            this.Btn_bbParamFile_draveno.Size = new System.Drawing.Size(52, 27);
            this.Btn_bbParamFile_draveno.TabIndex = 8;
            this.Btn_bbParamFile_draveno.Text = "...";
            this.Btn_bbParamFile_draveno.UseVisualStyleBackColor = true;
            this.Btn_bbParamFile_draveno.Click += new System.EventHandler(this.Btn_bbParamFile_Click);
            // 
            // Btn_SignatureFile_draveno
            // 
            this.Btn_SignatureFile_draveno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SignatureFile_draveno.Location = new System.Drawing.Point(742, 176);
            this.Btn_SignatureFile_draveno.Name = "Btn_SignatureFile_draveno";
            this.Btn_SignatureFile_draveno.Size = new System.Drawing.Size(52, 27);
            this.Btn_SignatureFile_draveno.TabIndex = 7;
            this.Btn_SignatureFile_draveno.Text = "...";
            this.Btn_SignatureFile_draveno.UseVisualStyleBackColor = true;
            this.Btn_SignatureFile_draveno.Click += new System.EventHandler(this.Btn_SignatureFile_Click);
            // 
            // Txt_bbParamFile_draveno
            // 
            this.Txt_bbParamFile_draveno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_bbParamFile_draveno.Location = new System.Drawing.Point(177, 209);
            this.Txt_bbParamFile_draveno.MaxLength = 15;
            this.Txt_bbParamFile_draveno.Name = "Txt_bbParamFile_draveno";
            this.Txt_bbParamFile_draveno.Size = new System.Drawing.Size(565, 27);
            this.Txt_bbParamFile_draveno.TabIndex = 6;
            // 
            // Lbl_bbParamFile
            // 
            this.Lbl_bbParamFile.AutoSize = true;
            this.Lbl_bbParamFile.Location = new System.Drawing.Point(72, 214);
            this.Lbl_bbParamFile.Name = "Lbl_bbParamFile";
            this.Lbl_bbParamFile.Size = new System.Drawing.Size(90, 16);
            this.Lbl_bbParamFile.TabIndex = 5;
            this.Lbl_bbParamFile.Text = "bbParam File";
            // 
            // Txt_SignatureFile_draveno
            // 
            this.Txt_SignatureFile_draveno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SignatureFile_draveno.Location = new System.Drawing.Point(177, 176);
            this.Txt_SignatureFile_draveno.MaxLength = 8;
            this.Txt_SignatureFile_draveno.Name = "Txt_SignatureFile_draveno";
            this.Txt_SignatureFile_draveno.Size = new System.Drawing.Size(565, 27);
            this.Txt_SignatureFile_draveno.TabIndex = 4;
            // 
            // Lbl_SignatureFile
            // 
            this.Lbl_SignatureFile.AutoSize = true;
            this.Lbl_SignatureFile.Location = new System.Drawing.Point(72, 181);
            this.Lbl_SignatureFile.Name = "Lbl_SignatureFile";
            this.Lbl_SignatureFile.Size = new System.Drawing.Size(94, 16);
            this.Lbl_SignatureFile.TabIndex = 3;
            this.Lbl_SignatureFile.Text = "Signature File";
            // 
            // Chk_Enable_Loadbbp_draveno
            // 
            this.Chk_Enable_Loadbbp_draveno.AutoSize = true;
            this.Chk_Enable_Loadbbp_draveno.Enabled = false;
            this.Chk_Enable_Loadbbp_draveno.Location = new System.Drawing.Point(25, 34);
            this.Chk_Enable_Loadbbp_draveno.Name = "Chk_Enable_Loadbbp_draveno";
            this.Chk_Enable_Loadbbp_draveno.Size = new System.Drawing.Size(70, 20);
            this.Chk_Enable_Loadbbp_draveno.TabIndex = 2;
            this.Chk_Enable_Loadbbp_draveno.Text = "Enable";
            this.Chk_Enable_Loadbbp_draveno.UseVisualStyleBackColor = true;
            // 
            // Page_Reader_Exceptiontbl
            // 
            this.Page_Reader_Exceptiontbl.Controls.Add(this.groupBox4);
            this.Page_Reader_Exceptiontbl.Controls.Add(this.groupBox2);
            this.Page_Reader_Exceptiontbl.Controls.Add(this.grp_DRAVENO_reboot);
            this.Page_Reader_Exceptiontbl.Controls.Add(this.grp_loadexceptiontable);
            this.Page_Reader_Exceptiontbl.Location = new System.Drawing.Point(4, 26);
            this.Page_Reader_Exceptiontbl.Name = "Page_Reader_Exceptiontbl";
            this.Page_Reader_Exceptiontbl.Size = new System.Drawing.Size(944, 927);
            this.Page_Reader_Exceptiontbl.TabIndex = 5;
            this.Page_Reader_Exceptiontbl.Text = "Reader_Funcs";
            this.Page_Reader_Exceptiontbl.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_A10P_reboot);
            this.groupBox4.Controls.Add(this.txt_log);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.btn_lfwfilepath_A10P);
            this.groupBox4.Controls.Add(this.txt_fwfilepath_A10P);
            this.groupBox4.Controls.Add(this.lbl_updatefwres_A10P);
            this.groupBox4.Controls.Add(this.btn_A10P_update);
            this.groupBox4.Location = new System.Drawing.Point(8, 427);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(860, 412);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "A10P Update Firmware Function";
            // 
            // btn_A10P_reboot
            // 
            this.btn_A10P_reboot.Location = new System.Drawing.Point(734, 119);
            this.btn_A10P_reboot.Name = "btn_A10P_reboot";
            this.btn_A10P_reboot.Size = new System.Drawing.Size(120, 44);
            this.btn_A10P_reboot.TabIndex = 13;
            this.btn_A10P_reboot.Text = "Reboot";
            this.btn_A10P_reboot.UseVisualStyleBackColor = true;
            this.btn_A10P_reboot.Click += new System.EventHandler(this.btn_A10P_reboot_Click);
            // 
            // txt_log
            // 
            this.txt_log.Location = new System.Drawing.Point(118, 140);
            this.txt_log.Multiline = true;
            this.txt_log.Name = "txt_log";
            this.txt_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_log.Size = new System.Drawing.Size(595, 254);
            this.txt_log.TabIndex = 12;
            this.txt_log.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "Firmware File";
            // 
            // btn_lfwfilepath_A10P
            // 
            this.btn_lfwfilepath_A10P.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_lfwfilepath_A10P.Location = new System.Drawing.Point(689, 26);
            this.btn_lfwfilepath_A10P.Name = "btn_lfwfilepath_A10P";
            this.btn_lfwfilepath_A10P.Size = new System.Drawing.Size(52, 27);
            this.btn_lfwfilepath_A10P.TabIndex = 10;
            this.btn_lfwfilepath_A10P.Text = "...";
            this.btn_lfwfilepath_A10P.UseVisualStyleBackColor = true;
            this.btn_lfwfilepath_A10P.Click += new System.EventHandler(this.btn_lfwfilepath_A10P_Click);
            // 
            // txt_fwfilepath_A10P
            // 
            this.txt_fwfilepath_A10P.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_fwfilepath_A10P.Location = new System.Drawing.Point(118, 26);
            this.txt_fwfilepath_A10P.MaxLength = 8;
            this.txt_fwfilepath_A10P.Name = "txt_fwfilepath_A10P";
            this.txt_fwfilepath_A10P.Size = new System.Drawing.Size(565, 27);
            this.txt_fwfilepath_A10P.TabIndex = 8;
            // 
            // lbl_updatefwres_A10P
            // 
            this.lbl_updatefwres_A10P.BackColor = System.Drawing.Color.LightGreen;
            this.lbl_updatefwres_A10P.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_updatefwres_A10P.Font = new System.Drawing.Font("PMingLiU", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_updatefwres_A10P.Location = new System.Drawing.Point(118, 68);
            this.lbl_updatefwres_A10P.Name = "lbl_updatefwres_A10P";
            this.lbl_updatefwres_A10P.Size = new System.Drawing.Size(565, 39);
            this.lbl_updatefwres_A10P.TabIndex = 1;
            this.lbl_updatefwres_A10P.Text = "status";
            // 
            // btn_A10P_update
            // 
            this.btn_A10P_update.Location = new System.Drawing.Point(734, 68);
            this.btn_A10P_update.Name = "btn_A10P_update";
            this.btn_A10P_update.Size = new System.Drawing.Size(120, 44);
            this.btn_A10P_update.TabIndex = 0;
            this.btn_A10P_update.Text = "Update";
            this.btn_A10P_update.UseVisualStyleBackColor = true;
            this.btn_A10P_update.Click += new System.EventHandler(this.btn_A10P_update_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btn_lfwfilepath);
            this.groupBox2.Controls.Add(this.txt_fwfilepath);
            this.groupBox2.Controls.Add(this.lbl_updatefwres);
            this.groupBox2.Controls.Add(this.btn_draveno_update);
            this.groupBox2.Location = new System.Drawing.Point(8, 283);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(860, 129);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DRAVENO Update Firmware Function";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Firmware File";
            // 
            // btn_lfwfilepath
            // 
            this.btn_lfwfilepath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_lfwfilepath.Location = new System.Drawing.Point(689, 26);
            this.btn_lfwfilepath.Name = "btn_lfwfilepath";
            this.btn_lfwfilepath.Size = new System.Drawing.Size(52, 27);
            this.btn_lfwfilepath.TabIndex = 10;
            this.btn_lfwfilepath.Text = "...";
            this.btn_lfwfilepath.UseVisualStyleBackColor = true;
            this.btn_lfwfilepath.Click += new System.EventHandler(this.button1_Click);
            // 
            // txt_fwfilepath
            // 
            this.txt_fwfilepath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_fwfilepath.Location = new System.Drawing.Point(118, 26);
            this.txt_fwfilepath.MaxLength = 8;
            this.txt_fwfilepath.Name = "txt_fwfilepath";
            this.txt_fwfilepath.Size = new System.Drawing.Size(565, 27);
            this.txt_fwfilepath.TabIndex = 8;
            // 
            // lbl_updatefwres
            // 
            this.lbl_updatefwres.BackColor = System.Drawing.Color.LightGreen;
            this.lbl_updatefwres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_updatefwres.Font = new System.Drawing.Font("PMingLiU", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_updatefwres.Location = new System.Drawing.Point(118, 68);
            this.lbl_updatefwres.Name = "lbl_updatefwres";
            this.lbl_updatefwres.Size = new System.Drawing.Size(565, 39);
            this.lbl_updatefwres.TabIndex = 1;
            this.lbl_updatefwres.Text = "status";
            // 
            // btn_draveno_update
            // 
            this.btn_draveno_update.Location = new System.Drawing.Point(734, 68);
            this.btn_draveno_update.Name = "btn_draveno_update";
            this.btn_draveno_update.Size = new System.Drawing.Size(120, 44);
            this.btn_draveno_update.TabIndex = 0;
            this.btn_draveno_update.Text = "Update";
            this.btn_draveno_update.UseVisualStyleBackColor = true;
            this.btn_draveno_update.Click += new System.EventHandler(this.btn_draveno_update_Click);
            // 
            // grp_DRAVENO_reboot
            // 
            this.grp_DRAVENO_reboot.Controls.Add(this.lbl_Rebootres);
            this.grp_DRAVENO_reboot.Controls.Add(this.btn_draveno_reboot);
            this.grp_DRAVENO_reboot.Location = new System.Drawing.Point(8, 176);
            this.grp_DRAVENO_reboot.Name = "grp_DRAVENO_reboot";
            this.grp_DRAVENO_reboot.Size = new System.Drawing.Size(860, 101);
            this.grp_DRAVENO_reboot.TabIndex = 1;
            this.grp_DRAVENO_reboot.TabStop = false;
            this.grp_DRAVENO_reboot.Text = "DRAVENO Reboot Function";
            // 
            // lbl_Rebootres
            // 
            this.lbl_Rebootres.BackColor = System.Drawing.Color.LightGreen;
            this.lbl_Rebootres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Rebootres.Font = new System.Drawing.Font("PMingLiU", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbl_Rebootres.Location = new System.Drawing.Point(118, 37);
            this.lbl_Rebootres.Name = "lbl_Rebootres";
            this.lbl_Rebootres.Size = new System.Drawing.Size(565, 39);
            this.lbl_Rebootres.TabIndex = 1;
            this.lbl_Rebootres.Text = "status";
            // 
            // btn_draveno_reboot
            // 
            this.btn_draveno_reboot.Location = new System.Drawing.Point(734, 32);
            this.btn_draveno_reboot.Name = "btn_draveno_reboot";
            this.btn_draveno_reboot.Size = new System.Drawing.Size(120, 44);
            this.btn_draveno_reboot.TabIndex = 0;
            this.btn_draveno_reboot.Text = "Reboot";
            this.btn_draveno_reboot.UseVisualStyleBackColor = true;
            this.btn_draveno_reboot.Click += new System.EventHandler(this.button3_Click);
            // 
            // grp_loadexceptiontable
            // 
            this.grp_loadexceptiontable.Controls.Add(this.btn_lrefile_mch200);
            this.grp_loadexceptiontable.Controls.Add(this.btn_lresignature_mch200);
            this.grp_loadexceptiontable.Controls.Add(this.txt_lrefile_mch200);
            this.grp_loadexceptiontable.Controls.Add(this.txt_lresignature_mch200);
            this.grp_loadexceptiontable.Controls.Add(this.lbllrefile);
            this.grp_loadexceptiontable.Controls.Add(this.lbllresignfile);
            this.grp_loadexceptiontable.Controls.Add(this.lrestatus);
            this.grp_loadexceptiontable.Controls.Add(this.btn_LoadExceptionTbl_mch200);
            this.grp_loadexceptiontable.Location = new System.Drawing.Point(8, 17);
            this.grp_loadexceptiontable.Name = "grp_loadexceptiontable";
            this.grp_loadexceptiontable.Size = new System.Drawing.Size(860, 153);
            this.grp_loadexceptiontable.TabIndex = 0;
            this.grp_loadexceptiontable.TabStop = false;
            this.grp_loadexceptiontable.Text = "Load MCH200 Exception table";
            // 
            // btn_lrefile_mch200
            // 
            this.btn_lrefile_mch200.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_lrefile_mch200.Location = new System.Drawing.Point(689, 51);
            this.btn_lrefile_mch200.Name = "btn_lrefile_mch200";
            this.btn_lrefile_mch200.Size = new System.Drawing.Size(52, 27);
            this.btn_lrefile_mch200.TabIndex = 10;
            this.btn_lrefile_mch200.Text = "...";
            this.btn_lrefile_mch200.UseVisualStyleBackColor = true;
            this.btn_lrefile_mch200.Click += new System.EventHandler(this.btn_lrefile_mch200_Click);
            // 
            // btn_lresignature_mch200
            // 
            this.btn_lresignature_mch200.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_lresignature_mch200.Location = new System.Drawing.Point(689, 18);
            this.btn_lresignature_mch200.Name = "btn_lresignature_mch200";
            this.btn_lresignature_mch200.Size = new System.Drawing.Size(52, 27);
            this.btn_lresignature_mch200.TabIndex = 9;
            this.btn_lresignature_mch200.Text = "...";
            this.btn_lresignature_mch200.UseVisualStyleBackColor = true;
            this.btn_lresignature_mch200.Click += new System.EventHandler(this.btn_lresignature_mch200_Click);
            // 
            // txt_lrefile_mch200
            // 
            this.txt_lrefile_mch200.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_lrefile_mch200.Location = new System.Drawing.Point(118, 53);
            this.txt_lrefile_mch200.MaxLength = 15;
            this.txt_lrefile_mch200.Name = "txt_lrefile_mch200";
            this.txt_lrefile_mch200.Size = new System.Drawing.Size(565, 27);
            this.txt_lrefile_mch200.TabIndex = 8;
            // 
            // txt_lresignature_mch200
            // 
            this.txt_lresignature_mch200.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_lresignature_mch200.Location = new System.Drawing.Point(118, 20);
            this.txt_lresignature_mch200.MaxLength = 8;
            this.txt_lresignature_mch200.Name = "txt_lresignature_mch200";
            this.txt_lresignature_mch200.Size = new System.Drawing.Size(565, 27);
            this.txt_lresignature_mch200.TabIndex = 7;
            // 
            // lbllrefile
            // 
            this.lbllrefile.AutoSize = true;
            this.lbllrefile.Location = new System.Drawing.Point(8, 56);
            this.lbllrefile.Name = "lbllrefile";
            this.lbllrefile.Size = new System.Drawing.Size(98, 16);
            this.lbllrefile.TabIndex = 3;
            this.lbllrefile.Text = "Exception File";
            // 
            // lbllresignfile
            // 
            this.lbllresignfile.AutoSize = true;
            this.lbllresignfile.Location = new System.Drawing.Point(8, 23);
            this.lbllresignfile.Name = "lbllresignfile";
            this.lbllresignfile.Size = new System.Drawing.Size(94, 16);
            this.lbllresignfile.TabIndex = 2;
            this.lbllresignfile.Text = "Signature File";
            // 
            // lrestatus
            // 
            this.lrestatus.BackColor = System.Drawing.Color.LightGreen;
            this.lrestatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lrestatus.Font = new System.Drawing.Font("PMingLiU", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lrestatus.Location = new System.Drawing.Point(118, 96);
            this.lrestatus.Name = "lrestatus";
            this.lrestatus.Size = new System.Drawing.Size(565, 39);
            this.lrestatus.TabIndex = 1;
            this.lrestatus.Text = "status";
            // 
            // btn_LoadExceptionTbl_mch200
            // 
            this.btn_LoadExceptionTbl_mch200.Location = new System.Drawing.Point(734, 103);
            this.btn_LoadExceptionTbl_mch200.Name = "btn_LoadExceptionTbl_mch200";
            this.btn_LoadExceptionTbl_mch200.Size = new System.Drawing.Size(120, 44);
            this.btn_LoadExceptionTbl_mch200.TabIndex = 0;
            this.btn_LoadExceptionTbl_mch200.Text = "Load data";
            this.btn_LoadExceptionTbl_mch200.UseVisualStyleBackColor = true;
            this.btn_LoadExceptionTbl_mch200.Click += new System.EventHandler(this.btn_LoadExceptionTbl_mch200_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLbl_Version,
            this.ToolStripLbl_VersionText,
            this.ToolStripLbl_BuildDate,
            this.ToolStripLbl_BuildDateText});
            this.statusStrip1.Location = new System.Drawing.Point(0, 935);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(952, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "StatusStrip_Main";
            // 
            // ToolStripLbl_Version
            // 
            this.ToolStripLbl_Version.AutoSize = false;
            this.ToolStripLbl_Version.Name = "ToolStripLbl_Version";
            this.ToolStripLbl_Version.Size = new System.Drawing.Size(80, 17);
            this.ToolStripLbl_Version.Text = "Version :";
            // 
            // ToolStripLbl_VersionText
            // 
            this.ToolStripLbl_VersionText.AutoSize = false;
            this.ToolStripLbl_VersionText.Name = "ToolStripLbl_VersionText";
            this.ToolStripLbl_VersionText.Size = new System.Drawing.Size(120, 17);
            this.ToolStripLbl_VersionText.Tag = "toolStripStatusLabel2";
            // 
            // ToolStripLbl_BuildDate
            // 
            this.ToolStripLbl_BuildDate.AutoSize = false;
            this.ToolStripLbl_BuildDate.Name = "ToolStripLbl_BuildDate";
            this.ToolStripLbl_BuildDate.Size = new System.Drawing.Size(100, 17);
            this.ToolStripLbl_BuildDate.Text = "Build Date :";
            // 
            // ToolStripLbl_BuildDateText
            // 
            this.ToolStripLbl_BuildDateText.AutoSize = false;
            this.ToolStripLbl_BuildDateText.Name = "ToolStripLbl_BuildDateText";
            this.ToolStripLbl_BuildDateText.Size = new System.Drawing.Size(129, 17);

            // 
            // FrmMian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 957);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.TabCtrl);
            this.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmMian";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso V-UPE Service Tool";
            this.Load += new System.EventHandler(this.FrmMian_Load);
            this.Shown += new System.EventHandler(this.FrmMian_Shown);
            this.TabCtrl.ResumeLayout(false);
            this.Page_Service.ResumeLayout(false);
            this.Grp_Start.ResumeLayout(false);
            this.Grp_Start.PerformLayout();
            this.Grp_Install.ResumeLayout(false);
            this.Grp_Install.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Service_Port)).EndInit();
            this.Page_Para.ResumeLayout(false);
            this.Grp_TxnSetting.ResumeLayout(false);
            this.Grp_TxnSetting.PerformLayout();
            this.Grp_pl2303io.ResumeLayout(false);
            this.Grp_pl2303io.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.Grp_Cloud.ResumeLayout(false);
            this.Grp_Cloud.PerformLayout();
            this.Grp_FirstData_Para2.ResumeLayout(false);
            this.Grp_FirstData_Para2.PerformLayout();
            this.Grp_FirstData_Para.ResumeLayout(false);
            this.Grp_FirstData_Para.PerformLayout();
            this.Grp_CardReaderDemo.ResumeLayout(false);
            this.Grp_CardReaderDemo.PerformLayout();
            this.Grp_FirstData.ResumeLayout(false);
            this.Grp_FirstData.PerformLayout();
            this.Grp_System.ResumeLayout(false);
            this.Grp_System.PerformLayout();
            this.Grp_Connect.ResumeLayout(false);
            this.Grp_Connect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ListenPort)).EndInit();
            this.Page_Pending.ResumeLayout(false);
            this.Grp_Pending.ResumeLayout(false);
            this.Grp_Pending.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_PendingAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_PendingCnt)).EndInit();
            this.Page_TMS.ResumeLayout(false);
            this.Grp_TMS_Download_Parameter.ResumeLayout(false);
            this.Grp_TMS.ResumeLayout(false);
            this.Grp_TMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_TMS_Port)).EndInit();
            this.Page_Reader_bbparams.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Grp_Loadbbp.ResumeLayout(false);
            this.Grp_Loadbbp.PerformLayout();
            this.Page_Reader_Exceptiontbl.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grp_DRAVENO_reboot.ResumeLayout(false);
            this.grp_loadexceptiontable.ResumeLayout(false);
            this.grp_loadexceptiontable.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace UPE100Client
{
    partial class FrmTxnManualSale
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_ExpireMonth = new System.Windows.Forms.TextBox();
            this.Lbl_ExpireMonth = new System.Windows.Forms.Label();
            this.txt_ExpireYear = new System.Windows.Forms.TextBox();
            this.Lbl_ExpireYear = new System.Windows.Forms.Label();
            this.txt_CardNo = new System.Windows.Forms.TextBox();
            this.Lbl_CardNo = new System.Windows.Forms.Label();
            this.Txt_InvoiceNo = new System.Windows.Forms.TextBox();
            this.Lbl_InvoiceNo = new System.Windows.Forms.Label();
            this.Num_Tip = new System.Windows.Forms.NumericUpDown();
            this.Lbl_Tip = new System.Windows.Forms.Label();
            this.Txt_Currency = new System.Windows.Forms.TextBox();
            this.Lbl_Currency = new System.Windows.Forms.Label();
            this.Lbl_Amount = new System.Windows.Forms.Label();
            this.Num_Amount = new System.Windows.Forms.NumericUpDown();
            this.Lbl_CVV = new System.Windows.Forms.Label();
            this.txt_CVV = new System.Windows.Forms.TextBox();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rb_phone = new System.Windows.Forms.RadioButton();
            this.rb_manual = new System.Windows.Forms.RadioButton();
            this.rb_mail = new System.Windows.Forms.RadioButton();
            this.Chk_HealthCare = new System.Windows.Forms.CheckBox();
            this.Grp_HealthCare = new System.Windows.Forms.GroupBox();
            this.Txt_CustomerID = new System.Windows.Forms.TextBox();
            this.Lbl_CustomerID = new System.Windows.Forms.Label();
            this.Cbo_QualifiedIIAS = new System.Windows.Forms.ComboBox();
            this.Lbl_QualifiedIIAS = new System.Windows.Forms.Label();
            this.Cbo_AccType = new System.Windows.Forms.ComboBox();
            this.Lbl_AccType = new System.Windows.Forms.Label();
            this.Lbl_ClinicAmt = new System.Windows.Forms.Label();
            this.Num_ClinicAmt = new System.Windows.Forms.NumericUpDown();
            this.Lbl_DentalAmt = new System.Windows.Forms.Label();
            this.Num_DentalAmt = new System.Windows.Forms.NumericUpDown();
            this.Lbl_PrescriptionAmt = new System.Windows.Forms.Label();
            this.Num_PrescriptionAmt = new System.Windows.Forms.NumericUpDown();
            this.Lbl_VisionAmt = new System.Windows.Forms.Label();
            this.Num_VisionAmt = new System.Windows.Forms.NumericUpDown();
            this.txt_PostalCode = new System.Windows.Forms.TextBox();
            this.Lbl_ZIP = new System.Windows.Forms.Label();
            this.txt_Addr = new System.Windows.Forms.TextBox();
            this.Lbl_Address = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Tip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Amount)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.Grp_HealthCare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ClinicAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_DentalAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_PrescriptionAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_VisionAmt)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_ExpireMonth
            // 
            this.txt_ExpireMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_ExpireMonth.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_ExpireMonth.Location = new System.Drawing.Point(128, 234);
            this.txt_ExpireMonth.Name = "txt_ExpireMonth";
            this.txt_ExpireMonth.Size = new System.Drawing.Size(469, 27);
            this.txt_ExpireMonth.TabIndex = 32;
            // 
            // Lbl_ExpireMonth
            // 
            this.Lbl_ExpireMonth.AutoSize = true;
            this.Lbl_ExpireMonth.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_ExpireMonth.Location = new System.Drawing.Point(25, 237);
            this.Lbl_ExpireMonth.Name = "Lbl_ExpireMonth";
            this.Lbl_ExpireMonth.Size = new System.Drawing.Size(90, 16);
            this.Lbl_ExpireMonth.TabIndex = 31;
            this.Lbl_ExpireMonth.Text = "ExpireMonth";
            // 
            // txt_ExpireYear
            // 
            this.txt_ExpireYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_ExpireYear.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_ExpireYear.Location = new System.Drawing.Point(128, 198);
            this.txt_ExpireYear.Name = "txt_ExpireYear";
            this.txt_ExpireYear.Size = new System.Drawing.Size(469, 27);
            this.txt_ExpireYear.TabIndex = 30;
            // 
            // Lbl_ExpireYear
            // 
            this.Lbl_ExpireYear.AutoSize = true;
            this.Lbl_ExpireYear.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_ExpireYear.Location = new System.Drawing.Point(25, 202);
            this.Lbl_ExpireYear.Name = "Lbl_ExpireYear";
            this.Lbl_ExpireYear.Size = new System.Drawing.Size(79, 16);
            this.Lbl_ExpireYear.TabIndex = 29;
            this.Lbl_ExpireYear.Text = "ExpireYear";
            // 
            // txt_CardNo
            // 
            this.txt_CardNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_CardNo.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_CardNo.Location = new System.Drawing.Point(128, 163);
            this.txt_CardNo.Name = "txt_CardNo";
            this.txt_CardNo.Size = new System.Drawing.Size(469, 27);
            this.txt_CardNo.TabIndex = 28;
            // 
            // Lbl_CardNo
            // 
            this.Lbl_CardNo.AutoSize = true;
            this.Lbl_CardNo.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_CardNo.Location = new System.Drawing.Point(25, 166);
            this.Lbl_CardNo.Name = "Lbl_CardNo";
            this.Lbl_CardNo.Size = new System.Drawing.Size(57, 16);
            this.Lbl_CardNo.TabIndex = 27;
            this.Lbl_CardNo.Text = "CardNo";
            // 
            // Txt_InvoiceNo
            // 
            this.Txt_InvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_InvoiceNo.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Txt_InvoiceNo.Location = new System.Drawing.Point(128, 131);
            this.Txt_InvoiceNo.Name = "Txt_InvoiceNo";
            this.Txt_InvoiceNo.Size = new System.Drawing.Size(469, 27);
            this.Txt_InvoiceNo.TabIndex = 25;
            // 
            // Lbl_InvoiceNo
            // 
            this.Lbl_InvoiceNo.AutoSize = true;
            this.Lbl_InvoiceNo.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_InvoiceNo.Location = new System.Drawing.Point(25, 134);
            this.Lbl_InvoiceNo.Name = "Lbl_InvoiceNo";
            this.Lbl_InvoiceNo.Size = new System.Drawing.Size(78, 16);
            this.Lbl_InvoiceNo.TabIndex = 24;
            this.Lbl_InvoiceNo.Text = "Invoice No";
            // 
            // Num_Tip
            // 
            this.Num_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_Tip.DecimalPlaces = 2;
            this.Num_Tip.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Num_Tip.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_Tip.Location = new System.Drawing.Point(128, 95);
            this.Num_Tip.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Num_Tip.Name = "Num_Tip";
            this.Num_Tip.Size = new System.Drawing.Size(469, 27);
            this.Num_Tip.TabIndex = 23;
            // 
            // Lbl_Tip
            // 
            this.Lbl_Tip.AutoSize = true;
            this.Lbl_Tip.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_Tip.Location = new System.Drawing.Point(25, 98);
            this.Lbl_Tip.Name = "Lbl_Tip";
            this.Lbl_Tip.Size = new System.Drawing.Size(29, 16);
            this.Lbl_Tip.TabIndex = 22;
            this.Lbl_Tip.Text = "Tip";
            // 
            // Txt_Currency
            // 
            this.Txt_Currency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Currency.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Txt_Currency.Location = new System.Drawing.Point(128, 60);
            this.Txt_Currency.Name = "Txt_Currency";
            this.Txt_Currency.Size = new System.Drawing.Size(469, 27);
            this.Txt_Currency.TabIndex = 21;
            this.Txt_Currency.Text = "840";
            // 
            // Lbl_Currency
            // 
            this.Lbl_Currency.AutoSize = true;
            this.Lbl_Currency.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_Currency.Location = new System.Drawing.Point(25, 63);
            this.Lbl_Currency.Name = "Lbl_Currency";
            this.Lbl_Currency.Size = new System.Drawing.Size(66, 16);
            this.Lbl_Currency.TabIndex = 20;
            this.Lbl_Currency.Text = "Currency";
            // 
            // Lbl_Amount
            // 
            this.Lbl_Amount.AutoSize = true;
            this.Lbl_Amount.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_Amount.Location = new System.Drawing.Point(25, 18);
            this.Lbl_Amount.Name = "Lbl_Amount";
            this.Lbl_Amount.Size = new System.Drawing.Size(59, 16);
            this.Lbl_Amount.TabIndex = 19;
            this.Lbl_Amount.Text = "Amount";
            // 
            // Num_Amount
            // 
            this.Num_Amount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_Amount.DecimalPlaces = 2;
            this.Num_Amount.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Num_Amount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_Amount.Location = new System.Drawing.Point(128, 20);
            this.Num_Amount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_Amount.Name = "Num_Amount";
            this.Num_Amount.Size = new System.Drawing.Size(469, 27);
            this.Num_Amount.TabIndex = 18;
            this.Num_Amount.Value = new decimal(new int[] {
            199,
            0,
            0,
            131072});
            // 
            // Lbl_CVV
            // 
            this.Lbl_CVV.AutoSize = true;
            this.Lbl_CVV.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_CVV.Location = new System.Drawing.Point(25, 273);
            this.Lbl_CVV.Name = "Lbl_CVV";
            this.Lbl_CVV.Size = new System.Drawing.Size(40, 16);
            this.Lbl_CVV.TabIndex = 33;
            this.Lbl_CVV.Text = "CVV";
            // 
            // txt_CVV
            // 
            this.txt_CVV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_CVV.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_CVV.Location = new System.Drawing.Point(128, 270);
            this.txt_CVV.Name = "txt_CVV";
            this.txt_CVV.Size = new System.Drawing.Size(469, 27);
            this.txt_CVV.TabIndex = 34;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(501, 799);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 36);
            this.Btn_Cancel.TabIndex = 36;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(395, 799);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(100, 36);
            this.Btn_OK.TabIndex = 35;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.rb_phone);
            this.groupBox2.Controls.Add(this.rb_manual);
            this.groupBox2.Controls.Add(this.rb_mail);
            this.groupBox2.Location = new System.Drawing.Point(28, 386);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(569, 111);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datasourcetype";
            // 
            // rb_phone
            // 
            this.rb_phone.AutoSize = true;
            this.rb_phone.Location = new System.Drawing.Point(13, 85);
            this.rb_phone.Name = "rb_phone";
            this.rb_phone.Size = new System.Drawing.Size(56, 17);
            this.rb_phone.TabIndex = 13;
            this.rb_phone.TabStop = true;
            this.rb_phone.Text = "Phone";
            this.rb_phone.UseVisualStyleBackColor = true;
            // 
            // rb_manual
            // 
            this.rb_manual.AutoSize = true;
            this.rb_manual.Location = new System.Drawing.Point(13, 28);
            this.rb_manual.Name = "rb_manual";
            this.rb_manual.Size = new System.Drawing.Size(60, 17);
            this.rb_manual.TabIndex = 11;
            this.rb_manual.TabStop = true;
            this.rb_manual.Text = "Manual";
            this.rb_manual.UseVisualStyleBackColor = true;
            // 
            // rb_mail
            // 
            this.rb_mail.AutoSize = true;
            this.rb_mail.Location = new System.Drawing.Point(13, 56);
            this.rb_mail.Name = "rb_mail";
            this.rb_mail.Size = new System.Drawing.Size(44, 17);
            this.rb_mail.TabIndex = 12;
            this.rb_mail.TabStop = true;
            this.rb_mail.Text = "Mail";
            this.rb_mail.UseVisualStyleBackColor = true;
            // 
            // Chk_HealthCare
            // 
            this.Chk_HealthCare.AutoSize = true;
            this.Chk_HealthCare.Location = new System.Drawing.Point(22, 507);
            this.Chk_HealthCare.Name = "Chk_HealthCare";
            this.Chk_HealthCare.Size = new System.Drawing.Size(15, 14);
            this.Chk_HealthCare.TabIndex = 40;
            this.Chk_HealthCare.UseVisualStyleBackColor = true;
            this.Chk_HealthCare.CheckedChanged += new System.EventHandler(this.Chk_HealthCare_CheckedChanged);
            // 
            // Grp_HealthCare
            // 
            this.Grp_HealthCare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_HealthCare.Controls.Add(this.Txt_CustomerID);
            this.Grp_HealthCare.Controls.Add(this.Lbl_CustomerID);
            this.Grp_HealthCare.Controls.Add(this.Cbo_QualifiedIIAS);
            this.Grp_HealthCare.Controls.Add(this.Lbl_QualifiedIIAS);
            this.Grp_HealthCare.Controls.Add(this.Cbo_AccType);
            this.Grp_HealthCare.Controls.Add(this.Lbl_AccType);
            this.Grp_HealthCare.Controls.Add(this.Lbl_ClinicAmt);
            this.Grp_HealthCare.Controls.Add(this.Num_ClinicAmt);
            this.Grp_HealthCare.Controls.Add(this.Lbl_DentalAmt);
            this.Grp_HealthCare.Controls.Add(this.Num_DentalAmt);
            this.Grp_HealthCare.Controls.Add(this.Lbl_PrescriptionAmt);
            this.Grp_HealthCare.Controls.Add(this.Num_PrescriptionAmt);
            this.Grp_HealthCare.Controls.Add(this.Lbl_VisionAmt);
            this.Grp_HealthCare.Controls.Add(this.Num_VisionAmt);
            this.Grp_HealthCare.Location = new System.Drawing.Point(28, 505);
            this.Grp_HealthCare.Name = "Grp_HealthCare";
            this.Grp_HealthCare.Size = new System.Drawing.Size(573, 288);
            this.Grp_HealthCare.TabIndex = 39;
            this.Grp_HealthCare.TabStop = false;
            this.Grp_HealthCare.Text = " HealthCare ";
            // 
            // Txt_CustomerID
            // 
            this.Txt_CustomerID.Location = new System.Drawing.Point(167, 239);
            this.Txt_CustomerID.Name = "Txt_CustomerID";
            this.Txt_CustomerID.Size = new System.Drawing.Size(270, 20);
            this.Txt_CustomerID.TabIndex = 17;
            // 
            // Lbl_CustomerID
            // 
            this.Lbl_CustomerID.AutoSize = true;
            this.Lbl_CustomerID.Location = new System.Drawing.Point(25, 246);
            this.Lbl_CustomerID.Name = "Lbl_CustomerID";
            this.Lbl_CustomerID.Size = new System.Drawing.Size(65, 13);
            this.Lbl_CustomerID.TabIndex = 16;
            this.Lbl_CustomerID.Text = "Customer ID";
            // 
            // Cbo_QualifiedIIAS
            // 
            this.Cbo_QualifiedIIAS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_QualifiedIIAS.FormattingEnabled = true;
            this.Cbo_QualifiedIIAS.Items.AddRange(new object[] {
            "YES",
            "NO",
            "EXMPTED"});
            this.Cbo_QualifiedIIAS.Location = new System.Drawing.Point(167, 207);
            this.Cbo_QualifiedIIAS.Name = "Cbo_QualifiedIIAS";
            this.Cbo_QualifiedIIAS.Size = new System.Drawing.Size(270, 21);
            this.Cbo_QualifiedIIAS.TabIndex = 14;
            // 
            // Lbl_QualifiedIIAS
            // 
            this.Lbl_QualifiedIIAS.AutoSize = true;
            this.Lbl_QualifiedIIAS.Location = new System.Drawing.Point(25, 210);
            this.Lbl_QualifiedIIAS.Name = "Lbl_QualifiedIIAS";
            this.Lbl_QualifiedIIAS.Size = new System.Drawing.Size(68, 13);
            this.Lbl_QualifiedIIAS.TabIndex = 13;
            this.Lbl_QualifiedIIAS.Text = "QualifiedIIAS";
            // 
            // Cbo_AccType
            // 
            this.Cbo_AccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_AccType.FormattingEnabled = true;
            this.Cbo_AccType.Items.AddRange(new object[] {
            "FSA",
            "HSA"});
            this.Cbo_AccType.Location = new System.Drawing.Point(167, 31);
            this.Cbo_AccType.Name = "Cbo_AccType";
            this.Cbo_AccType.Size = new System.Drawing.Size(270, 21);
            this.Cbo_AccType.TabIndex = 12;
            // 
            // Lbl_AccType
            // 
            this.Lbl_AccType.AutoSize = true;
            this.Lbl_AccType.Location = new System.Drawing.Point(25, 35);
            this.Lbl_AccType.Name = "Lbl_AccType";
            this.Lbl_AccType.Size = new System.Drawing.Size(50, 13);
            this.Lbl_AccType.TabIndex = 11;
            this.Lbl_AccType.Text = "AccType";
            // 
            // Lbl_ClinicAmt
            // 
            this.Lbl_ClinicAmt.AutoSize = true;
            this.Lbl_ClinicAmt.Location = new System.Drawing.Point(25, 178);
            this.Lbl_ClinicAmt.Name = "Lbl_ClinicAmt";
            this.Lbl_ClinicAmt.Size = new System.Drawing.Size(71, 13);
            this.Lbl_ClinicAmt.TabIndex = 9;
            this.Lbl_ClinicAmt.Text = "Clinic Amount";
            // 
            // Num_ClinicAmt
            // 
            this.Num_ClinicAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_ClinicAmt.DecimalPlaces = 2;
            this.Num_ClinicAmt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_ClinicAmt.Location = new System.Drawing.Point(167, 171);
            this.Num_ClinicAmt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_ClinicAmt.Name = "Num_ClinicAmt";
            this.Num_ClinicAmt.Size = new System.Drawing.Size(388, 20);
            this.Num_ClinicAmt.TabIndex = 8;
            // 
            // Lbl_DentalAmt
            // 
            this.Lbl_DentalAmt.AutoSize = true;
            this.Lbl_DentalAmt.Location = new System.Drawing.Point(25, 142);
            this.Lbl_DentalAmt.Name = "Lbl_DentalAmt";
            this.Lbl_DentalAmt.Size = new System.Drawing.Size(77, 13);
            this.Lbl_DentalAmt.TabIndex = 7;
            this.Lbl_DentalAmt.Text = "Dental Amount";
            // 
            // Num_DentalAmt
            // 
            this.Num_DentalAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_DentalAmt.DecimalPlaces = 2;
            this.Num_DentalAmt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_DentalAmt.Location = new System.Drawing.Point(167, 135);
            this.Num_DentalAmt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_DentalAmt.Name = "Num_DentalAmt";
            this.Num_DentalAmt.Size = new System.Drawing.Size(388, 20);
            this.Num_DentalAmt.TabIndex = 6;
            // 
            // Lbl_PrescriptionAmt
            // 
            this.Lbl_PrescriptionAmt.AutoSize = true;
            this.Lbl_PrescriptionAmt.Location = new System.Drawing.Point(25, 70);
            this.Lbl_PrescriptionAmt.Name = "Lbl_PrescriptionAmt";
            this.Lbl_PrescriptionAmt.Size = new System.Drawing.Size(101, 13);
            this.Lbl_PrescriptionAmt.TabIndex = 5;
            this.Lbl_PrescriptionAmt.Text = "Prescription Amount";
            // 
            // Num_PrescriptionAmt
            // 
            this.Num_PrescriptionAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_PrescriptionAmt.DecimalPlaces = 2;
            this.Num_PrescriptionAmt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_PrescriptionAmt.Location = new System.Drawing.Point(167, 64);
            this.Num_PrescriptionAmt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_PrescriptionAmt.Name = "Num_PrescriptionAmt";
            this.Num_PrescriptionAmt.Size = new System.Drawing.Size(388, 20);
            this.Num_PrescriptionAmt.TabIndex = 4;
            // 
            // Lbl_VisionAmt
            // 
            this.Lbl_VisionAmt.AutoSize = true;
            this.Lbl_VisionAmt.Location = new System.Drawing.Point(25, 106);
            this.Lbl_VisionAmt.Name = "Lbl_VisionAmt";
            this.Lbl_VisionAmt.Size = new System.Drawing.Size(74, 13);
            this.Lbl_VisionAmt.TabIndex = 3;
            this.Lbl_VisionAmt.Text = "Vision Amount";
            // 
            // Num_VisionAmt
            // 
            this.Num_VisionAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_VisionAmt.DecimalPlaces = 2;
            this.Num_VisionAmt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_VisionAmt.Location = new System.Drawing.Point(167, 100);
            this.Num_VisionAmt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_VisionAmt.Name = "Num_VisionAmt";
            this.Num_VisionAmt.Size = new System.Drawing.Size(388, 20);
            this.Num_VisionAmt.TabIndex = 2;
            // 
            // txt_PostalCode
            // 
            this.txt_PostalCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_PostalCode.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_PostalCode.Location = new System.Drawing.Point(128, 346);
            this.txt_PostalCode.Name = "txt_PostalCode";
            this.txt_PostalCode.Size = new System.Drawing.Size(469, 27);
            this.txt_PostalCode.TabIndex = 44;
            // 
            // Lbl_ZIP
            // 
            this.Lbl_ZIP.AutoSize = true;
            this.Lbl_ZIP.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_ZIP.Location = new System.Drawing.Point(25, 349);
            this.Lbl_ZIP.Name = "Lbl_ZIP";
            this.Lbl_ZIP.Size = new System.Drawing.Size(30, 16);
            this.Lbl_ZIP.TabIndex = 43;
            this.Lbl_ZIP.Text = "ZIP";
            // 
            // txt_Addr
            // 
            this.txt_Addr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Addr.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_Addr.Location = new System.Drawing.Point(128, 310);
            this.txt_Addr.Name = "txt_Addr";
            this.txt_Addr.Size = new System.Drawing.Size(469, 27);
            this.txt_Addr.TabIndex = 42;
            // 
            // Lbl_Address
            // 
            this.Lbl_Address.AutoSize = true;
            this.Lbl_Address.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_Address.Location = new System.Drawing.Point(25, 313);
            this.Lbl_Address.Name = "Lbl_Address";
            this.Lbl_Address.Size = new System.Drawing.Size(59, 16);
            this.Lbl_Address.TabIndex = 41;
            this.Lbl_Address.Text = "Address";
            // 
            // FrmTxnManualSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 840);
            this.Controls.Add(this.txt_PostalCode);
            this.Controls.Add(this.Lbl_ZIP);
            this.Controls.Add(this.txt_Addr);
            this.Controls.Add(this.Lbl_Address);
            this.Controls.Add(this.Chk_HealthCare);
            this.Controls.Add(this.Grp_HealthCare);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.txt_CVV);
            this.Controls.Add(this.Lbl_CVV);
            this.Controls.Add(this.txt_ExpireMonth);
            this.Controls.Add(this.Lbl_ExpireMonth);
            this.Controls.Add(this.txt_ExpireYear);
            this.Controls.Add(this.Lbl_ExpireYear);
            this.Controls.Add(this.txt_CardNo);
            this.Controls.Add(this.Lbl_CardNo);
            this.Controls.Add(this.Txt_InvoiceNo);
            this.Controls.Add(this.Lbl_InvoiceNo);
            this.Controls.Add(this.Num_Tip);
            this.Controls.Add(this.Lbl_Tip);
            this.Controls.Add(this.Txt_Currency);
            this.Controls.Add(this.Lbl_Currency);
            this.Controls.Add(this.Lbl_Amount);
            this.Controls.Add(this.Num_Amount);
            this.Name = "FrmTxnManualSale";
            this.Text = "FrmTxnManualSale";
            this.Load += new System.EventHandler(this.FrmTxnManualSale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Num_Tip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Amount)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.Grp_HealthCare.ResumeLayout(false);
            this.Grp_HealthCare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ClinicAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_DentalAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_PrescriptionAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_VisionAmt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txt_ExpireMonth;
        private System.Windows.Forms.Label Lbl_ExpireMonth;
        public System.Windows.Forms.TextBox txt_ExpireYear;
        private System.Windows.Forms.Label Lbl_ExpireYear;
        public System.Windows.Forms.TextBox txt_CardNo;
        private System.Windows.Forms.Label Lbl_CardNo;
        public System.Windows.Forms.TextBox Txt_InvoiceNo;
        private System.Windows.Forms.Label Lbl_InvoiceNo;
        public System.Windows.Forms.NumericUpDown Num_Tip;
        private System.Windows.Forms.Label Lbl_Tip;
        public System.Windows.Forms.TextBox Txt_Currency;
        private System.Windows.Forms.Label Lbl_Currency;
        private System.Windows.Forms.Label Lbl_Amount;
        public System.Windows.Forms.NumericUpDown Num_Amount;
        private System.Windows.Forms.Label Lbl_CVV;
        public System.Windows.Forms.TextBox txt_CVV;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.CheckBox Chk_HealthCare;
        private System.Windows.Forms.GroupBox Grp_HealthCare;
        public System.Windows.Forms.TextBox Txt_CustomerID;
        private System.Windows.Forms.Label Lbl_CustomerID;
        public System.Windows.Forms.ComboBox Cbo_QualifiedIIAS;
        private System.Windows.Forms.Label Lbl_QualifiedIIAS;
        public System.Windows.Forms.ComboBox Cbo_AccType;
        private System.Windows.Forms.Label Lbl_AccType;
        private System.Windows.Forms.Label Lbl_ClinicAmt;
        public System.Windows.Forms.NumericUpDown Num_ClinicAmt;
        private System.Windows.Forms.Label Lbl_DentalAmt;
        public System.Windows.Forms.NumericUpDown Num_DentalAmt;
        private System.Windows.Forms.Label Lbl_PrescriptionAmt;
        public System.Windows.Forms.NumericUpDown Num_PrescriptionAmt;
        private System.Windows.Forms.Label Lbl_VisionAmt;
        public System.Windows.Forms.NumericUpDown Num_VisionAmt;
        public System.Windows.Forms.RadioButton rb_phone;
        public System.Windows.Forms.RadioButton rb_manual;
        public System.Windows.Forms.RadioButton rb_mail;
        public System.Windows.Forms.TextBox txt_PostalCode;
        private System.Windows.Forms.Label Lbl_ZIP;
        public System.Windows.Forms.TextBox txt_Addr;
        private System.Windows.Forms.Label Lbl_Address;
    }
}

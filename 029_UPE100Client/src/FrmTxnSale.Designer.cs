namespace UPE100Client
{
    partial class FrmTxnSale
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Num_Amount = new System.Windows.Forms.NumericUpDown();
            this.Lbl_Amount = new System.Windows.Forms.Label();
            this.Lbl_Currency = new System.Windows.Forms.Label();
            this.Txt_Currency = new System.Windows.Forms.TextBox();
            this.Lbl_Tip = new System.Windows.Forms.Label();
            this.Num_Tip = new System.Windows.Forms.NumericUpDown();
            this.Txt_InvoiceNo = new System.Windows.Forms.TextBox();
            this.Lbl_InvoiceNo = new System.Windows.Forms.Label();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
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
            this.Chk_HealthCare = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Tip)).BeginInit();
            this.Grp_HealthCare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ClinicAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_DentalAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_PrescriptionAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_VisionAmt)).BeginInit();
            this.SuspendLayout();
            // 
            // Num_Amount
            // 
            this.Num_Amount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_Amount.DecimalPlaces = 2;
            this.Num_Amount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_Amount.Location = new System.Drawing.Point(131, 14);
            this.Num_Amount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_Amount.Name = "Num_Amount";
            this.Num_Amount.Size = new System.Drawing.Size(354, 27);
            this.Num_Amount.TabIndex = 0;
            this.Num_Amount.Value = new decimal(new int[] {
            199,
            0,
            0,
            131072});
            // 
            // Lbl_Amount
            // 
            this.Lbl_Amount.AutoSize = true;
            this.Lbl_Amount.Location = new System.Drawing.Point(28, 20);
            this.Lbl_Amount.Name = "Lbl_Amount";
            this.Lbl_Amount.Size = new System.Drawing.Size(59, 16);
            this.Lbl_Amount.TabIndex = 1;
            this.Lbl_Amount.Text = "Amount";
            // 
            // Lbl_Currency
            // 
            this.Lbl_Currency.AutoSize = true;
            this.Lbl_Currency.Location = new System.Drawing.Point(28, 54);
            this.Lbl_Currency.Name = "Lbl_Currency";
            this.Lbl_Currency.Size = new System.Drawing.Size(66, 16);
            this.Lbl_Currency.TabIndex = 2;
            this.Lbl_Currency.Text = "Currency";
            // 
            // Txt_Currency
            // 
            this.Txt_Currency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Currency.Location = new System.Drawing.Point(131, 47);
            this.Txt_Currency.Name = "Txt_Currency";
            this.Txt_Currency.Size = new System.Drawing.Size(354, 27);
            this.Txt_Currency.TabIndex = 3;
            this.Txt_Currency.Text = "840";
            // 
            // Lbl_Tip
            // 
            this.Lbl_Tip.AutoSize = true;
            this.Lbl_Tip.Location = new System.Drawing.Point(28, 86);
            this.Lbl_Tip.Name = "Lbl_Tip";
            this.Lbl_Tip.Size = new System.Drawing.Size(29, 16);
            this.Lbl_Tip.TabIndex = 4;
            this.Lbl_Tip.Text = "Tip";
            // 
            // Num_Tip
            // 
            this.Num_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_Tip.DecimalPlaces = 2;
            this.Num_Tip.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_Tip.Location = new System.Drawing.Point(131, 80);
            this.Num_Tip.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Num_Tip.Name = "Num_Tip";
            this.Num_Tip.Size = new System.Drawing.Size(354, 27);
            this.Num_Tip.TabIndex = 5;
            // 
            // Txt_InvoiceNo
            // 
            this.Txt_InvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_InvoiceNo.Location = new System.Drawing.Point(131, 113);
            this.Txt_InvoiceNo.Name = "Txt_InvoiceNo";
            this.Txt_InvoiceNo.Size = new System.Drawing.Size(354, 27);
            this.Txt_InvoiceNo.TabIndex = 7;
            // 
            // Lbl_InvoiceNo
            // 
            this.Lbl_InvoiceNo.AutoSize = true;
            this.Lbl_InvoiceNo.Location = new System.Drawing.Point(28, 120);
            this.Lbl_InvoiceNo.Name = "Lbl_InvoiceNo";
            this.Lbl_InvoiceNo.Size = new System.Drawing.Size(78, 16);
            this.Lbl_InvoiceNo.TabIndex = 6;
            this.Lbl_InvoiceNo.Text = "Invoice No";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(249, 424);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 33);
            this.Btn_Cancel.TabIndex = 9;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(143, 424);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(100, 33);
            this.Btn_OK.TabIndex = 8;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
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
            this.Grp_HealthCare.Location = new System.Drawing.Point(18, 152);
            this.Grp_HealthCare.Name = "Grp_HealthCare";
            this.Grp_HealthCare.Size = new System.Drawing.Size(473, 266);
            this.Grp_HealthCare.TabIndex = 10;
            this.Grp_HealthCare.TabStop = false;
            this.Grp_HealthCare.Text = " HealthCare ";
            // 
            // Txt_CustomerID
            // 
            this.Txt_CustomerID.Location = new System.Drawing.Point(167, 221);
            this.Txt_CustomerID.Name = "Txt_CustomerID";
            this.Txt_CustomerID.Size = new System.Drawing.Size(270, 27);
            this.Txt_CustomerID.TabIndex = 17;
            // 
            // Lbl_CustomerID
            // 
            this.Lbl_CustomerID.AutoSize = true;
            this.Lbl_CustomerID.Location = new System.Drawing.Point(25, 227);
            this.Lbl_CustomerID.Name = "Lbl_CustomerID";
            this.Lbl_CustomerID.Size = new System.Drawing.Size(88, 16);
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
            this.Cbo_QualifiedIIAS.Location = new System.Drawing.Point(167, 191);
            this.Cbo_QualifiedIIAS.Name = "Cbo_QualifiedIIAS";
            this.Cbo_QualifiedIIAS.Size = new System.Drawing.Size(270, 24);
            this.Cbo_QualifiedIIAS.TabIndex = 14;
            // 
            // Lbl_QualifiedIIAS
            // 
            this.Lbl_QualifiedIIAS.AutoSize = true;
            this.Lbl_QualifiedIIAS.Location = new System.Drawing.Point(25, 194);
            this.Lbl_QualifiedIIAS.Name = "Lbl_QualifiedIIAS";
            this.Lbl_QualifiedIIAS.Size = new System.Drawing.Size(95, 16);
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
            this.Cbo_AccType.Location = new System.Drawing.Point(167, 29);
            this.Cbo_AccType.Name = "Cbo_AccType";
            this.Cbo_AccType.Size = new System.Drawing.Size(270, 24);
            this.Cbo_AccType.TabIndex = 12;
            // 
            // Lbl_AccType
            // 
            this.Lbl_AccType.AutoSize = true;
            this.Lbl_AccType.Location = new System.Drawing.Point(25, 32);
            this.Lbl_AccType.Name = "Lbl_AccType";
            this.Lbl_AccType.Size = new System.Drawing.Size(65, 16);
            this.Lbl_AccType.TabIndex = 11;
            this.Lbl_AccType.Text = "AccType";
            // 
            // Lbl_ClinicAmt
            // 
            this.Lbl_ClinicAmt.AutoSize = true;
            this.Lbl_ClinicAmt.Location = new System.Drawing.Point(25, 164);
            this.Lbl_ClinicAmt.Name = "Lbl_ClinicAmt";
            this.Lbl_ClinicAmt.Size = new System.Drawing.Size(100, 16);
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
            this.Num_ClinicAmt.Location = new System.Drawing.Point(167, 158);
            this.Num_ClinicAmt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_ClinicAmt.Name = "Num_ClinicAmt";
            this.Num_ClinicAmt.Size = new System.Drawing.Size(288, 27);
            this.Num_ClinicAmt.TabIndex = 8;
            // 
            // Lbl_DentalAmt
            // 
            this.Lbl_DentalAmt.AutoSize = true;
            this.Lbl_DentalAmt.Location = new System.Drawing.Point(25, 131);
            this.Lbl_DentalAmt.Name = "Lbl_DentalAmt";
            this.Lbl_DentalAmt.Size = new System.Drawing.Size(104, 16);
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
            this.Num_DentalAmt.Location = new System.Drawing.Point(167, 125);
            this.Num_DentalAmt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_DentalAmt.Name = "Num_DentalAmt";
            this.Num_DentalAmt.Size = new System.Drawing.Size(288, 27);
            this.Num_DentalAmt.TabIndex = 6;
            // 
            // Lbl_PrescriptionAmt
            // 
            this.Lbl_PrescriptionAmt.AutoSize = true;
            this.Lbl_PrescriptionAmt.Location = new System.Drawing.Point(25, 65);
            this.Lbl_PrescriptionAmt.Name = "Lbl_PrescriptionAmt";
            this.Lbl_PrescriptionAmt.Size = new System.Drawing.Size(137, 16);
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
            this.Num_PrescriptionAmt.Location = new System.Drawing.Point(167, 59);
            this.Num_PrescriptionAmt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_PrescriptionAmt.Name = "Num_PrescriptionAmt";
            this.Num_PrescriptionAmt.Size = new System.Drawing.Size(288, 27);
            this.Num_PrescriptionAmt.TabIndex = 4;
            // 
            // Lbl_VisionAmt
            // 
            this.Lbl_VisionAmt.AutoSize = true;
            this.Lbl_VisionAmt.Location = new System.Drawing.Point(25, 98);
            this.Lbl_VisionAmt.Name = "Lbl_VisionAmt";
            this.Lbl_VisionAmt.Size = new System.Drawing.Size(104, 16);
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
            this.Num_VisionAmt.Location = new System.Drawing.Point(167, 92);
            this.Num_VisionAmt.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_VisionAmt.Name = "Num_VisionAmt";
            this.Num_VisionAmt.Size = new System.Drawing.Size(288, 27);
            this.Num_VisionAmt.TabIndex = 2;
            // 
            // Chk_HealthCare
            // 
            this.Chk_HealthCare.AutoSize = true;
            this.Chk_HealthCare.Location = new System.Drawing.Point(12, 154);
            this.Chk_HealthCare.Name = "Chk_HealthCare";
            this.Chk_HealthCare.Size = new System.Drawing.Size(15, 14);
            this.Chk_HealthCare.TabIndex = 11;
            this.Chk_HealthCare.UseVisualStyleBackColor = true;
            this.Chk_HealthCare.CheckedChanged += new System.EventHandler(this.Chk_HealthCare_CheckedChanged);
            // 
            // FrmTxnSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 475);
            this.Controls.Add(this.Chk_HealthCare);
            this.Controls.Add(this.Grp_HealthCare);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Txt_InvoiceNo);
            this.Controls.Add(this.Lbl_InvoiceNo);
            this.Controls.Add(this.Num_Tip);
            this.Controls.Add(this.Lbl_Tip);
            this.Controls.Add(this.Txt_Currency);
            this.Controls.Add(this.Lbl_Currency);
            this.Controls.Add(this.Lbl_Amount);
            this.Controls.Add(this.Num_Amount);
            this.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmTxnSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sale / Auth";
            this.Load += new System.EventHandler(this.FrmTxnSale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Num_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Tip)).EndInit();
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

        public System.Windows.Forms.NumericUpDown Num_Amount;
        private System.Windows.Forms.Label Lbl_Amount;
        private System.Windows.Forms.Label Lbl_Currency;
        public System.Windows.Forms.TextBox Txt_Currency;
        private System.Windows.Forms.Label Lbl_Tip;
        public System.Windows.Forms.NumericUpDown Num_Tip;
        public System.Windows.Forms.TextBox Txt_InvoiceNo;
        private System.Windows.Forms.Label Lbl_InvoiceNo;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.GroupBox Grp_HealthCare;
        public System.Windows.Forms.CheckBox Chk_HealthCare;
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
        public System.Windows.Forms.ComboBox Cbo_QualifiedIIAS;
        private System.Windows.Forms.Label Lbl_QualifiedIIAS;
        public System.Windows.Forms.TextBox Txt_CustomerID;
        private System.Windows.Forms.Label Lbl_CustomerID;

    }
}

namespace UPE100Client
{
    partial class FrmTxnForceSale
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Txt_InvoiceNo = new System.Windows.Forms.TextBox();
            this.Lbl_InvoiceNo = new System.Windows.Forms.Label();
            this.Num_Tip = new System.Windows.Forms.NumericUpDown();
            this.Lbl_Tip = new System.Windows.Forms.Label();
            this.Txt_Currency = new System.Windows.Forms.TextBox();
            this.Lbl_Currency = new System.Windows.Forms.Label();
            this.Lbl_Amount = new System.Windows.Forms.Label();
            this.Num_Amount = new System.Windows.Forms.NumericUpDown();
            this.Txt_AuthCode = new System.Windows.Forms.TextBox();
            this.Lbl_AuthCode = new System.Windows.Forms.Label();
            this.Txt_AuthTimestamp = new System.Windows.Forms.TextBox();
            this.Lbl_AuthTimestamp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Tip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Amount)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(194, 226);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 33);
            this.Btn_Cancel.TabIndex = 19;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Btn_OK
            // 
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(88, 226);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(100, 33);
            this.Btn_OK.TabIndex = 18;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Txt_InvoiceNo
            // 
            this.Txt_InvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_InvoiceNo.Location = new System.Drawing.Point(152, 113);
            this.Txt_InvoiceNo.Name = "Txt_InvoiceNo";
            this.Txt_InvoiceNo.Size = new System.Drawing.Size(205, 27);
            this.Txt_InvoiceNo.TabIndex = 17;
            // 
            // Lbl_InvoiceNo
            // 
            this.Lbl_InvoiceNo.AutoSize = true;
            this.Lbl_InvoiceNo.Location = new System.Drawing.Point(28, 120);
            this.Lbl_InvoiceNo.Name = "Lbl_InvoiceNo";
            this.Lbl_InvoiceNo.Size = new System.Drawing.Size(78, 16);
            this.Lbl_InvoiceNo.TabIndex = 16;
            this.Lbl_InvoiceNo.Text = "Invoice No";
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
            this.Num_Tip.Location = new System.Drawing.Point(152, 80);
            this.Num_Tip.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Num_Tip.Name = "Num_Tip";
            this.Num_Tip.Size = new System.Drawing.Size(205, 27);
            this.Num_Tip.TabIndex = 15;
            // 
            // Lbl_Tip
            // 
            this.Lbl_Tip.AutoSize = true;
            this.Lbl_Tip.Location = new System.Drawing.Point(28, 86);
            this.Lbl_Tip.Name = "Lbl_Tip";
            this.Lbl_Tip.Size = new System.Drawing.Size(29, 16);
            this.Lbl_Tip.TabIndex = 14;
            this.Lbl_Tip.Text = "Tip";
            // 
            // Txt_Currency
            // 
            this.Txt_Currency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Currency.Location = new System.Drawing.Point(152, 47);
            this.Txt_Currency.Name = "Txt_Currency";
            this.Txt_Currency.Size = new System.Drawing.Size(205, 27);
            this.Txt_Currency.TabIndex = 13;
            this.Txt_Currency.Text = "840";
            // 
            // Lbl_Currency
            // 
            this.Lbl_Currency.AutoSize = true;
            this.Lbl_Currency.Location = new System.Drawing.Point(28, 54);
            this.Lbl_Currency.Name = "Lbl_Currency";
            this.Lbl_Currency.Size = new System.Drawing.Size(66, 16);
            this.Lbl_Currency.TabIndex = 12;
            this.Lbl_Currency.Text = "Currency";
            // 
            // Lbl_Amount
            // 
            this.Lbl_Amount.AutoSize = true;
            this.Lbl_Amount.Location = new System.Drawing.Point(28, 20);
            this.Lbl_Amount.Name = "Lbl_Amount";
            this.Lbl_Amount.Size = new System.Drawing.Size(59, 16);
            this.Lbl_Amount.TabIndex = 11;
            this.Lbl_Amount.Text = "Amount";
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
            this.Num_Amount.Location = new System.Drawing.Point(152, 14);
            this.Num_Amount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_Amount.Name = "Num_Amount";
            this.Num_Amount.Size = new System.Drawing.Size(205, 27);
            this.Num_Amount.TabIndex = 10;
            this.Num_Amount.Value = new decimal(new int[] {
            199,
            0,
            0,
            131072});
            // 
            // Txt_AuthCode
            // 
            this.Txt_AuthCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_AuthCode.Location = new System.Drawing.Point(152, 146);
            this.Txt_AuthCode.MaxLength = 12;
            this.Txt_AuthCode.Name = "Txt_AuthCode";
            this.Txt_AuthCode.Size = new System.Drawing.Size(205, 27);
            this.Txt_AuthCode.TabIndex = 21;
            // 
            // Lbl_AuthCode
            // 
            this.Lbl_AuthCode.AutoSize = true;
            this.Lbl_AuthCode.Location = new System.Drawing.Point(28, 153);
            this.Lbl_AuthCode.Name = "Lbl_AuthCode";
            this.Lbl_AuthCode.Size = new System.Drawing.Size(72, 16);
            this.Lbl_AuthCode.TabIndex = 20;
            this.Lbl_AuthCode.Text = "AuthCode";
            // 
            // Txt_AuthTimestamp
            // 
            this.Txt_AuthTimestamp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_AuthTimestamp.Location = new System.Drawing.Point(152, 179);
            this.Txt_AuthTimestamp.MaxLength = 20;
            this.Txt_AuthTimestamp.Name = "Txt_AuthTimestamp";
            this.Txt_AuthTimestamp.Size = new System.Drawing.Size(205, 27);
            this.Txt_AuthTimestamp.TabIndex = 23;
            // 
            // Lbl_AuthTimestamp
            // 
            this.Lbl_AuthTimestamp.AutoSize = true;
            this.Lbl_AuthTimestamp.Location = new System.Drawing.Point(28, 186);
            this.Lbl_AuthTimestamp.Name = "Lbl_AuthTimestamp";
            this.Lbl_AuthTimestamp.Size = new System.Drawing.Size(108, 16);
            this.Lbl_AuthTimestamp.TabIndex = 22;
            this.Lbl_AuthTimestamp.Text = "AuthTimestamp";
            // 
            // FrmTxnForceSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 277);
            this.Controls.Add(this.Txt_AuthTimestamp);
            this.Controls.Add(this.Lbl_AuthTimestamp);
            this.Controls.Add(this.Txt_AuthCode);
            this.Controls.Add(this.Lbl_AuthCode);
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
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmTxnForceSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Force Sale";
            ((System.ComponentModel.ISupportInitialize)(this.Num_Tip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Amount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_OK;
        public System.Windows.Forms.TextBox Txt_InvoiceNo;
        private System.Windows.Forms.Label Lbl_InvoiceNo;
        public System.Windows.Forms.NumericUpDown Num_Tip;
        private System.Windows.Forms.Label Lbl_Tip;
        public System.Windows.Forms.TextBox Txt_Currency;
        private System.Windows.Forms.Label Lbl_Currency;
        private System.Windows.Forms.Label Lbl_Amount;
        public System.Windows.Forms.NumericUpDown Num_Amount;
        public System.Windows.Forms.TextBox Txt_AuthCode;
        private System.Windows.Forms.Label Lbl_AuthCode;
        public System.Windows.Forms.TextBox Txt_AuthTimestamp;
        private System.Windows.Forms.Label Lbl_AuthTimestamp;
    }
}

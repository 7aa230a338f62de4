namespace UPE100Client
{
    public partial class FrmTxnAdditionalAuth : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_OK;
        public System.Windows.Forms.TextBox Txt_InvoiceNo;
        private System.Windows.Forms.Label Lbl_InvoiceNo;
        public System.Windows.Forms.TextBox Txt_TransactionID;
        private System.Windows.Forms.Label Lbl_TransactionID;
        private System.Windows.Forms.Label Lbl_Amount;
        public System.Windows.Forms.NumericUpDown Num_Amount;

        public FrmTxnAdditionalAuth()
        {
            InitializeComponent();
        }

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
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Txt_InvoiceNo = new System.Windows.Forms.TextBox();
            this.Lbl_InvoiceNo = new System.Windows.Forms.Label();
            this.Txt_TransactionID = new System.Windows.Forms.TextBox();
            this.Lbl_TransactionID = new System.Windows.Forms.Label();
            this.Lbl_Amount = new System.Windows.Forms.Label();
            this.Num_Amount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Amount)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(171, 127);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 33);
            this.Btn_Cancel.TabIndex = 37;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Btn_OK
            // 
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(65, 127);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(100, 33);
            this.Btn_OK.TabIndex = 36;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            // 
            // Txt_InvoiceNo
            // 
            this.Txt_InvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Txt_InvoiceNo.Location = new System.Drawing.Point(143, 84);
            this.Txt_InvoiceNo.Name = "Txt_InvoiceNo";
            this.Txt_InvoiceNo.Size = new System.Drawing.Size(171, 27);
            this.Txt_InvoiceNo.TabIndex = 35;
            // 
            // Lbl_InvoiceNo
            // 
            this.Lbl_InvoiceNo.AutoSize = true;
            this.Lbl_InvoiceNo.Location = new System.Drawing.Point(26, 91);
            this.Lbl_InvoiceNo.Name = "Lbl_InvoiceNo";
            this.Lbl_InvoiceNo.Size = new System.Drawing.Size(78, 16);
            this.Lbl_InvoiceNo.TabIndex = 34;
            this.Lbl_InvoiceNo.Text = "Invoice No";
            // 
            // Txt_TransactionID
            // 
            this.Txt_TransactionID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Txt_TransactionID.Location = new System.Drawing.Point(143, 18);
            this.Txt_TransactionID.Name = "Txt_TransactionID";
            this.Txt_TransactionID.Size = new System.Drawing.Size(171, 27);
            this.Txt_TransactionID.TabIndex = 33;
            // 
            // Lbl_TransactionID
            // 
            this.Lbl_TransactionID.AutoSize = true;
            this.Lbl_TransactionID.Location = new System.Drawing.Point(26, 25);
            this.Lbl_TransactionID.Name = "Lbl_TransactionID";
            this.Lbl_TransactionID.Size = new System.Drawing.Size(101, 16);
            this.Lbl_TransactionID.TabIndex = 32;
            this.Lbl_TransactionID.Text = "Transaction ID";
            // 
            // Lbl_Amount
            // 
            this.Lbl_Amount.AutoSize = true;
            this.Lbl_Amount.Location = new System.Drawing.Point(26, 57);
            this.Lbl_Amount.Name = "Lbl_Amount";
            this.Lbl_Amount.Size = new System.Drawing.Size(59, 16);
            this.Lbl_Amount.TabIndex = 31;
            this.Lbl_Amount.Text = "Amount";
            // 
            // Num_Amount
            // 
            this.Num_Amount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Num_Amount.DecimalPlaces = 2;
            this.Num_Amount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Num_Amount.Location = new System.Drawing.Point(143, 51);
            this.Num_Amount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Num_Amount.Name = "Num_Amount";
            this.Num_Amount.Size = new System.Drawing.Size(171, 27);
            this.Num_Amount.TabIndex = 30;
            this.Num_Amount.Value = new decimal(new int[] {
            199,
            0,
            0,
            131072});
            // 
            // FrmTxnAdditionalAuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 179);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Txt_InvoiceNo);
            this.Controls.Add(this.Lbl_InvoiceNo);
            this.Controls.Add(this.Txt_TransactionID);
            this.Controls.Add(this.Lbl_TransactionID);
            this.Controls.Add(this.Lbl_Amount);
            this.Controls.Add(this.Num_Amount);
            this.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmTxnAdditionalAuth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Additional Auth";
            ((System.ComponentModel.ISupportInitialize)(this.Num_Amount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

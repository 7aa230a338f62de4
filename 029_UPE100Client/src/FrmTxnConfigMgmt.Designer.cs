namespace UPE100Client
{
    partial class FrmTxnConfigMgmt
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
            this.Txt_DatawireId = new System.Windows.Forms.TextBox();
            this.Lbl_DatawireId = new System.Windows.Forms.Label();
            this.Lbl_TerminalId = new System.Windows.Forms.Label();
            this.Txt_MerchantId = new System.Windows.Forms.TextBox();
            this.Lbl_MerchantId = new System.Windows.Forms.Label();
            this.Lbl_GroupId = new System.Windows.Forms.Label();
            this.Txt_GroupId = new System.Windows.Forms.TextBox();
            this.Txt_TerminalId = new System.Windows.Forms.TextBox();
            this.Txt_TokenType = new System.Windows.Forms.TextBox();
            this.Lbl_TokenType = new System.Windows.Forms.Label();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Txt_DatawireId
            // 
            this.Txt_DatawireId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_DatawireId.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Txt_DatawireId.Location = new System.Drawing.Point(108, 116);
            this.Txt_DatawireId.Name = "Txt_DatawireId";
            this.Txt_DatawireId.Size = new System.Drawing.Size(282, 27);
            this.Txt_DatawireId.TabIndex = 15;
            // 
            // Lbl_DatawireId
            // 
            this.Lbl_DatawireId.AutoSize = true;
            this.Lbl_DatawireId.Font = new System.Drawing.Font("新細明體", 12F);
            this.Lbl_DatawireId.Location = new System.Drawing.Point(25, 119);
            this.Lbl_DatawireId.Name = "Lbl_DatawireId";
            this.Lbl_DatawireId.Size = new System.Drawing.Size(77, 16);
            this.Lbl_DatawireId.TabIndex = 14;
            this.Lbl_DatawireId.Text = "DatawireId";
            // 
            // Lbl_TerminalId
            // 
            this.Lbl_TerminalId.AutoSize = true;
            this.Lbl_TerminalId.Font = new System.Drawing.Font("新細明體", 12F);
            this.Lbl_TerminalId.Location = new System.Drawing.Point(25, 86);
            this.Lbl_TerminalId.Name = "Lbl_TerminalId";
            this.Lbl_TerminalId.Size = new System.Drawing.Size(77, 16);
            this.Lbl_TerminalId.TabIndex = 12;
            this.Lbl_TerminalId.Text = "TerminalId";
            // 
            // Txt_MerchantId
            // 
            this.Txt_MerchantId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_MerchantId.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Txt_MerchantId.Location = new System.Drawing.Point(108, 50);
            this.Txt_MerchantId.Name = "Txt_MerchantId";
            this.Txt_MerchantId.Size = new System.Drawing.Size(282, 27);
            this.Txt_MerchantId.TabIndex = 11;
            // 
            // Lbl_MerchantId
            // 
            this.Lbl_MerchantId.AutoSize = true;
            this.Lbl_MerchantId.Font = new System.Drawing.Font("新細明體", 12F);
            this.Lbl_MerchantId.Location = new System.Drawing.Point(25, 53);
            this.Lbl_MerchantId.Name = "Lbl_MerchantId";
            this.Lbl_MerchantId.Size = new System.Drawing.Size(80, 16);
            this.Lbl_MerchantId.TabIndex = 10;
            this.Lbl_MerchantId.Text = "MerchantId";
            // 
            // Lbl_GroupId
            // 
            this.Lbl_GroupId.AutoSize = true;
            this.Lbl_GroupId.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_GroupId.Location = new System.Drawing.Point(25, 20);
            this.Lbl_GroupId.Name = "Lbl_GroupId";
            this.Lbl_GroupId.Size = new System.Drawing.Size(61, 16);
            this.Lbl_GroupId.TabIndex = 9;
            this.Lbl_GroupId.Text = "GroupId";
            // 
            // Txt_GroupId
            // 
            this.Txt_GroupId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_GroupId.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Txt_GroupId.Location = new System.Drawing.Point(108, 17);
            this.Txt_GroupId.Name = "Txt_GroupId";
            this.Txt_GroupId.Size = new System.Drawing.Size(282, 27);
            this.Txt_GroupId.TabIndex = 16;
            // 
            // Txt_TerminalId
            // 
            this.Txt_TerminalId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_TerminalId.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Txt_TerminalId.Location = new System.Drawing.Point(108, 83);
            this.Txt_TerminalId.Name = "Txt_TerminalId";
            this.Txt_TerminalId.Size = new System.Drawing.Size(282, 27);
            this.Txt_TerminalId.TabIndex = 17;
            // 
            // Txt_TokenType
            // 
            this.Txt_TokenType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_TokenType.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Txt_TokenType.Location = new System.Drawing.Point(108, 149);
            this.Txt_TokenType.Name = "Txt_TokenType";
            this.Txt_TokenType.Size = new System.Drawing.Size(282, 27);
            this.Txt_TokenType.TabIndex = 19;
            // 
            // Lbl_TokenType
            // 
            this.Lbl_TokenType.AutoSize = true;
            this.Lbl_TokenType.Font = new System.Drawing.Font("新細明體", 12F);
            this.Lbl_TokenType.Location = new System.Drawing.Point(25, 152);
            this.Lbl_TokenType.Name = "Lbl_TokenType";
            this.Lbl_TokenType.Size = new System.Drawing.Size(80, 16);
            this.Lbl_TokenType.TabIndex = 18;
            this.Lbl_TokenType.Text = "TokenType";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(290, 181);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 38);
            this.Btn_Cancel.TabIndex = 31;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(182, 181);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(102, 38);
            this.Btn_OK.TabIndex = 30;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            // 
            // FrmTxnConfigMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 228);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Txt_TokenType);
            this.Controls.Add(this.Lbl_TokenType);
            this.Controls.Add(this.Txt_TerminalId);
            this.Controls.Add(this.Txt_GroupId);
            this.Controls.Add(this.Txt_DatawireId);
            this.Controls.Add(this.Lbl_DatawireId);
            this.Controls.Add(this.Lbl_TerminalId);
            this.Controls.Add(this.Txt_MerchantId);
            this.Controls.Add(this.Lbl_MerchantId);
            this.Controls.Add(this.Lbl_GroupId);
            this.Name = "FrmTxnConfigMgmt";
            this.Text = "FrmTxnConfigMgmt";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox Txt_DatawireId;
        private System.Windows.Forms.Label Lbl_DatawireId;
        private System.Windows.Forms.Label Lbl_TerminalId;
        public System.Windows.Forms.TextBox Txt_MerchantId;
        private System.Windows.Forms.Label Lbl_MerchantId;
        private System.Windows.Forms.Label Lbl_GroupId;
        public System.Windows.Forms.TextBox Txt_GroupId;
        public System.Windows.Forms.TextBox Txt_TerminalId;
        public System.Windows.Forms.TextBox Txt_TokenType;
        private System.Windows.Forms.Label Lbl_TokenType;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_OK;
    }
}

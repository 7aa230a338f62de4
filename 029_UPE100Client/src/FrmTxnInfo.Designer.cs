namespace UPE100Client
{
    partial class FrmTxnInfo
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
            this.Grp_Info = new System.Windows.Forms.GroupBox();
            this.RBtn_GetPayProcInfo = new System.Windows.Forms.RadioButton();
            this.RBtn_GetPeriTime = new System.Windows.Forms.RadioButton();
            this.RBtn_SetPeriTime = new System.Windows.Forms.RadioButton();
            this.RBtn_GetSysVer = new System.Windows.Forms.RadioButton();
            this.RBtn_GetPeriVer = new System.Windows.Forms.RadioButton();
            this.RBtn_GetSysTime = new System.Windows.Forms.RadioButton();
            this.RBtn_SetSysTime = new System.Windows.Forms.RadioButton();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.RBtn_GetDeviceConfig = new System.Windows.Forms.RadioButton();
            this.Grp_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grp_Info
            // 
            this.Grp_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_Info.Controls.Add(this.RBtn_GetDeviceConfig);
            this.Grp_Info.Controls.Add(this.RBtn_GetPayProcInfo);
            this.Grp_Info.Controls.Add(this.RBtn_GetPeriTime);
            this.Grp_Info.Controls.Add(this.RBtn_SetPeriTime);
            this.Grp_Info.Controls.Add(this.RBtn_GetSysVer);
            this.Grp_Info.Controls.Add(this.RBtn_GetPeriVer);
            this.Grp_Info.Controls.Add(this.RBtn_GetSysTime);
            this.Grp_Info.Controls.Add(this.RBtn_SetSysTime);
            this.Grp_Info.Location = new System.Drawing.Point(20, 17);
            this.Grp_Info.Name = "Grp_Info";
            this.Grp_Info.Size = new System.Drawing.Size(335, 272);
            this.Grp_Info.TabIndex = 43;
            this.Grp_Info.TabStop = false;
            this.Grp_Info.Text = " Setup / Get System and Peripheral Info  ";
            // 
            // RBtn_GetPayProcInfo
            // 
            this.RBtn_GetPayProcInfo.AutoSize = true;
            this.RBtn_GetPayProcInfo.Location = new System.Drawing.Point(23, 213);
            this.RBtn_GetPayProcInfo.Name = "RBtn_GetPayProcInfo";
            this.RBtn_GetPayProcInfo.Size = new System.Drawing.Size(218, 20);
            this.RBtn_GetPayProcInfo.TabIndex = 6;
            this.RBtn_GetPayProcInfo.Text = "RetrievePaymentProcessorInfo";
            this.RBtn_GetPayProcInfo.UseVisualStyleBackColor = true;
            // 
            // RBtn_GetPeriTime
            // 
            this.RBtn_GetPeriTime.AutoSize = true;
            this.RBtn_GetPeriTime.Location = new System.Drawing.Point(23, 153);
            this.RBtn_GetPeriTime.Name = "RBtn_GetPeriTime";
            this.RBtn_GetPeriTime.Size = new System.Drawing.Size(151, 20);
            this.RBtn_GetPeriTime.TabIndex = 4;
            this.RBtn_GetPeriTime.Text = "Get Peripheral Time";
            this.RBtn_GetPeriTime.UseVisualStyleBackColor = true;
            // 
            // RBtn_SetPeriTime
            // 
            this.RBtn_SetPeriTime.AutoSize = true;
            this.RBtn_SetPeriTime.Location = new System.Drawing.Point(23, 183);
            this.RBtn_SetPeriTime.Name = "RBtn_SetPeriTime";
            this.RBtn_SetPeriTime.Size = new System.Drawing.Size(148, 20);
            this.RBtn_SetPeriTime.TabIndex = 5;
            this.RBtn_SetPeriTime.Text = "Set Peripheral Time";
            this.RBtn_SetPeriTime.UseVisualStyleBackColor = true;
            // 
            // RBtn_GetSysVer
            // 
            this.RBtn_GetSysVer.AutoSize = true;
            this.RBtn_GetSysVer.Checked = true;
            this.RBtn_GetSysVer.Location = new System.Drawing.Point(23, 33);
            this.RBtn_GetSysVer.Name = "RBtn_GetSysVer";
            this.RBtn_GetSysVer.Size = new System.Drawing.Size(150, 20);
            this.RBtn_GetSysVer.TabIndex = 0;
            this.RBtn_GetSysVer.TabStop = true;
            this.RBtn_GetSysVer.Text = "Get System Version";
            this.RBtn_GetSysVer.UseVisualStyleBackColor = true;
            // 
            // RBtn_GetPeriVer
            // 
            this.RBtn_GetPeriVer.AutoSize = true;
            this.RBtn_GetPeriVer.Location = new System.Drawing.Point(23, 63);
            this.RBtn_GetPeriVer.Name = "RBtn_GetPeriVer";
            this.RBtn_GetPeriVer.Size = new System.Drawing.Size(168, 20);
            this.RBtn_GetPeriVer.TabIndex = 1;
            this.RBtn_GetPeriVer.Text = "Get Peripheral Version";
            this.RBtn_GetPeriVer.UseVisualStyleBackColor = true;
            // 
            // RBtn_GetSysTime
            // 
            this.RBtn_GetSysTime.AutoSize = true;
            this.RBtn_GetSysTime.Location = new System.Drawing.Point(23, 93);
            this.RBtn_GetSysTime.Name = "RBtn_GetSysTime";
            this.RBtn_GetSysTime.Size = new System.Drawing.Size(133, 20);
            this.RBtn_GetSysTime.TabIndex = 2;
            this.RBtn_GetSysTime.Text = "Get System Time";
            this.RBtn_GetSysTime.UseVisualStyleBackColor = true;
            // 
            // RBtn_SetSysTime
            // 
            this.RBtn_SetSysTime.AutoSize = true;
            this.RBtn_SetSysTime.Location = new System.Drawing.Point(23, 123);
            this.RBtn_SetSysTime.Name = "RBtn_SetSysTime";
            this.RBtn_SetSysTime.Size = new System.Drawing.Size(130, 20);
            this.RBtn_SetSysTime.TabIndex = 3;
            this.RBtn_SetSysTime.Text = "Set System Time";
            this.RBtn_SetSysTime.UseVisualStyleBackColor = true;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(189, 295);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 33);
            this.Btn_Cancel.TabIndex = 42;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Btn_OK
            // 
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(83, 295);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(100, 33);
            this.Btn_OK.TabIndex = 41;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // RBtn_GetDeviceConfig
            // 
            this.RBtn_GetDeviceConfig.AutoSize = true;
            this.RBtn_GetDeviceConfig.Location = new System.Drawing.Point(23, 239);
            this.RBtn_GetDeviceConfig.Name = "RBtn_GetDeviceConfig";
            this.RBtn_GetDeviceConfig.Size = new System.Drawing.Size(135, 20);
            this.RBtn_GetDeviceConfig.TabIndex = 7;
            this.RBtn_GetDeviceConfig.Text = "GetDeviceConfig";
            this.RBtn_GetDeviceConfig.UseVisualStyleBackColor = true;
            // 
            // FrmTxnInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 345);
            this.Controls.Add(this.Grp_Info);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmTxnInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup / Get Info";
            this.Load += new System.EventHandler(this.FrmTxnInfo_Load);
            this.Grp_Info.ResumeLayout(false);
            this.Grp_Info.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox Grp_Info;
        public System.Windows.Forms.RadioButton RBtn_GetPeriTime;
        public System.Windows.Forms.RadioButton RBtn_SetPeriTime;
        public System.Windows.Forms.RadioButton RBtn_GetSysVer;
        public System.Windows.Forms.RadioButton RBtn_GetPeriVer;
        public System.Windows.Forms.RadioButton RBtn_GetSysTime;
        public System.Windows.Forms.RadioButton RBtn_SetSysTime;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_OK;
        public System.Windows.Forms.RadioButton RBtn_GetPayProcInfo;
        public System.Windows.Forms.RadioButton RBtn_GetDeviceConfig;
    }
}

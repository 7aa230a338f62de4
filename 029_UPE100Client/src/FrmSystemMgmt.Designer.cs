using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 

namespace UPE100Client
{
    public partial class FrmSystemMgmt : Form
    {
        public FrmSystemMgmt()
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Grp_System = new System.Windows.Forms.GroupBox();
            this.RBtn_Reboot = new System.Windows.Forms.RadioButton();
            this.RBtn_UpdateApp = new System.Windows.Forms.RadioButton();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.RBtn_ForceUpdateApp = new System.Windows.Forms.RadioButton();
            this.Grp_System.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grp_System
            // 
            this.Grp_System.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Grp_System.Controls.Add(this.RBtn_ForceUpdateApp);
            this.Grp_System.Controls.Add(this.RBtn_Reboot);
            this.Grp_System.Controls.Add(this.RBtn_UpdateApp);
            this.Grp_System.Location = new System.Drawing.Point(20, 17);
            this.Grp_System.Name = "Grp_System";
            this.Grp_System.Size = new System.Drawing.Size(335, 140);
            this.Grp_System.TabIndex = 44;
            this.Grp_System.TabStop = false;
            this.Grp_System.Text = " Setup / Get System and Peripheral Info  ";
            // 
            // RBtn_Reboot
            // 
            this.RBtn_Reboot.AutoSize = true;
            this.RBtn_Reboot.Checked = true;
            this.RBtn_Reboot.Location = new System.Drawing.Point(23, 33);
            this.RBtn_Reboot.Name = "RBtn_Reboot";
            this.RBtn_Reboot.Size = new System.Drawing.Size(120, 20);
            this.RBtn_Reboot.TabIndex = 0;
            this.RBtn_Reboot.TabStop = true;
            this.RBtn_Reboot.Text = "Reboot System";
            this.RBtn_Reboot.UseVisualStyleBackColor = true;
            // 
            // RBtn_UpdateApp
            // 
            this.RBtn_UpdateApp.AutoSize = true;
            this.RBtn_UpdateApp.Location = new System.Drawing.Point(23, 63);
            this.RBtn_UpdateApp.Name = "RBtn_UpdateApp";
            this.RBtn_UpdateApp.Size = new System.Drawing.Size(177, 20);
            this.RBtn_UpdateApp.TabIndex = 1;
            this.RBtn_UpdateApp.Text = "Update System Program";
            this.RBtn_UpdateApp.UseVisualStyleBackColor = true;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(191, 179);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 33);
            this.Btn_Cancel.TabIndex = 46;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(85, 179);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(100, 33);
            this.Btn_OK.TabIndex = 45;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            // 
            // RBtn_ForceUpdateApp
            // 
            this.RBtn_ForceUpdateApp.AutoSize = true;
            this.RBtn_ForceUpdateApp.Location = new System.Drawing.Point(23, 89);
            this.RBtn_ForceUpdateApp.Name = "RBtn_ForceUpdateApp";
            this.RBtn_ForceUpdateApp.Size = new System.Drawing.Size(216, 20);
            this.RBtn_ForceUpdateApp.TabIndex = 2;
            this.RBtn_ForceUpdateApp.Text = "Force Update System Program";
            this.RBtn_ForceUpdateApp.UseVisualStyleBackColor = true;
            // 
            // FrmSystemMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 224);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Grp_System);
            this.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmSystemMgmt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Management";
            this.Grp_System.ResumeLayout(false);
            this.Grp_System.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox Grp_System;
        public System.Windows.Forms.RadioButton RBtn_Reboot;
        public System.Windows.Forms.RadioButton RBtn_UpdateApp;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_OK;
        public RadioButton RBtn_ForceUpdateApp;
    }
}

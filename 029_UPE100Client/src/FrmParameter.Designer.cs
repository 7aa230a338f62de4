namespace UPE100Client
{
    public partial class FrmParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox Grp_Cmd;
        private System.Windows.Forms.Label Lbl_CmdTout;
        public System.Windows.Forms.NumericUpDown Num_CmdTout;
        private System.Windows.Forms.GroupBox Grp_System;
        public System.Windows.Forms.NumericUpDown Num_ReadTimeout;
        private System.Windows.Forms.Label Lbl_ReadTimeout;
        public System.Windows.Forms.NumericUpDown Num_SendTimeout;
        private System.Windows.Forms.Label Lbl_SendTimeout;
        public System.Windows.Forms.NumericUpDown Num_OpenTimeout;
        private System.Windows.Forms.Label Lbl_OpenTimeout;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_OK;

        public FrmParameter()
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
            this.Grp_Cmd = new System.Windows.Forms.GroupBox();
            this.Lbl_CmdTout = new System.Windows.Forms.Label();
            this.Num_CmdTout = new System.Windows.Forms.NumericUpDown();
            this.Grp_System = new System.Windows.Forms.GroupBox();
            this.Num_OpenTimeout = new System.Windows.Forms.NumericUpDown();
            this.Lbl_OpenTimeout = new System.Windows.Forms.Label();
            this.Num_SendTimeout = new System.Windows.Forms.NumericUpDown();
            this.Lbl_SendTimeout = new System.Windows.Forms.Label();
            this.Num_ReadTimeout = new System.Windows.Forms.NumericUpDown();
            this.Lbl_ReadTimeout = new System.Windows.Forms.Label();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Grp_Cmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_CmdTout)).BeginInit();
            this.Grp_System.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_OpenTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_SendTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ReadTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // Grp_Cmd
            // 
            this.Grp_Cmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Grp_Cmd.Controls.Add(this.Num_CmdTout);
            this.Grp_Cmd.Controls.Add(this.Lbl_CmdTout);
            this.Grp_Cmd.Location = new System.Drawing.Point(12, 12);
            this.Grp_Cmd.Name = "Grp_Cmd";
            this.Grp_Cmd.Size = new System.Drawing.Size(467, 79);
            this.Grp_Cmd.TabIndex = 0;
            this.Grp_Cmd.TabStop = false;
            this.Grp_Cmd.Text = " UPE Command Parameter ";
            // 
            // Lbl_CmdTout
            // 
            this.Lbl_CmdTout.AutoSize = true;
            this.Lbl_CmdTout.Location = new System.Drawing.Point(17, 34);
            this.Lbl_CmdTout.Name = "Lbl_CmdTout";
            this.Lbl_CmdTout.Size = new System.Drawing.Size(67, 16);
            this.Lbl_CmdTout.TabIndex = 0;
            this.Lbl_CmdTout.Text = "CmdTout";
            // 
            // Num_CmdTout
            // 
            this.Num_CmdTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Num_CmdTout.Location = new System.Drawing.Point(186, 31);
            this.Num_CmdTout.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Num_CmdTout.Name = "Num_CmdTout";
            this.Num_CmdTout.Size = new System.Drawing.Size(257, 27);
            this.Num_CmdTout.TabIndex = 1;
            // 
            // Grp_System
            // 
            this.Grp_System.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Grp_System.Controls.Add(this.Num_ReadTimeout);
            this.Grp_System.Controls.Add(this.Lbl_ReadTimeout);
            this.Grp_System.Controls.Add(this.Num_SendTimeout);
            this.Grp_System.Controls.Add(this.Lbl_SendTimeout);
            this.Grp_System.Controls.Add(this.Num_OpenTimeout);
            this.Grp_System.Controls.Add(this.Lbl_OpenTimeout);
            this.Grp_System.Location = new System.Drawing.Point(12, 97);
            this.Grp_System.Name = "Grp_System";
            this.Grp_System.Size = new System.Drawing.Size(467, 144);
            this.Grp_System.TabIndex = 1;
            this.Grp_System.TabStop = false;
            this.Grp_System.Text = " System Parameter ";
            // 
            // Num_OpenTimeout
            // 
            this.Num_OpenTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Num_OpenTimeout.Location = new System.Drawing.Point(186, 31);
            this.Num_OpenTimeout.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Num_OpenTimeout.Name = "Num_OpenTimeout";
            this.Num_OpenTimeout.Size = new System.Drawing.Size(257, 27);
            this.Num_OpenTimeout.TabIndex = 1;
            // 
            // Lbl_OpenTimeout
            // 
            this.Lbl_OpenTimeout.AutoSize = true;
            this.Lbl_OpenTimeout.Location = new System.Drawing.Point(17, 34);
            this.Lbl_OpenTimeout.Name = "Lbl_OpenTimeout";
            this.Lbl_OpenTimeout.Size = new System.Drawing.Size(136, 16);
            this.Lbl_OpenTimeout.TabIndex = 0;
            this.Lbl_OpenTimeout.Text = "Connection Timeout";
            // 
            // Num_SendTimeout
            // 
            this.Num_SendTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Num_SendTimeout.Location = new System.Drawing.Point(186, 64);
            this.Num_SendTimeout.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Num_SendTimeout.Name = "Num_SendTimeout";
            this.Num_SendTimeout.Size = new System.Drawing.Size(257, 27);
            this.Num_SendTimeout.TabIndex = 3;
            // 
            // Lbl_SendTimeout
            // 
            this.Lbl_SendTimeout.AutoSize = true;
            this.Lbl_SendTimeout.Location = new System.Drawing.Point(17, 67);
            this.Lbl_SendTimeout.Name = "Lbl_SendTimeout";
            this.Lbl_SendTimeout.Size = new System.Drawing.Size(128, 16);
            this.Lbl_SendTimeout.TabIndex = 2;
            this.Lbl_SendTimeout.Text = "Send Data Timeout";
            // 
            // Num_ReadTimeout
            // 
            this.Num_ReadTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Num_ReadTimeout.Location = new System.Drawing.Point(186, 97);
            this.Num_ReadTimeout.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Num_ReadTimeout.Name = "Num_ReadTimeout";
            this.Num_ReadTimeout.Size = new System.Drawing.Size(257, 27);
            this.Num_ReadTimeout.TabIndex = 5;
            // 
            // Lbl_ReadTimeout
            // 
            this.Lbl_ReadTimeout.AutoSize = true;
            this.Lbl_ReadTimeout.Location = new System.Drawing.Point(17, 100);
            this.Lbl_ReadTimeout.Name = "Lbl_ReadTimeout";
            this.Lbl_ReadTimeout.Size = new System.Drawing.Size(129, 16);
            this.Lbl_ReadTimeout.TabIndex = 4;
            this.Lbl_ReadTimeout.Text = "Read Data Timeout";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(248, 259);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 33);
            this.Btn_Cancel.TabIndex = 44;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Btn_OK
            // 
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(142, 259);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(100, 33);
            this.Btn_OK.TabIndex = 43;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            // 
            // FrmParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 307);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Grp_System);
            this.Controls.Add(this.Grp_Cmd);
            this.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameter Settimgs";
            this.Grp_Cmd.ResumeLayout(false);
            this.Grp_Cmd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_CmdTout)).EndInit();
            this.Grp_System.ResumeLayout(false);
            this.Grp_System.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_OpenTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_SendTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ReadTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace UPE100Client
{
    partial class FrmMain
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
            this.Lbl_IP = new System.Windows.Forms.Label();
            this.Txt_IP = new System.Windows.Forms.TextBox();
            this.Lbl_Port = new System.Windows.Forms.Label();
            this.Num_Port = new System.Windows.Forms.NumericUpDown();
            this.Pnl_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Sale = new System.Windows.Forms.Button();
            this.Btn_ManualSale = new System.Windows.Forms.Button();
            this.Btn_TokenSale = new System.Windows.Forms.Button();
            this.Btn_Void = new System.Windows.Forms.Button();
            this.Btn_TipAdj = new System.Windows.Forms.Button();
            this.Btn_ForceSale = new System.Windows.Forms.Button();
            this.Btn_AdditionalAuth = new System.Windows.Forms.Button();
            this.Btn_ConfigMgmt = new System.Windows.Forms.Button();
            this.Btn_Info = new System.Windows.Forms.Button();
            this.Btn_SystemMgmt = new System.Windows.Forms.Button();
            this.Btn_Parameter = new System.Windows.Forms.Button();
            this.Grid_Txn = new System.Windows.Forms.DataGridView();
            this.Col_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_CmdId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Req = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Resp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Txt_Log = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Port)).BeginInit();
            this.Pnl_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Txn)).BeginInit();
            this.SuspendLayout();
            // 
            // Lbl_IP
            // 
            this.Lbl_IP.AutoSize = true;
            this.Lbl_IP.Location = new System.Drawing.Point(12, 15);
            this.Lbl_IP.Name = "Lbl_IP";
            this.Lbl_IP.Text = "Service IP";
            // 
            // Txt_IP
            // 
            this.Txt_IP.Location = new System.Drawing.Point(100, 12);
            this.Txt_IP.Name = "Txt_IP";
            this.Txt_IP.Size = new System.Drawing.Size(160, 22);
            this.Txt_IP.Text = "127.0.0.1";
            // 
            // Lbl_Port
            // 
            this.Lbl_Port.AutoSize = true;
            this.Lbl_Port.Location = new System.Drawing.Point(280, 15);
            this.Lbl_Port.Name = "Lbl_Port";
            this.Lbl_Port.Text = "Port";
            // 
            // Num_Port
            // 
            this.Num_Port.Location = new System.Drawing.Point(330, 12);
            this.Num_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Num_Port.Name = "Num_Port";
            this.Num_Port.Size = new System.Drawing.Size(90, 22);
            this.Num_Port.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // Pnl_Buttons
            // 
            this.Pnl_Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Buttons.Controls.Add(this.Btn_Sale);
            this.Pnl_Buttons.Controls.Add(this.Btn_ManualSale);
            this.Pnl_Buttons.Controls.Add(this.Btn_TokenSale);
            this.Pnl_Buttons.Controls.Add(this.Btn_Void);
            this.Pnl_Buttons.Controls.Add(this.Btn_TipAdj);
            this.Pnl_Buttons.Controls.Add(this.Btn_ForceSale);
            this.Pnl_Buttons.Controls.Add(this.Btn_AdditionalAuth);
            this.Pnl_Buttons.Controls.Add(this.Btn_ConfigMgmt);
            this.Pnl_Buttons.Controls.Add(this.Btn_Info);
            this.Pnl_Buttons.Controls.Add(this.Btn_SystemMgmt);
            this.Pnl_Buttons.Controls.Add(this.Btn_Parameter);
            this.Pnl_Buttons.Location = new System.Drawing.Point(12, 44);
            this.Pnl_Buttons.Name = "Pnl_Buttons";
            this.Pnl_Buttons.Size = new System.Drawing.Size(860, 110);
            // 
            // Buttons, one per dialog
            // 
            this.Btn_Sale.Size = new System.Drawing.Size(150, 30);
            this.Btn_Sale.Text = "Sale / Auth";
            this.Btn_Sale.Click += new System.EventHandler(this.Btn_Sale_Click);
            this.Btn_ManualSale.Size = new System.Drawing.Size(150, 30);
            this.Btn_ManualSale.Text = "Manual Sale";
            this.Btn_ManualSale.Click += new System.EventHandler(this.Btn_ManualSale_Click);
            this.Btn_TokenSale.Size = new System.Drawing.Size(150, 30);
            this.Btn_TokenSale.Text = "Token Sale";
            this.Btn_TokenSale.Click += new System.EventHandler(this.Btn_TokenSale_Click);
            this.Btn_Void.Size = new System.Drawing.Size(150, 30);
            this.Btn_Void.Text = "Void";
            this.Btn_Void.Click += new System.EventHandler(this.Btn_Void_Click);
            this.Btn_TipAdj.Size = new System.Drawing.Size(150, 30);
            this.Btn_TipAdj.Text = "Tip Adjustment";
            this.Btn_TipAdj.Click += new System.EventHandler(this.Btn_TipAdj_Click);
            this.Btn_ForceSale.Size = new System.Drawing.Size(150, 30);
            this.Btn_ForceSale.Text = "Force Sale";
            this.Btn_ForceSale.Click += new System.EventHandler(this.Btn_ForceSale_Click);
            this.Btn_AdditionalAuth.Size = new System.Drawing.Size(150, 30);
            this.Btn_AdditionalAuth.Text = "Additional Auth";
            this.Btn_AdditionalAuth.Click += new System.EventHandler(this.Btn_AdditionalAuth_Click);
            this.Btn_ConfigMgmt.Size = new System.Drawing.Size(150, 30);
            this.Btn_ConfigMgmt.Text = "Config Mgmt";
            this.Btn_ConfigMgmt.Click += new System.EventHandler(this.Btn_ConfigMgmt_Click);
            this.Btn_Info.Size = new System.Drawing.Size(150, 30);
            this.Btn_Info.Text = "Setup / Get Info";
            this.Btn_Info.Click += new System.EventHandler(this.Btn_Info_Click);
            this.Btn_SystemMgmt.Size = new System.Drawing.Size(150, 30);
            this.Btn_SystemMgmt.Text = "System Mgmt";
            this.Btn_SystemMgmt.Click += new System.EventHandler(this.Btn_SystemMgmt_Click);
            this.Btn_Parameter.Size = new System.Drawing.Size(150, 30);
            this.Btn_Parameter.Text = "Parameters";
            this.Btn_Parameter.Click += new System.EventHandler(this.Btn_Parameter_Click);
            // 
            // Grid_Txn
            // 
            this.Grid_Txn.AllowUserToAddRows = false;
            this.Grid_Txn.AllowUserToDeleteRows = false;
            this.Grid_Txn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid_Txn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Time,
            this.Col_CmdId,
            this.Col_Req,
            this.Col_Status,
            this.Col_Resp});
            this.Grid_Txn.Location = new System.Drawing.Point(12, 160);
            this.Grid_Txn.Name = "Grid_Txn";
            this.Grid_Txn.ReadOnly = true;
            this.Grid_Txn.Size = new System.Drawing.Size(860, 200);
            // 
            // Columns
            // 
            this.Col_Time.HeaderText = "Time";
            this.Col_Time.Name = "Col_Time";
            this.Col_Time.Width = 80;
            this.Col_CmdId.HeaderText = "CmdId / TxnType";
            this.Col_CmdId.Name = "Col_CmdId";
            this.Col_CmdId.Width = 130;
            this.Col_Req.HeaderText = "Request";
            this.Col_Req.Name = "Col_Req";
            this.Col_Req.Width = 250;
            this.Col_Status.HeaderText = "Status";
            this.Col_Status.Name = "Col_Status";
            this.Col_Status.Width = 130;
            this.Col_Resp.HeaderText = "Response";
            this.Col_Resp.Name = "Col_Resp";
            this.Col_Resp.Width = 250;
            // 
            // Txt_Log
            // 
            this.Txt_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Log.Location = new System.Drawing.Point(12, 366);
            this.Txt_Log.Multiline = true;
            this.Txt_Log.Name = "Txt_Log";
            this.Txt_Log.ReadOnly = true;
            this.Txt_Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Txt_Log.Size = new System.Drawing.Size(860, 286);
            this.Txt_Log.WordWrap = false;
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(884, 664);
            this.Controls.Add(this.Txt_Log);
            this.Controls.Add(this.Grid_Txn);
            this.Controls.Add(this.Pnl_Buttons);
            this.Controls.Add(this.Num_Port);
            this.Controls.Add(this.Lbl_Port);
            this.Controls.Add(this.Txt_IP);
            this.Controls.Add(this.Lbl_IP);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "V-UPE Test Client";
            ((System.ComponentModel.ISupportInitialize)(this.Num_Port)).EndInit();
            this.Pnl_Buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Txn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lbl_IP;
        public System.Windows.Forms.TextBox Txt_IP;
        private System.Windows.Forms.Label Lbl_Port;
        public System.Windows.Forms.NumericUpDown Num_Port;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Buttons;
        private System.Windows.Forms.Button Btn_Sale;
        private System.Windows.Forms.Button Btn_ManualSale;
        private System.Windows.Forms.Button Btn_TokenSale;
        private System.Windows.Forms.Button Btn_Void;
        private System.Windows.Forms.Button Btn_TipAdj;
        private System.Windows.Forms.Button Btn_ForceSale;
        private System.Windows.Forms.Button Btn_AdditionalAuth;
        private System.Windows.Forms.Button Btn_ConfigMgmt;
        private System.Windows.Forms.Button Btn_Info;
        private System.Windows.Forms.Button Btn_SystemMgmt;
        private System.Windows.Forms.Button Btn_Parameter;
        public System.Windows.Forms.DataGridView Grid_Txn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_CmdId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Req;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Resp;
        public System.Windows.Forms.TextBox Txt_Log;
    }
}

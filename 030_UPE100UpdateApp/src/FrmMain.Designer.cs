namespace UPE100UpdateApp
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Lbl_Status = new System.Windows.Forms.Label();
            this.TimerClose = new System.Windows.Forms.Timer(this.components);
            this.Btn_Copy = new System.Windows.Forms.Button();
            this.Txt_Result = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Lbl_Status
            // 
            this.Lbl_Status.Dock = System.Windows.Forms.DockStyle.Top;
            this.Lbl_Status.Font = new System.Drawing.Font("新細明體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Lbl_Status.ForeColor = System.Drawing.Color.Maroon;
            this.Lbl_Status.Location = new System.Drawing.Point(0, 0);
            this.Lbl_Status.Name = "Lbl_Status";
            this.Lbl_Status.Size = new System.Drawing.Size(727, 71);
            this.Lbl_Status.TabIndex = 0;
            this.Lbl_Status.Text = "Initializing...";
            this.Lbl_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_Status.Click += new System.EventHandler(this.Lbl_Status_Click);
            // 
            // TimerClose
            // 
            this.TimerClose.Interval = 3000;
            this.TimerClose.Tick += new System.EventHandler(this.TimerClose_Tick);
            // 
            // Btn_Copy
            // 
            this.Btn_Copy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Btn_Copy.Font = new System.Drawing.Font("新細明體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn_Copy.Location = new System.Drawing.Point(0, 373);
            this.Btn_Copy.Name = "Btn_Copy";
            this.Btn_Copy.Size = new System.Drawing.Size(727, 48);
            this.Btn_Copy.TabIndex = 2;
            this.Btn_Copy.Text = "Copy to clipboard";
            this.Btn_Copy.UseVisualStyleBackColor = true;
            this.Btn_Copy.Click += new System.EventHandler(this.Btn_Copy_Click);
            // 
            // Txt_Result
            // 
            this.Txt_Result.BackColor = System.Drawing.SystemColors.Info;
            this.Txt_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Result.Location = new System.Drawing.Point(0, 71);
            this.Txt_Result.Multiline = true;
            this.Txt_Result.Name = "Txt_Result";
            this.Txt_Result.ReadOnly = true;
            this.Txt_Result.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Txt_Result.Size = new System.Drawing.Size(727, 302);
            this.Txt_Result.TabIndex = 3;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 421);
            this.Controls.Add(this.Txt_Result);
            this.Controls.Add(this.Btn_Copy);
            this.Controls.Add(this.Lbl_Status);
            this.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "V-UPE Program Update";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Lbl_Status;
        private System.Windows.Forms.Timer TimerClose;
        private System.Windows.Forms.Button Btn_Copy;
        private System.Windows.Forms.TextBox Txt_Result;
    }
}

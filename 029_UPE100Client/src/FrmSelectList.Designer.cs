namespace UPE100Client
{
    partial class FrmSelectList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox Grp_List;
        private System.Windows.Forms.DataGridView Grid_List;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SelectItem;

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
            this.Grp_List = new System.Windows.Forms.GroupBox();
            this.Grid_List = new System.Windows.Forms.DataGridView();
            this.Col_SelectItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grp_List.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_List)).BeginInit();
            this.SuspendLayout();
            // 
            // Grp_List
            // 
            this.Grp_List.Controls.Add(this.Grid_List);
            this.Grp_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_List.Location = new System.Drawing.Point(0, 0);
            this.Grp_List.Name = "Grp_List";
            this.Grp_List.Size = new System.Drawing.Size(264, 297);
            this.Grp_List.TabIndex = 0;
            this.Grp_List.TabStop = false;
            this.Grp_List.Text = " Select List ";
            // 
            // Grid_List
            // 
            this.Grid_List.AllowUserToAddRows = false;
            this.Grid_List.AllowUserToDeleteRows = false;
            this.Grid_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_SelectItem});
            this.Grid_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_List.Location = new System.Drawing.Point(3, 23);
            this.Grid_List.Name = "Grid_List";
            this.Grid_List.RowTemplate.Height = 24;
            this.Grid_List.Size = new System.Drawing.Size(258, 271);
            this.Grid_List.TabIndex = 0;
            this.Grid_List.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_List_CellClick);
            // 
            // Col_SelectItem
            // 
            this.Col_SelectItem.HeaderText = "Select Item";
            this.Col_SelectItem.Name = "Col_SelectItem";
            this.Col_SelectItem.ReadOnly = true;
            this.Col_SelectItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_SelectItem.Width = 200;
            // 
            // FrmSelectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 297);
            this.Controls.Add(this.Grp_List);
            this.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmSelectList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Please Select";
            this.Load += new System.EventHandler(this.FrmSelectList_Load);
            this.Grp_List.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_List)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

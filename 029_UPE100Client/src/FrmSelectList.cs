/*
 * Shows the strings in ItemList as rows of a one-column grid and closes as soon as a cell is
 * clicked, returning OK with the clicked text in SelectItem.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
 

namespace UPE100Client
{
    public partial class FrmSelectList : Form
    {
        /// <summary>
        /// Read only in Load, so it must be set before the form is shown; each entry becomes one
        /// row, in order.
        /// </summary>
        public string[] ItemList { get; set; }
        public string SelectItem { get; set; }


        public FrmSelectList()
        {
            InitializeComponent();
        }

        private void FrmSelectList_Load(object sender, EventArgs e)
        {
            if (ItemList == null)
            {
                return;
            }

            if (ItemList.Length == 0)
            {
                return;
            }

            //Set List.
            Grid_List.RowCount = ItemList.Length;

            for (int i = 0; i < Grid_List.RowCount ; i++)
            {
                Grid_List.Rows[i].Cells["Col_SelectItem"].Value = ItemList[i];
            }
        }

        private void Grid_List_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Grid_List.RowCount == 0)
            {
                this.DialogResult = DialogResult.Cancel;
            }

            // Header clicks report an index of -1; they are ignored and the dialog stays open.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            //Return Selected Item.
            SelectItem = Grid_List.Rows[e.RowIndex].Cells["Col_SelectItem"].Value.ToString();
            // On a modal dialog, setting DialogResult closes the form.
            this.DialogResult = DialogResult.OK;
        }

    }
}

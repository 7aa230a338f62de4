/*
 * Radio-button dialog choosing one system or peripheral query; the caller checks the public
 * buttons after OK, with Get System Version preselected.
 */
using System;
using System.Windows.Forms;

namespace UPE100Client
{
    public partial class FrmTxnInfo : Form
    {
        public FrmTxnInfo()
        {
            InitializeComponent();
        }

        private void FrmTxnInfo_Load(object sender, EventArgs e)
        {

        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            
        }
    }
}

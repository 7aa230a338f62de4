/*
 * Force-sale entry dialog; the caller reads its public amount, tip, currency, invoice and
 * authorization fields after OK.
 */
using System;
using System.Windows.Forms;

namespace UPE100Client
{
    public partial class FrmTxnForceSale : Form
    {
        public FrmTxnForceSale()
        {
            InitializeComponent();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            
        }
    }
}

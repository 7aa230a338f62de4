/*
 * Tip-adjustment dialog exposing transaction, amount, tip and invoice inputs as public fields.
 */
using System.Windows.Forms;

namespace UPE100Client
{
    public partial class FrmTxnTipAdj : Form
    {
        public FrmTxnTipAdj()
        {
            InitializeComponent();
        }
    }
}

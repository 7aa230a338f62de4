/*
 * Dialog whose public ID and token-type text boxes the caller reads after OK closes it.
 */
using System.Windows.Forms;

namespace UPE100Client
{
    public partial class FrmTxnConfigMgmt : Form
    {
        public FrmTxnConfigMgmt()
        {
            InitializeComponent();
        }
    }
}

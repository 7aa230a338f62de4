#region Using Directives

using System.Windows.Forms;

#endregion

namespace UPE100Client
{
    public partial class FrmTxnVoid : Form
    {
        #region Constructor

        /// <summary>
        /// OK and Cancel close the dialog through their DialogResult; Txt_TransactionID is the only
        /// public field.
        /// </summary>
        public FrmTxnVoid()
        {
            InitializeComponent();
        }//end constructor

        #endregion
    }//end class FrmTxnVoid
}//end namespace UPE100Client

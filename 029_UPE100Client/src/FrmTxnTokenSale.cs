/*
 * Ties the enabled state of the health-care inputs to one check box, applying it when the form
 * loads and again on every change of that box.
 */
#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace UPE100Client
{
    public partial class FrmTxnTokenSale : Form
    {
        #region Private Properties

        /// <summary>
        /// Write-only switch; the check box itself sits outside this list, so the section can
        /// always be turned back on.
        /// </summary>
        private bool HealthCareEnable
        {
            set
            {
                Cbo_AccType.Enabled = value;
                Num_PrescriptionAmt.Enabled = value;
                Num_VisionAmt.Enabled = value;
                Num_DentalAmt.Enabled = value;
                Num_ClinicAmt.Enabled = value;
                Cbo_QualifiedIIAS.Enabled = value;
                Txt_CustomerID.Enabled = value;
            }
        }

        #endregion

        #region Constructor

        public FrmTxnTokenSale()
        {
            InitializeComponent();
        }//end constructor

        #endregion

        #region Events

        private void FrmTxnTokenSale_Load(object sender, EventArgs e)
        {
            // Both lists are drop-down only, so they would start blank without a selection; index
            // 0 picks FSA and YES.
            Cbo_AccType.SelectedIndex = 0;
            Cbo_QualifiedIIAS.SelectedIndex = 0;
            // CheckedChanged does not fire for the starting state, so it is applied here; the box
            // starts unchecked, leaving the section disabled.
            HealthCareEnable = Chk_HealthCare.Checked;
        }//end FrmTxnTokenSale_Load

        private void Chk_HealthCare_CheckedChanged(object sender, EventArgs e)
        {
            HealthCareEnable = Chk_HealthCare.Checked;
        }//end Chk_HealthCare_CheckedChanged

        private void Btn_OK_Click(object sender, EventArgs e)
        {

        }//end Btn_OK_Click

        #endregion
    }//end class FrmTxnTokenSale
}//end namespace UPE100Client

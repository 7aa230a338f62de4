/*
 * Dialog for entering a manual card sale, with an optional healthcare section whose inputs are
 * enabled or disabled together by a checkbox. On load it selects the first entry of both
 * dropdowns, checks the manual data-source option and syncs the healthcare inputs to the checkbox.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace UPE100Client
{
    public partial class FrmTxnManualSale : Form
    {
        public FrmTxnManualSale()
        {
            InitializeComponent();

            
        }

        private void FrmTxnManualSale_Load(object sender, EventArgs e)
        {
            Cbo_AccType.SelectedIndex = 0;
            Cbo_QualifiedIIAS.SelectedIndex = 0;
            // Needed at load because CheckedChanged fires only on a change, so the healthcare
            // inputs would otherwise stay enabled while the box starts unchecked.
            HealthCareEnable = Chk_HealthCare.Checked;
            rb_manual.Checked = true;
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
        }
        private void Chk_HealthCare_CheckedChanged(object sender, EventArgs e)
        {
            HealthCareEnable = Chk_HealthCare.Checked;  
        }
        /// <summary>
        /// Write-only. Toggles Enabled on the healthcare inputs but leaves their values, so
        /// disabled fields keep what was entered.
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
    }
}

/*
 * Collects sale or authorization input, with a health-care group whose fields are switched on or
 * off together by one checkbox. Loading picks the first entry of both combo boxes and matches the
 * fields to the checkbox, and each later checkbox change matches them again; callers read the
 * public input fields.
 */
using System;
using System.Windows.Forms;

namespace UPE100Client
{
    public partial class FrmTxnSale : Form
    {
        /// <summary>
        /// Write-only; it toggles the health-care inputs but leaves their group box and labels
        /// enabled.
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

        public FrmTxnSale()
        {
            InitializeComponent();
        }

        private void FrmTxnSale_Load(object sender, EventArgs e)
        {
            Cbo_AccType.SelectedIndex = 0;
            Cbo_QualifiedIIAS.SelectedIndex = 0;
            HealthCareEnable = Chk_HealthCare.Checked;
        }

        private void Chk_HealthCare_CheckedChanged(object sender, EventArgs e)
        {
            HealthCareEnable = Chk_HealthCare.Checked;
        }


        private void Btn_OK_Click(object sender, EventArgs e)
        {
           
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
           
        }


    }
}

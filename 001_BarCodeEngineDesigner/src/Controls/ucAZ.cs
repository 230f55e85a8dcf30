/*
 * Edits the Aztec settings held in the shared Globals.bcd: module size, EC-plus characters and
 * error correction. LoadData must run first. It stores the barcode info, copies Globals.bcd.m_az
 * into lbcd and fills the spinners, showing module size in millimetres for the printer resolution.
 * Editing a spinner only flags the Apply button. OnApplyPressed runs ApplyChanges, which writes
 * the values back, and then raises ApplyPressed. The Default button fetches engine defaults for
 * the current barcode ID and applies them at once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Utils;
using BarCodeEngine.Designer.Events;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucAZ : ucBase
    {
        BARCODEINFO bi;
        BARCODEDATA_AZ lbcd;

        public ucAZ()
        {
            InitializeComponent();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            // For any type other than BARCODE_AZTEC nothing is bound, and lbcd keeps whatever it
            // held before.
            if (bi.m_nBarCodeType == BarCodeEngine.Wrapper.eBarCodeTypes.BARCODE_AZTEC)
            {
                lbcd = Globals.bcd.m_az;
                txtModuleSize.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(eMeasureTypes.MT_mm);
                // The minimum increment for this resolution is both the floor and the step, so the
                // spinner can never go below one step.
                decimal mi = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, eMeasureTypes.MT_mm);
                txtModuleSize.Properties.MinValue = mi;
                txtModuleSize.Properties.Increment = mi;
                BindValuesToControls();
            }
        }
        private void BindValuesToControls()
        {
            txtModuleSize.Value = AppUtils.Get_mm(lbcd.m_nModuleSize,lbcd.m_mbcp.m_nPrinterResolution);
            txtCheckCodewords.Value = lbcd.m_nECPlusCharacters;
            txtECC.Value = lbcd.m_nErrorCorrection;
            // Setting the spinner values fires their EditValueChanged handlers, which mark Apply
            // as pending. This call comes last so that the freshly loaded values do not look like
            // unsaved edits.
            Globals.ShowApply(btnApply, false, this);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            // The millimetre value is converted back using the same printer resolution. The
            // designer keeps check codewords between 3 and 5 and ECC at most 99 as whole numbers,
            // so Convert.ToInt32 receives integers.
            lbcd.m_nModuleSize = AppUtils.Get_pix_from_mm(txtModuleSize.Value, lbcd.m_mbcp.m_nPrinterResolution);
            lbcd.m_nECPlusCharacters = Convert.ToInt32(txtCheckCodewords.Value);
            lbcd.m_nErrorCorrection = Convert.ToInt32(txtECC.Value);
            // The edited lbcd is stored back into Globals.bcd.m_az so that the shared data holds
            // the new values.
            Globals.bcd.m_az = lbcd;
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Changes are written before ApplyPressed is raised, so subscribers already see the
            // updated Globals.bcd.
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);
            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }

        public event ApplyPressedEventHandler ApplyPressed;

        private void btnDefault_Click(object sender, EventArgs e)
        {
            BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.BARCODE_NULL);
            // GetDefaultParameters fills bcd by ref for the current barcode ID. If it returns
            // false, an error is shown and lbcd is left unchanged.
            if (Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID) == false)
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lbcd.m_nModuleSize = bcd.m_az.m_nModuleSize;
            lbcd.m_nECPlusCharacters = bcd.m_az.m_nECPlusCharacters;
            lbcd.m_nErrorCorrection = bcd.m_az.m_nErrorCorrection;
            BindValuesToControls();
            // Defaults are committed immediately, without a separate Apply click.
            OnApplyPressed(EventArgs.Empty);
        }

        private void txtModuleSize_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtECC_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtCheckCodewords_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

    }
}

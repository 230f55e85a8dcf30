/*
 * An editor panel for the module width and height of a 16K barcode. LoadData keeps the barcode
 * info and, only for the bct_16K type, takes the 16K data from Globals.bcd, sets the editors'
 * unit, minimum and step, and fills them. Edits and the link checkbox mark the Apply button as
 * pending through Globals.ShowApply. Apply, and Default after it loads defaults, write the sizes
 * back to Globals.bcd.m_16k and then raise ApplyPressed. LoadData must run first, since the other
 * handlers read bi and lbcd.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;

namespace BarCodeEngine.Designer.Controls
{
    /// <summary>
    /// 16K barcode settings form.
    /// </summary>
    public partial class uc16K : ucBase
    {
        /// <summary>
        /// Apply button pressed event.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;

        private BARCODEINFO bi;
        private BARCODEDATA_16K lbcd;

        /// <summary>
        /// Initializes a new instance of the <see cref="uc16K"/> class.
        /// </summary>
        public uc16K()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the specified data.
        /// </summary>
        /// <param name="bi">The bi.</param>
        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_16K)
            {
                lbcd = Globals.bcd.m_16k;
                // Replaces the designer's four-decimal format with three decimals followed by the
                // unit of the current measure type.
                txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                // One value, derived from printer resolution and measure type, serves as both the
                // floor and the spin step of both editors.
                decimal min = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                txtModuleWidth.Properties.MinValue = min;
                txtModuleWidth.Properties.Increment = min;
                txtModuleHeight.Properties.MinValue = min;
                txtModuleHeight.Properties.Increment = min;
                
                BindValuesToControls();
            }
        }

        private void BindValuesToControls()
        {
            txtModuleWidth.Value = Convert.ToDecimal(lbcd.m_dModuleSizeX);
            txtModuleHeight.Value = Convert.ToDecimal(lbcd.m_dModuleSizeY);
            // Setting Value and Checked fires the change handlers, which mark Apply as pending, so
            // the reset on the next line must come after them.
            chkSame1.Checked = (txtModuleWidth.Value == txtModuleHeight.Value);

            Globals.ShowApply(btnApply, false, this);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Applies the changes.
        /// </summary>
        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_16k.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_dModuleSizeX = Convert.ToDouble(txtModuleWidth.Value);
            lbcd.m_dModuleSizeY = Convert.ToDouble(txtModuleHeight.Value);
            Globals.bcd.m_16k = lbcd;
        }

        /// <summary>
        /// Called when [apply pressed].
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Globals are updated before subscribers are notified, so handlers of ApplyPressed
            // read the new sizes.
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);
            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // An empty container that GetDefaultParameters fills for this barcode's ID; on failure
            // an error box is shown and nothing changes.
            BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);

            if (!Globals.bce.GetDefaultParameters(ref bcd, this.bi.m_nBarCodeID))
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the two module sizes are taken from the defaults; the rest of lbcd stays as
            // loaded.
            this.lbcd.m_dModuleSizeX = bcd.m_16k.m_dModuleSizeX;
            this.lbcd.m_dModuleSizeY = bcd.m_16k.m_dModuleSizeY;

            BindValuesToControls();

            // Defaults are applied at once, without a separate Apply click.
            OnApplyPressed(EventArgs.Empty);
        }

        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            // While linked, height is locked and copied from width, for example a width of 0.500
            // sets height to 0.500.
            txtModuleHeight.Enabled = !chkSame1.Checked;
            if (chkSame1.Checked)
            {
                txtModuleHeight.Value = txtModuleWidth.Value;
            }
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (chkSame1.Checked)
            {
                // Keeps height mirroring width while the two are linked.
                txtModuleHeight.Value = txtModuleWidth.Value;
            }
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }
    }
}

/*
 * Edits the SC barcode parameters held in Globals.bcd.m_sc. LoadData keeps the barcode info and,
 * for bct_SC only, copies the shared settings into lbcd, fills the error-correction list, sets
 * unit-aware spin limits and binds the values. Every edit shows the Apply button, and applying
 * writes the control values into lbcd, stores it back in Globals.bcd.m_sc, hides Apply and raises
 * ApplyPressed. LoadData with an SC barcode must run first, because ApplyChanges and the defaults
 * button use lbcd and bi.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucSC : BarCodeEngine.Designer.Controls.ucBase
    {
        /// <summary>
        /// Static, so all instances share one list. It starts with the Auto entry mapped to 0, and
        /// LoadECL adds the rest.
        /// </summary>
        private static Dictionary<string, int> ecl = new Dictionary<string, int>() { { BarCodeEngine.Designer.Properties.Resources.Auto, 0 } };

        private Wrapper.BARCODEINFO bi;
        private Wrapper.BARCODEDATA_SC lbcd;

        public event Events.ApplyPressedEventHandler ApplyPressed;

        public ucSC()
        {
            InitializeComponent();

        }

        public void LoadData(Wrapper.BARCODEINFO bi)
        {
            this.bi = bi;

            // Only the bct_SC type loads anything. For other types lbcd is not set and the controls
            // keep their values.
            if (bi.m_nBarCodeType == Wrapper.eBarCodeTypes.bct_SC)
            {
                lbcd = Globals.bcd.m_sc;
                LoadECL();

                txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                // Minimum and step size come from the printer resolution, in the displayed unit.
                decimal minValue = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                txtModuleWidth.Properties.MinValue = minValue;
                txtModuleWidth.Properties.Increment = minValue;
                txtModuleHeight.Properties.MinValue = minValue;
                txtModuleHeight.Properties.Increment = minValue;

                BindValuesToControls();
            }
        }

        private void BindValuesToControls()
        {
            txtModuleWidth.Value = Convert.ToDecimal(lbcd.m_dModuleSizeX);
            txtModuleHeight.Value = Convert.ToDecimal(lbcd.m_dModuleSizeY);
            txtNoOfPackets.Value = lbcd.m_nNumberOfPacketsPerRow;
            // The edit value is an int so that it matches the Value member of the lookup list. The
            // stored double is rounded by Convert.ToInt32.
            leECL.EditValue = Convert.ToInt32(lbcd.m_dErrorCorrection);
            
            // Checked only when the height is exactly three times the width, for example 0.5 and
            // 1.5. Apply is hidden afterwards because setting the values above raised the
            // EditValueChanged handlers, which had shown it.
            chkSame1.Checked = 3*this.txtModuleWidth.Value == this.txtModuleHeight.Value;
            Globals.ShowApply(this.btnApply, false, this);
        }

        private void LoadECL()
        {
            // Adds keys "4" to "98" with matching int values. The ContainsKey check lets repeated
            // loads skip entries already in the shared dictionary without throwing.
            for (int x = 4; x < 99; x++)
            {
                if (!ecl.ContainsKey(x.ToString()))
                {
                    ecl.Add(x.ToString(), x);
                }
            }

            // Projects to Key/Value pairs to match the DisplayMember "Key" and ValueMember "Value"
            // set in InitializeComponent.
            this.leECL.Properties.DataSource = (from x in ecl select new { Key = x.Key, Value = x.Value });
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_sc.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_dModuleSizeX = System.Convert.ToDouble(this.txtModuleWidth.Value);
            lbcd.m_dModuleSizeY = System.Convert.ToDouble(this.txtModuleHeight.Value);
            lbcd.m_nNumberOfPacketsPerRow = System.Convert.ToInt32(this.txtNoOfPackets.Value);
            // A null edit value converts to 0, the same value as Auto.
            lbcd.m_dErrorCorrection = System.Convert.ToDouble(this.leECL.EditValue);
          
            Globals.bcd.m_sc = lbcd;
        }

        /// <summary>
        /// Commits first and then hides Apply, so listeners see the stored settings.
        /// </summary>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            ApplyChanges();
            Globals.ShowApply(this.btnApply, false, this);

            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);

            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // On failure an error is shown and nothing changes.
            Wrapper.BARCODEDATA bcdNew = new Wrapper.BARCODEDATA(Wrapper.eBarCodeTypes.bct_Unknown);
            if (!Globals.bce.GetDefaultParameters(ref bcdNew, this.bi.m_nBarCodeID))
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only these four fields are reset, and m_mbcp is kept.
            lbcd.m_dModuleSizeX = bcdNew.m_sc.m_dModuleSizeX;
            lbcd.m_dModuleSizeY = bcdNew.m_sc.m_dModuleSizeY;
            lbcd.m_nNumberOfPacketsPerRow = bcdNew.m_sc.m_nNumberOfPacketsPerRow;
            lbcd.m_dErrorCorrection = bcdNew.m_sc.m_dErrorCorrection;

            BindValuesToControls();
            // The defaults are committed at once, without waiting for Apply.
            OnApplyPressed(EventArgs.Empty);
        }

        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            // While linked, the height cannot be edited and is forced to three times the width.
            this.txtModuleHeight.Enabled = !this.chkSame1.Checked;
            if (this.chkSame1.Checked)
            {
                this.txtModuleHeight.Value = 3 * this.txtModuleWidth.Value;
            }
        }

        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (this.chkSame1.Checked)
            {
                // Keeps the 3:1 ratio in step, so a width of 0.4 sets the height to 1.2.
                this.txtModuleHeight.Value = 3 * this.txtModuleWidth.Value;
            }

            Globals.ShowApply(this.btnApply, true, this);
        }

        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }

        private void chkSame1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }

        private void leECL_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }

        private void txtNoOfPackets_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }
    }
}

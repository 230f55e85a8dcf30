/*
 * Edits the composite-code settings held in Globals.bcd.m_cc. LoadData copies them into the
 * editors, ApplyChanges writes the editors back, and OnApplyPressed both applies them and raises
 * ApplyPressed for listeners. Two static tables feed the lookup editors; each entry shows a text
 * key and stores an enum value. Any editor change reveals the Apply button through
 * Globals.ShowApply, and binding or applying hides it again. LoadData must run first, because the
 * other methods read bi and lbcd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Wrapper;
using DevExpress.XtraEditors.Controls;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucCC : ucBase
    {
        /// <summary>
        /// Kept from LoadData so the defaults button can request parameters by this barcode's ID.
        /// </summary>
        BARCODEINFO bi;
        /// <summary>
        /// Working CC data, taken from Globals.bcd.m_cc in LoadData and stored back there by
        /// ApplyChanges; it stays unset if LoadData was given another barcode type.
        /// </summary>
        BARCODEDATA_CC lbcd;

        public event ApplyPressedEventHandler ApplyPressed;

        /// <summary>
        /// Channel counts 3 to 9 plus a localized Auto entry; the lookup shows the key, while
        /// EditValue holds the enum.
        /// </summary>
        private static Dictionary<string, eCC_ChanelNumber> codeno = new Dictionary<string, eCC_ChanelNumber>()
        {
            {"3", eCC_ChanelNumber.eChannel3},
            {"4", eCC_ChanelNumber.eChannel4},
            {"5", eCC_ChanelNumber.eChannel5},
            {"6", eCC_ChanelNumber.eChannel6},
            {"7", eCC_ChanelNumber.eChannel7},
            {"8", eCC_ChanelNumber.eChannel8},
            {"9", eCC_ChanelNumber.eChannel9},
            {Properties.Resources.Auto, eCC_ChanelNumber.eChannelAuto}
        };

        private static Dictionary<string, eCC_FinderPatternType> startbars = new Dictionary<string, eCC_FinderPatternType>()
        {
            {Properties.Resources.Bars, eCC_FinderPatternType.eFiveBarFinderPattern},
            {Properties.Resources.Bars1, eCC_FinderPatternType.eNineBarFinderPattern},
            {Properties.Resources.No, eCC_FinderPatternType.eNoFinderPattern }
        };

        public ucCC()
        {
            InitializeComponent();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            // For any other barcode type, the editors and lbcd are left untouched.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_CC)
            {
                this.lbcd = Globals.bcd.m_cc;
                LoadCodeNo();
                LoadStartBars();

                txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(this.lbcd.m_mbcp.m_nMeasureType); ;
                txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(this.lbcd.m_mbcp.m_nMeasureType);

                // The spin editors' minimum and step both follow the printer resolution and the
                // unit, replacing the fixed limits set in the designer.
                decimal min_val = GlobalConsts.GetMinIncrement(this.lbcd.m_mbcp.m_nPrinterResolution, this.lbcd.m_mbcp.m_nMeasureType);
                txtModuleWidth.Properties.MinValue = min_val;
                txtModuleWidth.Properties.Increment = min_val;
                txtModuleHeight.Properties.MinValue = min_val;
                txtModuleHeight.Properties.Increment = min_val;

                BindValuesToControls();
            }
        }

        private void BindValuesToControls()
        {
            txtModuleWidth.Value = Convert.ToDecimal(this.lbcd.m_dModuleSizeX);
            txtModuleHeight.Value = Convert.ToDecimal(this.lbcd.m_dModuleSizeY);
            leCodeNo.EditValue = this.lbcd.m_eChannelNumber;
            leStartBars.EditValue = this.lbcd.m_eFinderPatternType;
            // The box is ticked only when the loaded height is exactly ten times the width, for
            // example width 0.330 and height 3.300.
            chkSame1.Checked = ((10 * txtModuleWidth.Value) == txtModuleHeight.Value);
            // Setting the editor values above fires their change handlers, which show Apply; this
            // call hides it again, so it must stay last.
            Globals.ShowApply(btnApply, false, this);
        }

        private void LoadCodeNo()
        {
            leCodeNo.Properties.DataSource = codeno.Select(x => new { Key = x.Key, Value = x.Value }).ToList();
        }

        private void LoadStartBars()
        {
            leStartBars.Properties.DataSource = startbars.Select(x => new { Key = x.Key, Value = x.Value }).ToList();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            this.OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            this.lbcd.m_mbcp = Globals.bcd.m_cc.m_mbcp; // the shared settings as they are now, not as loaded
            this.lbcd.m_dModuleSizeX = Convert.ToDouble(txtModuleWidth.Value);
            this.lbcd.m_dModuleSizeY = Convert.ToDouble(txtModuleHeight.Value);
            // The lookups use Value as ValueMember, so EditValue is the enum itself and can be
            // cast directly.
            this.lbcd.m_eChannelNumber = (eCC_ChanelNumber)leCodeNo.EditValue;
            this.lbcd.m_eFinderPatternType = (eCC_FinderPatternType)leStartBars.EditValue;
            // Writing back replaces the shared CC data with the edited one.
            Globals.bcd.m_cc = lbcd;
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
            this.ApplyChanges();
            Globals.ShowApply(btnApply, false, this);

            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Defaults are fetched into a fresh structure for this barcode's ID; on failure an
            // error box is shown and the current values stay as they are.
            BARCODEDATA bd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            if (!Globals.bce.GetDefaultParameters(ref bd, this.bi.m_nBarCodeID))
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            this.lbcd.m_dModuleSizeX = bd.m_cc.m_dModuleSizeX;
            this.lbcd.m_dModuleSizeY = bd.m_cc.m_dModuleSizeY;
            this.lbcd.m_eChannelNumber = bd.m_cc.m_eChannelNumber;
            this.lbcd.m_eFinderPatternType = bd.m_cc.m_eFinderPatternType;
            // Rebinding and then applying at once stores the defaults and notifies ApplyPressed
            // listeners without a separate Apply click.
            this.BindValuesToControls();
            OnApplyPressed(EventArgs.Empty);
        }

        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            // While ticked, height is derived and locked: a width of 0.25 gives a height of 2.50.
            txtModuleHeight.Enabled = !chkSame1.Checked;
            if (chkSame1.Checked)
            {
                txtModuleHeight.Value = 10 * txtModuleWidth.Value;
            }
        }

        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            // Keeps the ten-to-one ratio as the width changes, which in turn fires the height
            // handler.
            if (chkSame1.Checked)
                txtModuleHeight.Value = 10 * txtModuleWidth.Value;
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this );
        }

        private void chkSame1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leCodeNo_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leStartBars_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }
    }
}

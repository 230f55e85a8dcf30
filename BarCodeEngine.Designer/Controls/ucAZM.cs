using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucAZM : ucBase
    {
        /// <summary>
        /// Kept so the Default button can ask the engine for defaults by m_nBarCodeID.
        /// </summary>
        private BARCODEINFO bi;
        private BARCODEDATA_AZM lbcd;

        public event ApplyPressedEventHandler ApplyPressed;

        /// <summary>
        /// Static, so it is shared by every panel and keeps growing across loads; entry 0 is the
        /// Auto choice.
        /// </summary>
        private static Dictionary<string, int> ecl = new Dictionary<string, int>()
            {
                {Properties.Resources.Auto, 0}
            };

        /// <summary>
        /// Maps the display name to the engine value. leSymbology shows Key and stores Value.
        /// </summary>
        private static Dictionary<string, eAZM_HostCodeType> symbologies = new Dictionary<string, eAZM_HostCodeType>()
            {
                {"Code 128", eAZM_HostCodeType.eAZM_HostCode128},
                {"Code 39", eAZM_HostCodeType.eAZM_HostCode39},
                {"Code 93", eAZM_HostCodeType.eAZM_HostCode93},
                {"EAN 13", eAZM_HostCodeType.eAZM_HostCodeEAN13},
                {"2 of 5 Interleaved", eAZM_HostCodeType.eAZM_HostCodeI2OF5},
                {"UPC A", eAZM_HostCodeType.eAZM_HostCodeUPCA}
            };

        public ucAZM()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads barcode data into the controls
        /// </summary>
        /// <param name="bi">Structure representing current barcode information</param>
        public void LoadData(BARCODEINFO bi)
        {
            // Stored before the type check, so it is set even when the panel is not loaded.
            this.bi = bi;

            // Are we dealing with an AZTEC Barcode type?
            if (bi.m_nBarCodeType != eBarCodeTypes.bct_AZM)
            {
                return;
            }

            // Save working value
            this.lbcd = Globals.bcd.m_azm;

            // Loads combos
            this.LoadECL();
            // Data sources must exist before BindValuesToControls sets EditValue, or no entry
            // would match.
            this.LoadSymbology();

            // Changes the suffix in the numeric entry fields
            this.txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(this.lbcd.m_mbcp.m_nMeasureType);
            this.txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(this.lbcd.m_mbcp.m_nMeasureType);

            // Calculates the value of 1 dot in the displayed unit
            decimal minValue = GlobalConsts.GetMinIncrement(this.lbcd.m_mbcp.m_nPrinterResolution, this.lbcd.m_mbcp.m_nMeasureType);

            // Sets min/max constraints
            this.txtModuleWidth.Properties.MinValue = minValue;
            // Spinning steps by the minimum, so each click moves by one dot.
            this.txtModuleWidth.Properties.Increment = minValue;
            this.txtModuleHeight.Properties.MinValue = minValue;
            this.txtModuleHeight.Properties.Increment = minValue;

            // Binds values to control fields
            this.BindValuesToControls();
        }

        /// <summary>
        /// Load data
        /// </summary>
        private void BindValuesToControls()
        {
            // Width is set before height, so if chkSame1 is still checked from an earlier load,
            // the stored height overwrites the doubled width. Each assignment raises
            // EditValueChanged, which shows Apply; the ShowApply call at the end hides it again.
            this.txtModuleWidth.Value = Convert.ToDecimal(this.lbcd.m_dModuleSizeX);
            this.txtModuleHeight.Value = Convert.ToDecimal(this.lbcd.m_dModuleSizeY);
            this.txtECPlus.Value = this.lbcd.m_nECPlusCharacters;
            this.leECL.EditValue = this.lbcd.m_nErrorCorrection;

            // Any positive value counts as two-sided.
            this.chkTwoSided.Checked = (this.lbcd.m_bTwoSided > 0);
            this.leSymbology.EditValue = this.lbcd.m_eHostCodeType;

            // Is module height twice the width?
            this.chkSame1.Checked = 2 * this.txtModuleWidth.Value == this.txtModuleHeight.Value;

            // Hides apply button
            Globals.ShowApply(btnApply, false, this);
        }

        private void LoadECL()
        {
            // Appends the rest, skipping values already present
            for (int i = 1; i < 96; i++)
            {
                // The check prevents a duplicate-key exception when the panel is loaded again. The
                // list ends up as Auto (0) followed by 1 to 95.
                if (!ecl.ContainsKey(i.ToString()))
                {
                    ecl.Add(i.ToString(), i);
                }
            }

            // Property names must match the DisplayMember and ValueMember set in the designer.
            this.leECL.Properties.DataSource = ecl.Select(x => new { Key = x.Key, Value = x.Value });
        }

        private void LoadSymbology()
        {
            this.leSymbology.Properties.DataSource = symbologies.Select(x => new { Key = x.Key, Value = x.Value });
        }

        /// <summary>
        /// Raises event apply pressed
        /// </summary>
        /// <param name="e">EventArgs parameter</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Saves options back to structure
        /// </summary>
        public override void ApplyChanges()
        {
            this.lbcd.m_mbcp = Globals.bcd.m_azm.m_mbcp; // the shared settings as they are now, not as loaded
            this.lbcd.m_dModuleSizeX = Convert.ToDouble(this.txtModuleWidth.Value);
            this.lbcd.m_dModuleSizeY = Convert.ToDouble(this.txtModuleHeight.Value);
            // EditValue must hold an eAZM_HostCodeType here, or the cast throws.
            this.lbcd.m_eHostCodeType = ((eAZM_HostCodeType)this.leSymbology.EditValue);
            // Convert.ToInt32(null) gives 0, which is the Auto entry.
            this.lbcd.m_nErrorCorrection = Convert.ToInt32(this.leECL.EditValue);
            this.lbcd.m_nECPlusCharacters = Convert.ToInt32(this.txtECPlus.Value);
            this.lbcd.m_bTwoSided = this.chkTwoSided.Checked ? 1 : 0;
            Globals.bcd.m_azm = this.lbcd;
        }

        /// <summary>
        /// Raises event ApplyPressed
        /// </summary>
        /// <param name="e">EventArgs parameter</param>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Applies changes
            this.ApplyChanges();

            // Hides apply button
            Globals.ShowApply(btnApply, false, this);

            // Raises ApplyPressed event
            if (this.ApplyPressed != null)
            {
                // Listeners run only after Globals.bcd.m_azm holds the new values.
                this.ApplyPressed(this, e);
            }
        }

        /// <summary>
        /// Sets barcode to default values, one per barcode type
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Auxiliar struct, to fetch barcode's default values
            BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);

            // Fetches barcode's default values
            if (!Globals.bce.GetDefaultParameters(ref bcd, this.bi.m_nBarCodeID))
            {
                // On failure lbcd and the controls are left unchanged.
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Fetches only Symbol parameters and assigns them to lbcd
            this.lbcd.m_dModuleSizeX = bcd.m_azm.m_dModuleSizeX;
            // Only the symbol fields are taken, and other members such as m_mbcp keep their
            // values.
            this.lbcd.m_dModuleSizeY = bcd.m_azm.m_dModuleSizeY;
            this.lbcd.m_eHostCodeType = bcd.m_azm.m_eHostCodeType;
            this.lbcd.m_nErrorCorrection = bcd.m_azm.m_nErrorCorrection;
            this.lbcd.m_nECPlusCharacters = bcd.m_azm.m_nECPlusCharacters;
            this.lbcd.m_bTwoSided = bcd.m_azm.m_bTwoSided;

            // Binds values to controls, and raises ApplyPressed event
            this.BindValuesToControls();
            // Binding must come first because ApplyChanges reads the controls, not lbcd.
            this.OnApplyPressed(EventArgs.Empty);
        }

        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            this.txtModuleHeight.Enabled = !this.chkSame1.Checked;

            if (this.chkSame1.Checked)
            {
                // Height is tied to twice the width, for example 0.330 wide gives 0.660 high.
                this.txtModuleHeight.Value = 2 * this.txtModuleWidth.Value;
            }

            // Shows Apply button
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            // Is height bound to width?
            if (this.chkSame1.Checked)
            {
                // Setting height here also raises its EditValueChanged.
                this.txtModuleHeight.Value = 2 * this.txtModuleWidth.Value;
            }

            // Shows Apply button
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            // Shows Apply button
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// chkSame1 also has a CheckedChanged handler, and both show Apply.
        /// </summary>
        private void chkSame1_EditValueChanged(object sender, EventArgs e)
        {
            // Shows Apply button
            Globals.ShowApply(btnApply, true, this);
        }

        private void leECL_EditValueChanged(object sender, EventArgs e)
        {
            // Shows Apply button
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtECPlus_EditValueChanged(object sender, EventArgs e)
        {
            // Shows Apply button
            Globals.ShowApply(btnApply, true, this);
        }

        private void leSymbology_EditValueChanged(object sender, EventArgs e)
        {
            // Shows Apply button
            Globals.ShowApply(btnApply, true, this);
        }

        private void chkTwoSided_EditValueChanged(object sender, EventArgs e)
        {
            // Shows Apply button
            Globals.ShowApply(btnApply, true, this);
        }
    }
}

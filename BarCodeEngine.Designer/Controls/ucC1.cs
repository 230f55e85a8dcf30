/*
 * A settings panel for a bar code of type bct_C1 that edits its module width, module height and
 * version. LoadData takes the working data from Globals.bcd.m_c1, sets the editors' unit, minimum
 * and step, and fills them. Edits only show the Apply button. Pressing Apply or Default runs
 * OnApplyPressed, which writes the editor values back into Globals.bcd.m_c1 and then raises
 * ApplyPressed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using BarCodeEngine.Wrapper;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucC1 : ucBase
    {
        /// <summary>
        /// Each key is the text shown in leVersion, and its value becomes EditValue, matching
        /// DisplayMember "Key" and ValueMember "Value". The table is static, so all panels share
        /// it.
        /// </summary>
        private static Dictionary<string, eCodeOneVersions> versions = new Dictionary<string, eCodeOneVersions>()
        { { "S10", eCodeOneVersions.eVerS10 }, 
          { "S20", eCodeOneVersions.eVerS20 }, 
          { "S30", eCodeOneVersions.eVerS30 }, 
          { "T16", eCodeOneVersions.eVerT16 }, 
          { "T32", eCodeOneVersions.eVerT32 }, 
          { "T48", eCodeOneVersions.eVerT48 }, 
          { "A"  , eCodeOneVersions.eVerA   }, 
          { "B"  , eCodeOneVersions.eVerB   }, 
          { "C"  , eCodeOneVersions.eVerC   }, 
          { "D"  , eCodeOneVersions.eVerD   }, 
          { "E"  , eCodeOneVersions.eVerE   }, 
          { "F"  , eCodeOneVersions.eVerF   }, 
          { "G"  , eCodeOneVersions.eVerG   }, 
          { "H"  , eCodeOneVersions.eVerH   }, 
          { Properties.Resources.Auto, eCodeOneVersions.eAuto } };
        
        
        /// <summary>
        /// Kept from LoadData so btnDefault can ask for defaults by m_nBarCodeID.
        /// </summary>
        private BARCODEINFO bi;
        private BARCODEDATA_C1 lbcd;

        public event Events.ApplyPressedEventHandler ApplyPressed;

        public ucC1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For a type other than bct_C1, only bi is stored and the editors are left as they were.
        /// </summary>
        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_C1)
            {
                lbcd = Globals.bcd.m_c1;
                LoadVersion();
                // A format such as "{0:0.000} " plus the unit shows three decimals followed by the
                // measure unit.
                this.txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                this.txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                // The same value is both the lowest allowed size and the spin step, so sizes stay
                // at multiples the printer resolution can reach.
                decimal minIncrement = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                this.txtModuleWidth.Properties.MinValue = minIncrement;
                this.txtModuleWidth.Properties.Increment = minIncrement;
                this.txtModuleHeight.Properties.MinValue = minIncrement;
                this.txtModuleHeight.Properties.Increment = minIncrement;
                BindValuesToControls();
            }
        }

        /// <summary>
        /// Setting the values fires the EditValueChanged handlers, which show Apply. The
        /// ShowApply(false) call must therefore stay last to hide Apply again.
        /// </summary>
        private void BindValuesToControls()
        {
            this.txtModuleWidth.Value = Convert.ToDecimal(lbcd.m_dModuleSizeX);
            this.txtModuleHeight.Value = Convert.ToDecimal(lbcd.m_dModuleSizeY);
            this.leVersion.EditValue = lbcd.m_eVersion;

            // The link starts on only when both sizes are equal, for example 0.500 and 0.500.
            this.chkSame1.Checked = (txtModuleWidth.Value == txtModuleHeight.Value);

            Globals.ShowApply(this.btnApply, false, this);
        }


        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_c1.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_dModuleSizeX = Convert.ToDouble(txtModuleWidth.Value);
            lbcd.m_dModuleSizeY = Convert.ToDouble(txtModuleHeight.Value);
            // EditValue holds the Value of the chosen row, an eCodeOneVersions, which this cast
            // unboxes.
            lbcd.m_eVersion = (eCodeOneVersions)leVersion.EditValue;
            Globals.bcd.m_c1 = lbcd;
        }

        /// <summary>
        /// Values are written to Globals before ApplyPressed is raised, so subscribers read the
        /// updated data.
        /// </summary>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            ApplyChanges();
            Globals.ShowApply(this.btnApply, false, this);
            if (ApplyPressed != null) ApplyPressed(this, e);
        }

        private void LoadVersion()
        {
            // The anonymous rows expose Key and Value properties, the names the lookup binds to.
            leVersion.Properties.DataSource = versions.Select(x => new { x.Key, x.Value }); 
        }

        /// <summary>
        /// Only the sizes and version are taken from the defaults; m_mbcp keeps its current value.
        /// The defaults are then applied at once, with no separate Apply press.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            BARCODEDATA bcd = new BARCODEDATA();

            bool success = Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID);
            if (!success)
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            lbcd.m_dModuleSizeX = bcd.m_c1.m_dModuleSizeX;
            lbcd.m_dModuleSizeY = bcd.m_c1.m_dModuleSizeY;
            lbcd.m_eVersion = bcd.m_c1.m_eVersion;
           

            BindValuesToControls();
            OnApplyPressed(EventArgs.Empty);

        }

        /// <summary>
        /// While linked, height cannot be edited and copies width.
        /// </summary>
        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            this.txtModuleHeight.Enabled = !chkSame1.Checked;
            if (chkSame1.Checked) txtModuleHeight.Value = txtModuleWidth.Value; 
            Globals.ShowApply(this.btnApply, true, this);
        }

        /// <summary>
        /// Keeps height equal to width while the link is on.
        /// </summary>
        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (chkSame1.Checked) txtModuleHeight.Value = txtModuleWidth.Value;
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

        private void leVersion_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }



    }
}

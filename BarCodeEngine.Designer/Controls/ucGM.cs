/*
 * Edits the settings of a GM barcode. LoadData takes Globals.bcd.m_gm into lbcd, fills the three
 * lookups from the static tables, sets the spin editors' unit text and smallest step from the
 * printer resolution and measure type, and then binds the values to the controls. Any edit shows
 * the Apply button through Globals.ShowApply. Apply or Default writes the values back into lbcd
 * and then into Globals.bcd.m_gm, and raises ApplyPressed. LoadData must run first, because bi and
 * lbcd are set only there.
 */
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Wrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BarCodeEngine.Designer.Controls
{
    /// <summary>
    /// This user control is used to initialize and control the GM barcode component.
    /// </summary>
    public partial class ucGM : ucBase
    {
        #region <PrimaryKeys>
        /// <summary>
        /// The keys are the text shown in leFunctions and the values are what it stores. Duplicate
        /// keys, for example a translated Auto equal to another key, would make the initializer
        /// throw when the type is first used.
        /// </summary>
        private static Dictionary<String, eGM_FunctionTypes> functions = new Dictionary<String, eGM_FunctionTypes>
        {
            { Properties.Resources.Auto, eGM_FunctionTypes.eGM_FT_AUTO },
            { "ECI", eGM_FunctionTypes.eGM_FT_ECI },
            { "FNC 1 AIM", eGM_FunctionTypes.eGM_FT_FNC1_AIM},
            { "FNC 1 GS1", eGM_FunctionTypes.eGM_FT_FNC1_GS1},
            { "FNC 2", eGM_FunctionTypes.eGM_FT_FNC2},
            { "FNC 3", eGM_FunctionTypes.eGM_FT_FNC3 }
        };
        private static Dictionary<String, eGM_ECL> ecl = new Dictionary<String, eGM_ECL>
        {
            { Properties.Resources.Auto, eGM_ECL.eGM_ECLAuto },
            { "1", eGM_ECL.eGM_ECL1 },
            { "2", eGM_ECL.eGM_ECL2 },
            { "3", eGM_ECL.eGM_ECL3 },
            { "4", eGM_ECL.eGM_ECL4 },
            { "5", eGM_ECL.eGM_ECL5 }
        };
        /// <summary>
        /// A version n other than 0 (Auto) is labelled with a side of 2n+1 modules. For example,
        /// version 3 gives 2*3+1 = 7, shown as "7 x 7".
        /// </summary>
        private static Dictionary<String, Int32> versions = new Dictionary<String, Int32>
        {
            { Properties.Resources.Auto, 0 },
            { "3 x 3", 1 },
            { "5 x 5", 2 },
            { "7 x 7", 3 },
            { "9 x 9", 4 },
            { "11 x 11", 5 },
            { "13 x 13", 6 },
            { "15 x 15", 7 },
            { "17 x 17", 8 },
            { "19 x 19", 9 },
            { "21 x 21", 10 },
            { "23 x 23", 11 },
            { "25 x 25", 12 },
            { "27 x 27", 13 }
        };
        #endregion
        /// <summary>
        /// Kept so btnDefault_Click can ask for the defaults of this barcode's m_nBarCodeID.
        /// </summary>
        private BARCODEINFO bi;
        /// <summary>
        /// Working copy that the controls edit. It reaches Globals.bcd only in ApplyChanges.
        /// </summary>
        private BARCODEDATA_GM lbcd;
        public event ApplyPressedEventHandler ApplyPressed;
        /// <summary>
        /// [Constructor]
        /// </summary>
        public ucGM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This method is called to initilaize the instance of this user contorl.
        /// </summary>
        /// <param name="bi">BARCODEINFO structure containing barcode information</param>
        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            // For any other barcode type nothing is loaded or bound, and lbcd stays unset.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_GM)
            {
                lbcd = Globals.bcd.m_gm;
                LoadECL();
                LoadVersion();
                LoadFunction();
                txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                // The spin editors can neither go below nor step by less than this
                // printer-dependent amount, which replaces the designer's limits.
                decimal minIncrement = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                txtModuleWidth.Properties.MinValue = minIncrement;
                txtModuleWidth.Properties.Increment = minIncrement;
                txtModuleHeight.Properties.MinValue = minIncrement;
                txtModuleHeight.Properties.Increment = minIncrement;
                // Runs after the data sources are set, so each EditValue can match a list item.
                BindValuesToControls();
            }
        }
    
        private void BindValuesToControls()
        {
            txtModuleWidth.Value = Convert.ToDecimal (lbcd.m_dXDim);
            txtModuleHeight.Value = Convert.ToDecimal(lbcd.m_dYDim);
            leVersion.EditValue = lbcd.m_nVersion;
            leECL.EditValue = lbcd.m_nECL;
            leFunctions.EditValue = lbcd.m_eFunctionTypes;
            // Setting Checked fires chkSame1_CheckedChanged, which disables the height editor when
            // the two sizes are equal.
            chkSame1.Checked = txtModuleWidth.Value == txtModuleHeight.Value;
            // The assignments above fire the EditValueChanged handlers, which show Apply. Hiding
            // it last leaves a freshly bound control showing no pending change.
            Globals.ShowApply (this.btnApply, false, this);
        }
        /// <summary>
        /// This method loads the ECL levels
        /// </summary>
        private void LoadECL()
        {
            // The anonymous Key and Value properties match the DisplayMember and ValueMember set
            // on the lookup.
            leECL.Properties.DataSource = ecl.Select(x => new { x.Key, x.Value });
        }
        /// <summary>
        /// This method loads the auto or other exact versions.
        /// </summary>
        private void LoadVersion()
        {
            leVersion.Properties.DataSource = versions.Select(x => new { x.Key, x.Value });
        }
        /// <summary>
        /// This method loads the available functions
        /// </summary>
        private void LoadFunction()
        {
            leFunctions.Properties.DataSource = functions.Select(x => new { x.Key, x.Value });
        }
        #region <Events>
        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }
        /// <summary>
        /// This method is used to call save and update of the barcode component
        /// </summary>
        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_gm.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_dXDim = Convert.ToDouble (txtModuleWidth.Value);
            lbcd.m_dYDim = Convert.ToDouble(txtModuleHeight.Value);
            // Convert.ToInt32 turns a null EditValue into 0, which is the Auto version.
            lbcd.m_nVersion = Convert.ToInt32 (leVersion.EditValue);
            // These casts unbox EditValue, so they need a selected item. A null value makes them
            // throw.
            lbcd.m_nECL = (eGM_ECL)leECL.EditValue;
            lbcd.m_eFunctionTypes = (eGM_FunctionTypes)leFunctions.EditValue;
            Globals.bcd.m_gm = lbcd;
        }
        /// <summary>
        /// Saving and hiding Apply come before the event, so subscribers read the updated
        /// Globals.bcd.m_gm.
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
        /// <summary>
        /// This method gets the default settings of the barcode set and sets them
        /// </summary>
        /// <param name="sender">object that sent the event</param>
        /// <param name="e">event arguments</param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The bct_Unknown structure is only a target that GetDefaultParameters fills through ref.
            BARCODEDATA bcd = new BARCODEDATA (eBarCodeTypes.bct_Unknown);
            // If the defaults can't be read, an error is shown and the controls and lbcd stay
            // unchanged.
            if (!Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID))
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only these five fields are reset. The measure and printer settings in m_mbcp keep
            // their current values.
            lbcd.m_dXDim = bcd.m_gm.m_dXDim;
            lbcd.m_dYDim = bcd.m_gm.m_dYDim;
            lbcd.m_nVersion = bcd.m_gm.m_nVersion;
            lbcd.m_nECL = bcd.m_gm.m_nECL;
            lbcd.m_eFunctionTypes = bcd.m_gm.m_eFunctionTypes;
            BindValuesToControls();
            // Defaults are saved and announced at once, with no separate Apply press.
            OnApplyPressed(EventArgs.Empty);
        }
        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            // While the box is checked the height follows the width, so it can't be edited by
            // hand.
            txtModuleHeight.Enabled = !chkSame1.Checked;
            if (chkSame1.Checked)
            {
                txtModuleHeight.Value = txtModuleWidth.Value;
            }
        }
        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            // Setting the height here also fires txtModuleHeight_EditValueChanged.
            if (chkSame1.Checked)
            {
                txtModuleHeight.Value = txtModuleWidth.Value;
            }
            Globals.ShowApply(this.btnApply, true, this);
        }
        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }
        /// <summary>
        /// Toggling the box fires both this handler and CheckedChanged. This one only marks the
        /// change as pending.
        /// </summary>
        private void chkSame1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }
        private void leECL_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }
        private void leFunctions_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }
        private void leVersion_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }
        #endregion
    }
}

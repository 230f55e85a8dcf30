/*
 * Edits the general barcode parameters in Globals.bcd.mbcp: a halfdotting flag and a bitmask of
 * options shown as a checked list. The list is filled from advOptions when the control loads.
 * LoadData, through UpdateOptions, then checks each item whose bit is set in m_nOptions. Toggling
 * an item or the halfdotting box only flags the Apply button. OnApplyPressed runs ApplyChanges,
 * which sets or clears each listed bit and writes the parameters back, and then raises
 * ApplyPressed. The Default button loads engine defaults for the current barcode ID and applies
 * them at once.
 */
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Wrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BarCodeEngine.Designer.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucAdvOpt : ucBase
    {
        BC_PARAMETERS lbcd;
        BARCODEINFO bi;
        /// <summary>
        /// Maps each option name to its bit in m_nOptions. Every value is a distinct single bit,
        /// and together they cover bits 0 through 19. The names become the text shown in the list.
        /// </summary>
        static Dictionary<string, int> advOptions = new Dictionary<string, int>
        {
            { "BC_FixedHeight", 0x0001 },
            { "BC_FixedBarsSpaces", 0x0002 },
            { "BC_SpecialOptionIsDefault", 0x0004 },
            { "BC_UseOnlyDefaults", 0x0008 },
            { "BC_FixedHRTMask", 0x0010 },
            { "BC_FixedHRTPosition", 0x0020 },
            { "BC_IgnoreAddCheckSum", 0x4000 },
            { "BC_IgnoreStartStopCodabar", 0x8000 },
            { "BC_SpecialBuild", 0x80000 },
            { "BCO_AddStartAndStopToHRT", 0x0040 },
                        { "BCO_FormatHRT", 0x0080 },
            { "BCO_UPCACHKInTheMiddle", 0x0100 },
            { "BCO_UPCEHRTUseHalfFont", 0x0200 },
            { "BCO_ScanPlesseyFromLeftToRight", 0x0400 },
            { "BCO_ITF14PrintOpenRectangle", 0x0800 },
            { "BCO_DoNotUseFreeType", 0x1000 },
            { "BCO_CheckSumInText", 0x2000 },
            { "BCO_UCC128Add2Checksum", 0x10000 },
            { "BCO_DM_SET_FNC1", 0x20000 },
            { "BCO_GET_BARS_SPACES_SCHEME", 0x40000 }           
        };

        public ucAdvOpt()
        {
            InitializeComponent();
        }

        private void ucAdvOpt_Load(object sender, EventArgs e)
        {
            LoadAdvancedOptions();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            lbcd = Globals.bcd.mbcp;
            BindValuesToControls();
        }

        private void BindValuesToControls()
        {
            // Any positive value checks the box. ApplyChanges always writes it back as 1 or 0.
            chkHalfdotting.Checked = (Globals.bcd.mbcp.m_bHalfdotting > 0) ? true : false;
            UpdateOptions();
            Globals.ShowApply(btnApply, false, this);
        }

        public void UpdateOptions()
        {
            // Items exist only after the Load handler has run. If this is called earlier, the loop
            // has nothing to mark.
            foreach (CheckedListBoxItem Item in chlOptions.Items)
            {
                // An item is checked when its bit is set. For example, m_nOptions 0x0041 checks
                // BC_FixedHeight (0x0001) and BCO_AddStartAndStopToHRT (0x0040) and unchecks every
                // other item.
                CheckState cs = (Globals.bcd.mbcp.m_nOptions & Convert.ToInt32(Item.Value)) > 0 ? CheckState.Checked : CheckState.Unchecked;
                Item.CheckState = cs;
            }
            Globals.ShowApply(btnApply, false, this);
        }
        private void LoadAdvancedOptions()
        {
            foreach (KeyValuePair<string, int> item in advOptions)
            {
                // Each item holds the bit as its value and the name as its text. It starts
                // unchecked until UpdateOptions marks it.
                CheckedListBoxItem Item = new CheckedListBoxItem(item.Value, item.Key, CheckState.Unchecked);
                chlOptions.Items.Add(Item);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            // Starts from the current Globals.bcd.mbcp, so any fields this panel does not edit
            // keep their values.
            BC_PARAMETERS bcp = Globals.bcd.mbcp;
            bcp.m_bHalfdotting = chkHalfdotting.Checked ? 1 : 0;
            foreach (CheckedListBoxItem Item in chlOptions.Items)
            {
                // Only the listed bits are set or cleared. Any higher bits already in m_nOptions
                // pass through unchanged.
                if (Item.CheckState == CheckState.Checked)
                {
                    bcp.m_nOptions |= Convert.ToInt32(Item.Value);
                }
                else
                {
                    bcp.m_nOptions &= ~Convert.ToInt32(Item.Value);
                }
            }
            // The modified copy is stored back into Globals.bcd.mbcp.
            Globals.bcd.mbcp = bcp;
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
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
            // false, an error is shown and nothing is changed.
            if (Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID) == false)
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lbcd.m_bHalfdotting = bcd.mbcp.m_bHalfdotting;
            lbcd.m_nOptions = bcd.mbcp.m_nOptions;
            BindValuesToControls();
            // Defaults are committed immediately through OnApplyPressed, without a separate Apply
            // click.
            OnApplyPressed(EventArgs.Empty);
        }

        private void chlOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void chkHalfdotting_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void chlOptions_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void chlOptions_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every check toggle marks Apply as pending. The bit itself is written only in
        /// ApplyChanges.
        /// </summary>
        private void chlOptions_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

    }
}

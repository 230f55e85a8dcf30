/*
 * Edits the module size, row count and column count of an MPDF barcode, working on a local copy
 * that is written back to the shared Globals.bcd on apply. LoadData must run first. It stores the
 * barcode info, fills the row and column lookups, and sets the spin editors' unit suffix and step
 * from the shared settings. It then pushes the stored values into the controls. Any edit shows the
 * Apply button. Apply, or Default after it reloads the engine's defaults, goes through
 * OnApplyPressed, which commits via ApplyChanges and then raises ApplyPressed.
 */
using System;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;
using System.Linq;
using System.Collections.Generic;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucMPDF : ucBase
    {
        BARCODEINFO bi;
        BARCODEDATA_MPDF lbcd;

        /// <summary>
        /// Shared by every instance. It starts with only the Auto entry (value 0), and LoadRows
        /// adds the numeric counts on first use.
        /// </summary>
        static Dictionary<string, int> rows = new Dictionary<string, int>
        {
            { Resources.Auto, 0 }
        };

        /// <summary>
        /// Column choices are fixed: Auto (0) or 1 to 4.
        /// </summary>
        static Dictionary<string, int> cols = new Dictionary<string, int>
        {
            { Resources.Auto, 0 },
            { "1", 1 },
            { "2", 2 },
            { "3", 3 },
            { "4", 4 }
        };

        public event ApplyPressedEventHandler ApplyPressed;

        public ucMPDF()
        {
            InitializeComponent();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;

            // For any other barcode type nothing is loaded and lbcd is left as it was.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_MPDF)
            {
                lbcd = Globals.bcd.m_mpdf;

                LoadRows();
                LoadCols();

                txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);

                // The step comes from the printer resolution and unit and is also used as the
                // minimum, so a module can never be set smaller than one step.
                decimal minIncrement = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                txtModuleWidth.Properties.MinValue = minIncrement;
                txtModuleWidth.Properties.Increment = minIncrement;
                txtModuleHeight.Properties.MinValue = minIncrement;
                txtModuleHeight.Properties.Increment = minIncrement;

                BindValuesToControls();
            }
        }

        void BindValuesToControls()
        {
            txtModuleWidth.Value = Convert.ToDecimal(lbcd.m_dModuleSizeX);
            txtModuleHeight.Value = Convert.ToDecimal(lbcd.m_dModuleSizeY);

            leRows.EditValue = lbcd.m_nRows;
            leCols.EditValue = lbcd.m_nColumns;

            // Checks the box only when the stored height is exactly twice the width, e.g. width
            // 0.250 and height 0.500. Checking it fires chkSame1_CheckedChanged, which disables
            // the height editor.
            chkSame1.Checked = 2 * txtModuleWidth.Value == txtModuleHeight.Value;

            // Setting the editors above fires their change handlers, which show Apply; this last
            // call hides it again so a fresh load is not marked as edited.
            Globals.ShowApply(btnApply, false, this);
        }

        void LoadRows()
        {
            /*
             4 .. 44, 0 is Auto
                             */
            for (int i = 4; i < 45; i++)
            {
                // The table is static, so this check keeps a second LoadData, or a second
                // instance, from adding a duplicate key, which would throw.
                if (!rows.ContainsKey(i.ToString()))
                {
                    rows.Add(i.ToString(), i);
                }
            }
            // Each entry becomes a key/value item whose Key is displayed and whose Value (0 for
            // Auto) becomes the EditValue, as set in the designer.
            leRows.Properties.DataSource = rows.Select((x) => { return new KeyValue<string, int>(x.Key, x.Value); });
        }

        void LoadCols()
        {
            /*
             1..4, 0 is Auto
                             */
            leCols.Properties.DataSource = cols.Select((x) => { return new KeyValue<string, int>(x.Key, x.Value); });
        }

        void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_mpdf.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_dModuleSizeX = Convert.ToDouble(txtModuleWidth.Value);
            lbcd.m_dModuleSizeY = Convert.ToDouble(txtModuleHeight.Value);
            // Convert.ToInt32 turns an empty lookup (null) into 0, the Auto value.
            lbcd.m_nRows = Convert.ToInt32(leRows.EditValue);
            lbcd.m_nColumns = Convert.ToInt32(leCols.EditValue);

            // Writes the edited copy back as the shared barcode data.
            Globals.bcd.m_mpdf = lbcd;
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Commits before the event fires, so ApplyPressed handlers see the new values.
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);

            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }

        void btnDefault_Click(object sender, EventArgs e)
        {
            BARCODEDATA bd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            // Defaults are fetched into a fresh BARCODEDATA for this barcode's ID; on failure the
            // current values stay untouched.
            if (!Globals.bce.GetDefaultParameters(ref bd, bi.m_nBarCodeID))
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorGettingBarCodeData, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // Only size, rows and columns are reset; m_mbcp is taken from the shared data again in
            // ApplyChanges.
            lbcd.m_dModuleSizeX = bd.m_mpdf.m_dModuleSizeX;
            lbcd.m_dModuleSizeY = bd.m_mpdf.m_dModuleSizeY;
            lbcd.m_nRows = bd.m_mpdf.m_nRows;
            lbcd.m_nColumns = bd.m_mpdf.m_nColumns;

            BindValuesToControls();

            // Defaults are committed at once, without a separate press of Apply.
            OnApplyPressed(EventArgs.Empty);
        }

        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            txtModuleHeight.Enabled = !chkSame1.Checked;

            if (chkSame1.Checked)
            {
                // Height is locked to twice the width while checked, e.g. width 0.330 gives height
                // 0.660; the width handler keeps this in step on later edits.
                txtModuleHeight.Value = 2 * txtModuleWidth.Value;
            }
        }

        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (chkSame1.Checked)
            {
                txtModuleHeight.Value = 2 * txtModuleWidth.Value;
            }

            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void chkSame1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leRows_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leCols_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }
    }
}

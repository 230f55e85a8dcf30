/*
 * Edits the CBF barcode settings held in Globals.bcd.m_cf through spin editors for module width
 * and height and lookups for rows, columns and aspect ratio. LoadData must run first. For a CBF
 * barcode it takes the shared data, fills the lookup lists, sets units and steps from the measure
 * type and printer resolution, then binds the values to the editors. Any editor change shows the
 * Apply button. Apply or Default writes the editor values back through ApplyChanges and then
 * raises ApplyPressed. The row, column and ratio lists are static dictionaries that are filled on
 * the first load and reused by every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;
using BarCodeEngine.Wrapper;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BarCodeEngine.Designer.Controls
{
    /// <summary>
    /// Panel for the CBF barcode type, derived from ucBase, which declares the ApplyChanges method
    /// overridden here.
    /// </summary>
    public class ucCBF : ucBase
    {
        /// <summary>
        /// Shared by every instance. "Auto" maps to 0 and comes first in the list. The Load methods
        /// add only missing keys, so calling LoadData again adds no duplicates.
        /// </summary>
        private static Dictionary<string, int> rows = new Dictionary<string, int> { {Resources.Auto,0} };
        /// <summary>
        /// Column choices, keyed by the text shown and valued by the count stored, with "Auto"
        /// standing for 0.
        /// </summary>
        private static Dictionary<string, int> cols = new Dictionary<string, int> { {Resources.Auto,0} };
        /// <summary>
        /// Aspect choices map a padded "x : y" label to a Size, with "Auto" mapped to (0,0), the
        /// same value ApplyChanges writes when the ratio is switched off.
        /// </summary>
        private static Dictionary<string, Size> ratio = new Dictionary<string, Size> { {Resources.Auto,new Size(0,0)} };

        /// <summary>
        /// Kept from LoadData so the Default button can ask the engine for the defaults of this
        /// barcode's ID.
        /// </summary>
        private BARCODEINFO bi;
        /// <summary>
        /// Working CBF data that the editors bind from and ApplyChanges writes into before it is
        /// stored back in Globals.bcd.m_cf.
        /// </summary>
        private BARCODEDATA_CBF lbcd;

        private IContainer components;
        private SimpleButton btnDefault;
        private SimpleButton btnApply;
        private LabelControl labelControl4;
        private SpinEdit txtModuleHeight;
        private LabelControl lblModuleHeight;
        private SpinEdit txtBar1;
        private LabelControl lblBar1;
        private LookUpEdit leRatio;
        private LabelControl lblSize;
        private LookUpEdit leCols;
        private LabelControl lblCols;
        private LookUpEdit leRows;
        private LabelControl lblRows;
        private CheckEdit chkSame1;
        private CheckEdit chkSame2;

        /// <summary>
        /// Only builds the controls. The lists, formats, limits and values are set later by
        /// LoadData.
        /// </summary>
        public ucCBF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before Apply or Default, since both work on the lbcd set here.
        /// </summary>
        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;

            // For any other barcode type, lbcd and the lists are left unset.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_CBF)
            {
                lbcd = Globals.bcd.m_cf;
                LoadRows();
                LoadCols();
                LoadSize();

                // Sizes are shown in their measure type with three decimals, replacing the
                // designer's four-decimal format.
                txtBar1.Properties.DisplayFormat.FormatString = @"{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtModuleHeight.Properties.DisplayFormat.FormatString = @"{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);

                // One step derived from the printer resolution serves as both the minimum and the
                // spin step for both sizes. This replaces the designer's 0.0001 minimum and 0.01
                // step.
                var increment = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                txtBar1.Properties.MinValue = increment;
                txtBar1.Properties.Increment = increment;
                txtModuleHeight.Properties.MinValue = increment;
                txtModuleHeight.Properties.Increment = increment;

                BindValuesToControls();
            }
        }

        /// <summary>
        /// Copies lbcd into the editors. Module height is set before chkSame1 so the tick test
        /// reads the new height. chkSame2 is set before UpdateControls so the enabled state matches
        /// it.
        /// </summary>
        private void BindValuesToControls()
        {
            txtBar1.Value = Convert.ToDecimal(lbcd.m_dModuleSizeX);
            txtModuleHeight.Value = Convert.ToDecimal(lbcd.m_dModuleSizeY);
            leRows.EditValue = lbcd.m_nRows;
            leCols.EditValue = lbcd.m_nCols;
            // Size compares by width and height, so aspect (3,12) matches the " 3 : 12" entry and
            // (0,0) matches "Auto".
            leRatio.EditValue = new Size(lbcd.m_nAspectX, lbcd.m_nAspectY);
            // A module height of 0 is shown as the checkbox being ticked.
            chkSame1.Checked = txtModuleHeight.Value == 0;
            // Any nonzero aspect component means the ratio drives the size, so rows and columns
            // are locked.
            chkSame2.Checked = lbcd.m_nAspectY != 0 || lbcd.m_nAspectX != 0;
            UpdateControls();
            // Setting the editors above raises their EditValueChanged handlers, which show Apply.
            // This call must stay last so a fresh bind leaves Apply hidden.
            Globals.ShowApply(btnApply, false, this);
        }

        private void LoadRows()
        {
            // Offers 2 to 44 rows after "Auto".
            for (var i = 2; i < 45; i++)
            {
                if (!rows.ContainsKey(i.ToString()))
                {
                    rows.Add(i.ToString(), i);
                }
            }
            // Projects each entry to Key and Value, the display and value members set in
            // InitializeComponent, so the lookup shows the text and stores the int.
            leRows.Properties.DataSource = rows.Select(x => new {Key = x.Key, Value = x.Value});
        }

        private void LoadCols()
        {
            // Offers 4 to 103 columns after "Auto".
            for (var i = 4; i < 104; i++)
            {
                if (!cols.ContainsKey(i.ToString()))
                {
                    cols.Add(i.ToString(), i);
                }
            }
            leCols.Properties.DataSource = cols.Select(x => new { Key = x.Key, Value = x.Value });
        }
        private void LoadSize()
        {
            // Builds every pair with x and y from 1 to 14, which is 14 × 14 = 196 pairs, so with
            // "Auto" the list has 197 entries.
            for (var x = 1; x < 15; x++)
            {
                for (var y = 1; y < 15; y++)
                {
                    var size=new Size(x,y);
                    // The padded key lines up the list, e.g. x=3, y=12 gives " 3 : 12". The Size
                    // value (3,12) is what gets stored.
                    var key=string.Format("{0,2} : {1,2}", x, y);
                    if (!ratio.ContainsKey(key))
                    {
                        ratio.Add(key, size);
                    }
                }
            }
            leRatio.Properties.DataSource = ratio.Select(x => new { Key = x.Key, Value = x.Value });
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Goes through the same path as Default, so Apply is hidden and listeners are notified
            // after the write.
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Reads every editor back into lbcd, so the editors must already hold the values to keep.
        /// Rows and columns are written from their lookups even while chkSame2 disables them.
        /// </summary>
        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_cf.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_dModuleSizeX = Convert.ToDouble(txtBar1.Value);
            lbcd.m_dModuleSizeY = Convert.ToDouble(txtModuleHeight.Value);
            // Convert.ToInt32 turns the selected value back into the stored count, and a null
            // selection converts to 0, the same as "Auto".
            lbcd.m_nRows = Convert.ToInt32(leRows.EditValue);
            lbcd.m_nCols = Convert.ToInt32(leCols.EditValue);
            // The ratio list stores a Size, so "Auto" comes back as (0,0).
            var aspect=chkSame2.Checked ? (Size)leRatio.EditValue : Size.Empty;
            lbcd.m_nAspectX = aspect.Width;
            lbcd.m_nAspectY = aspect.Height;
            // Writes the edited values back into the shared barcode data.
            Globals.bcd.m_cf = lbcd;
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Values are committed before the event fires, so handlers read the updated
            // Globals.bcd.
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);
            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }
        /// <summary>
        /// Raised after each Apply or Default, once the values are in Globals.bcd.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;

        /// <summary>
        /// Asks the engine to fill a blank BARCODEDATA with defaults, then copies only the six
        /// size, grid and aspect fields. The measure settings in m_mbcp are left as they are.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            var bcd=new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            // Defaults come from the engine for this barcode's ID. If that fails, the current
            // values stay untouched.
            if (!Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID))
            {
                MessageBox.Show(Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lbcd.m_dModuleSizeX = bcd.m_cf.m_dModuleSizeX;
            lbcd.m_dModuleSizeY = bcd.m_cf.m_dModuleSizeY;
            lbcd.m_nRows = bcd.m_cf.m_nRows;
            lbcd.m_nCols = bcd.m_cf.m_nCols;
            lbcd.m_nAspectX = bcd.m_cf.m_nAspectX;
            lbcd.m_nAspectY = bcd.m_cf.m_nAspectY;
            // Binding comes first because OnApplyPressed commits from the editors, not from lbcd,
            // so the defaults must be in the editors before it runs.
            BindValuesToControls();
            // Defaults take effect at once, without waiting for Apply.
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Ticking disables the height editor and zeroes it. Clearing the tick only re-enables the
        /// editor and leaves the 0 until the user enters a height.
        /// </summary>
        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            txtModuleHeight.Enabled = !chkSame1.Checked;
            if (chkSame1.Checked)
            {
                // Zero marks the height as the same as the width.
                txtModuleHeight.Value = 0;
            }
        }
        /// <summary>
        /// Keeps exactly one mode editable: the ratio lookup when chkSame2 is ticked, otherwise
        /// rows and columns.
        /// </summary>
        private void UpdateControls()
        {
            leRatio.Enabled = chkSame2.Checked;
            leRows.Enabled = leCols.Enabled = !chkSame2.Checked;
        }

        private void chkSame2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// This handler and the ones below all do the same thing: any edit shows Apply until it is
        /// pressed or the panel is rebound.
        /// </summary>
        private void txtBar1_EditValueChanged(object sender, EventArgs e)
        {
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

        private void leRatio_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void chkSame2_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// Disposes the designer's component container, if one exists, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that creates and places the controls, loads text and positions from
        /// resources, and wires each editor's change events to the handlers above. The lookups
        /// display Key and store Value, matching the projections in the Load methods.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ucCBF));
            btnDefault = new SimpleButton();
            btnApply = new SimpleButton();
            labelControl4 = new LabelControl();
            txtModuleHeight = new SpinEdit();
            lblModuleHeight = new LabelControl();
            txtBar1 = new SpinEdit();
            lblBar1 = new LabelControl();
            leRatio = new LookUpEdit();
            lblSize = new LabelControl();
            leCols = new LookUpEdit();
            lblCols = new LabelControl();
            leRows = new LookUpEdit();
            lblRows = new LabelControl();
            chkSame1 = new CheckEdit();
            chkSame2 = new CheckEdit();
            ((ISupportInitialize)txtModuleHeight.Properties).BeginInit();
            ((ISupportInitialize)txtBar1.Properties).BeginInit();
            ((ISupportInitialize)leRatio.Properties).BeginInit();
            ((ISupportInitialize)leCols.Properties).BeginInit();
            ((ISupportInitialize)leRows.Properties).BeginInit();
            ((ISupportInitialize)chkSame1.Properties).BeginInit();
            ((ISupportInitialize)chkSame2.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnDefault
            // 
            resources.ApplyResources(btnDefault, "btnDefault");
            btnDefault.Name = "btnDefault";
            btnDefault.Click += btnDefault_Click;
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.Name = "btnApply";
            btnApply.Click += btnApply_Click;
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.LineLocation = LineLocation.Center;
            labelControl4.LineVisible = true;
            labelControl4.Name = "labelControl4";
            // 
            // txtModuleHeight
            // 
            resources.ApplyResources(txtModuleHeight, "txtModuleHeight");
            txtModuleHeight.Name = "txtModuleHeight";
            txtModuleHeight.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("txtModuleHeight.Properties.Buttons")) });
            txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtModuleHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtModuleHeight.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtModuleHeight.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtModuleHeight.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtModuleHeight.EditValueChanged += txtModuleHeight_EditValueChanged;
            // 
            // lblModuleHeight
            // 
            resources.ApplyResources(lblModuleHeight, "lblModuleHeight");
            lblModuleHeight.Name = "lblModuleHeight";
            // 
            // txtBar1
            // 
            resources.ApplyResources(txtBar1, "txtBar1");
            txtBar1.Name = "txtBar1";
            txtBar1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("txtBar1.Properties.Buttons")) });
            txtBar1.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBar1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBar1.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtBar1.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtBar1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtBar1.EditValueChanged += txtBar1_EditValueChanged;
            // 
            // lblBar1
            // 
            resources.ApplyResources(lblBar1, "lblBar1");
            lblBar1.Name = "lblBar1";
            // 
            // leRatio
            // 
            resources.ApplyResources(leRatio, "leRatio");
            leRatio.Name = "leRatio";
            leRatio.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("leRatio.Properties.Buttons")) });
            leRatio.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("leRatio.Properties.Columns"), resources.GetString("leRatio.Properties.Columns1")) });
            leRatio.Properties.DisplayMember = "Key";
            leRatio.Properties.NullText = resources.GetString("leRatio.Properties.NullText");
            leRatio.Properties.ValueMember = "Value";
            leRatio.EditValueChanged += leRatio_EditValueChanged;
            // 
            // lblSize
            // 
            resources.ApplyResources(lblSize, "lblSize");
            lblSize.Name = "lblSize";
            // 
            // leCols
            // 
            resources.ApplyResources(leCols, "leCols");
            leCols.Name = "leCols";
            leCols.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("leCols.Properties.Buttons")) });
            leCols.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("leCols.Properties.Columns"), resources.GetString("leCols.Properties.Columns1")) });
            leCols.Properties.DisplayMember = "Key";
            leCols.Properties.NullText = resources.GetString("leCols.Properties.NullText");
            leCols.Properties.ValueMember = "Value";
            leCols.EditValueChanged += leCols_EditValueChanged;
            // 
            // lblCols
            // 
            resources.ApplyResources(lblCols, "lblCols");
            lblCols.Name = "lblCols";
            // 
            // leRows
            // 
            resources.ApplyResources(leRows, "leRows");
            leRows.Name = "leRows";
            leRows.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("leRows.Properties.Buttons")) });
            leRows.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("leRows.Properties.Columns"), resources.GetString("leRows.Properties.Columns1")) });
            leRows.Properties.DisplayMember = "Key";
            leRows.Properties.NullText = resources.GetString("leRows.Properties.NullText");
            leRows.Properties.ValueMember = "Value";
            leRows.EditValueChanged += leRows_EditValueChanged;
            // 
            // lblRows
            // 
            resources.ApplyResources(lblRows, "lblRows");
            lblRows.Name = "lblRows";
            // 
            // chkSame1
            // 
            resources.ApplyResources(chkSame1, "chkSame1");
            chkSame1.Name = "chkSame1";
            chkSame1.Properties.Caption = resources.GetString("chkSame1.Properties.Caption");
            chkSame1.CheckedChanged += chkSame1_CheckedChanged;
            chkSame1.EditValueChanged += chkSame1_EditValueChanged;
            // 
            // chkSame2
            // 
            resources.ApplyResources(chkSame2, "chkSame2");
            chkSame2.Name = "chkSame2";
            chkSame2.Properties.Caption = resources.GetString("chkSame2.Properties.Caption");
            chkSame2.CheckedChanged += chkSame2_CheckedChanged;
            chkSame2.EditValueChanged += chkSame2_EditValueChanged;
            // 
            // ucCBF
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chkSame2);
            Controls.Add(chkSame1);
            Controls.Add(leRatio);
            Controls.Add(lblSize);
            Controls.Add(leCols);
            Controls.Add(lblCols);
            Controls.Add(leRows);
            Controls.Add(lblRows);
            Controls.Add(txtModuleHeight);
            Controls.Add(lblModuleHeight);
            Controls.Add(txtBar1);
            Controls.Add(lblBar1);
            Controls.Add(labelControl4);
            Controls.Add(btnDefault);
            Controls.Add(btnApply);
            Name = "ucCBF";
            ((ISupportInitialize)txtModuleHeight.Properties).EndInit();
            ((ISupportInitialize)txtBar1.Properties).EndInit();
            ((ISupportInitialize)leRatio.Properties).EndInit();
            ((ISupportInitialize)leCols.Properties).EndInit();
            ((ISupportInitialize)leRows.Properties).EndInit();
            ((ISupportInitialize)chkSame1.Properties).EndInit();
            ((ISupportInitialize)chkSame2.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

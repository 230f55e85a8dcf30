/*
 * Provides the panel for editing a PDF417 barcode's settings. LoadData takes the shared PDF
 * settings from Globals.bcd.m_pdf into lbcd and fills the static lookup lists. It then sets the
 * spin editors' format and limits from the printer resolution, and BindValuesToControls shows the
 * stored pixel widths in millimetres. Any edit fires a change handler that shows the Apply button,
 * while the two link boxes keep space and delta equal to the bar width and module height at three
 * bar widths. Apply and Default both go through OnApplyPressed, which calls ApplyChanges to turn
 * millimetres back into pixels and write lbcd to Globals.bcd.m_pdf before raising ApplyPressed.
 * ApplyChanges and the Default button work on the bi and lbcd that LoadData stored.
 */
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BarCodeEngine.Designer.Controls
{
    /// <summary>
    /// ApplyChanges overrides the ucBase member, so code holding this panel as a ucBase commits its
    /// edits through the same call.
    /// </summary>
    public class ucPDF417 : ucBase
    {
        /// <summary>
        /// These lists are static and shared by every panel instance. The Load methods fill them
        /// once, and the ContainsKey guard keeps a second load from adding duplicate keys.
        /// </summary>
        private static Dictionary<string, int> rows = new Dictionary<string, int>()
        {
            { Designer.Properties.Resources.Auto, 0 },
        };

        /// <summary>
        /// Keys are the text shown in leCols and values are the integers stored in lbcd.m_nColumns.
        /// </summary>
        private static Dictionary<string, int> cols = new Dictionary<string, int>()
        {
            { Designer.Properties.Resources.Auto, 0 },
        };

        /// <summary>
        /// Starts empty and has no Auto entry, so every ratio the editor can hold is a pair from 1
        /// to 9.
        /// </summary>
        private static Dictionary<string, Size> sizes = new Dictionary<string, Size>();
        /// <summary>
        /// Auto maps to -1 here, not 0, so it stays distinct from level 0.
        /// </summary>
        private static Dictionary<string, int> ecl = new Dictionary<string, int>()
        {
            { Designer.Properties.Resources.Auto, -1 },
            { "0", 0 },
            { "1", 1 },
            { "2", 2 },
            { "3", 3 },
            { "4", 4 },
            { "5", 5 },
            { "6", 6 },
            { "7", 7 },
            { "8", 8 },
        };

        /// <summary>
        /// Kept for the barcode ID that btnDefault_Click passes when asking the engine for
        /// defaults.
        /// </summary>
        private BARCODEINFO bi;
        /// <summary>
        /// Working copy of the PDF417 settings, edited by ApplyChanges and btnDefault_Click and
        /// then written back to Globals.bcd.m_pdf.
        /// </summary>
        private BARCODEDATA_PDF lbcd;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnDefault;
        private SimpleButton btnApply;
        private LabelControl labelControl4;
        private SpinEdit txtSpace1;
        private LabelControl labelControl2;
        private SpinEdit txtBar1;
        private LabelControl lblBar1;
        private SpinEdit txtBarDelta;
        private LabelControl lblBarX;
        private CheckEdit chkSame1;
        private CheckEdit chkSame2;
        private SpinEdit txtModuleHeight;
        private LabelControl lblModuleHeight;
        private LookUpEdit leCols;
        private LabelControl lblCols;
        private LookUpEdit leRows;
        private LabelControl lblRows;
        private SpinEdit txtECLPercentage;
        private LabelControl labelControl1;
        private LookUpEdit leECL;
        private LabelControl labelControl3;
        /// <summary>
        /// Its EditValue is a Size taken from the sizes list, not an integer like the other
        /// lookups.
        /// </summary>
        private LookUpEdit leRatio;
        private LabelControl lblSize;
        private CheckEdit chkTruncated;

        /// <summary>
        /// Raised only from OnApplyPressed, after the edits have been written to the shared
        /// settings.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;
        public ucPDF417()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a PDF417 barcode loads anything. For any other type the controls are left as they
        /// are.
        /// </summary>
        public void LoadData(BARCODEINFO bi)
        {
            // bi is stored before the type check, so it changes even when the barcode is not
            // PDF417 and nothing else is loaded.
            this.bi = bi;
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_PDF)
            {
                lbcd = Globals.bcd.m_pdf;
                // The lookup lists are filled before BindValuesToControls so each editor can find
                // the entry matching the stored value it is given.
                LoadRows();
                LoadCols();
                LoadSize();
                LoadECL();

                // Replaces the designer's four-decimal format with three decimals and the unit.
                txtBar1.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(eMeasureTypes.mt_MM);
                txtSpace1.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(eMeasureTypes.mt_MM);
                txtBarDelta.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(eMeasureTypes.mt_MM);
                txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(eMeasureTypes.mt_MM);
                // The minimum and step for all four widths come from the printer resolution and
                // override the designer limits.
                decimal incre = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, eMeasureTypes.mt_MM);
                txtBar1.Properties.MinValue = incre; txtBar1.Properties.Increment = incre;
                txtSpace1.Properties.MinValue = incre; txtSpace1.Properties.Increment = incre;
                txtBarDelta.Properties.MinValue = incre; txtBarDelta.Properties.Increment = incre;
                txtModuleHeight.Properties.MinValue = incre; txtModuleHeight.Properties.Increment = incre;

                BindValuesToControls();
            }
        }

        private void BindValuesToControls()
        {
            // Widths are stored as pixel counts; Get_mm turns them into millimetres at the printer
            // resolution, and ApplyChanges reverses this with Get_pix_from_mm.
            txtBar1.Value = Utils.AppUtils.Get_mm(lbcd.m_nXDim, lbcd.m_mbcp.m_nPrinterResolution);
            txtSpace1.Value = Utils.AppUtils.Get_mm(lbcd.m_nXDimWhite, lbcd.m_mbcp.m_nPrinterResolution);
            txtBarDelta.Value = Utils.AppUtils.Get_mm(lbcd.m_nXDelta, lbcd.m_mbcp.m_nPrinterResolution);
            txtModuleHeight.Value = Utils.AppUtils.Get_mm(lbcd.m_nYDim, lbcd.m_mbcp.m_nPrinterResolution);
            leRows.EditValue = lbcd.m_nRows;
            leCols.EditValue = lbcd.m_nColumns;
            // The Size stores AspectRatioY as Width and AspectRatioX as Height. ApplyChanges reads
            // them back the same way, so both places must change together.
            leRatio.EditValue = new Size(lbcd.m_nAspectRatioY, lbcd.m_nAspectRatioX);
            // A stored level of -1 selects the Auto entry of the ecl list.
            leECL.EditValue = lbcd.m_nECLevel;
            // The designer caps this editor at 400 and makes it whole numbers only.
            txtECLPercentage.Value = lbcd.m_nECPercentage;
            // Any positive flag checks the box; ApplyChanges always writes back 1 or 0.
            chkTruncated.Checked = lbcd.m_bTruncatePDF > 0;

            // These run after the values are loaded, so they compare the new values. The
            // comparisons are exact, so values that differ only by rounding leave the box
            // unchecked.
            chkSame1.Checked = txtBar1.Value == txtSpace1.Value && txtBar1.Value == txtBarDelta.Value;
            // Checked only when module height is exactly three bar widths, for example a bar of
            // 0.250 mm with a height of 0.750 mm.
            chkSame2.Checked = txtModuleHeight.Value == 3 * txtBar1.Value;

            // Setting the values above fires every EditValueChanged handler, and each of them
            // shows Apply. This call resets Apply afterwards, so it must stay last.
            Globals.ShowApply(btnApply, false, this);
        }

        private void LoadRows()
        {
            // Fills rows 3 to 90. Auto stays mapped to 0.
            for (int i = 3; i < 91; i++)
            {
                if (!rows.ContainsKey(i.ToString()))
                {
                    rows.Add(i.ToString(), i);
                }
            }

            // The editor shows Key and stores Value, so EditValue holds the integer.
            leRows.Properties.DataSource = rows.Select(x => new { x.Key, x.Value });
        }

        private void LoadCols()
        {
            // Fills columns 1 to 30. Auto stays mapped to 0.
            for (int i = 1; i < 31; i++)
            {
                if (!cols.ContainsKey(i.ToString()))
                {
                    cols.Add(i.ToString(), i);
                }
            }

            leCols.Properties.DataSource = cols.Select(x => new { x.Key, x.Value });
        }

        private void LoadECL()
        {
            // The ecl list is fixed at declaration, so there is nothing to fill before binding.
            leECL.Properties.DataSource = ecl.Select(x => new { x.Key, x.Value });
        }

        private void LoadSize()
        {
            // Builds 81 ratio entries from 1:1 to 9:9.
            for(int i = 1; i < 10; i++)
            {
                for(int j = 1; j < 10; j++)
                {
                    // Width is i, the first number in the key, and Height is j, the second.
                    Size size = new Size(i, j);
                    // Each number is padded to width 2, so i=2, j=5 gives " 2 :  5".
                    string key = string.Format("{0,2} : {1,2}", i,j);
                    if (!sizes.ContainsKey(key))
                    {
                        sizes.Add(key, size);
                    }
                }
            }
            // Size compares by value, so the Size built in BindValuesToControls matches the entry
            // with the same two numbers.
            leRatio.Properties.DataSource = sizes.Select(x => new { x.Key, x.Value });
        }
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply goes through OnApplyPressed so the write, the hiding of Apply and the event
            // happen in that order.
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            // The printer resolution read here is used for all four pixel conversions below.
            lbcd.m_mbcp = Globals.bcd.m_pdf.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_nXDim = Utils.AppUtils.Get_pix_from_mm(txtBar1.Value, lbcd.m_mbcp.m_nPrinterResolution);
            lbcd.m_nXDimWhite = Utils.AppUtils.Get_pix_from_mm(txtSpace1.Value, lbcd.m_mbcp.m_nPrinterResolution);
            lbcd.m_nXDelta = Utils.AppUtils.Get_pix_from_mm(txtBarDelta.Value, lbcd.m_mbcp.m_nPrinterResolution);
            lbcd.m_nYDim = Utils.AppUtils.Get_pix_from_mm(txtModuleHeight.Value, lbcd.m_mbcp.m_nPrinterResolution);
            // Convert.ToInt32 turns a null EditValue into 0, which is the Auto entry for rows and
            // columns.
            lbcd.m_nRows = Convert.ToInt32(leRows.EditValue);
            lbcd.m_nColumns = Convert.ToInt32(leCols.EditValue);
            // The unboxing needs EditValue to hold a Size, which the leRatio list supplies.
            Size ratio = (Size)(leRatio.EditValue);
            // Width goes back to the Y ratio and Height to the X ratio, mirroring
            // BindValuesToControls.
            lbcd.m_nAspectRatioY = ratio.Width;
            lbcd.m_nAspectRatioX = ratio.Height;
            // Selecting Auto writes -1 back, as the ecl list maps it.
            lbcd.m_nECLevel = Convert.ToInt32(leECL.EditValue);
            // The editor holds whole numbers only, so the conversion keeps the shown percentage.
            lbcd.m_nECPercentage = Convert.ToInt32(txtECLPercentage.Value);
            lbcd.m_bTruncatePDF = chkTruncated.Checked ? 1 : 0;

            // Writes the edited values back into the shared settings.
            Globals.bcd.m_pdf = lbcd;
        }

        /// <summary>
        /// Changes are applied before the event is raised, so subscribers see the updated shared
        /// settings.
        /// </summary>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            // The edits are committed first, then Apply is hidden, then subscribers are told.
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);
            // The event is raised only when at least one handler is attached.
            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The engine fills this through the ref parameter with defaults for the current
            // barcode ID.
            BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            // If the engine can't supply defaults, the panel and settings are left unchanged.
            if (!Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID))
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Only the PDF417 fields are copied from the defaults.
            lbcd.m_nXDim = bcd.m_pdf.m_nXDim;
            lbcd.m_nXDimWhite = bcd.m_pdf.m_nXDimWhite;
            lbcd.m_nXDelta = bcd.m_pdf.m_nXDelta;
            lbcd.m_nYDim = bcd.m_pdf.m_nYDim;
            lbcd.m_nRows = bcd.m_pdf.m_nRows;
            lbcd.m_nColumns = bcd.m_pdf.m_nColumns;
            lbcd.m_nAspectRatioY = bcd.m_pdf.m_nAspectRatioY;
            lbcd.m_nAspectRatioX = bcd.m_pdf.m_nAspectRatioX;
            lbcd.m_nECLevel = bcd.m_pdf.m_nECLevel;
            lbcd.m_nECPercentage = bcd.m_pdf.m_nECPercentage;
            lbcd.m_bTruncatePDF = bcd.m_pdf.m_bTruncatePDF;
            // Binding shows the defaults and hides Apply; the call below then commits them.
            BindValuesToControls();
            // Restoring defaults also applies them at once, without the user pressing Apply.
            OnApplyPressed(EventArgs.Empty);
        }

        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            // While linked, space and delta follow the bar width and cannot be edited.
            txtSpace1.Enabled = txtBarDelta.Enabled = !chkSame1.Checked;
            // Unchecking only re-enables the two fields; they keep their current values.
            if (chkSame1.Checked)
            {
                // These assignments fire the fields' own change handlers, which show Apply.
                txtSpace1.Value = txtBarDelta.Value = txtBar1.Value;
            }
        }

        private void txtBar1_EditValueChanged(object sender, EventArgs e)
        {
            // Bar width drives the linked fields. Each assignment fires that field's own change
            // handler.
            if (chkSame1.Checked)
            {
                txtSpace1.Value = txtBarDelta.Value = txtBar1.Value;
            }
            if (chkSame2.Checked)
            {
                // For example a bar width of 0.330 mm sets the module height to 0.990 mm.
                txtModuleHeight.Value = 3 * txtBar1.Value;
            }
            Globals.ShowApply(btnApply, true, this);
        }

        private void chkSame2_CheckedChanged(object sender, EventArgs e)
        {
            // While linked, module height is kept at three times the bar width.
            txtModuleHeight.Enabled = !chkSame2.Checked;
            if (chkSame2.Checked)
            {
                // Checking the box takes the current bar width at once, so the height matches
                // before any further edit.
                txtModuleHeight.Value = 3 * txtBar1.Value;
            }
        }

        /// <summary>
        /// This and each handler below only show Apply; none of them writes to lbcd before
        /// ApplyChanges runs.
        /// </summary>
        private void txtSpace1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtBarDelta_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// chkSame1 has both a CheckedChanged and an EditValueChanged handler, so toggling it both
        /// updates the linked fields and shows Apply.
        /// </summary>
        private void chkSame1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// As with chkSame1, toggling this box also runs chkSame2_CheckedChanged for the module
        /// height.
        /// </summary>
        private void chkSame2_EditValueChanged(object sender, EventArgs e)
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

        private void chkTruncated_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// Choosing Auto here stores -1 as the edit value, which ApplyChanges writes back
        /// unchanged.
        /// </summary>
        private void leECL_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtECLPercentage_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// The controls added to Controls are disposed by base.Dispose; components is disposed only
        /// when it has been set.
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
        /// Creates the controls, applies layout and text from the resource file and wires every
        /// change handler. The BeginInit and EndInit pairs bracket the editor settings, and
        /// LoadData later replaces the spin editors' display format, minimum and increment.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPDF417));
            btnDefault = new SimpleButton();
            btnApply = new SimpleButton();
            labelControl4 = new LabelControl();
            txtSpace1 = new SpinEdit();
            labelControl2 = new LabelControl();
            txtBar1 = new SpinEdit();
            lblBar1 = new LabelControl();
            txtBarDelta = new SpinEdit();
            lblBarX = new LabelControl();
            chkSame1 = new CheckEdit();
            chkSame2 = new CheckEdit();
            txtModuleHeight = new SpinEdit();
            lblModuleHeight = new LabelControl();
            leCols = new LookUpEdit();
            lblCols = new LabelControl();
            leRows = new LookUpEdit();
            lblRows = new LabelControl();
            txtECLPercentage = new SpinEdit();
            labelControl1 = new LabelControl();
            leECL = new LookUpEdit();
            labelControl3 = new LabelControl();
            leRatio = new LookUpEdit();
            lblSize = new LabelControl();
            chkTruncated = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)txtSpace1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtBar1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtBarDelta.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkSame1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkSame2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtModuleHeight.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leCols.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leRows.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtECLPercentage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leECL.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leRatio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkTruncated.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnDefault
            // 
            resources.ApplyResources(btnDefault, "btnDefault");
            btnDefault.Name = "btnDefault";
            btnDefault.Click += new EventHandler(btnDefault_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.Name = "btnApply";
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.LineLocation = LineLocation.Center;
            labelControl4.LineVisible = true;
            labelControl4.Name = "labelControl4";
            // 
            // txtSpace1
            // 
            resources.ApplyResources(txtSpace1, "txtSpace1");
            txtSpace1.Name = "txtSpace1";
            txtSpace1.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("txtSpace1.Properties.Buttons"))});
            txtSpace1.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtSpace1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtSpace1.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtSpace1.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtSpace1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtSpace1.EditValueChanged += new EventHandler(txtSpace1_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // txtBar1
            // 
            resources.ApplyResources(txtBar1, "txtBar1");
            txtBar1.Name = "txtBar1";
            txtBar1.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("txtBar1.Properties.Buttons"))});
            txtBar1.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBar1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBar1.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtBar1.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtBar1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtBar1.EditValueChanged += new EventHandler(txtBar1_EditValueChanged);
            // 
            // lblBar1
            // 
            resources.ApplyResources(lblBar1, "lblBar1");
            lblBar1.Name = "lblBar1";
            // 
            // txtBarDelta
            // 
            resources.ApplyResources(txtBarDelta, "txtBarDelta");
            txtBarDelta.Name = "txtBarDelta";
            txtBarDelta.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("txtBarDelta.Properties.Buttons"))});
            txtBarDelta.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBarDelta.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBarDelta.Properties.Increment = new decimal(new int[] { 3, 0, 0, 65536 });
            txtBarDelta.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtBarDelta.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtBarDelta.EditValueChanged += new EventHandler(txtBarDelta_EditValueChanged);
            // 
            // lblBarX
            // 
            resources.ApplyResources(lblBarX, "lblBarX");
            lblBarX.Name = "lblBarX";
            // 
            // chkSame1
            // 
            resources.ApplyResources(chkSame1, "chkSame1");
            chkSame1.Name = "chkSame1";
            chkSame1.Properties.Caption = resources.GetString("chkSame1.Properties.Caption");
            chkSame1.CheckedChanged += new EventHandler(chkSame1_CheckedChanged);
            chkSame1.EditValueChanged += new EventHandler(chkSame1_EditValueChanged);
            // 
            // chkSame2
            // 
            resources.ApplyResources(chkSame2, "chkSame2");
            chkSame2.Name = "chkSame2";
            chkSame2.Properties.Caption = resources.GetString("chkSame2.Properties.Caption");
            chkSame2.CheckedChanged += new EventHandler(chkSame2_CheckedChanged);
            chkSame2.EditValueChanged += new EventHandler(chkSame2_EditValueChanged);
            // 
            // txtModuleHeight
            // 
            resources.ApplyResources(txtModuleHeight, "txtModuleHeight");
            txtModuleHeight.Name = "txtModuleHeight";
            txtModuleHeight.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("txtModuleHeight.Properties.Buttons"))});
            txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtModuleHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtModuleHeight.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtModuleHeight.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtModuleHeight.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtModuleHeight.EditValueChanged += new EventHandler(txtModuleHeight_EditValueChanged);
            // 
            // lblModuleHeight
            // 
            resources.ApplyResources(lblModuleHeight, "lblModuleHeight");
            lblModuleHeight.Name = "lblModuleHeight";
            // 
            // leCols
            // 
            resources.ApplyResources(leCols, "leCols");
            leCols.Name = "leCols";
            leCols.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("leCols.Properties.Buttons"))});
            leCols.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("leCols.Properties.Columns"), resources.GetString("leCols.Properties.Columns1"))});
            leCols.Properties.DisplayMember = "Key";
            leCols.Properties.NullText = resources.GetString("leCols.Properties.NullText");
            leCols.Properties.ValueMember = "Value";
            leCols.EditValueChanged += new EventHandler(leCols_EditValueChanged);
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
            leRows.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("leRows.Properties.Buttons"))});
            leRows.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("leRows.Properties.Columns"), resources.GetString("leRows.Properties.Columns1"))});
            leRows.Properties.DisplayMember = "Key";
            leRows.Properties.NullText = resources.GetString("leRows.Properties.NullText");
            leRows.Properties.ValueMember = "Value";
            leRows.EditValueChanged += new EventHandler(leRows_EditValueChanged);
            // 
            // lblRows
            // 
            resources.ApplyResources(lblRows, "lblRows");
            lblRows.Name = "lblRows";
            // 
            // txtECLPercentage
            // 
            resources.ApplyResources(txtECLPercentage, "txtECLPercentage");
            txtECLPercentage.Name = "txtECLPercentage";
            txtECLPercentage.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("txtECLPercentage.Properties.Buttons"))});
            txtECLPercentage.Properties.DisplayFormat.FormatString = "{0} %";
            txtECLPercentage.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtECLPercentage.Properties.IsFloatValue = false;
            txtECLPercentage.Properties.Mask.EditMask = resources.GetString("txtECLPercentage.Properties.Mask.EditMask");
            txtECLPercentage.Properties.MaxValue = new decimal(new int[] { 400, 0, 0, 0 });
            txtECLPercentage.EditValueChanged += new EventHandler(txtECLPercentage_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // leECL
            // 
            resources.ApplyResources(leECL, "leECL");
            leECL.Name = "leECL";
            leECL.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("leECL.Properties.Buttons"))});
            leECL.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("leECL.Properties.Columns"), resources.GetString("leECL.Properties.Columns1"))});
            leECL.Properties.DisplayMember = "Key";
            leECL.Properties.NullText = resources.GetString("leECL.Properties.NullText");
            leECL.Properties.ValueMember = "Value";
            leECL.EditValueChanged += new EventHandler(leECL_EditValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // leRatio
            // 
            resources.ApplyResources(leRatio, "leRatio");
            leRatio.Name = "leRatio";
            leRatio.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("leRatio.Properties.Buttons"))});
            leRatio.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("leRatio.Properties.Columns"), resources.GetString("leRatio.Properties.Columns1"))});
            leRatio.Properties.DisplayMember = "Key";
            leRatio.Properties.NullText = resources.GetString("leRatio.Properties.NullText");
            leRatio.Properties.ValueMember = "Value";
            leRatio.EditValueChanged += new EventHandler(leRatio_EditValueChanged);
            // 
            // lblSize
            // 
            resources.ApplyResources(lblSize, "lblSize");
            lblSize.Name = "lblSize";
            // 
            // chkTruncated
            // 
            resources.ApplyResources(chkTruncated, "chkTruncated");
            chkTruncated.Name = "chkTruncated";
            chkTruncated.Properties.Caption = resources.GetString("chkTruncated.Properties.Caption");
            chkTruncated.EditValueChanged += new EventHandler(chkTruncated_EditValueChanged);
            // 
            // ucPDF417
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chkTruncated);
            Controls.Add(leRatio);
            Controls.Add(lblSize);
            Controls.Add(txtECLPercentage);
            Controls.Add(labelControl1);
            Controls.Add(leECL);
            Controls.Add(labelControl3);
            Controls.Add(leCols);
            Controls.Add(lblCols);
            Controls.Add(leRows);
            Controls.Add(lblRows);
            Controls.Add(chkSame2);
            Controls.Add(txtModuleHeight);
            Controls.Add(lblModuleHeight);
            Controls.Add(chkSame1);
            Controls.Add(txtBarDelta);
            Controls.Add(lblBarX);
            Controls.Add(txtSpace1);
            Controls.Add(labelControl2);
            Controls.Add(txtBar1);
            Controls.Add(lblBar1);
            Controls.Add(labelControl4);
            Controls.Add(btnDefault);
            Controls.Add(btnApply);
            Name = "ucPDF417";
            ((System.ComponentModel.ISupportInitialize)txtSpace1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtBar1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtBarDelta.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkSame1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkSame2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtModuleHeight.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)leCols.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)leRows.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtECLPercentage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)leECL.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)leRatio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkTruncated.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

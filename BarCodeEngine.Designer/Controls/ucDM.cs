/*
 * A DevExpress panel that loads the Data Matrix settings from Globals.bcd.m_dm and shows them as
 * editors: module width and height in mm, symbol size, alphabet and a GS1 check box. LoadData must
 * run first with a Data Matrix BARCODEINFO, because it sets bi and lbcd, fills both lookups, sets
 * the formats and bounds, and binds the values. Editing any control shows the Apply button. Apply
 * runs ApplyChanges, which converts the editor values back into lbcd and stores it in
 * Globals.bcd.m_dm. It then hides Apply and raises ApplyPressed. Default loads the engine's
 * defaults for bi.m_nBarCodeID and commits them through the same path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Utils;
using BarCodeEngine.Wrapper;
using DevExpress.XtraEditors;

namespace BarCodeEngine.Designer.Controls
{
    /// <summary>
    /// Settings panel for Data Matrix parameters, which edits a working copy held in lbcd.
    /// </summary>
    public class ucDM : ucBase
    {
        /// <summary>
        /// The keys are display text and the values are what the lookup stores. Values must stay
        /// distinct because selection is by value. Size(0, 0) stands for Auto.
        /// </summary>
        static Dictionary<string, Size> sizes = new Dictionary<string, Size>
        {
            { Properties.Resources.Auto, new Size(0, 0) },
            { "8 x 18", new Size(8, 18) },
			{ "8 x 32", new Size(8, 32) },
            { "10 x 10", new Size(10, 10) },
            { "12 x 12", new Size(12, 12) },
            { "12 x 26", new Size(12, 26) },
            { "12 x 36", new Size(12, 36) },
            { "14 x 14", new Size(14, 14) },
            { "16 x 16", new Size(16, 16) },
            { "16 x 36", new Size(16, 36) },
			{ "16 x 48", new Size(16, 48) },
            { "18 x 18", new Size(18, 18) },
            { "20 x 20", new Size(20, 20) },
            { "22 x 22", new Size(22, 22) },
            { "24 x 24", new Size(24, 24) },
            { "26 x 26", new Size(26, 26) },
            { "32 x 32", new Size(32, 32) },
            { "36 x 36", new Size(36, 36) },
            { "40 x 40", new Size(40, 40) },
            { "44 x 44", new Size(44, 44) },
            { "48 x 48", new Size(48, 48) },
			{ "52 x 52", new Size(52, 52) },
			{ "64 x 64", new Size(64, 64) },
            { "72 x 72", new Size(72, 72) },
            { "80 x 80", new Size(80, 80) },
            { "88 x 88", new Size(88, 88) },
			{ "96 x 96", new Size(96, 96) },
			{ "104 x 104", new Size(104, 104) },
			{ "120 x 120", new Size(120, 120) },
			{ "132 x 132", new Size(132, 132) },
			{ "144 x 144", new Size(144, 144) },
        };

        /// <summary>
        /// Auto maps to 0, and the other values are written to m_nAlphabet as they are.
        /// </summary>
        static Dictionary<string, int> alphabet = new Dictionary<string, int>
        {
            { Properties.Resources.Auto, 0  },
            { "Base 11", 11 },
            { "Base 27", 27 },
            { "Base 37", 37 },
            { "Base 41", 41 },
            { "ASCII", 128 },
            { "Base 256", 256 },
        };

        /// <summary>
        /// The constructor only builds the controls; no data is shown until LoadData runs.
        /// </summary>
        public ucDM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The barcode info from the last LoadData call. btnDefault_Click uses its ID to fetch
        /// defaults, and ApplyChanges uses its options when GS1 is unchecked.
        /// </summary>
        BARCODEINFO bi;
        /// <summary>
        /// The Data Matrix values taken from Globals.bcd.m_dm, which BindValuesToControls reads and
        /// ApplyChanges fills before storing them back.
        /// </summary>
        BARCODEDATA_DM lbcd;

        /// <summary>
        /// Raised after the values have been written to Globals.bcd.m_dm and Apply has been hidden,
        /// whether Apply or Default was pressed.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            // For other barcode types nothing is loaded and lbcd keeps its previous value.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_DM)
            {
                lbcd = Globals.bcd.m_dm;
                // Both lookups are filled before BindValuesToControls so that its EditValue
                // assignments can find a matching entry.
                LoadAlphabet();
                LoadSize();
                // This replaces the designer's four-decimal format with three decimals plus the mm
                // unit, so 0.5 displays as "0.500 " followed by the unit.
                txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(eMeasureTypes.mt_MM);
                // The edit format drops the unit so the user types a bare number, while the
                // display format shows the mm unit.
                txtModuleWidth.Properties.EditFormat.FormatString = "{0:0.000} ";
                txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(eMeasureTypes.mt_MM);
                txtModuleHeight.Properties.EditFormat.FormatString = "{0:0.000} ";

                // This replaces the designer's MinValue and Increment with one value derived from
                // the printer resolution, so that value is both the floor and the step.
                decimal minInc = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, eMeasureTypes.mt_MM);
                txtModuleWidth.Properties.MinValue = minInc;
                txtModuleWidth.Properties.Increment = minInc;

                txtModuleHeight.Properties.MinValue = minInc;
                txtModuleHeight.Properties.Increment = minInc;
                BindValuesToControls();
            }
        }

        /// <summary>
        /// Called by LoadData and again after defaults are loaded. It reads only lbcd, so lbcd must
        /// be set first.
        /// </summary>
        private void BindValuesToControls()
        {
            // Module sizes are stored as pixels at m_nPrinterResolution and shown in mm.
            // ApplyChanges converts them back.
            txtModuleWidth.Value = AppUtils.Get_mm(lbcd.m_nXDim, lbcd.m_mbcp.m_nPrinterResolution);
            txtModuleHeight.Value = AppUtils.Get_mm(lbcd.m_nYDim, lbcd.m_mbcp.m_nPrinterResolution);
            // Width holds m_nSizeY and Height holds m_nSizeX. ApplyChanges reverses this same
            // mapping, so the two must change together. The lookup selects the entry whose Size
            // equals this value, and Size(0, 0) selects Auto.
            leSize.EditValue = new Size(lbcd.m_nSizeY, lbcd.m_nSizeX);
            // Selects the entry whose Value equals m_nAlphabet; for example, 37 selects "Base 37".
            leAlphabet.EditValue = lbcd.m_nAlphabet;
            // Setting Checked raises CheckedChanged, which disables the height editor when both
            // values match.
            chkSame1.Checked = txtModuleWidth.Value == txtModuleHeight.Value;
            // The box reflects only the BCO_DM_SET_FNC1 bit, and any other option bits are ignored
            // here.
            chkGS1.Checked = ((lbcd.m_mbcp.m_nOptions & BarCodeEngineWrapper.BCO_DM_SET_FNC1) != 0);
            // This runs last because setting the editors above raises their EditValueChanged
            // handlers, which show the Apply button again.
            Globals.ShowApply(btnApply, false, this);
        }

        void LoadSize()
        {
            // The anonymous Key and Value properties must match the DisplayMember "Key" and
            // ValueMember "Value" set in InitializeComponent, or the lookup will not bind.
            leSize.Properties.DataSource = sizes.Select(x => new
            {
                x.Key,
                x.Value
            });
        }

        void LoadAlphabet()
        {
            leAlphabet.Properties.DataSource = alphabet.Select(x => new
            {
                x.Key,
                x.Value
            });
        }

        /// <summary>
        /// Delegates to OnApplyPressed so that Apply and Default share one commit path.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Writes the editor values into lbcd and then replaces Globals.bcd.m_dm with it, relying
        /// on bi and lbcd from LoadData.
        /// </summary>
        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_dm.m_mbcp; // the shared settings as they are now, not as loaded
            // The conversion uses the resolution just taken from the shared settings, so if the
            // resolution has changed since loading, the same mm value yields a different pixel
            // count.
            lbcd.m_nXDim = AppUtils.Get_pix_from_mm(txtModuleWidth.Value, lbcd.m_mbcp.m_nPrinterResolution);
            lbcd.m_nYDim = AppUtils.Get_pix_from_mm(txtModuleHeight.Value, lbcd.m_mbcp.m_nPrinterResolution);
            // A size entry must be selected, because the cast unboxes the Size stored by the
            // lookup.
            Size size = (Size) leSize.EditValue;
            // Picking "12 x 26" gives Size(12, 26), so m_nSizeY becomes 12 and m_nSizeX becomes
            // 26, which is the reverse of the binding.
            lbcd.m_nSizeY = size.Width;
            lbcd.m_nSizeX = size.Height;
            // The dictionary value is stored unchanged, so "Base 41" gives 41, "ASCII" gives 128
            // and Auto gives 0.
            lbcd.m_nAlphabet = (int) leAlphabet.EditValue;
            // Checked ORs the bit into the current shared options and keeps their other bits; for
            // example, options of 0 become just BCO_DM_SET_FNC1.
            if (chkGS1.Checked)
            {
                lbcd.m_mbcp.m_nOptions |= BarCodeEngineWrapper.BCO_DM_SET_FNC1;
            }
            else
            {
                // When unchecked, the whole options word is taken from bi.m_nOptions rather than
                // only the BCO_DM_SET_FNC1 bit being cleared.
                lbcd.m_mbcp.m_nOptions = bi.m_nOptions;
            }
            // This single assignment commits all the fields set above to the shared settings.
            Globals.bcd.m_dm = lbcd;
        }

        /// <summary>
        /// The order matters: the values are written first, then Apply is hidden, then subscribers
        /// are notified, so handlers see the stored values.
        /// </summary>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            ApplyChanges();
            // Apply is hidden only after the changes have been written.
            Globals.ShowApply(btnApply, false, this);
            if (ApplyPressed != null)
                ApplyPressed(this, e);
        }

        /// <summary>
        /// Loads the engine's defaults into lbcd, rebinds the editors, and commits them at once.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // GetDefaultParameters fills bd through ref for bi.m_nBarCodeID, and only its m_dm
            // part is read.
            BARCODEDATA bd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            // On failure, an error is shown and every value stays as it was.
            if (!Globals.bce.GetDefaultParameters(ref bd, bi.m_nBarCodeID))
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the module sizes, symbol size, alphabet and options word are replaced; other
            // m_mbcp fields such as the printer resolution stay as they were.
            lbcd.m_nXDim = bd.m_dm.m_nXDim;
            lbcd.m_nYDim = bd.m_dm.m_nYDim;
            lbcd.m_nSizeY = bd.m_dm.m_nSizeY;
            lbcd.m_nSizeX = bd.m_dm.m_nSizeX;
            lbcd.m_nAlphabet = bd.m_dm.m_nAlphabet;
            lbcd.m_mbcp.m_nOptions = bd.m_dm.m_mbcp.m_nOptions;
            chkGS1.Checked = false;
            BindValuesToControls();
            // This commits the defaults at once, without pressing Apply. If the defaults lack bit
            // BCO_DM_SET_FNC1, ApplyChanges then replaces the options just copied with
            // bi.m_nOptions.
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Unlinking makes height editable again and leaves it at its last value.
        /// </summary>
        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            // While linked, height follows width and cannot be edited.
            txtModuleHeight.Enabled = !chkSame1.Checked;
            // Setting height here raises txtModuleHeight_EditValueChanged, which also shows Apply.
            if (chkSame1.Checked)
                txtModuleHeight.Value = txtModuleWidth.Value;
        }

        /// <summary>
        /// A width change, typed or spun, marks the panel as changed.
        /// </summary>
        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            // This keeps height equal to width while the two are linked.
            if (chkSame1.Checked)
                txtModuleHeight.Value = txtModuleWidth.Value;
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// Height changes come from the user or from the linked width, and both show Apply.
        /// </summary>
        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// Toggling the link counts as a change even if neither value moves.
        /// </summary>
        private void chkSame1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leSize_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leAlphabet_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void chkGS1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// Releases the container's components before the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editors, applies the localized resources and wires the change handlers. For
        /// Data Matrix barcodes, LoadData overwrites the MinValue, Increment and DisplayFormat set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDM));
            btnDefault = new DevExpress.XtraEditors.SimpleButton();
            btnApply = new DevExpress.XtraEditors.SimpleButton();
            chkSame1 = new DevExpress.XtraEditors.CheckEdit();
            txtModuleHeight = new DevExpress.XtraEditors.SpinEdit();
            lblModuleHeight = new DevExpress.XtraEditors.LabelControl();
            txtModuleWidth = new DevExpress.XtraEditors.SpinEdit();
            lblModuleWidth = new DevExpress.XtraEditors.LabelControl();
            leAlphabet = new DevExpress.XtraEditors.LookUpEdit();
            lblAlphabet = new DevExpress.XtraEditors.LabelControl();
            leSize = new DevExpress.XtraEditors.LookUpEdit();
            lblSize = new DevExpress.XtraEditors.LabelControl();
            chkGS1 = new DevExpress.XtraEditors.CheckEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(chkSame1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtModuleHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtModuleWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(leAlphabet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(leSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkGS1.Properties)).BeginInit();
            SuspendLayout();
            // 
            // btnDefault
            // 
            resources.ApplyResources(btnDefault, "btnDefault");
            btnDefault.Name = "btnDefault";
            btnDefault.Click += new System.EventHandler(btnDefault_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.Name = "btnApply";
            btnApply.Click += new System.EventHandler(btnApply_Click);
            // 
            // chkSame1
            // 
            resources.ApplyResources(chkSame1, "chkSame1");
            chkSame1.Name = "chkSame1";
            chkSame1.Properties.Caption = resources.GetString("chkSame1.Properties.Caption");
            chkSame1.CheckedChanged += new System.EventHandler(chkSame1_CheckedChanged);
            chkSame1.EditValueChanged += new System.EventHandler(chkSame1_EditValueChanged);
            // 
            // txtModuleHeight
            // 
            resources.ApplyResources(txtModuleHeight, "txtModuleHeight");
            txtModuleHeight.Name = "txtModuleHeight";
            txtModuleHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtModuleHeight.Properties.Buttons"))) });
            txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtModuleHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtModuleHeight.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtModuleHeight.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtModuleHeight.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtModuleHeight.EditValueChanged += new System.EventHandler(txtModuleHeight_EditValueChanged);
            // 
            // lblModuleHeight
            // 
            resources.ApplyResources(lblModuleHeight, "lblModuleHeight");
            lblModuleHeight.Name = "lblModuleHeight";
            // 
            // txtModuleWidth
            // 
            resources.ApplyResources(txtModuleWidth, "txtModuleWidth");
            txtModuleWidth.Name = "txtModuleWidth";
            txtModuleWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtModuleWidth.Properties.Buttons"))) });
            txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtModuleWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtModuleWidth.Properties.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            txtModuleWidth.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtModuleWidth.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtModuleWidth.EditValueChanged += new System.EventHandler(txtModuleWidth_EditValueChanged);
            // 
            // lblModuleWidth
            // 
            resources.ApplyResources(lblModuleWidth, "lblModuleWidth");
            lblModuleWidth.Name = "lblModuleWidth";
            // 
            // leAlphabet
            // 
            resources.ApplyResources(leAlphabet, "leAlphabet");
            leAlphabet.Name = "leAlphabet";
            leAlphabet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leAlphabet.Properties.Buttons"))) });
            leAlphabet.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leAlphabet.Properties.Columns"), resources.GetString("leAlphabet.Properties.Columns1")) });
            leAlphabet.Properties.DisplayMember = "Key";
            leAlphabet.Properties.NullText = resources.GetString("leAlphabet.Properties.NullText");
            leAlphabet.Properties.ValueMember = "Value";
            leAlphabet.EditValueChanged += new System.EventHandler(leAlphabet_EditValueChanged);
            // 
            // lblAlphabet
            // 
            resources.ApplyResources(lblAlphabet, "lblAlphabet");
            lblAlphabet.Name = "lblAlphabet";
            // 
            // leSize
            // 
            resources.ApplyResources(leSize, "leSize");
            leSize.Name = "leSize";
            leSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leSize.Properties.Buttons"))) });
            leSize.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leSize.Properties.Columns"), resources.GetString("leSize.Properties.Columns1")) });
            leSize.Properties.DisplayMember = "Key";
            leSize.Properties.NullText = resources.GetString("leSize.Properties.NullText");
            leSize.Properties.ValueMember = "Value";
            leSize.EditValueChanged += new System.EventHandler(leSize_EditValueChanged);
            // 
            // lblSize
            // 
            resources.ApplyResources(lblSize, "lblSize");
            lblSize.Name = "lblSize";
            // 
            // chkGS1
            // 
            resources.ApplyResources(chkGS1, "chkGS1");
            chkGS1.Name = "chkGS1";
            chkGS1.Properties.Caption = resources.GetString("chkGS1.Properties.Caption");
            chkGS1.EditValueChanged += new System.EventHandler(chkGS1_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            labelControl4.LineVisible = true;
            labelControl4.Name = "labelControl4";
            // 
            // ucDM
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelControl4);
            Controls.Add(chkGS1);
            Controls.Add(leAlphabet);
            Controls.Add(lblAlphabet);
            Controls.Add(leSize);
            Controls.Add(lblSize);
            Controls.Add(chkSame1);
            Controls.Add(txtModuleHeight);
            Controls.Add(lblModuleHeight);
            Controls.Add(txtModuleWidth);
            Controls.Add(lblModuleWidth);
            Controls.Add(btnDefault);
            Controls.Add(btnApply);
            Name = "ucDM";
            ((System.ComponentModel.ISupportInitialize)(chkSame1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtModuleHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtModuleWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(leAlphabet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(leSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkGS1.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.CheckEdit chkSame1;
        /// <summary>
        /// The module editors hold mm values. Their stored form is pixels at the printer
        /// resolution, and the conversions happen in BindValuesToControls and ApplyChanges.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtModuleHeight;
        private DevExpress.XtraEditors.LabelControl lblModuleHeight;
        private DevExpress.XtraEditors.SpinEdit txtModuleWidth;
        private DevExpress.XtraEditors.LabelControl lblModuleWidth;
        private DevExpress.XtraEditors.LookUpEdit leAlphabet;
        private DevExpress.XtraEditors.LabelControl lblAlphabet;
        private DevExpress.XtraEditors.LookUpEdit leSize;
        private DevExpress.XtraEditors.LabelControl lblSize;
        private DevExpress.XtraEditors.CheckEdit chkGS1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}

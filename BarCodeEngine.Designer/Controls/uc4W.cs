/*
 * Edits the bar and space widths and the height of a 4W barcode, loaded from and saved to
 * Globals.bcd.m_4w. LoadData sets each editor's unit format and step, then BindValuesToControls
 * fills the nine editors and derives the three tick boxes from the values. Every edit to a bar or
 * space editor goes through RecalcuateValues, which applies the tick-box links, refreshes both
 * ratio texts and shows Apply. The LockCalculation flag keeps the editors it sets from starting
 * further passes. Pressing Apply or Default runs OnApplyPressed, which writes the editor values
 * back through ApplyChanges and then raises ApplyPressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Wrapper;

namespace BarCodeEngine.Designer.Controls
{
    /// <summary>
    /// User control for 4W barcode parameters.
    /// </summary>
    public class uc4W : ucBase
    {
        /// <summary>
        /// Raised by OnApplyPressed after ApplyChanges has stored the editor values, both from the
        /// Apply button and after defaults are loaded.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;

        /// <summary>
        /// Set only by LoadData; btnDefault_Click reads m_nBarCodeID from it.
        /// </summary>
        BARCODEINFO bi;
        /// <summary>
        /// Taken from Globals.bcd.m_4w in LoadData and read by BindValuesToControls;
        /// btnDefault_Click writes defaults into it before rebinding, but ApplyChanges reads the
        /// editors instead.
        /// </summary>
        BARCODEDATA_4W lbcd;

        /// <summary>
        /// True only while RecalcuateValues is setting the dependent editors.
        /// </summary>
        private bool LockCalculation;

        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnApply;
        private TextEdit txtRatioSpaces;
        private TextEdit txtRatioBars;
        private CheckEdit chkKeepRatioSpaces;
        private CheckEdit chkKeepRatioBars;
        private SpinEdit txtSpace2;
        private SpinEdit txtBar2;
        private SpinEdit txtSpace1;
        private LabelControl labelControl2;
        private SpinEdit txtBar1;
        private LabelControl lblBar1;
        private SpinEdit txtBar3;
        private SpinEdit txtBar4;
        private SpinEdit txtSpace3;
        private SpinEdit txtSpace4;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        private CheckEdit chkSame2;
        private SimpleButton btnDefault;
        private LabelControl labelControl4;
        private SpinEdit txtBarCodeHeight;
        private LabelControl labelControl7;

        /// <summary>
        /// Constructs a <see cref="uc4W"/> user control.
        /// </summary>
        public uc4W() : base()
        {
            // Builds the editors and wires their handlers; values, formats and limits stay at
            // designer settings until LoadData runs for a 4W barcode.
            InitializeComponent();
        }

        /// <summary>
        /// Loads data from the properties of a BarCodeInfo struct.
        /// </summary>
        /// <param name="bi">The data from the properties of the BarCodeInfo struct.</param>
        public void LoadData(BARCODEINFO bi)
        {
            // The info is kept even for other barcode types, because the default button reads its
            // barcode ID.
            this.bi = bi;

            // For any other type only bi is stored, and lbcd and the editors keep what they held
            // before.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_4W)
            {
                // Every later step of LoadData reads the measure type and printer resolution from
                // this value.
                this.lbcd = Globals.bcd.m_4w;

                // Three decimals plus the unit text replace the designer's four-decimal format for
                // each of the nine editors.
                txtBar1.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtBar2.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtBar3.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtBar4.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtSpace1.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtSpace2.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtSpace3.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtSpace4.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtBarCodeHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);

                // One step, one printer dot in the unit the values are shown in, is also the
                // minimum, so no width or height can be set below one step.
                decimal increment = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);

                // These minimum and step values replace the ones set in InitializeComponent.
                txtBar1.Properties.MinValue = increment;
                txtBar1.Properties.Increment = increment;
                txtBar2.Properties.MinValue = increment;
                txtBar2.Properties.Increment = increment;
                txtBar3.Properties.MinValue = increment;
                txtBar3.Properties.Increment = increment;
                txtBar4.Properties.MinValue = increment;
                txtBar4.Properties.Increment = increment;

                txtSpace1.Properties.MinValue = increment;
                txtSpace1.Properties.Increment = increment;
                txtSpace2.Properties.MinValue = increment;
                txtSpace2.Properties.Increment = increment;
                txtSpace3.Properties.MinValue = increment;
                txtSpace3.Properties.Increment = increment;
                txtSpace4.Properties.MinValue = increment;
                txtSpace4.Properties.Increment = increment;

                txtBarCodeHeight.Properties.MinValue = increment;
                txtBarCodeHeight.Properties.Increment = increment;

                // Formats and limits are set before values are bound.
                BindValuesToControls();
            }
        }

        /// <summary>
        /// Each Value assignment raises that editor's EditValueChanged, so RecalcuateValues runs
        /// with the tick boxes as they stood from the previous load.
        /// </summary>
        void BindValuesToControls()
        {
            // Convert.ToDecimal throws OverflowException for a double that is NaN, infinite or
            // outside the decimal range.
            txtBar1.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dBar1);
            txtBar2.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dBar2);
            txtBar3.Value = Convert.ToDecimal(lbcd.m_dBar3);
            txtBar4.Value = Convert.ToDecimal(lbcd.m_dBar4);
            txtSpace1.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dSpace1);
            txtSpace2.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dSpace2);
            txtSpace3.Value = Convert.ToDecimal(lbcd.m_dSpace3);
            txtSpace4.Value = Convert.ToDecimal(lbcd.m_dSpace4);
            txtBarCodeHeight.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dHeight);

            // The boxes are derived after all values are loaded, so their CheckedChanged handlers
            // find the loaded values when they disable editors and fill in multiples.
            chkSame2.Checked = (txtBar1.Value == txtSpace1.Value);

            // Decimal equality is exact, so the box is ticked only for an exact 1:2:3:4 set, e.g.
            // 0.5, 1.0, 1.5, 2.0.
            chkKeepRatioBars.Checked = (txtBar1.Value == txtBar2.Value / 2 ) && (txtBar1.Value == txtBar3.Value / 3) && txtBar1.Value == txtBar4.Value / 4;

            // Same test for the spaces: 0.25, 0.5, 0.75, 1.0 ticks the box, while 0.25, 0.5, 0.75,
            // 1.01 does not.
            chkKeepRatioSpaces.Checked = (txtSpace1.Value == txtSpace2.Value / 2) && (txtSpace1.Value == txtSpace3.Value / 3) && txtSpace1.Value == txtSpace4.Value / 4;

            // Loading values fires the EditValueChanged handlers, which show Apply; it is hidden
            // last so freshly loaded data does not count as a change.
            Globals.ShowApply(btnApply, false, this);
        }

        /// <summary>
        /// Unticking only re-enables the editors and leaves their values as they are. Ticking
        /// overwrites bars 2 to 4, and those assignments run RecalcuateValues, which shows Apply.
        /// </summary>
        private void chkKeepRatioBars_CheckedChanged(object sender, EventArgs e)
        {
            // While the ratio is locked, bars 2 to 4 are read-only and always 2, 3 and 4 times bar
            // 1.
            txtBar2.Enabled = txtBar3.Enabled = txtBar4.Enabled = !chkKeepRatioBars.Checked;

            if (chkKeepRatioBars.Checked)
            {
                // E.g. bar 1 at 0.3 gives 0.6, 0.9 and 1.2.
                txtBar2.Value = 2 * txtBar1.Value;
                txtBar3.Value = 3 * txtBar1.Value;
                txtBar4.Value = 4 * txtBar1.Value;
            }

            CalculateRatio();
        }

        /// <summary>
        /// Same as chkKeepRatioBars_CheckedChanged, but for spaces 2 to 4 as multiples of space 1.
        /// </summary>
        private void chkKeepRatioSpaces_CheckedChanged(object sender, EventArgs e)
        {
            txtSpace2.Enabled = txtSpace3.Enabled = txtSpace4.Enabled = !chkKeepRatioSpaces.Checked;

            if (chkKeepRatioSpaces.Checked)
            {
                txtSpace2.Value = 2 * txtSpace1.Value;
                txtSpace3.Value = 3 * txtSpace1.Value;
                txtSpace4.Value = 4 * txtSpace1.Value;
            }

            CalculateRatio();
        }

        /// <summary>
        /// Unticking re-enables space 1 and keeps its current value.
        /// </summary>
        private void chkSame2_CheckedChanged(object sender, EventArgs e)
        {
            // While ticked, space 1 is read-only and mirrors bar 1.
            txtSpace1.Enabled = !chkSame2.Checked;

            // This assignment raises txtSpace1's EditValueChanged, so RecalcuateValues also
            // re-derives spaces 2 to 4 when their ratio box is ticked.
            if (chkSame2.Checked)
                txtSpace1.Value = txtBar1.Value;

            CalculateRatio();
        }

        /// <summary>
        /// Every ratio divides by bar 1 or space 1, so both must be nonzero; decimal division by
        /// zero throws. With bars 0.5, 1, 1.5, 2 the text reads "1 : 2.00 : 3.00 : 4.00" in the
        /// current culture's number format.
        /// </summary>
        private void CalculateRatio()
        {
            txtRatioBars.Text = string.Format("1 : {0:n} : {1:n} : {2:n}", txtBar2.Value / txtBar1.Value, txtBar3.Value / txtBar1.Value, txtBar4.Value / txtBar1.Value);
            // E.g. spaces 0.2, 0.5, 0.6, 0.8 give "1 : 2.50 : 3.00 : 4.00".
            txtRatioSpaces.Text = string.Format("1 : {0:n} : {1:n} : {2:n}", txtSpace2.Value / txtSpace1.Value, txtSpace3.Value / txtSpace1.Value, txtSpace4.Value / txtSpace1.Value);
        }

        /// <summary>
        /// Trace with all three boxes ticked and bar 1 set to 0.4: space 1 becomes 0.4, bars and
        /// spaces 2 to 4 become 0.8, 1.2 and 1.6, both ratio texts read "1 : 2.00 : 3.00 : 4.00",
        /// and Apply is shown.
        /// </summary>
        private void RecalcuateValues()
        {
            // Setting the dependent editors below raises their EditValueChanged, which calls back
            // into this method; the flag makes those nested calls return at once, so each user
            // edit runs one pass.
            if (LockCalculation)
                return;

            LockCalculation = true;

            // Space 1 is copied from bar 1 before the space multiples are set, so spaces 2 to 4
            // follow the new bar 1 in the same pass.
            if (chkSame2.Checked)
                txtSpace1.Value = txtBar1.Value;

            // With this box unticked, an edit to bar 2, 3 or 4 changes only the ratio text.
            if (chkKeepRatioBars.Checked)
            {
                txtBar2.Value = 2 * txtBar1.Value;
                txtBar3.Value = 3 * txtBar1.Value;
                txtBar4.Value = 4 * txtBar1.Value;
            }

            if (chkKeepRatioSpaces.Checked)
            {
                txtSpace2.Value = 2 * txtSpace1.Value;
                txtSpace3.Value = 3 * txtSpace1.Value;
                txtSpace4.Value = 4 * txtSpace1.Value;
            }

            CalculateRatio();
            // The flag is cleared before Apply is shown, so the next user edit recalculates again.
            LockCalculation = false;

            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// The eight bar and space handlers each forward to RecalcuateValues; only the height
        /// editor has its own handler.
        /// </summary>
        private void txtBar1_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        private void txtSpace1_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        private void txtBar2_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        private void txtSpace2_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        private void txtSpace3_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        private void txtSpace4_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        private void txtBar3_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        private void txtBar4_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        /// <summary>
        /// Stores the edits and notifies listeners through OnApplyPressed.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Reads the values shown in the editors and converts each decimal back to double, so the
        /// stored value can differ from the decimal in its last digits.
        /// </summary>
        public override void ApplyChanges()
        {
            BARCODEDATA_4W bcd4w = Globals.bcd.m_4w;

            bcd4w.m_2W4W.m_dBar1 = Convert.ToDouble(txtBar1.Value);
            bcd4w.m_2W4W.m_dBar2 = Convert.ToDouble(txtBar2.Value);
            bcd4w.m_dBar3 = Convert.ToDouble(txtBar3.Value);
            bcd4w.m_dBar4 = Convert.ToDouble(txtBar4.Value);
            bcd4w.m_2W4W.m_dSpace1 = Convert.ToDouble(txtSpace1.Value);
            bcd4w.m_2W4W.m_dSpace2 = Convert.ToDouble(txtSpace2.Value);
            bcd4w.m_dSpace3 = Convert.ToDouble(txtSpace3.Value);
            bcd4w.m_dSpace4 = Convert.ToDouble(txtSpace4.Value);
            bcd4w.m_2W4W.m_dHeight = Convert.ToDouble(txtBarCodeHeight.Value);

            // All nine fields are written to the local first, then stored back to Globals.bcd.m_4w
            // in one assignment. Values come from the editors, not from lbcd.
            Globals.bcd.m_4w = bcd4w;
        }

        /// <summary>
        /// Apply is hidden before the event fires, so a handler that edits the values shows it
        /// again through the editors' handlers.
        /// </summary>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Changes are stored before ApplyPressed is raised, so handlers read the updated data.
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);

            // Fire ApplyPressed event
            if (ApplyPressed != null)
                ApplyPressed(this, e);
        }

        /// <summary>
        /// Asks the engine for the default parameters of the current barcode ID, shows them in the
        /// editors and commits them.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The type passed here is bct_Unknown; the engine's call fills the structure by
            // reference.
            BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);

            // The engine fills this structure from the barcode ID; on failure the controls keep
            // their current values.
            if (Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID) == false)
            {
                // The message box has an empty caption; Globals.bcd is left unchanged.
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // Only these nine fields are copied from the defaults; any other field of lbcd keeps
            // its value.
            lbcd.m_2W4W.m_dBar1 = bcd.m_4w.m_2W4W.m_dBar1;
            lbcd.m_2W4W.m_dBar2 = bcd.m_4w.m_2W4W.m_dBar2;
            lbcd.m_dBar3 = bcd.m_4w.m_dBar3;
            lbcd.m_dBar4 = bcd.m_4w.m_dBar4;
            lbcd.m_2W4W.m_dSpace1 = bcd.m_4w.m_2W4W.m_dSpace1;
            lbcd.m_2W4W.m_dSpace2 = bcd.m_4w.m_2W4W.m_dSpace2;
            lbcd.m_dSpace3 = bcd.m_4w.m_dSpace3;
            lbcd.m_dSpace4 = bcd.m_4w.m_dSpace4;
            lbcd.m_2W4W.m_dHeight = bcd.m_4w.m_2W4W.m_dHeight;
            // Rebinding re-derives the three tick boxes from the default values and hides Apply
            // before the commit below.
            BindValuesToControls();
            // Defaults are committed right away and ApplyPressed is raised, without waiting for
            // the Apply button.
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Not routed through RecalcuateValues, so the ratio texts are left as they are.
        /// </summary>
        private void txtBarCodeHeight_EditValueChanged(object sender, EventArgs e)
        {
            // Height takes no part in any ratio, so it only marks the panel as changed.
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// Disposes the container when one is present, then the base control and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: captions, images and masks come from the resource file. The formats,
        /// steps and minimums set here are replaced by LoadData for a 4W barcode. The
        /// EditValueChanged and CheckedChanged handlers are attached here, so later value changes
        /// in code also run them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc4W));
            btnApply = new SimpleButton();
            txtRatioSpaces = new TextEdit();
            txtRatioBars = new TextEdit();
            chkKeepRatioSpaces = new CheckEdit();
            chkKeepRatioBars = new CheckEdit();
            txtSpace2 = new SpinEdit();
            txtBar2 = new SpinEdit();
            txtSpace1 = new SpinEdit();
            labelControl2 = new LabelControl();
            txtBar1 = new SpinEdit();
            lblBar1 = new LabelControl();
            txtBar3 = new SpinEdit();
            txtBar4 = new SpinEdit();
            txtSpace3 = new SpinEdit();
            txtSpace4 = new SpinEdit();
            labelControl1 = new LabelControl();
            labelControl3 = new LabelControl();
            chkSame2 = new CheckEdit();
            btnDefault = new SimpleButton();
            labelControl4 = new LabelControl();
            txtBarCodeHeight = new SpinEdit();
            labelControl7 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(txtRatioSpaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtRatioBars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkKeepRatioSpaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkKeepRatioBars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSpace2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtBar2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSpace1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtBar1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtBar3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtBar4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSpace3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSpace4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkSame2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtBarCodeHeight.Properties)).BeginInit();
            SuspendLayout();
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnApply.ImageOptions.ImageIndex")));
            btnApply.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApply.ImageOptions.SvgImage")));
            btnApply.Name = "btnApply";
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // txtRatioSpaces
            // 
            resources.ApplyResources(txtRatioSpaces, "txtRatioSpaces");
            txtRatioSpaces.Name = "txtRatioSpaces";
            txtRatioSpaces.Properties.AccessibleDescription = resources.GetString("txtRatioSpaces.Properties.AccessibleDescription");
            txtRatioSpaces.Properties.AccessibleName = resources.GetString("txtRatioSpaces.Properties.AccessibleName");
            txtRatioSpaces.Properties.Appearance.BackColor = ((Color)(resources.GetObject("txtRatioSpaces.Properties.Appearance.BackColor")));
            txtRatioSpaces.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtRatioSpaces.Properties.Appearance.FontSizeDelta")));
            txtRatioSpaces.Properties.Appearance.FontStyleDelta = ((FontStyle)(resources.GetObject("txtRatioSpaces.Properties.Appearance.FontStyleDelta")));
            txtRatioSpaces.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtRatioSpaces.Properties.Appearance.GradientMode")));
            txtRatioSpaces.Properties.Appearance.Image = ((Image)(resources.GetObject("txtRatioSpaces.Properties.Appearance.Image")));
            txtRatioSpaces.Properties.Appearance.Options.UseBackColor = true;
            txtRatioSpaces.Properties.Appearance.Options.UseTextOptions = true;
            txtRatioSpaces.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtRatioSpaces.Properties.AutoHeight = ((bool)(resources.GetObject("txtRatioSpaces.Properties.AutoHeight")));
            txtRatioSpaces.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtRatioSpaces.Properties.Mask.AutoComplete")));
            txtRatioSpaces.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.BeepOnError")));
            txtRatioSpaces.Properties.Mask.EditMask = resources.GetString("txtRatioSpaces.Properties.Mask.EditMask");
            txtRatioSpaces.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.IgnoreMaskBlank")));
            txtRatioSpaces.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRatioSpaces.Properties.Mask.MaskType")));
            txtRatioSpaces.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtRatioSpaces.Properties.Mask.PlaceHolder")));
            txtRatioSpaces.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.SaveLiteral")));
            txtRatioSpaces.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.ShowPlaceHolders")));
            txtRatioSpaces.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.UseMaskAsDisplayFormat")));
            txtRatioSpaces.Properties.NullValuePrompt = resources.GetString("txtRatioSpaces.Properties.NullValuePrompt");
            txtRatioSpaces.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRatioSpaces.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtRatioBars
            // 
            resources.ApplyResources(txtRatioBars, "txtRatioBars");
            txtRatioBars.Name = "txtRatioBars";
            txtRatioBars.Properties.AccessibleDescription = resources.GetString("txtRatioBars.Properties.AccessibleDescription");
            txtRatioBars.Properties.AccessibleName = resources.GetString("txtRatioBars.Properties.AccessibleName");
            txtRatioBars.Properties.Appearance.BackColor = ((Color)(resources.GetObject("txtRatioBars.Properties.Appearance.BackColor")));
            txtRatioBars.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtRatioBars.Properties.Appearance.FontSizeDelta")));
            txtRatioBars.Properties.Appearance.FontStyleDelta = ((FontStyle)(resources.GetObject("txtRatioBars.Properties.Appearance.FontStyleDelta")));
            txtRatioBars.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtRatioBars.Properties.Appearance.GradientMode")));
            txtRatioBars.Properties.Appearance.Image = ((Image)(resources.GetObject("txtRatioBars.Properties.Appearance.Image")));
            txtRatioBars.Properties.Appearance.Options.UseBackColor = true;
            txtRatioBars.Properties.Appearance.Options.UseTextOptions = true;
            txtRatioBars.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtRatioBars.Properties.AutoHeight = ((bool)(resources.GetObject("txtRatioBars.Properties.AutoHeight")));
            txtRatioBars.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtRatioBars.Properties.Mask.AutoComplete")));
            txtRatioBars.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.BeepOnError")));
            txtRatioBars.Properties.Mask.EditMask = resources.GetString("txtRatioBars.Properties.Mask.EditMask");
            txtRatioBars.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.IgnoreMaskBlank")));
            txtRatioBars.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRatioBars.Properties.Mask.MaskType")));
            txtRatioBars.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtRatioBars.Properties.Mask.PlaceHolder")));
            txtRatioBars.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.SaveLiteral")));
            txtRatioBars.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.ShowPlaceHolders")));
            txtRatioBars.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.UseMaskAsDisplayFormat")));
            txtRatioBars.Properties.NullValuePrompt = resources.GetString("txtRatioBars.Properties.NullValuePrompt");
            txtRatioBars.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRatioBars.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // chkKeepRatioSpaces
            // 
            resources.ApplyResources(chkKeepRatioSpaces, "chkKeepRatioSpaces");
            chkKeepRatioSpaces.Name = "chkKeepRatioSpaces";
            chkKeepRatioSpaces.Properties.AccessibleDescription = resources.GetString("chkKeepRatioSpaces.Properties.AccessibleDescription");
            chkKeepRatioSpaces.Properties.AccessibleName = resources.GetString("chkKeepRatioSpaces.Properties.AccessibleName");
            chkKeepRatioSpaces.Properties.AutoHeight = ((bool)(resources.GetObject("chkKeepRatioSpaces.Properties.AutoHeight")));
            chkKeepRatioSpaces.Properties.Caption = resources.GetString("chkKeepRatioSpaces.Properties.Caption");
            chkKeepRatioSpaces.Properties.DisplayValueChecked = resources.GetString("chkKeepRatioSpaces.Properties.DisplayValueChecked");
            chkKeepRatioSpaces.Properties.DisplayValueGrayed = resources.GetString("chkKeepRatioSpaces.Properties.DisplayValueGrayed");
            chkKeepRatioSpaces.Properties.DisplayValueUnchecked = resources.GetString("chkKeepRatioSpaces.Properties.DisplayValueUnchecked");
            chkKeepRatioSpaces.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkKeepRatioSpaces.Properties.GlyphVerticalAlignment")));
            chkKeepRatioSpaces.CheckedChanged += new EventHandler(chkKeepRatioSpaces_CheckedChanged);
            // 
            // chkKeepRatioBars
            // 
            resources.ApplyResources(chkKeepRatioBars, "chkKeepRatioBars");
            chkKeepRatioBars.Name = "chkKeepRatioBars";
            chkKeepRatioBars.Properties.AccessibleDescription = resources.GetString("chkKeepRatioBars.Properties.AccessibleDescription");
            chkKeepRatioBars.Properties.AccessibleName = resources.GetString("chkKeepRatioBars.Properties.AccessibleName");
            chkKeepRatioBars.Properties.AutoHeight = ((bool)(resources.GetObject("chkKeepRatioBars.Properties.AutoHeight")));
            chkKeepRatioBars.Properties.Caption = resources.GetString("chkKeepRatioBars.Properties.Caption");
            chkKeepRatioBars.Properties.DisplayValueChecked = resources.GetString("chkKeepRatioBars.Properties.DisplayValueChecked");
            chkKeepRatioBars.Properties.DisplayValueGrayed = resources.GetString("chkKeepRatioBars.Properties.DisplayValueGrayed");
            chkKeepRatioBars.Properties.DisplayValueUnchecked = resources.GetString("chkKeepRatioBars.Properties.DisplayValueUnchecked");
            chkKeepRatioBars.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkKeepRatioBars.Properties.GlyphVerticalAlignment")));
            chkKeepRatioBars.CheckedChanged += new EventHandler(chkKeepRatioBars_CheckedChanged);
            // 
            // txtSpace2
            // 
            resources.ApplyResources(txtSpace2, "txtSpace2");
            txtSpace2.Name = "txtSpace2";
            txtSpace2.Properties.AccessibleDescription = resources.GetString("txtSpace2.Properties.AccessibleDescription");
            txtSpace2.Properties.AccessibleName = resources.GetString("txtSpace2.Properties.AccessibleName");
            txtSpace2.Properties.AutoHeight = ((bool)(resources.GetObject("txtSpace2.Properties.AutoHeight")));
            txtSpace2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtSpace2.Properties.Buttons"))))});
            txtSpace2.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtSpace2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtSpace2.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtSpace2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSpace2.Properties.Mask.AutoComplete")));
            txtSpace2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.BeepOnError")));
            txtSpace2.Properties.Mask.EditMask = resources.GetString("txtSpace2.Properties.Mask.EditMask");
            txtSpace2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.IgnoreMaskBlank")));
            txtSpace2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSpace2.Properties.Mask.MaskType")));
            txtSpace2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSpace2.Properties.Mask.PlaceHolder")));
            txtSpace2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.SaveLiteral")));
            txtSpace2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.ShowPlaceHolders")));
            txtSpace2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.UseMaskAsDisplayFormat")));
            txtSpace2.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtSpace2.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtSpace2.Properties.NullValuePrompt = resources.GetString("txtSpace2.Properties.NullValuePrompt");
            txtSpace2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSpace2.Properties.NullValuePromptShowForEmptyValue")));
            txtSpace2.EditValueChanged += new EventHandler(txtSpace2_EditValueChanged);
            // 
            // txtBar2
            // 
            resources.ApplyResources(txtBar2, "txtBar2");
            txtBar2.Name = "txtBar2";
            txtBar2.Properties.AccessibleDescription = resources.GetString("txtBar2.Properties.AccessibleDescription");
            txtBar2.Properties.AccessibleName = resources.GetString("txtBar2.Properties.AccessibleName");
            txtBar2.Properties.AutoHeight = ((bool)(resources.GetObject("txtBar2.Properties.AutoHeight")));
            txtBar2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBar2.Properties.Buttons"))))});
            txtBar2.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBar2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBar2.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtBar2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBar2.Properties.Mask.AutoComplete")));
            txtBar2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBar2.Properties.Mask.BeepOnError")));
            txtBar2.Properties.Mask.EditMask = resources.GetString("txtBar2.Properties.Mask.EditMask");
            txtBar2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBar2.Properties.Mask.IgnoreMaskBlank")));
            txtBar2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBar2.Properties.Mask.MaskType")));
            txtBar2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBar2.Properties.Mask.PlaceHolder")));
            txtBar2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBar2.Properties.Mask.SaveLiteral")));
            txtBar2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBar2.Properties.Mask.ShowPlaceHolders")));
            txtBar2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBar2.Properties.Mask.UseMaskAsDisplayFormat")));
            txtBar2.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtBar2.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtBar2.Properties.NullValuePrompt = resources.GetString("txtBar2.Properties.NullValuePrompt");
            txtBar2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBar2.Properties.NullValuePromptShowForEmptyValue")));
            txtBar2.EditValueChanged += new EventHandler(txtBar2_EditValueChanged);
            // 
            // txtSpace1
            // 
            resources.ApplyResources(txtSpace1, "txtSpace1");
            txtSpace1.Name = "txtSpace1";
            txtSpace1.Properties.AccessibleDescription = resources.GetString("txtSpace1.Properties.AccessibleDescription");
            txtSpace1.Properties.AccessibleName = resources.GetString("txtSpace1.Properties.AccessibleName");
            txtSpace1.Properties.AutoHeight = ((bool)(resources.GetObject("txtSpace1.Properties.AutoHeight")));
            txtSpace1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtSpace1.Properties.Buttons"))))});
            txtSpace1.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtSpace1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtSpace1.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtSpace1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSpace1.Properties.Mask.AutoComplete")));
            txtSpace1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.BeepOnError")));
            txtSpace1.Properties.Mask.EditMask = resources.GetString("txtSpace1.Properties.Mask.EditMask");
            txtSpace1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.IgnoreMaskBlank")));
            txtSpace1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSpace1.Properties.Mask.MaskType")));
            txtSpace1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSpace1.Properties.Mask.PlaceHolder")));
            txtSpace1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.SaveLiteral")));
            txtSpace1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.ShowPlaceHolders")));
            txtSpace1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.UseMaskAsDisplayFormat")));
            txtSpace1.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtSpace1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtSpace1.Properties.NullValuePrompt = resources.GetString("txtSpace1.Properties.NullValuePrompt");
            txtSpace1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSpace1.Properties.NullValuePromptShowForEmptyValue")));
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
            txtBar1.Properties.AccessibleDescription = resources.GetString("txtBar1.Properties.AccessibleDescription");
            txtBar1.Properties.AccessibleName = resources.GetString("txtBar1.Properties.AccessibleName");
            txtBar1.Properties.AutoHeight = ((bool)(resources.GetObject("txtBar1.Properties.AutoHeight")));
            txtBar1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBar1.Properties.Buttons"))))});
            txtBar1.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBar1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBar1.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtBar1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBar1.Properties.Mask.AutoComplete")));
            txtBar1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBar1.Properties.Mask.BeepOnError")));
            txtBar1.Properties.Mask.EditMask = resources.GetString("txtBar1.Properties.Mask.EditMask");
            txtBar1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBar1.Properties.Mask.IgnoreMaskBlank")));
            txtBar1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBar1.Properties.Mask.MaskType")));
            txtBar1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBar1.Properties.Mask.PlaceHolder")));
            txtBar1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBar1.Properties.Mask.SaveLiteral")));
            txtBar1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBar1.Properties.Mask.ShowPlaceHolders")));
            txtBar1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBar1.Properties.Mask.UseMaskAsDisplayFormat")));
            txtBar1.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtBar1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtBar1.Properties.NullValuePrompt = resources.GetString("txtBar1.Properties.NullValuePrompt");
            txtBar1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBar1.Properties.NullValuePromptShowForEmptyValue")));
            txtBar1.EditValueChanged += new EventHandler(txtBar1_EditValueChanged);
            // 
            // lblBar1
            // 
            resources.ApplyResources(lblBar1, "lblBar1");
            lblBar1.Name = "lblBar1";
            // 
            // txtBar3
            // 
            resources.ApplyResources(txtBar3, "txtBar3");
            txtBar3.Name = "txtBar3";
            txtBar3.Properties.AccessibleDescription = resources.GetString("txtBar3.Properties.AccessibleDescription");
            txtBar3.Properties.AccessibleName = resources.GetString("txtBar3.Properties.AccessibleName");
            txtBar3.Properties.AutoHeight = ((bool)(resources.GetObject("txtBar3.Properties.AutoHeight")));
            txtBar3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBar3.Properties.Buttons"))))});
            txtBar3.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBar3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBar3.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtBar3.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBar3.Properties.Mask.AutoComplete")));
            txtBar3.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBar3.Properties.Mask.BeepOnError")));
            txtBar3.Properties.Mask.EditMask = resources.GetString("txtBar3.Properties.Mask.EditMask");
            txtBar3.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBar3.Properties.Mask.IgnoreMaskBlank")));
            txtBar3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBar3.Properties.Mask.MaskType")));
            txtBar3.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBar3.Properties.Mask.PlaceHolder")));
            txtBar3.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBar3.Properties.Mask.SaveLiteral")));
            txtBar3.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBar3.Properties.Mask.ShowPlaceHolders")));
            txtBar3.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBar3.Properties.Mask.UseMaskAsDisplayFormat")));
            txtBar3.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtBar3.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtBar3.Properties.NullValuePrompt = resources.GetString("txtBar3.Properties.NullValuePrompt");
            txtBar3.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBar3.Properties.NullValuePromptShowForEmptyValue")));
            txtBar3.EditValueChanged += new EventHandler(txtBar3_EditValueChanged);
            // 
            // txtBar4
            // 
            resources.ApplyResources(txtBar4, "txtBar4");
            txtBar4.Name = "txtBar4";
            txtBar4.Properties.AccessibleDescription = resources.GetString("txtBar4.Properties.AccessibleDescription");
            txtBar4.Properties.AccessibleName = resources.GetString("txtBar4.Properties.AccessibleName");
            txtBar4.Properties.AutoHeight = ((bool)(resources.GetObject("txtBar4.Properties.AutoHeight")));
            txtBar4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBar4.Properties.Buttons"))))});
            txtBar4.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBar4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBar4.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtBar4.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBar4.Properties.Mask.AutoComplete")));
            txtBar4.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBar4.Properties.Mask.BeepOnError")));
            txtBar4.Properties.Mask.EditMask = resources.GetString("txtBar4.Properties.Mask.EditMask");
            txtBar4.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBar4.Properties.Mask.IgnoreMaskBlank")));
            txtBar4.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBar4.Properties.Mask.MaskType")));
            txtBar4.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBar4.Properties.Mask.PlaceHolder")));
            txtBar4.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBar4.Properties.Mask.SaveLiteral")));
            txtBar4.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBar4.Properties.Mask.ShowPlaceHolders")));
            txtBar4.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBar4.Properties.Mask.UseMaskAsDisplayFormat")));
            txtBar4.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtBar4.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtBar4.Properties.NullValuePrompt = resources.GetString("txtBar4.Properties.NullValuePrompt");
            txtBar4.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBar4.Properties.NullValuePromptShowForEmptyValue")));
            txtBar4.EditValueChanged += new EventHandler(txtBar4_EditValueChanged);
            // 
            // txtSpace3
            // 
            resources.ApplyResources(txtSpace3, "txtSpace3");
            txtSpace3.Name = "txtSpace3";
            txtSpace3.Properties.AccessibleDescription = resources.GetString("txtSpace3.Properties.AccessibleDescription");
            txtSpace3.Properties.AccessibleName = resources.GetString("txtSpace3.Properties.AccessibleName");
            txtSpace3.Properties.AutoHeight = ((bool)(resources.GetObject("txtSpace3.Properties.AutoHeight")));
            txtSpace3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtSpace3.Properties.Buttons"))))});
            txtSpace3.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtSpace3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtSpace3.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtSpace3.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSpace3.Properties.Mask.AutoComplete")));
            txtSpace3.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSpace3.Properties.Mask.BeepOnError")));
            txtSpace3.Properties.Mask.EditMask = resources.GetString("txtSpace3.Properties.Mask.EditMask");
            txtSpace3.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSpace3.Properties.Mask.IgnoreMaskBlank")));
            txtSpace3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSpace3.Properties.Mask.MaskType")));
            txtSpace3.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSpace3.Properties.Mask.PlaceHolder")));
            txtSpace3.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSpace3.Properties.Mask.SaveLiteral")));
            txtSpace3.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSpace3.Properties.Mask.ShowPlaceHolders")));
            txtSpace3.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSpace3.Properties.Mask.UseMaskAsDisplayFormat")));
            txtSpace3.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtSpace3.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtSpace3.Properties.NullValuePrompt = resources.GetString("txtSpace3.Properties.NullValuePrompt");
            txtSpace3.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSpace3.Properties.NullValuePromptShowForEmptyValue")));
            txtSpace3.EditValueChanged += new EventHandler(txtSpace3_EditValueChanged);
            // 
            // txtSpace4
            // 
            resources.ApplyResources(txtSpace4, "txtSpace4");
            txtSpace4.Name = "txtSpace4";
            txtSpace4.Properties.AccessibleDescription = resources.GetString("txtSpace4.Properties.AccessibleDescription");
            txtSpace4.Properties.AccessibleName = resources.GetString("txtSpace4.Properties.AccessibleName");
            txtSpace4.Properties.AutoHeight = ((bool)(resources.GetObject("txtSpace4.Properties.AutoHeight")));
            txtSpace4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtSpace4.Properties.Buttons"))))});
            txtSpace4.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtSpace4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtSpace4.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtSpace4.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSpace4.Properties.Mask.AutoComplete")));
            txtSpace4.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSpace4.Properties.Mask.BeepOnError")));
            txtSpace4.Properties.Mask.EditMask = resources.GetString("txtSpace4.Properties.Mask.EditMask");
            txtSpace4.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSpace4.Properties.Mask.IgnoreMaskBlank")));
            txtSpace4.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSpace4.Properties.Mask.MaskType")));
            txtSpace4.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSpace4.Properties.Mask.PlaceHolder")));
            txtSpace4.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSpace4.Properties.Mask.SaveLiteral")));
            txtSpace4.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSpace4.Properties.Mask.ShowPlaceHolders")));
            txtSpace4.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSpace4.Properties.Mask.UseMaskAsDisplayFormat")));
            txtSpace4.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtSpace4.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtSpace4.Properties.NullValuePrompt = resources.GetString("txtSpace4.Properties.NullValuePrompt");
            txtSpace4.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSpace4.Properties.NullValuePromptShowForEmptyValue")));
            txtSpace4.EditValueChanged += new EventHandler(txtSpace4_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // chkSame2
            // 
            resources.ApplyResources(chkSame2, "chkSame2");
            chkSame2.Name = "chkSame2";
            chkSame2.Properties.AccessibleDescription = resources.GetString("chkSame2.Properties.AccessibleDescription");
            chkSame2.Properties.AccessibleName = resources.GetString("chkSame2.Properties.AccessibleName");
            chkSame2.Properties.AutoHeight = ((bool)(resources.GetObject("chkSame2.Properties.AutoHeight")));
            chkSame2.Properties.Caption = resources.GetString("chkSame2.Properties.Caption");
            chkSame2.Properties.DisplayValueChecked = resources.GetString("chkSame2.Properties.DisplayValueChecked");
            chkSame2.Properties.DisplayValueGrayed = resources.GetString("chkSame2.Properties.DisplayValueGrayed");
            chkSame2.Properties.DisplayValueUnchecked = resources.GetString("chkSame2.Properties.DisplayValueUnchecked");
            chkSame2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkSame2.Properties.GlyphVerticalAlignment")));
            chkSame2.CheckedChanged += new EventHandler(chkSame2_CheckedChanged);
            // 
            // btnDefault
            // 
            resources.ApplyResources(btnDefault, "btnDefault");
            btnDefault.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDefault.ImageOptions.ImageIndex")));
            btnDefault.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDefault.ImageOptions.SvgImage")));
            btnDefault.Name = "btnDefault";
            btnDefault.Click += new EventHandler(btnDefault_Click);
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.LineLocation = LineLocation.Center;
            labelControl4.LineVisible = true;
            labelControl4.Name = "labelControl4";
            // 
            // txtBarCodeHeight
            // 
            resources.ApplyResources(txtBarCodeHeight, "txtBarCodeHeight");
            txtBarCodeHeight.Name = "txtBarCodeHeight";
            txtBarCodeHeight.Properties.AccessibleDescription = resources.GetString("txtBarCodeHeight.Properties.AccessibleDescription");
            txtBarCodeHeight.Properties.AccessibleName = resources.GetString("txtBarCodeHeight.Properties.AccessibleName");
            txtBarCodeHeight.Properties.AutoHeight = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.AutoHeight")));
            txtBarCodeHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBarCodeHeight.Properties.Buttons"))))});
            txtBarCodeHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBarCodeHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBarCodeHeight.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtBarCodeHeight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBarCodeHeight.Properties.Mask.AutoComplete")));
            txtBarCodeHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.BeepOnError")));
            txtBarCodeHeight.Properties.Mask.EditMask = resources.GetString("txtBarCodeHeight.Properties.Mask.EditMask");
            txtBarCodeHeight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.IgnoreMaskBlank")));
            txtBarCodeHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBarCodeHeight.Properties.Mask.MaskType")));
            txtBarCodeHeight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBarCodeHeight.Properties.Mask.PlaceHolder")));
            txtBarCodeHeight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.SaveLiteral")));
            txtBarCodeHeight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.ShowPlaceHolders")));
            txtBarCodeHeight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.UseMaskAsDisplayFormat")));
            txtBarCodeHeight.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
            txtBarCodeHeight.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
            txtBarCodeHeight.Properties.NullValuePrompt = resources.GetString("txtBarCodeHeight.Properties.NullValuePrompt");
            txtBarCodeHeight.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.NullValuePromptShowForEmptyValue")));
            txtBarCodeHeight.EditValueChanged += new EventHandler(txtBarCodeHeight_EditValueChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(labelControl7, "labelControl7");
            labelControl7.Name = "labelControl7";
            // 
            // uc4W
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtBarCodeHeight);
            Controls.Add(labelControl7);
            Controls.Add(labelControl4);
            Controls.Add(btnDefault);
            Controls.Add(chkSame2);
            Controls.Add(labelControl3);
            Controls.Add(labelControl1);
            Controls.Add(btnApply);
            Controls.Add(txtRatioSpaces);
            Controls.Add(txtRatioBars);
            Controls.Add(chkKeepRatioSpaces);
            Controls.Add(chkKeepRatioBars);
            Controls.Add(txtSpace4);
            Controls.Add(txtSpace3);
            Controls.Add(txtSpace2);
            Controls.Add(txtBar4);
            Controls.Add(txtBar3);
            Controls.Add(txtBar2);
            Controls.Add(txtSpace1);
            Controls.Add(labelControl2);
            Controls.Add(txtBar1);
            Controls.Add(lblBar1);
            Name = "uc4W";
            ((System.ComponentModel.ISupportInitialize)(txtRatioSpaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtRatioBars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkKeepRatioSpaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkKeepRatioBars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSpace2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtBar2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSpace1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtBar1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtBar3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtBar4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSpace3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSpace4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkSame2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtBarCodeHeight.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

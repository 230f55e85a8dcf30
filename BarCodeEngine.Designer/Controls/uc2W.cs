/*
 * Edits the geometry of a two-width barcode: narrow and wide bar and space widths, BarX and
 * height. LoadData must run first, because it stores bi and, for 2W barcodes only, takes lbcd from
 * Globals.bcd.m_2w, sets units and spin steps, and fills the editors through BindValuesToControls.
 * Every spin edit change goes through RecalcuateValues, which applies the equal-width and 1:3
 * rules under the LockCalculation guard, refreshes the ratio text and shows Apply. Apply and
 * Default both end in OnApplyPressed, which writes the editor values to Globals.bcd.m_2w, hides
 * Apply and raises ApplyPressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;

namespace BarCodeEngine.Designer.Controls
{
    /// <summary>
    /// Settings panel for two-width barcodes. It edits narrow and wide bar and space widths, module
    /// width (BarX) and height, and writes them to Globals.bcd.m_2w only through ApplyChanges.
    /// </summary>
    public class uc2W : ucBase
    {
        #region Event Handlers

        /// <summary>
        /// Raised by OnApplyPressed with this control as sender, after Globals.bcd.m_2w has been
        /// written and Apply hidden; both the Apply and Default buttons lead here.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;

        #endregion

        #region Constructors

        public uc2W()
        {
            // InitializeComponent wires the EditValueChanged and CheckedChanged handlers, so the
            // value writes later made by LoadData already run RecalcuateValues and the checkbox
            // handlers.
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// For any type other than bct_2W only bi is stored, and lbcd, units, steps and editor
        /// values stay as they were.
        /// </summary>
        public void LoadData(Wrapper.BARCODEINFO bi)
        {
            // btnDefault_Click needs bi.m_nBarCodeID later to fetch the defaults.
            this.bi = bi;
                // not all controls have access to this parameter, so keep track of it for the whole class

            if (bi.m_nBarCodeType == Wrapper.eBarCodeTypes.bct_2W)
            {
                // get shortcut to the 2W data structure
                lbcd = Globals.bcd.m_2w;

                // set appropriate units
                txtBar1.Properties.DisplayFormat.FormatString = @"{0:0.000} " +
                                                                GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                // The six editors get the same three-decimal pattern plus a unit suffix, replacing
                // the four-decimal format set in InitializeComponent.
                txtBar2.Properties.DisplayFormat.FormatString = @"{0:0.000} " +
                                                                GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtSpace1.Properties.DisplayFormat.FormatString = @"{0:0.000} " +
                                                                   GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtSpace2.Properties.DisplayFormat.FormatString = @"{0:0.000} " +
                                                                  GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtBarX.Properties.DisplayFormat.FormatString = @"{0:0.000} " +
                                                                GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtBarCodeHeight.Properties.DisplayFormat.FormatString = @"{0:0.000} " +
                                                                         GlobalConsts.GetUnit(
                                                                             lbcd.m_mbcp.m_nMeasureType);

                // all data is in the displayed unit, so the step is one printer dot in it
                Decimal increment = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution,
                                                                 lbcd.m_mbcp.m_nMeasureType);
                // txtBarX is left out here, so it keeps the range set per barcode ID in
                // BindValuesToControls.
                txtBar1.Properties.MinValue = increment;
                // Setting MinValue to the increment makes one printer dot both the spin step and
                // the lowest value the editor offers.
                txtBar1.Properties.Increment = increment;
                txtBar2.Properties.MinValue = increment;
                txtBar2.Properties.Increment = increment;
                txtSpace1.Properties.MinValue = increment;
                txtSpace1.Properties.Increment = increment;
                txtSpace2.Properties.MinValue = increment;
                txtSpace2.Properties.Increment = increment;
                txtBarCodeHeight.Properties.MinValue = increment;
                txtBarCodeHeight.Properties.Increment = increment;

                // bind data to controls
                BindValuesToControls();
            }
        }

        /// <summary>
        /// Values are read from the controls, not from lbcd. Anything set in lbcd but not bound to
        /// the controls is not saved.
        /// </summary>
        public override void ApplyChanges()
        {
            // Starting from Globals.bcd.m_2w rather than lbcd keeps every field this panel does
            // not edit at its current global value.
            Wrapper.BARCODEDATA_2W bcd = Globals.bcd.m_2w;
            bcd.m_2W4W.m_dBar1 = Convert.ToDouble(txtBar1.Value);
            bcd.m_2W4W.m_dBar2 = Convert.ToDouble(txtBar2.Value);
            bcd.m_2W4W.m_dSpace1 = Convert.ToDouble(txtSpace1.Value);
            bcd.m_2W4W.m_dSpace2 = Convert.ToDouble(txtSpace2.Value);
            // BarX is written even when its editor is hidden, so the value bound from lbcd.m_dBarX
            // passes through unchanged.
            bcd.m_dBarX = Convert.ToDouble(txtBarX.Value);
            bcd.m_2W4W.m_dHeight = Convert.ToDouble(txtBarCodeHeight.Value);
            // Assign back, so Globals.bcd.m_2w holds the edited values.
            Globals.bcd.m_2w = bcd;
        }

        #endregion

        #region Private Constants

        #endregion

        #region Private Variables

        /// <summary>
        /// Set by LoadData; only btnDefault_Click reads it, for the barcode ID passed to
        /// GetDefaultParameters.
        /// </summary>
        private Wrapper.BARCODEINFO bi;

        /// <summary>
        /// Set by LoadData for 2W barcodes and read by BindValuesToControls; btnDefault_Click
        /// overwrites its six edited fields with defaults before rebinding.
        /// </summary>
        private Wrapper.BARCODEDATA_2W lbcd;
        /// <summary>
        /// This is true only while RecalcuateValues is writing to controls.
        /// </summary>
        private bool LockCalculation;

        #endregion

        #region Private Methods

        /// <summary>
        /// Wired to Load but empty, so all setup happens in LoadData.
        /// </summary>
        private void uc2W_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Steps run in a fixed order: editor values, then checkbox states derived from them, then
        /// BarX range and visibility, and last hiding Apply.
        /// </summary>
        private void BindValuesToControls()
        {
            // first fill in sizes
            txtBar1.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dBar1);
            txtBar2.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dBar2);
            txtSpace1.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dSpace1);
            txtSpace2.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dSpace2);
            // The value is assigned before the switch below sets the BarX range for the current
            // ID.
            txtBarX.Value = Convert.ToDecimal(lbcd.m_dBarX);
            txtBarCodeHeight.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dHeight);

            // determine appropriate radiobuttons to check
            chkSame1.Checked = (txtBar1.Value == txtSpace1.Value);
            // Decimal division, so 0.030 / 3 equals 0.010 exactly and the box is checked. Setting
            // Checked here also runs its CheckedChanged handler.
            chkKeepRatioBars.Checked = (txtBar1.Value == (txtBar2.Value/3));
            // For example, spaces of 0.010 and 0.025 give 0.025/3 = 0.00833…, which is not 0.010,
            // so the box stays unchecked and txtSpace2 stays editable.
            chkKeepRatioSpaces.Checked = (txtSpace1.Value == (txtSpace2.Value/3));
            // chkSame2 and chkKeepRatioSpaces are kept mutually exclusive by their handlers, so
            // chkSame2 is only derived when the ratio is off.
            if (!chkKeepRatioSpaces.Checked)
            {
                // If this turns the box on, its handler copies txtBar2 into txtSpace2, which
                // already holds the same value.
                chkSame2.Checked = txtBar2.Value == txtSpace2.Value;
            }

            // BarX is shown only for these two IDs. Each gets its own range: 1.0 to 4.0, or 1.0 to
            // 10.0.
            switch (Globals.bcd.mbcp.m_nBarCodeID)
            {
                case Wrapper.eBarCodeIDs.bid_2W_Code128A:
                    {
                        // show the barx as well
                        txtBarX.Properties.MinValue = 10.0M/10;
                        txtBarX.Properties.MaxValue = 40.0M/10;

                        // The chained assignment gives the label and the editor the same
                        // visibility.
                        lblBarX.Visible = txtBarX.Visible = true;
                        break;
                    }
                case Wrapper.eBarCodeIDs.bid_2W_GS1128:
                    {
                        // show the barx as well
                        txtBarX.Properties.MinValue = 10.0M/10;
                        txtBarX.Properties.MaxValue = 100.0M/10;

                        lblBarX.Visible = txtBarX.Visible = true;
                        break;
                    }
                default:
                    {
                        // BarX is hidden for every other ID, but its value is still saved by
                        // ApplyChanges.
                        lblBarX.Visible = txtBarX.Visible = false;
                        break;
                    }
            }

            // This must stay after the value assignments above. Each assignment fired
            // RecalcuateValues, which showed Apply, and freshly bound values have nothing to
            // apply.
            Globals.ShowApply(btnApply, false, this);
        }

        /// <summary>
        /// When checked, txtBar2 is locked and set to three times txtBar1, so 0.010 gives 0.030.
        /// That write fires txtBar2_EditValueChanged and so RecalcuateValues. When unchecked,
        /// txtBar2 keeps its last value and becomes editable again.
        /// </summary>
        private void chkKeepRatioBars_CheckedChanged(object sender, EventArgs e)
        {
            txtBar2.Enabled = !chkKeepRatioBars.Checked;
            if (chkKeepRatioBars.Checked)
            {
                // recalculate bar 2
                txtBar2.Value = 3*txtBar1.Value;
            }
            CalculateRatio();
        }

        private void chkKeepRatioSpaces_CheckedChanged(object sender, EventArgs e)
        {
            // A space ratio cannot be switched on while spaces match bars. Unchecking re-enters
            // this handler, which then recomputes Enabled.
            if (chkSame2.Checked)
            {
                chkKeepRatioSpaces.Checked = false;
            }

            // txtSpace2 stays editable only when neither rule derives it.
            txtSpace2.Enabled = (!chkKeepRatioSpaces.Checked && !this.chkSame2.Checked);
            // The Enabled line above runs on both the outer and the re-entered call, so the final
            // state matches the boxes after any forced uncheck.
            if (chkKeepRatioSpaces.Checked)
            {
                // recalculate spaces
                txtSpace2.Value = 3*txtSpace1.Value;
            }
            CalculateRatio();
        }

        /// <summary>
        /// When checked, the narrow space is locked to the narrow bar. Writing txtSpace1 runs
        /// RecalcuateValues, which also updates txtSpace2 if the space ratio is on.
        /// </summary>
        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            txtSpace1.Enabled = (!chkSame1.Checked);
            if (chkSame1.Checked)
            {
                txtSpace1.Value = txtBar1.Value;
            }
            CalculateRatio();
        }

        private void chkSame2_CheckedChanged(object sender, EventArgs e)
        {
            // This is the mirror of the rule in chkKeepRatioSpaces_CheckedChanged. Equal widths
            // cannot be switched on while the 1:3 space ratio is on.
            if (chkKeepRatioSpaces.Checked)
            {
                // Unchecking re-enters this handler, which then computes Enabled with chkSame2
                // off.
                chkSame2.Checked = false;
            }

            txtSpace2.Enabled = (!chkKeepRatioSpaces.Checked && !this.chkSame2.Checked);
            if (chkSame2.Checked)
            {
                // The wide space copies the wide bar, which may itself be derived as three times
                // the narrow bar.
                txtSpace2.Value = txtBar2.Value;
            }
            CalculateRatio();
        }

        /// <summary>
        /// For example, 0.010 and 0.030 display as "1 : 3.00". The decimal count of {0:n} follows
        /// the current culture.
        /// </summary>
        private void CalculateRatio()
        {
            // first calculate ratio
            txtRatioBars.Text = string.Format("1 : {0:n}", (txtBar2.Value/txtBar1.Value));
            // Same calculation for spaces: a narrow space of 0.020 and a wide space of 0.050 give
            // 2.5, shown as "1 : 2.50".
            txtRatioSpaces.Text = string.Format("1 : {0:n}", (txtSpace2.Value/txtSpace1.Value));
        }

        /// <summary>
        /// Every spin edit funnels here. The writes below fire EditValueChanged again, so
        /// LockCalculation stops those nested calls from re-entering.
        /// </summary>
        private void RecalcuateValues()
        {
            // lock 
            if (LockCalculation)
            {
                return;
            }
            // The flag is raised before any editor write, so each nested EditValueChanged caused
            // below returns at the check above.
            LockCalculation = true;

            // Each copy runs after the step that sets its source. That way the wide space copies
            // the updated txtBar2, and the 3x space rule works from the updated txtSpace1.
            if (chkSame1.Checked)
            {
                txtSpace1.Value = txtBar1.Value;
            }
            // Worked case with chkSame1, chkKeepRatioBars and chkSame2 on and txtBar1 at 0.010:
            // txtSpace1 becomes 0.010, txtBar2 becomes 0.030, and txtSpace2 becomes 0.030.
            if (chkKeepRatioBars.Checked)
            {
                txtBar2.Value = 3*txtBar1.Value;
            }
            if (chkSame2.Checked)
            {
                txtSpace2.Value = txtBar2.Value;
            }
            // chkSame2 and chkKeepRatioSpaces cannot both be on, so only one of these two steps
            // writes txtSpace2.
            if (chkKeepRatioSpaces.Checked)
            {
                txtSpace2.Value = 3*txtSpace1.Value;
            }

            // calculate ratios
            CalculateRatio();

            // unlock
            LockCalculation = false;

            // show the apply button
            Globals.ShowApply(btnApply, true, this);
        }

        /// <summary>
        /// This handler is also wired to txtBarCodeHeight, so a height edit reruns the
        /// recalculation and shows Apply.
        /// </summary>
        private void txtBar1_EditValueChanged(object sender, EventArgs e)
        {
            RecalcuateValues();
        }

        /// <summary>
        /// This handler is also wired to txtBarX, so a BarX edit takes the same path.
        /// </summary>
        private void txtSpace1_EditValueChanged(object sender, EventArgs e)
        {
            // Like the other value handlers, this only forwards to RecalcuateValues, whose lock
            // decides whether anything runs.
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

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply passes an empty EventArgs, as does btnDefault_Click.
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Rasing event notifying the site that apply button is being pushed
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Globals are updated before the event is raised, so subscribers see the new values.
            ApplyChanges();

            // hide the apply buttons
            Globals.ShowApply(btnApply, false, this);

            // apply changes to the barcode
            if (ApplyPressed != null)
            {
                // The null check skips raising when nothing has subscribed; control reaches here
                // only after ApplyChanges has completed.
                ApplyPressed(this, e);
            }
        }

        /// <summary>
        /// The defaults for bi.m_nBarCodeID are read into a temporary BARCODEDATA, and only its
        /// m_2w geometry fields are copied into lbcd. Rebinding then fills the editors from lbcd,
        /// and OnApplyPressed writes them to the globals at once, so defaults take effect without a
        /// separate Apply click.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // create a temporary narcode object
            var bcd = new Wrapper.BARCODEDATA(Wrapper.eBarCodeTypes.bct_Unknown);

            // get default barcode attributes
            if (!Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID))
            {
                // notify user of an error
                MessageBox.Show(Resources.ErrorGettingBarCodeData, @"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the controls and the global data stay as they were.
                return;
            }

            // copy values into the m_2w data structure
            this.lbcd.m_2W4W.m_dBar1 = bcd.m_2w.m_2W4W.m_dBar1;
            this.lbcd.m_2W4W.m_dBar2 = bcd.m_2w.m_2W4W.m_dBar2;
            this.lbcd.m_2W4W.m_dSpace1 = bcd.m_2w.m_2W4W.m_dSpace1;
            this.lbcd.m_2W4W.m_dSpace2 = bcd.m_2w.m_2W4W.m_dSpace2;
            // BarX is taken from the defaults for every ID, including those whose BarX editor is
            // hidden.
            this.lbcd.m_dBarX = bcd.m_2w.m_dBarX;
            this.lbcd.m_2W4W.m_dHeight = bcd.m_2w.m_2W4W.m_dHeight;

            // bind controls
            BindValuesToControls();

            // apply changes to the barcode
            OnApplyPressed(EventArgs.Empty);
        }

        #endregion

        #region Designer Generated Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the child controls added in
            // InitializeComponent are disposed through the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (uc2W));
            this.lblBar1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBar1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBar2 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtSpace1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtSpace2 = new DevExpress.XtraEditors.SpinEdit();
            this.chkSame1 = new DevExpress.XtraEditors.CheckEdit();
            this.chkSame2 = new DevExpress.XtraEditors.CheckEdit();
            this.txtRatioBars = new DevExpress.XtraEditors.TextEdit();
            this.txtRatioSpaces = new DevExpress.XtraEditors.TextEdit();
            this.chkKeepRatioBars = new DevExpress.XtraEditors.CheckEdit();
            this.chkKeepRatioSpaces = new DevExpress.XtraEditors.CheckEdit();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.lblBarX = new DevExpress.XtraEditors.LabelControl();
            this.txtBarX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCodeHeight = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBar1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBar2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpace1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpace2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRatioBars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRatioSpaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepRatioBars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepRatioSpaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCodeHeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBar1
            // 
            resources.ApplyResources(this.lblBar1, "lblBar1");
            this.lblBar1.Name = "lblBar1";
            // 
            // txtBar1
            // 
            resources.ApplyResources(this.txtBar1, "txtBar1");
            this.txtBar1.Name = "txtBar1";
            this.txtBar1.Properties.AccessibleDescription = resources.GetString("txtBar1.Properties.AccessibleDescription");
            this.txtBar1.Properties.AccessibleName = resources.GetString("txtBar1.Properties.AccessibleName");
            this.txtBar1.Properties.AutoHeight = ((bool)(resources.GetObject("txtBar1.Properties.AutoHeight")));
            this.txtBar1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBar1.Properties.Buttons"))))});
            this.txtBar1.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtBar1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtBar1.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtBar1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBar1.Properties.Mask.AutoComplete")));
            this.txtBar1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBar1.Properties.Mask.BeepOnError")));
            this.txtBar1.Properties.Mask.EditMask = resources.GetString("txtBar1.Properties.Mask.EditMask");
            this.txtBar1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBar1.Properties.Mask.IgnoreMaskBlank")));
            this.txtBar1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBar1.Properties.Mask.MaskType")));
            this.txtBar1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBar1.Properties.Mask.PlaceHolder")));
            this.txtBar1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBar1.Properties.Mask.SaveLiteral")));
            this.txtBar1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBar1.Properties.Mask.ShowPlaceHolders")));
            this.txtBar1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBar1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtBar1.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtBar1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.txtBar1.Properties.NullValuePrompt = resources.GetString("txtBar1.Properties.NullValuePrompt");
            this.txtBar1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBar1.Properties.NullValuePromptShowForEmptyValue")));
            this.txtBar1.EditValueChanged += new System.EventHandler(this.txtBar1_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtBar2
            // 
            resources.ApplyResources(this.txtBar2, "txtBar2");
            this.txtBar2.Name = "txtBar2";
            this.txtBar2.Properties.AccessibleDescription = resources.GetString("txtBar2.Properties.AccessibleDescription");
            this.txtBar2.Properties.AccessibleName = resources.GetString("txtBar2.Properties.AccessibleName");
            this.txtBar2.Properties.AutoHeight = ((bool)(resources.GetObject("txtBar2.Properties.AutoHeight")));
            this.txtBar2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBar2.Properties.Buttons"))))});
            this.txtBar2.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtBar2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtBar2.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtBar2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBar2.Properties.Mask.AutoComplete")));
            this.txtBar2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBar2.Properties.Mask.BeepOnError")));
            this.txtBar2.Properties.Mask.EditMask = resources.GetString("txtBar2.Properties.Mask.EditMask");
            this.txtBar2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBar2.Properties.Mask.IgnoreMaskBlank")));
            this.txtBar2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBar2.Properties.Mask.MaskType")));
            this.txtBar2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBar2.Properties.Mask.PlaceHolder")));
            this.txtBar2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBar2.Properties.Mask.SaveLiteral")));
            this.txtBar2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBar2.Properties.Mask.ShowPlaceHolders")));
            this.txtBar2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBar2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtBar2.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtBar2.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.txtBar2.Properties.NullValuePrompt = resources.GetString("txtBar2.Properties.NullValuePrompt");
            this.txtBar2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBar2.Properties.NullValuePromptShowForEmptyValue")));
            this.txtBar2.EditValueChanged += new System.EventHandler(this.txtBar2_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtSpace1
            // 
            resources.ApplyResources(this.txtSpace1, "txtSpace1");
            this.txtSpace1.Name = "txtSpace1";
            this.txtSpace1.Properties.AccessibleDescription = resources.GetString("txtSpace1.Properties.AccessibleDescription");
            this.txtSpace1.Properties.AccessibleName = resources.GetString("txtSpace1.Properties.AccessibleName");
            this.txtSpace1.Properties.AutoHeight = ((bool)(resources.GetObject("txtSpace1.Properties.AutoHeight")));
            this.txtSpace1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtSpace1.Properties.Buttons"))))});
            this.txtSpace1.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtSpace1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtSpace1.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtSpace1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSpace1.Properties.Mask.AutoComplete")));
            this.txtSpace1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.BeepOnError")));
            this.txtSpace1.Properties.Mask.EditMask = resources.GetString("txtSpace1.Properties.Mask.EditMask");
            this.txtSpace1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.IgnoreMaskBlank")));
            this.txtSpace1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSpace1.Properties.Mask.MaskType")));
            this.txtSpace1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSpace1.Properties.Mask.PlaceHolder")));
            this.txtSpace1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.SaveLiteral")));
            this.txtSpace1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.ShowPlaceHolders")));
            this.txtSpace1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSpace1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtSpace1.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtSpace1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.txtSpace1.Properties.NullValuePrompt = resources.GetString("txtSpace1.Properties.NullValuePrompt");
            this.txtSpace1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSpace1.Properties.NullValuePromptShowForEmptyValue")));
            this.txtSpace1.EditValueChanged += new System.EventHandler(this.txtSpace1_EditValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtSpace2
            // 
            resources.ApplyResources(this.txtSpace2, "txtSpace2");
            this.txtSpace2.Name = "txtSpace2";
            this.txtSpace2.Properties.AccessibleDescription = resources.GetString("txtSpace2.Properties.AccessibleDescription");
            this.txtSpace2.Properties.AccessibleName = resources.GetString("txtSpace2.Properties.AccessibleName");
            this.txtSpace2.Properties.AutoHeight = ((bool)(resources.GetObject("txtSpace2.Properties.AutoHeight")));
            this.txtSpace2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtSpace2.Properties.Buttons"))))});
            this.txtSpace2.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtSpace2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtSpace2.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtSpace2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSpace2.Properties.Mask.AutoComplete")));
            this.txtSpace2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.BeepOnError")));
            this.txtSpace2.Properties.Mask.EditMask = resources.GetString("txtSpace2.Properties.Mask.EditMask");
            this.txtSpace2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.IgnoreMaskBlank")));
            this.txtSpace2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSpace2.Properties.Mask.MaskType")));
            this.txtSpace2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSpace2.Properties.Mask.PlaceHolder")));
            this.txtSpace2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.SaveLiteral")));
            this.txtSpace2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.ShowPlaceHolders")));
            this.txtSpace2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSpace2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtSpace2.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtSpace2.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.txtSpace2.Properties.NullValuePrompt = resources.GetString("txtSpace2.Properties.NullValuePrompt");
            this.txtSpace2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSpace2.Properties.NullValuePromptShowForEmptyValue")));
            this.txtSpace2.EditValueChanged += new System.EventHandler(this.txtSpace2_EditValueChanged);
            // 
            // chkSame1
            // 
            resources.ApplyResources(this.chkSame1, "chkSame1");
            this.chkSame1.Name = "chkSame1";
            this.chkSame1.Properties.AccessibleDescription = resources.GetString("chkSame1.Properties.AccessibleDescription");
            this.chkSame1.Properties.AccessibleName = resources.GetString("chkSame1.Properties.AccessibleName");
            this.chkSame1.Properties.AutoHeight = ((bool)(resources.GetObject("chkSame1.Properties.AutoHeight")));
            this.chkSame1.Properties.Caption = resources.GetString("chkSame1.Properties.Caption");
            this.chkSame1.Properties.DisplayValueChecked = resources.GetString("chkSame1.Properties.DisplayValueChecked");
            this.chkSame1.Properties.DisplayValueGrayed = resources.GetString("chkSame1.Properties.DisplayValueGrayed");
            this.chkSame1.Properties.DisplayValueUnchecked = resources.GetString("chkSame1.Properties.DisplayValueUnchecked");
            this.chkSame1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkSame1.Properties.GlyphVerticalAlignment")));
            this.chkSame1.CheckedChanged += new System.EventHandler(this.chkSame1_CheckedChanged);
            // 
            // chkSame2
            // 
            resources.ApplyResources(this.chkSame2, "chkSame2");
            this.chkSame2.Name = "chkSame2";
            this.chkSame2.Properties.AccessibleDescription = resources.GetString("chkSame2.Properties.AccessibleDescription");
            this.chkSame2.Properties.AccessibleName = resources.GetString("chkSame2.Properties.AccessibleName");
            this.chkSame2.Properties.AutoHeight = ((bool)(resources.GetObject("chkSame2.Properties.AutoHeight")));
            this.chkSame2.Properties.Caption = resources.GetString("chkSame2.Properties.Caption");
            this.chkSame2.Properties.DisplayValueChecked = resources.GetString("chkSame2.Properties.DisplayValueChecked");
            this.chkSame2.Properties.DisplayValueGrayed = resources.GetString("chkSame2.Properties.DisplayValueGrayed");
            this.chkSame2.Properties.DisplayValueUnchecked = resources.GetString("chkSame2.Properties.DisplayValueUnchecked");
            this.chkSame2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkSame2.Properties.GlyphVerticalAlignment")));
            this.chkSame2.CheckedChanged += new System.EventHandler(this.chkSame2_CheckedChanged);
            // 
            // txtRatioBars
            // 
            resources.ApplyResources(this.txtRatioBars, "txtRatioBars");
            this.txtRatioBars.Name = "txtRatioBars";
            this.txtRatioBars.Properties.AccessibleDescription = resources.GetString("txtRatioBars.Properties.AccessibleDescription");
            this.txtRatioBars.Properties.AccessibleName = resources.GetString("txtRatioBars.Properties.AccessibleName");
            this.txtRatioBars.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtRatioBars.Properties.Appearance.BackColor")));
            this.txtRatioBars.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtRatioBars.Properties.Appearance.FontSizeDelta")));
            this.txtRatioBars.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtRatioBars.Properties.Appearance.FontStyleDelta")));
            this.txtRatioBars.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtRatioBars.Properties.Appearance.GradientMode")));
            this.txtRatioBars.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtRatioBars.Properties.Appearance.Image")));
            this.txtRatioBars.Properties.Appearance.Options.UseBackColor = true;
            this.txtRatioBars.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRatioBars.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtRatioBars.Properties.AutoHeight = ((bool)(resources.GetObject("txtRatioBars.Properties.AutoHeight")));
            this.txtRatioBars.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtRatioBars.Properties.Mask.AutoComplete")));
            this.txtRatioBars.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.BeepOnError")));
            this.txtRatioBars.Properties.Mask.EditMask = resources.GetString("txtRatioBars.Properties.Mask.EditMask");
            this.txtRatioBars.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.IgnoreMaskBlank")));
            this.txtRatioBars.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRatioBars.Properties.Mask.MaskType")));
            this.txtRatioBars.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtRatioBars.Properties.Mask.PlaceHolder")));
            this.txtRatioBars.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.SaveLiteral")));
            this.txtRatioBars.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.ShowPlaceHolders")));
            this.txtRatioBars.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtRatioBars.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtRatioBars.Properties.NullValuePrompt = resources.GetString("txtRatioBars.Properties.NullValuePrompt");
            this.txtRatioBars.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRatioBars.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtRatioSpaces
            // 
            resources.ApplyResources(this.txtRatioSpaces, "txtRatioSpaces");
            this.txtRatioSpaces.Name = "txtRatioSpaces";
            this.txtRatioSpaces.Properties.AccessibleDescription = resources.GetString("txtRatioSpaces.Properties.AccessibleDescription");
            this.txtRatioSpaces.Properties.AccessibleName = resources.GetString("txtRatioSpaces.Properties.AccessibleName");
            this.txtRatioSpaces.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtRatioSpaces.Properties.Appearance.BackColor")));
            this.txtRatioSpaces.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("txtRatioSpaces.Properties.Appearance.FontSizeDelta")));
            this.txtRatioSpaces.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("txtRatioSpaces.Properties.Appearance.FontStyleDelta")));
            this.txtRatioSpaces.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtRatioSpaces.Properties.Appearance.GradientMode")));
            this.txtRatioSpaces.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("txtRatioSpaces.Properties.Appearance.Image")));
            this.txtRatioSpaces.Properties.Appearance.Options.UseBackColor = true;
            this.txtRatioSpaces.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRatioSpaces.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtRatioSpaces.Properties.AutoHeight = ((bool)(resources.GetObject("txtRatioSpaces.Properties.AutoHeight")));
            this.txtRatioSpaces.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtRatioSpaces.Properties.Mask.AutoComplete")));
            this.txtRatioSpaces.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.BeepOnError")));
            this.txtRatioSpaces.Properties.Mask.EditMask = resources.GetString("txtRatioSpaces.Properties.Mask.EditMask");
            this.txtRatioSpaces.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.IgnoreMaskBlank")));
            this.txtRatioSpaces.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRatioSpaces.Properties.Mask.MaskType")));
            this.txtRatioSpaces.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtRatioSpaces.Properties.Mask.PlaceHolder")));
            this.txtRatioSpaces.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.SaveLiteral")));
            this.txtRatioSpaces.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.ShowPlaceHolders")));
            this.txtRatioSpaces.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtRatioSpaces.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtRatioSpaces.Properties.NullValuePrompt = resources.GetString("txtRatioSpaces.Properties.NullValuePrompt");
            this.txtRatioSpaces.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRatioSpaces.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // chkKeepRatioBars
            // 
            resources.ApplyResources(this.chkKeepRatioBars, "chkKeepRatioBars");
            this.chkKeepRatioBars.Name = "chkKeepRatioBars";
            this.chkKeepRatioBars.Properties.AccessibleDescription = resources.GetString("chkKeepRatioBars.Properties.AccessibleDescription");
            this.chkKeepRatioBars.Properties.AccessibleName = resources.GetString("chkKeepRatioBars.Properties.AccessibleName");
            this.chkKeepRatioBars.Properties.AutoHeight = ((bool)(resources.GetObject("chkKeepRatioBars.Properties.AutoHeight")));
            this.chkKeepRatioBars.Properties.Caption = resources.GetString("chkKeepRatioBars.Properties.Caption");
            this.chkKeepRatioBars.Properties.DisplayValueChecked = resources.GetString("chkKeepRatioBars.Properties.DisplayValueChecked");
            this.chkKeepRatioBars.Properties.DisplayValueGrayed = resources.GetString("chkKeepRatioBars.Properties.DisplayValueGrayed");
            this.chkKeepRatioBars.Properties.DisplayValueUnchecked = resources.GetString("chkKeepRatioBars.Properties.DisplayValueUnchecked");
            this.chkKeepRatioBars.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkKeepRatioBars.Properties.GlyphVerticalAlignment")));
            this.chkKeepRatioBars.CheckedChanged += new System.EventHandler(this.chkKeepRatioBars_CheckedChanged);
            // 
            // chkKeepRatioSpaces
            // 
            resources.ApplyResources(this.chkKeepRatioSpaces, "chkKeepRatioSpaces");
            this.chkKeepRatioSpaces.Name = "chkKeepRatioSpaces";
            this.chkKeepRatioSpaces.Properties.AccessibleDescription = resources.GetString("chkKeepRatioSpaces.Properties.AccessibleDescription");
            this.chkKeepRatioSpaces.Properties.AccessibleName = resources.GetString("chkKeepRatioSpaces.Properties.AccessibleName");
            this.chkKeepRatioSpaces.Properties.AutoHeight = ((bool)(resources.GetObject("chkKeepRatioSpaces.Properties.AutoHeight")));
            this.chkKeepRatioSpaces.Properties.Caption = resources.GetString("chkKeepRatioSpaces.Properties.Caption");
            this.chkKeepRatioSpaces.Properties.DisplayValueChecked = resources.GetString("chkKeepRatioSpaces.Properties.DisplayValueChecked");
            this.chkKeepRatioSpaces.Properties.DisplayValueGrayed = resources.GetString("chkKeepRatioSpaces.Properties.DisplayValueGrayed");
            this.chkKeepRatioSpaces.Properties.DisplayValueUnchecked = resources.GetString("chkKeepRatioSpaces.Properties.DisplayValueUnchecked");
            this.chkKeepRatioSpaces.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkKeepRatioSpaces.Properties.GlyphVerticalAlignment")));
            this.chkKeepRatioSpaces.CheckedChanged += new System.EventHandler(this.chkKeepRatioSpaces_CheckedChanged);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnApply.ImageOptions.ImageIndex")));
            this.btnApply.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApply.ImageOptions.SvgImage")));
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblBarX
            // 
            resources.ApplyResources(this.lblBarX, "lblBarX");
            this.lblBarX.Name = "lblBarX";
            // 
            // txtBarX
            // 
            resources.ApplyResources(this.txtBarX, "txtBarX");
            this.txtBarX.Name = "txtBarX";
            this.txtBarX.Properties.AccessibleDescription = resources.GetString("txtBarX.Properties.AccessibleDescription");
            this.txtBarX.Properties.AccessibleName = resources.GetString("txtBarX.Properties.AccessibleName");
            this.txtBarX.Properties.AutoHeight = ((bool)(resources.GetObject("txtBarX.Properties.AutoHeight")));
            this.txtBarX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBarX.Properties.Buttons"))))});
            this.txtBarX.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtBarX.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtBarX.Properties.Increment = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.txtBarX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBarX.Properties.Mask.AutoComplete")));
            this.txtBarX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBarX.Properties.Mask.BeepOnError")));
            this.txtBarX.Properties.Mask.EditMask = resources.GetString("txtBarX.Properties.Mask.EditMask");
            this.txtBarX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBarX.Properties.Mask.IgnoreMaskBlank")));
            this.txtBarX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBarX.Properties.Mask.MaskType")));
            this.txtBarX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBarX.Properties.Mask.PlaceHolder")));
            this.txtBarX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBarX.Properties.Mask.SaveLiteral")));
            this.txtBarX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBarX.Properties.Mask.ShowPlaceHolders")));
            this.txtBarX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBarX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtBarX.Properties.MaxValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtBarX.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtBarX.Properties.NullValuePrompt = resources.GetString("txtBarX.Properties.NullValuePrompt");
            this.txtBarX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBarX.Properties.NullValuePromptShowForEmptyValue")));
            this.txtBarX.EditValueChanged += new System.EventHandler(this.txtSpace1_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDefault.ImageOptions.ImageIndex")));
            this.btnDefault.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDefault.ImageOptions.SvgImage")));
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.labelControl6.LineVisible = true;
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // txtBarCodeHeight
            // 
            resources.ApplyResources(this.txtBarCodeHeight, "txtBarCodeHeight");
            this.txtBarCodeHeight.Name = "txtBarCodeHeight";
            this.txtBarCodeHeight.Properties.AccessibleDescription = resources.GetString("txtBarCodeHeight.Properties.AccessibleDescription");
            this.txtBarCodeHeight.Properties.AccessibleName = resources.GetString("txtBarCodeHeight.Properties.AccessibleName");
            this.txtBarCodeHeight.Properties.AutoHeight = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.AutoHeight")));
            this.txtBarCodeHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBarCodeHeight.Properties.Buttons"))))});
            this.txtBarCodeHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtBarCodeHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtBarCodeHeight.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtBarCodeHeight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBarCodeHeight.Properties.Mask.AutoComplete")));
            this.txtBarCodeHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.BeepOnError")));
            this.txtBarCodeHeight.Properties.Mask.EditMask = resources.GetString("txtBarCodeHeight.Properties.Mask.EditMask");
            this.txtBarCodeHeight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.IgnoreMaskBlank")));
            this.txtBarCodeHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBarCodeHeight.Properties.Mask.MaskType")));
            this.txtBarCodeHeight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBarCodeHeight.Properties.Mask.PlaceHolder")));
            this.txtBarCodeHeight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.SaveLiteral")));
            this.txtBarCodeHeight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.ShowPlaceHolders")));
            this.txtBarCodeHeight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtBarCodeHeight.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtBarCodeHeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.txtBarCodeHeight.Properties.NullValuePrompt = resources.GetString("txtBarCodeHeight.Properties.NullValuePrompt");
            this.txtBarCodeHeight.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBarCodeHeight.Properties.NullValuePromptShowForEmptyValue")));
            this.txtBarCodeHeight.EditValueChanged += new System.EventHandler(this.txtBar1_EditValueChanged);
            // 
            // uc2W
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtRatioSpaces);
            this.Controls.Add(this.txtRatioBars);
            this.Controls.Add(this.chkSame2);
            this.Controls.Add(this.chkKeepRatioSpaces);
            this.Controls.Add(this.chkKeepRatioBars);
            this.Controls.Add(this.chkSame1);
            this.Controls.Add(this.txtSpace2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtBar2);
            this.Controls.Add(this.txtBarX);
            this.Controls.Add(this.txtSpace1);
            this.Controls.Add(this.lblBarX);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtBarCodeHeight);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtBar1);
            this.Controls.Add(this.lblBar1);
            this.Name = "uc2W";
            this.Load += new System.EventHandler(this.uc2W_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBar1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBar2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpace1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpace2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRatioBars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRatioSpaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepRatioBars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepRatioSpaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCodeHeight.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        private DevExpress.XtraEditors.LabelControl lblBar1;
        /// <summary>
        /// Narrow bar width, the source for the txtSpace1 copy and the 3x txtBar2 rule.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtBar1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit txtBar2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit txtSpace1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit txtSpace2;
        /// <summary>
        /// When on, txtSpace1 follows txtBar1 and cannot be edited.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkSame1;
        /// <summary>
        /// When on, txtSpace2 follows txtBar2; its handler keeps it off while chkKeepRatioSpaces is
        /// on.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkSame2;
        /// <summary>
        /// Read-only display, written only by CalculateRatio.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtRatioBars;
        private DevExpress.XtraEditors.TextEdit txtRatioSpaces;
        private DevExpress.XtraEditors.CheckEdit chkKeepRatioBars;
        private DevExpress.XtraEditors.CheckEdit chkKeepRatioSpaces;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl lblBarX;
        /// <summary>
        /// The range from the designer is replaced in BindValuesToControls for the two IDs that
        /// show BarX; its changes go to txtSpace1_EditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtBarX;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Its changes go to txtBar1_EditValueChanged and so to RecalcuateValues.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtBarCodeHeight;
    }
}

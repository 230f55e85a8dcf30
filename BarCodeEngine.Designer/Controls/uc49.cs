/*
 * Edits the module width and bar height of a bct_49 barcode in a settings panel derived from
 * ucBase. LoadData stores the BARCODEINFO, takes Globals.bcd.m_49 into lbcd, sets up the width
 * spinner for the unit and printer resolution, and fills both spinners. Editing either spinner
 * shows Apply. Apply or Default then runs ApplyChanges, which writes the spinner values back to
 * Globals.bcd.m_49, hides Apply and raises ApplyPressed. Default needs LoadData to have run first,
 * because it asks Globals.bce for defaults by the stored barcode ID.
 */
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Wrapper;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;

namespace BarCodeEngine.Designer.Controls
{
    public class uc49 : ucBase
    {
        /// <summary>
        /// Set by LoadData for every barcode type; btnDefault_Click reads its m_nBarCodeID.
        /// </summary>
        private BARCODEINFO bi;
        /// <summary>
        /// Holds the panel's values between LoadData and ApplyChanges; btnDefault_Click overwrites
        /// only width and height in it.
        /// </summary>
        private BARCODEDATA_49 lbcd;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl lblModuleHeight;
        private DevExpress.XtraEditors.SpinEdit txtModuleWidth;
        private DevExpress.XtraEditors.LabelControl lblModuleWidth;
        private DevExpress.XtraEditors.SpinEdit txtModuleHeight;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Raised after the values are stored and Apply is hidden, whether the trigger was Apply or
        /// Default.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;
        public uc49()
        {
            InitializeComponent();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            // For any other barcode type the controls keep their previous settings.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_49)
            {
                // Edits stay in lbcd and reach Globals.bcd.m_49 only when ApplyChanges assigns it
                // back.
                lbcd = Globals.bcd.m_49;

                // Three decimals plus the unit name of the current measure type replace the
                // designer's four-decimal format.
                this.txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                // The step is the minimum increment in dots at the printer resolution, and it
                // replaces the designer's minimum and increment for the width. The height keeps
                // the designer's whole modules from 8 on.
                decimal inc = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, eMeasureTypes.mt_DOTS);
                this.txtModuleWidth.Properties.MinValue = inc;
                this.txtModuleWidth.Properties.Increment = inc;

                BindValuesToControls();
            }
        }

        private void BindValuesToControls()
        {
            txtModuleWidth.Value = Convert.ToDecimal(lbcd.m_fUnitMetrix);
            txtModuleHeight.Value = lbcd.m_nBarHeightInUnits;
            // Setting the values above fires EditValueChanged, which shows Apply, so it is hidden
            // again only after both assignments.
            Globals.ShowApply(btnApply, false, this);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_49.m_mbcp; // the shared settings as they are now, not as loaded
            // Width goes from decimal back to double, the reverse of the conversion in
            // BindValuesToControls.
            lbcd.m_fUnitMetrix = Convert.ToDouble(txtModuleWidth.Value);
            // Convert.ToInt32 rounds half to even, so 8.5 becomes 8.
            lbcd.m_nBarHeightInUnits = Convert.ToInt32(txtModuleHeight.Value);
            Globals.bcd.m_49 = lbcd;
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);
            // With no subscribers the values are still stored and Apply hidden; only the
            // notification is skipped.
            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // An empty container that GetDefaultParameters fills through ref; which defaults it
            // returns depends on bi.m_nBarCodeID, so bi must already be set by LoadData.
            BARCODEDATA data = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            bool ok = Globals.bce.GetDefaultParameters(ref data, bi.m_nBarCodeID);
            // On failure lbcd and the controls stay unchanged.
            if (!ok)
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only width and height come from the defaults; every other field of lbcd is kept.
            this.lbcd.m_fUnitMetrix = data.m_49.m_fUnitMetrix;
            this.lbcd.m_nBarHeightInUnits = data.m_49.m_nBarHeightInUnits;
            BindValuesToControls();
            // Defaults are applied and ApplyPressed is raised at once, without waiting for Apply.
            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Any change shows Apply, even one back to the stored value, since nothing compares the
        /// spinner against lbcd.
        /// </summary>
        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, texts and the height's edit mask come from the resources. The height spinner is
        /// integer-only and bounded from 8 to 15. Once LoadData runs, the width keeps only its
        /// maximum and custom format type from here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc49));
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.lblModuleHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtModuleWidth = new DevExpress.XtraEditors.SpinEdit();
            this.lblModuleWidth = new DevExpress.XtraEditors.LabelControl();
            this.txtModuleHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleHeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblModuleHeight
            // 
            resources.ApplyResources(this.lblModuleHeight, "lblModuleHeight");
            this.lblModuleHeight.Name = "lblModuleHeight";
            // 
            // txtModuleWidth
            // 
            resources.ApplyResources(this.txtModuleWidth, "txtModuleWidth");
            this.txtModuleWidth.Name = "txtModuleWidth";
            this.txtModuleWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtModuleWidth.Properties.Buttons"))))});
            this.txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtModuleWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtModuleWidth.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtModuleWidth.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtModuleWidth.Properties.MinValue = new decimal(new int[] {
            75,
            0,
            0,
            262144});
            this.txtModuleWidth.EditValueChanged += new System.EventHandler(this.txtModuleWidth_EditValueChanged);
            // 
            // lblModuleWidth
            // 
            resources.ApplyResources(this.lblModuleWidth, "lblModuleWidth");
            this.lblModuleWidth.Name = "lblModuleWidth";
            // 
            // txtModuleHeight
            // 
            resources.ApplyResources(this.txtModuleHeight, "txtModuleHeight");
            this.txtModuleHeight.Name = "txtModuleHeight";
            this.txtModuleHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtModuleHeight.Properties.Buttons"))))});
            this.txtModuleHeight.Properties.IsFloatValue = false;
            this.txtModuleHeight.Properties.Mask.EditMask = resources.GetString("txtModuleHeight.Properties.Mask.EditMask");
            this.txtModuleHeight.Properties.MaxValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtModuleHeight.Properties.MinValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.txtModuleHeight.EditValueChanged += new System.EventHandler(this.txtModuleHeight_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // uc49
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblModuleHeight);
            this.Controls.Add(this.txtModuleHeight);
            this.Controls.Add(this.txtModuleWidth);
            this.Controls.Add(this.lblModuleWidth);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnApply);
            this.Name = "uc49";
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleHeight.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace BarCodeEngine.Designer.Controls
{
    partial class ucFIM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucFIM));
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.txtSpace1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCodeHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtBar1 = new DevExpress.XtraEditors.SpinEdit();
            this.lblBar1 = new DevExpress.XtraEditors.LabelControl();
            this.chkSame1 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpace1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCodeHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBar1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl6.LineVisible = true;
            this.labelControl6.Name = "labelControl6";
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDefault.ImageOptions.ImageIndex")));
            this.btnDefault.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDefault.ImageOptions.SvgImage")));
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnApply.ImageOptions.ImageIndex")));
            this.btnApply.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApply.ImageOptions.SvgImage")));
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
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
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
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
            this.txtBarCodeHeight.EditValueChanged += new System.EventHandler(this.txtBarCodeHeight_EditValueChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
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
            // lblBar1
            // 
            resources.ApplyResources(this.lblBar1, "lblBar1");
            this.lblBar1.Name = "lblBar1";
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
            this.chkSame1.EditValueChanged += new System.EventHandler(this.chkSame1_EditValueChanged);
            // 
            // ucFIM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSame1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtSpace1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtBarCodeHeight);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtBar1);
            this.Controls.Add(this.lblBar1);
            this.Name = "ucFIM";
            ((System.ComponentModel.ISupportInitialize)(this.txtSpace1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCodeHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBar1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SpinEdit txtSpace1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit txtBarCodeHeight;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit txtBar1;
        private DevExpress.XtraEditors.LabelControl lblBar1;
        private DevExpress.XtraEditors.CheckEdit chkSame1;
    }
}

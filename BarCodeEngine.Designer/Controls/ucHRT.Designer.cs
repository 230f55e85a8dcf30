namespace BarCodeEngine.Designer.Controls
{
    partial class ucHRT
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucHRT));
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPosition = new DevExpress.XtraEditors.LabelControl();
            this.lePosition = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAlignment = new DevExpress.XtraEditors.LabelControl();
            this.leAlignment = new DevExpress.XtraEditors.LookUpEdit();
            this.lblPositionIS = new DevExpress.XtraEditors.LabelControl();
            this.lePositionIS = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblTypeface = new DevExpress.XtraEditors.LabelControl();
            this.leTypeface = new DevExpress.XtraEditors.LookUpEdit();
            this.lblStyle = new DevExpress.XtraEditors.LabelControl();
            this.leStyle = new DevExpress.XtraEditors.LookUpEdit();
            this.chkAutoSizeFont = new DevExpress.XtraEditors.CheckEdit();
            this.txtFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.lblOffset = new DevExpress.XtraEditors.LabelControl();
            this.txtOffset = new DevExpress.XtraEditors.SpinEdit();
            this.chkAddCheckSum = new DevExpress.XtraEditors.CheckEdit();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lePosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lePositionIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leTypeface.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSizeFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddCheckSum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnApply.ImageOptions.ImageIndex")));
            this.btnApply.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApply.ImageOptions.SvgImage")));
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // lblPosition
            // 
            resources.ApplyResources(this.lblPosition, "lblPosition");
            this.lblPosition.Name = "lblPosition";
            // 
            // lePosition
            // 
            resources.ApplyResources(this.lePosition, "lePosition");
            this.lePosition.Name = "lePosition";
            this.lePosition.Properties.AccessibleDescription = resources.GetString("lePosition.Properties.AccessibleDescription");
            this.lePosition.Properties.AccessibleName = resources.GetString("lePosition.Properties.AccessibleName");
            this.lePosition.Properties.AutoHeight = ((bool)(resources.GetObject("lePosition.Properties.AutoHeight")));
            this.lePosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lePosition.Properties.Buttons"))))});
            this.lePosition.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lePosition.Properties.Columns"), resources.GetString("lePosition.Properties.Columns1"))});
            this.lePosition.Properties.DisplayMember = "Key";
            this.lePosition.Properties.NullText = resources.GetString("lePosition.Properties.NullText");
            this.lePosition.Properties.NullValuePrompt = resources.GetString("lePosition.Properties.NullValuePrompt");
            this.lePosition.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("lePosition.Properties.NullValuePromptShowForEmptyValue")));
            this.lePosition.Properties.ValueMember = "Value";
            this.lePosition.EditValueChanged += new System.EventHandler(this.lePosition_EditValueChanged);
            // 
            // lblAlignment
            // 
            resources.ApplyResources(this.lblAlignment, "lblAlignment");
            this.lblAlignment.Name = "lblAlignment";
            // 
            // leAlignment
            // 
            resources.ApplyResources(this.leAlignment, "leAlignment");
            this.leAlignment.Name = "leAlignment";
            this.leAlignment.Properties.AccessibleDescription = resources.GetString("leAlignment.Properties.AccessibleDescription");
            this.leAlignment.Properties.AccessibleName = resources.GetString("leAlignment.Properties.AccessibleName");
            this.leAlignment.Properties.AutoHeight = ((bool)(resources.GetObject("leAlignment.Properties.AutoHeight")));
            this.leAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leAlignment.Properties.Buttons"))))});
            this.leAlignment.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leAlignment.Properties.Columns"), resources.GetString("leAlignment.Properties.Columns1"))});
            this.leAlignment.Properties.DisplayMember = "Key";
            this.leAlignment.Properties.NullText = resources.GetString("leAlignment.Properties.NullText");
            this.leAlignment.Properties.NullValuePrompt = resources.GetString("leAlignment.Properties.NullValuePrompt");
            this.leAlignment.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leAlignment.Properties.NullValuePromptShowForEmptyValue")));
            this.leAlignment.Properties.ValueMember = "Value";
            this.leAlignment.EditValueChanged += new System.EventHandler(this.leAlignment_EditValueChanged);
            // 
            // lblPositionIS
            // 
            resources.ApplyResources(this.lblPositionIS, "lblPositionIS");
            this.lblPositionIS.Name = "lblPositionIS";
            // 
            // lePositionIS
            // 
            resources.ApplyResources(this.lePositionIS, "lePositionIS");
            this.lePositionIS.Name = "lePositionIS";
            this.lePositionIS.Properties.AccessibleDescription = resources.GetString("lePositionIS.Properties.AccessibleDescription");
            this.lePositionIS.Properties.AccessibleName = resources.GetString("lePositionIS.Properties.AccessibleName");
            this.lePositionIS.Properties.AutoHeight = ((bool)(resources.GetObject("lePositionIS.Properties.AutoHeight")));
            this.lePositionIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lePositionIS.Properties.Buttons"))))});
            this.lePositionIS.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lePositionIS.Properties.Columns"), resources.GetString("lePositionIS.Properties.Columns1"))});
            this.lePositionIS.Properties.DisplayMember = "Key";
            this.lePositionIS.Properties.NullText = resources.GetString("lePositionIS.Properties.NullText");
            this.lePositionIS.Properties.NullValuePrompt = resources.GetString("lePositionIS.Properties.NullValuePrompt");
            this.lePositionIS.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("lePositionIS.Properties.NullValuePromptShowForEmptyValue")));
            this.lePositionIS.Properties.ValueMember = "Value";
            this.lePositionIS.EditValueChanged += new System.EventHandler(this.lePositionIS_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // lblTypeface
            // 
            resources.ApplyResources(this.lblTypeface, "lblTypeface");
            this.lblTypeface.Name = "lblTypeface";
            // 
            // leTypeface
            // 
            resources.ApplyResources(this.leTypeface, "leTypeface");
            this.leTypeface.Name = "leTypeface";
            this.leTypeface.Properties.AccessibleDescription = resources.GetString("leTypeface.Properties.AccessibleDescription");
            this.leTypeface.Properties.AccessibleName = resources.GetString("leTypeface.Properties.AccessibleName");
            this.leTypeface.Properties.AutoHeight = ((bool)(resources.GetObject("leTypeface.Properties.AutoHeight")));
            this.leTypeface.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leTypeface.Properties.Buttons"))))});
            this.leTypeface.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leTypeface.Properties.Columns"), resources.GetString("leTypeface.Properties.Columns1"))});
            this.leTypeface.Properties.DisplayMember = "Key";
            this.leTypeface.Properties.NullText = resources.GetString("leTypeface.Properties.NullText");
            this.leTypeface.Properties.NullValuePrompt = resources.GetString("leTypeface.Properties.NullValuePrompt");
            this.leTypeface.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leTypeface.Properties.NullValuePromptShowForEmptyValue")));
            this.leTypeface.Properties.ValueMember = "Value";
            this.leTypeface.EditValueChanged += new System.EventHandler(this.leTypeface_EditValueChanged);
            // 
            // lblStyle
            // 
            resources.ApplyResources(this.lblStyle, "lblStyle");
            this.lblStyle.Name = "lblStyle";
            // 
            // leStyle
            // 
            resources.ApplyResources(this.leStyle, "leStyle");
            this.leStyle.Name = "leStyle";
            this.leStyle.Properties.AccessibleDescription = resources.GetString("leStyle.Properties.AccessibleDescription");
            this.leStyle.Properties.AccessibleName = resources.GetString("leStyle.Properties.AccessibleName");
            this.leStyle.Properties.AutoHeight = ((bool)(resources.GetObject("leStyle.Properties.AutoHeight")));
            this.leStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leStyle.Properties.Buttons"))))});
            this.leStyle.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leStyle.Properties.Columns"), resources.GetString("leStyle.Properties.Columns1"))});
            this.leStyle.Properties.DisplayMember = "Key";
            this.leStyle.Properties.NullText = resources.GetString("leStyle.Properties.NullText");
            this.leStyle.Properties.NullValuePrompt = resources.GetString("leStyle.Properties.NullValuePrompt");
            this.leStyle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leStyle.Properties.NullValuePromptShowForEmptyValue")));
            this.leStyle.Properties.ValueMember = "Value";
            this.leStyle.EditValueChanged += new System.EventHandler(this.leStyle_EditValueChanged);
            // 
            // chkAutoSizeFont
            // 
            resources.ApplyResources(this.chkAutoSizeFont, "chkAutoSizeFont");
            this.chkAutoSizeFont.Name = "chkAutoSizeFont";
            this.chkAutoSizeFont.Properties.AccessibleDescription = resources.GetString("chkAutoSizeFont.Properties.AccessibleDescription");
            this.chkAutoSizeFont.Properties.AccessibleName = resources.GetString("chkAutoSizeFont.Properties.AccessibleName");
            this.chkAutoSizeFont.Properties.AutoHeight = ((bool)(resources.GetObject("chkAutoSizeFont.Properties.AutoHeight")));
            this.chkAutoSizeFont.Properties.Caption = resources.GetString("chkAutoSizeFont.Properties.Caption");
            this.chkAutoSizeFont.Properties.DisplayValueChecked = resources.GetString("chkAutoSizeFont.Properties.DisplayValueChecked");
            this.chkAutoSizeFont.Properties.DisplayValueGrayed = resources.GetString("chkAutoSizeFont.Properties.DisplayValueGrayed");
            this.chkAutoSizeFont.Properties.DisplayValueUnchecked = resources.GetString("chkAutoSizeFont.Properties.DisplayValueUnchecked");
            this.chkAutoSizeFont.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkAutoSizeFont.Properties.GlyphVerticalAlignment")));
            this.chkAutoSizeFont.CheckedChanged += new System.EventHandler(this.chkAutoSizeFont_CheckedChanged);
            this.chkAutoSizeFont.EditValueChanged += new System.EventHandler(this.chkAutoSizeFont_EditValueChanged);
            // 
            // txtFontSize
            // 
            resources.ApplyResources(this.txtFontSize, "txtFontSize");
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Properties.AccessibleDescription = resources.GetString("txtFontSize.Properties.AccessibleDescription");
            this.txtFontSize.Properties.AccessibleName = resources.GetString("txtFontSize.Properties.AccessibleName");
            this.txtFontSize.Properties.AutoHeight = ((bool)(resources.GetObject("txtFontSize.Properties.AutoHeight")));
            this.txtFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtFontSize.Properties.Buttons"))))});
            this.txtFontSize.Properties.IsFloatValue = false;
            this.txtFontSize.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFontSize.Properties.Mask.AutoComplete")));
            this.txtFontSize.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFontSize.Properties.Mask.BeepOnError")));
            this.txtFontSize.Properties.Mask.EditMask = resources.GetString("txtFontSize.Properties.Mask.EditMask");
            this.txtFontSize.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFontSize.Properties.Mask.IgnoreMaskBlank")));
            this.txtFontSize.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFontSize.Properties.Mask.MaskType")));
            this.txtFontSize.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFontSize.Properties.Mask.PlaceHolder")));
            this.txtFontSize.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFontSize.Properties.Mask.SaveLiteral")));
            this.txtFontSize.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFontSize.Properties.Mask.ShowPlaceHolders")));
            this.txtFontSize.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFontSize.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFontSize.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtFontSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtFontSize.Properties.NullValuePrompt = resources.GetString("txtFontSize.Properties.NullValuePrompt");
            this.txtFontSize.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFontSize.Properties.NullValuePromptShowForEmptyValue")));
            this.txtFontSize.EditValueChanged += new System.EventHandler(this.txtFontSize_EditValueChanged);
            // 
            // lblOffset
            // 
            resources.ApplyResources(this.lblOffset, "lblOffset");
            this.lblOffset.Name = "lblOffset";
            // 
            // txtOffset
            // 
            resources.ApplyResources(this.txtOffset, "txtOffset");
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Properties.AccessibleDescription = resources.GetString("txtOffset.Properties.AccessibleDescription");
            this.txtOffset.Properties.AccessibleName = resources.GetString("txtOffset.Properties.AccessibleName");
            this.txtOffset.Properties.AutoHeight = ((bool)(resources.GetObject("txtOffset.Properties.AutoHeight")));
            this.txtOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtOffset.Properties.Buttons"))))});
            this.txtOffset.Properties.IsFloatValue = false;
            this.txtOffset.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtOffset.Properties.Mask.AutoComplete")));
            this.txtOffset.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtOffset.Properties.Mask.BeepOnError")));
            this.txtOffset.Properties.Mask.EditMask = resources.GetString("txtOffset.Properties.Mask.EditMask");
            this.txtOffset.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtOffset.Properties.Mask.IgnoreMaskBlank")));
            this.txtOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtOffset.Properties.Mask.MaskType")));
            this.txtOffset.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtOffset.Properties.Mask.PlaceHolder")));
            this.txtOffset.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtOffset.Properties.Mask.SaveLiteral")));
            this.txtOffset.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtOffset.Properties.Mask.ShowPlaceHolders")));
            this.txtOffset.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtOffset.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtOffset.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtOffset.Properties.NullValuePrompt = resources.GetString("txtOffset.Properties.NullValuePrompt");
            this.txtOffset.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtOffset.Properties.NullValuePromptShowForEmptyValue")));
            this.txtOffset.EditValueChanged += new System.EventHandler(this.txtOffset_EditValueChanged);
            // 
            // chkAddCheckSum
            // 
            resources.ApplyResources(this.chkAddCheckSum, "chkAddCheckSum");
            this.chkAddCheckSum.Name = "chkAddCheckSum";
            this.chkAddCheckSum.Properties.AccessibleDescription = resources.GetString("chkAddCheckSum.Properties.AccessibleDescription");
            this.chkAddCheckSum.Properties.AccessibleName = resources.GetString("chkAddCheckSum.Properties.AccessibleName");
            this.chkAddCheckSum.Properties.AutoHeight = ((bool)(resources.GetObject("chkAddCheckSum.Properties.AutoHeight")));
            this.chkAddCheckSum.Properties.Caption = resources.GetString("chkAddCheckSum.Properties.Caption");
            this.chkAddCheckSum.Properties.DisplayValueChecked = resources.GetString("chkAddCheckSum.Properties.DisplayValueChecked");
            this.chkAddCheckSum.Properties.DisplayValueGrayed = resources.GetString("chkAddCheckSum.Properties.DisplayValueGrayed");
            this.chkAddCheckSum.Properties.DisplayValueUnchecked = resources.GetString("chkAddCheckSum.Properties.DisplayValueUnchecked");
            this.chkAddCheckSum.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkAddCheckSum.Properties.GlyphVerticalAlignment")));
            this.chkAddCheckSum.CheckedChanged += new System.EventHandler(this.chkAddCheckSum_CheckedChanged);
            this.chkAddCheckSum.EditValueChanged += new System.EventHandler(this.chkAddCheckSum_EditValueChanged);
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDefault.ImageOptions.ImageIndex")));
            this.btnDefault.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDefault.ImageOptions.SvgImage")));
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Right;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // ucHRT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.chkAddCheckSum);
            this.Controls.Add(this.txtOffset);
            this.Controls.Add(this.txtFontSize);
            this.Controls.Add(this.chkAutoSizeFont);
            this.Controls.Add(this.leAlignment);
            this.Controls.Add(this.lblAlignment);
            this.Controls.Add(this.lePositionIS);
            this.Controls.Add(this.leStyle);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.leTypeface);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.lePosition);
            this.Controls.Add(this.lblTypeface);
            this.Controls.Add(this.lblPositionIS);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnApply);
            this.Name = "ucHRT";
            this.Load += new System.EventHandler(this.ucHRT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lePosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lePositionIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leTypeface.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSizeFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddCheckSum.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblPosition;
        private DevExpress.XtraEditors.LookUpEdit lePosition;
        private DevExpress.XtraEditors.LabelControl lblAlignment;
        private DevExpress.XtraEditors.LookUpEdit leAlignment;
        private DevExpress.XtraEditors.LabelControl lblPositionIS;
        private DevExpress.XtraEditors.LookUpEdit lePositionIS;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblTypeface;
        private DevExpress.XtraEditors.LookUpEdit leTypeface;
        private DevExpress.XtraEditors.LabelControl lblStyle;
        private DevExpress.XtraEditors.LookUpEdit leStyle;
        private DevExpress.XtraEditors.CheckEdit chkAutoSizeFont;
        private DevExpress.XtraEditors.SpinEdit txtFontSize;
        private DevExpress.XtraEditors.LabelControl lblOffset;
        private DevExpress.XtraEditors.SpinEdit txtOffset;
        private DevExpress.XtraEditors.CheckEdit chkAddCheckSum;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}

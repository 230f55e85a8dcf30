namespace BarCodeEngine.Designer.Controls
{
    partial class uc4S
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc4S));
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.txtBarWidth = new DevExpress.XtraEditors.SpinEdit();
            this.lblBarWidth = new DevExpress.XtraEditors.LabelControl();
            this.lblBarPitch = new DevExpress.XtraEditors.LabelControl();
            this.txtBarPitch = new DevExpress.XtraEditors.SpinEdit();
            this.lblAscDesc = new DevExpress.XtraEditors.LabelControl();
            this.txtAscDesc = new DevExpress.XtraEditors.SpinEdit();
            this.lblTrackHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtTrackHeight = new DevExpress.XtraEditors.SpinEdit();
            this.leFCC = new DevExpress.XtraEditors.LookUpEdit();
            this.lblFCC = new DevExpress.XtraEditors.LabelControl();
            this.lblEncodingTable = new DevExpress.XtraEditors.LabelControl();
            this.leEncodingTable = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarPitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAscDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrackHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leFCC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leEncodingTable.Properties)).BeginInit();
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
            // txtBarWidth
            // 
            resources.ApplyResources(this.txtBarWidth, "txtBarWidth");
            this.txtBarWidth.Name = "txtBarWidth";
            this.txtBarWidth.Properties.AccessibleDescription = resources.GetString("txtBarWidth.Properties.AccessibleDescription");
            this.txtBarWidth.Properties.AccessibleName = resources.GetString("txtBarWidth.Properties.AccessibleName");
            this.txtBarWidth.Properties.AutoHeight = ((bool)(resources.GetObject("txtBarWidth.Properties.AutoHeight")));
            this.txtBarWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBarWidth.Properties.Buttons"))))});
            this.txtBarWidth.Properties.IsFloatValue = false;
            this.txtBarWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBarWidth.Properties.Mask.AutoComplete")));
            this.txtBarWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBarWidth.Properties.Mask.BeepOnError")));
            this.txtBarWidth.Properties.Mask.EditMask = resources.GetString("txtBarWidth.Properties.Mask.EditMask");
            this.txtBarWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBarWidth.Properties.Mask.IgnoreMaskBlank")));
            this.txtBarWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBarWidth.Properties.Mask.MaskType")));
            this.txtBarWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBarWidth.Properties.Mask.PlaceHolder")));
            this.txtBarWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBarWidth.Properties.Mask.SaveLiteral")));
            this.txtBarWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBarWidth.Properties.Mask.ShowPlaceHolders")));
            this.txtBarWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBarWidth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtBarWidth.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtBarWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtBarWidth.Properties.NullValuePrompt = resources.GetString("txtBarWidth.Properties.NullValuePrompt");
            this.txtBarWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBarWidth.Properties.NullValuePromptShowForEmptyValue")));
            this.txtBarWidth.EditValueChanged += new System.EventHandler(this.txtBarWidth_EditValueChanged);
            // 
            // lblBarWidth
            // 
            resources.ApplyResources(this.lblBarWidth, "lblBarWidth");
            this.lblBarWidth.Name = "lblBarWidth";
            // 
            // lblBarPitch
            // 
            resources.ApplyResources(this.lblBarPitch, "lblBarPitch");
            this.lblBarPitch.Name = "lblBarPitch";
            // 
            // txtBarPitch
            // 
            resources.ApplyResources(this.txtBarPitch, "txtBarPitch");
            this.txtBarPitch.Name = "txtBarPitch";
            this.txtBarPitch.Properties.AccessibleDescription = resources.GetString("txtBarPitch.Properties.AccessibleDescription");
            this.txtBarPitch.Properties.AccessibleName = resources.GetString("txtBarPitch.Properties.AccessibleName");
            this.txtBarPitch.Properties.AutoHeight = ((bool)(resources.GetObject("txtBarPitch.Properties.AutoHeight")));
            this.txtBarPitch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtBarPitch.Properties.Buttons"))))});
            this.txtBarPitch.Properties.IsFloatValue = false;
            this.txtBarPitch.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBarPitch.Properties.Mask.AutoComplete")));
            this.txtBarPitch.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBarPitch.Properties.Mask.BeepOnError")));
            this.txtBarPitch.Properties.Mask.EditMask = resources.GetString("txtBarPitch.Properties.Mask.EditMask");
            this.txtBarPitch.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBarPitch.Properties.Mask.IgnoreMaskBlank")));
            this.txtBarPitch.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBarPitch.Properties.Mask.MaskType")));
            this.txtBarPitch.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBarPitch.Properties.Mask.PlaceHolder")));
            this.txtBarPitch.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBarPitch.Properties.Mask.SaveLiteral")));
            this.txtBarPitch.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBarPitch.Properties.Mask.ShowPlaceHolders")));
            this.txtBarPitch.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBarPitch.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtBarPitch.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtBarPitch.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtBarPitch.Properties.NullValuePrompt = resources.GetString("txtBarPitch.Properties.NullValuePrompt");
            this.txtBarPitch.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBarPitch.Properties.NullValuePromptShowForEmptyValue")));
            this.txtBarPitch.EditValueChanged += new System.EventHandler(this.txtBarPitch_EditValueChanged);
            // 
            // lblAscDesc
            // 
            resources.ApplyResources(this.lblAscDesc, "lblAscDesc");
            this.lblAscDesc.Name = "lblAscDesc";
            // 
            // txtAscDesc
            // 
            resources.ApplyResources(this.txtAscDesc, "txtAscDesc");
            this.txtAscDesc.Name = "txtAscDesc";
            this.txtAscDesc.Properties.AccessibleDescription = resources.GetString("txtAscDesc.Properties.AccessibleDescription");
            this.txtAscDesc.Properties.AccessibleName = resources.GetString("txtAscDesc.Properties.AccessibleName");
            this.txtAscDesc.Properties.AutoHeight = ((bool)(resources.GetObject("txtAscDesc.Properties.AutoHeight")));
            this.txtAscDesc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtAscDesc.Properties.Buttons"))))});
            this.txtAscDesc.Properties.IsFloatValue = false;
            this.txtAscDesc.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtAscDesc.Properties.Mask.AutoComplete")));
            this.txtAscDesc.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtAscDesc.Properties.Mask.BeepOnError")));
            this.txtAscDesc.Properties.Mask.EditMask = resources.GetString("txtAscDesc.Properties.Mask.EditMask");
            this.txtAscDesc.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtAscDesc.Properties.Mask.IgnoreMaskBlank")));
            this.txtAscDesc.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAscDesc.Properties.Mask.MaskType")));
            this.txtAscDesc.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtAscDesc.Properties.Mask.PlaceHolder")));
            this.txtAscDesc.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtAscDesc.Properties.Mask.SaveLiteral")));
            this.txtAscDesc.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtAscDesc.Properties.Mask.ShowPlaceHolders")));
            this.txtAscDesc.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtAscDesc.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtAscDesc.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtAscDesc.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtAscDesc.Properties.NullValuePrompt = resources.GetString("txtAscDesc.Properties.NullValuePrompt");
            this.txtAscDesc.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtAscDesc.Properties.NullValuePromptShowForEmptyValue")));
            this.txtAscDesc.EditValueChanged += new System.EventHandler(this.txtAscDesc_EditValueChanged);
            // 
            // lblTrackHeight
            // 
            resources.ApplyResources(this.lblTrackHeight, "lblTrackHeight");
            this.lblTrackHeight.Name = "lblTrackHeight";
            // 
            // txtTrackHeight
            // 
            resources.ApplyResources(this.txtTrackHeight, "txtTrackHeight");
            this.txtTrackHeight.Name = "txtTrackHeight";
            this.txtTrackHeight.Properties.AccessibleDescription = resources.GetString("txtTrackHeight.Properties.AccessibleDescription");
            this.txtTrackHeight.Properties.AccessibleName = resources.GetString("txtTrackHeight.Properties.AccessibleName");
            this.txtTrackHeight.Properties.AutoHeight = ((bool)(resources.GetObject("txtTrackHeight.Properties.AutoHeight")));
            this.txtTrackHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtTrackHeight.Properties.Buttons"))))});
            this.txtTrackHeight.Properties.IsFloatValue = false;
            this.txtTrackHeight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtTrackHeight.Properties.Mask.AutoComplete")));
            this.txtTrackHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtTrackHeight.Properties.Mask.BeepOnError")));
            this.txtTrackHeight.Properties.Mask.EditMask = resources.GetString("txtTrackHeight.Properties.Mask.EditMask");
            this.txtTrackHeight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtTrackHeight.Properties.Mask.IgnoreMaskBlank")));
            this.txtTrackHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtTrackHeight.Properties.Mask.MaskType")));
            this.txtTrackHeight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtTrackHeight.Properties.Mask.PlaceHolder")));
            this.txtTrackHeight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtTrackHeight.Properties.Mask.SaveLiteral")));
            this.txtTrackHeight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtTrackHeight.Properties.Mask.ShowPlaceHolders")));
            this.txtTrackHeight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTrackHeight.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTrackHeight.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtTrackHeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTrackHeight.Properties.NullValuePrompt = resources.GetString("txtTrackHeight.Properties.NullValuePrompt");
            this.txtTrackHeight.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtTrackHeight.Properties.NullValuePromptShowForEmptyValue")));
            this.txtTrackHeight.EditValueChanged += new System.EventHandler(this.txtTrackHeight_EditValueChanged);
            // 
            // leFCC
            // 
            resources.ApplyResources(this.leFCC, "leFCC");
            this.leFCC.Name = "leFCC";
            this.leFCC.Properties.AccessibleDescription = resources.GetString("leFCC.Properties.AccessibleDescription");
            this.leFCC.Properties.AccessibleName = resources.GetString("leFCC.Properties.AccessibleName");
            this.leFCC.Properties.AutoHeight = ((bool)(resources.GetObject("leFCC.Properties.AutoHeight")));
            this.leFCC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leFCC.Properties.Buttons"))))});
            this.leFCC.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leFCC.Properties.Columns"), resources.GetString("leFCC.Properties.Columns1"))});
            this.leFCC.Properties.DisplayMember = "Key";
            this.leFCC.Properties.NullText = resources.GetString("leFCC.Properties.NullText");
            this.leFCC.Properties.NullValuePrompt = resources.GetString("leFCC.Properties.NullValuePrompt");
            this.leFCC.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leFCC.Properties.NullValuePromptShowForEmptyValue")));
            this.leFCC.Properties.ValueMember = "Value";
            this.leFCC.EditValueChanged += new System.EventHandler(this.leFCC_EditValueChanged);
            // 
            // lblFCC
            // 
            resources.ApplyResources(this.lblFCC, "lblFCC");
            this.lblFCC.Name = "lblFCC";
            // 
            // lblEncodingTable
            // 
            resources.ApplyResources(this.lblEncodingTable, "lblEncodingTable");
            this.lblEncodingTable.Name = "lblEncodingTable";
            // 
            // leEncodingTable
            // 
            resources.ApplyResources(this.leEncodingTable, "leEncodingTable");
            this.leEncodingTable.Name = "leEncodingTable";
            this.leEncodingTable.Properties.AccessibleDescription = resources.GetString("leEncodingTable.Properties.AccessibleDescription");
            this.leEncodingTable.Properties.AccessibleName = resources.GetString("leEncodingTable.Properties.AccessibleName");
            this.leEncodingTable.Properties.AutoHeight = ((bool)(resources.GetObject("leEncodingTable.Properties.AutoHeight")));
            this.leEncodingTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leEncodingTable.Properties.Buttons"))))});
            this.leEncodingTable.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leEncodingTable.Properties.Columns"), resources.GetString("leEncodingTable.Properties.Columns1"))});
            this.leEncodingTable.Properties.DisplayMember = "Key";
            this.leEncodingTable.Properties.NullText = resources.GetString("leEncodingTable.Properties.NullText");
            this.leEncodingTable.Properties.NullValuePrompt = resources.GetString("leEncodingTable.Properties.NullValuePrompt");
            this.leEncodingTable.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leEncodingTable.Properties.NullValuePromptShowForEmptyValue")));
            this.leEncodingTable.Properties.ValueMember = "Value";
            this.leEncodingTable.EditValueChanged += new System.EventHandler(this.leEncodingTable_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDefault.ImageOptions.ImageIndex")));
            this.btnDefault.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDefault.ImageOptions.SvgImage")));
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl5.LineVisible = true;
            this.labelControl5.Name = "labelControl5";
            // 
            // uc4S
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.leEncodingTable);
            this.Controls.Add(this.leFCC);
            this.Controls.Add(this.lblEncodingTable);
            this.Controls.Add(this.txtTrackHeight);
            this.Controls.Add(this.lblFCC);
            this.Controls.Add(this.lblTrackHeight);
            this.Controls.Add(this.txtAscDesc);
            this.Controls.Add(this.lblAscDesc);
            this.Controls.Add(this.txtBarPitch);
            this.Controls.Add(this.lblBarPitch);
            this.Controls.Add(this.txtBarWidth);
            this.Controls.Add(this.lblBarWidth);
            this.Controls.Add(this.btnApply);
            this.Name = "uc4S";
            ((System.ComponentModel.ISupportInitialize)(this.txtBarWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarPitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAscDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrackHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leFCC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leEncodingTable.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SpinEdit txtBarWidth;
        private DevExpress.XtraEditors.LabelControl lblBarWidth;
        private DevExpress.XtraEditors.LabelControl lblBarPitch;
        private DevExpress.XtraEditors.SpinEdit txtBarPitch;
        private DevExpress.XtraEditors.LabelControl lblAscDesc;
        private DevExpress.XtraEditors.SpinEdit txtAscDesc;
        private DevExpress.XtraEditors.LabelControl lblTrackHeight;
        private DevExpress.XtraEditors.SpinEdit txtTrackHeight;
        private DevExpress.XtraEditors.LookUpEdit leFCC;
        private DevExpress.XtraEditors.LabelControl lblFCC;
        private DevExpress.XtraEditors.LabelControl lblEncodingTable;
        private DevExpress.XtraEditors.LookUpEdit leEncodingTable;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}

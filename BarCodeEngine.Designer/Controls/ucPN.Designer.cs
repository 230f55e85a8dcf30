namespace BarCodeEngine.Designer.Controls {
    partial class ucPN {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPN));
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarPitch = new DevExpress.XtraEditors.SpinEdit();
            this.lblBarPitch = new DevExpress.XtraEditors.LabelControl();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarPitch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnApply.ImageOptions.ImageIndex")));
            this.btnApply.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApply.ImageOptions.SvgImage")));
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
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
            24,
            0,
            0,
            0});
            this.txtBarPitch.Properties.MinValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtBarPitch.Properties.NullValuePrompt = resources.GetString("txtBarPitch.Properties.NullValuePrompt");
            this.txtBarPitch.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBarPitch.Properties.NullValuePromptShowForEmptyValue")));
            this.txtBarPitch.EditValueChanged += new System.EventHandler(this.txtBarPitch_EditValueChanged);
            // 
            // lblBarPitch
            // 
            resources.ApplyResources(this.lblBarPitch, "lblBarPitch");
            this.lblBarPitch.Name = "lblBarPitch";
            // 
            // btnDefault
            // 
            this.btnDefault.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDefault.ImageOptions.ImageIndex")));
            this.btnDefault.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDefault.ImageOptions.SvgImage")));
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // ucPN
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtBarPitch);
            this.Controls.Add(this.lblBarPitch);
            this.Controls.Add(this.btnApply);
            this.Name = "ucPN";
            ((System.ComponentModel.ISupportInitialize)(this.txtBarPitch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit txtBarPitch;
        private DevExpress.XtraEditors.LabelControl lblBarPitch;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}

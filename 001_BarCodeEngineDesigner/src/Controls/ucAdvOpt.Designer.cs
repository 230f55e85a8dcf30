namespace BarCodeEngine.Designer.Controls
{
    partial class ucAdvOpt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAdvOpt));
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chlOptions = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.chkHalfdotting = new DevExpress.XtraEditors.CheckEdit();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chlOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHalfdotting.Properties)).BeginInit();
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
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl5.Appearance.FontSizeDelta")));
            this.labelControl5.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl5.Appearance.FontStyleDelta")));
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.Name = "labelControl5";
            // 
            // chlOptions
            // 
            resources.ApplyResources(this.chlOptions, "chlOptions");
            this.chlOptions.DisplayMember = "OptionName";
            this.chlOptions.Name = "chlOptions";
            this.chlOptions.ValueMember = "OptionValue";
            this.chlOptions.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.chlOptions_ItemCheck);
            this.chlOptions.SelectedIndexChanged += new System.EventHandler(this.chlOptions_SelectedIndexChanged);
            this.chlOptions.SelectedValueChanged += new System.EventHandler(this.chlOptions_SelectedValueChanged);
            this.chlOptions.VisibleChanged += new System.EventHandler(this.chlOptions_VisibleChanged);
            // 
            // chkHalfdotting
            // 
            resources.ApplyResources(this.chkHalfdotting, "chkHalfdotting");
            this.chkHalfdotting.Name = "chkHalfdotting";
            this.chkHalfdotting.Properties.AccessibleDescription = resources.GetString("chkHalfdotting.Properties.AccessibleDescription");
            this.chkHalfdotting.Properties.AccessibleName = resources.GetString("chkHalfdotting.Properties.AccessibleName");
            this.chkHalfdotting.Properties.AutoHeight = ((bool)(resources.GetObject("chkHalfdotting.Properties.AutoHeight")));
            this.chkHalfdotting.Properties.Caption = resources.GetString("chkHalfdotting.Properties.Caption");
            this.chkHalfdotting.Properties.DisplayValueChecked = resources.GetString("chkHalfdotting.Properties.DisplayValueChecked");
            this.chkHalfdotting.Properties.DisplayValueGrayed = resources.GetString("chkHalfdotting.Properties.DisplayValueGrayed");
            this.chkHalfdotting.Properties.DisplayValueUnchecked = resources.GetString("chkHalfdotting.Properties.DisplayValueUnchecked");
            this.chkHalfdotting.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkHalfdotting.Properties.GlyphVerticalAlignment")));
            this.chkHalfdotting.EditValueChanged += new System.EventHandler(this.chkHalfdotting_EditValueChanged);
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnDefault.ImageOptions.ImageIndex")));
            this.btnDefault.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDefault.ImageOptions.SvgImage")));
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
            // ucAdvOpt
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.chlOptions);
            this.Controls.Add(this.chkHalfdotting);
            this.Controls.Add(this.btnApply);
            this.Name = "ucAdvOpt";
            this.Load += new System.EventHandler(this.ucAdvOpt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chlOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHalfdotting.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckedListBoxControl chlOptions;
        private DevExpress.XtraEditors.CheckEdit chkHalfdotting;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}

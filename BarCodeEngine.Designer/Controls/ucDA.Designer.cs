namespace BarCodeEngine.Designer.Controls
{
    partial class ucDA
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDA));
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.chkSame1 = new DevExpress.XtraEditors.CheckEdit();
            this.txtModuleHeight = new DevExpress.XtraEditors.SpinEdit();
            this.lblModuleHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtModuleWidth = new DevExpress.XtraEditors.SpinEdit();
            this.lblModuleWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleWidth.Properties)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);

            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);

            resources.ApplyResources(this.chkSame1, "chkSame1");
            this.chkSame1.Name = "chkSame1";
            this.chkSame1.Properties.Caption = resources.GetString("chkSame1.Properties.Caption");
            this.chkSame1.CheckedChanged += new System.EventHandler(this.chkSame1_CheckedChanged);
            this.chkSame1.EditValueChanged += new System.EventHandler(this.chkSame1_EditValueChanged);

            resources.ApplyResources(this.txtModuleHeight, "txtModuleHeight");
            this.txtModuleHeight.Name = "txtModuleHeight";
            this.txtModuleHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtModuleHeight.Properties.Buttons"))))});
            this.txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtModuleHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtModuleHeight.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtModuleHeight.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.txtModuleHeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.txtModuleHeight.EditValueChanged += new System.EventHandler(this.txtModuleHeight_EditValueChanged);

            resources.ApplyResources(this.lblModuleHeight, "lblModuleHeight");
            this.lblModuleHeight.Name = "lblModuleHeight";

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
            1000000,
            0,
            0,
            131072});
            this.txtModuleWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.txtModuleWidth.EditValueChanged += new System.EventHandler(this.txtModuleWidth_EditValueChanged);

            resources.ApplyResources(this.lblModuleWidth, "lblModuleWidth");
            this.lblModuleWidth.Name = "lblModuleWidth";

            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.chkSame1);
            this.Controls.Add(this.txtModuleHeight);
            this.Controls.Add(this.lblModuleHeight);
            this.Controls.Add(this.txtModuleWidth);
            this.Controls.Add(this.lblModuleWidth);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnApply);
            this.Name = "ucDA";
            ((System.ComponentModel.ISupportInitialize)(this.chkSame1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleWidth.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.CheckEdit chkSame1;
        private DevExpress.XtraEditors.SpinEdit txtModuleHeight;
        private DevExpress.XtraEditors.LabelControl lblModuleHeight;
        private DevExpress.XtraEditors.SpinEdit txtModuleWidth;
        private DevExpress.XtraEditors.LabelControl lblModuleWidth;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}

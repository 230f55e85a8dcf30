namespace BarCodeEngine.Designer.Controls {
  partial class ucAZ {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAZ));
      this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
      this.btnApply = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.lblECL = new DevExpress.XtraEditors.LabelControl();
      this.txtECC = new DevExpress.XtraEditors.SpinEdit();
      this.lblModuleWidth = new DevExpress.XtraEditors.LabelControl();
      this.txtModuleSize = new DevExpress.XtraEditors.SpinEdit();
      this.txtCheckCodewords = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.txtECC.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtModuleSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCheckCodewords.Properties)).BeginInit();
      this.SuspendLayout();

      resources.ApplyResources(this.btnDefault, "btnDefault");
      this.btnDefault.Name = "btnDefault";
      this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);

      resources.ApplyResources(this.btnApply, "btnApply");
      this.btnApply.Name = "btnApply";
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);

      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
      this.labelControl4.LineVisible = true;
      this.labelControl4.Name = "labelControl4";

      resources.ApplyResources(this.lblECL, "lblECL");
      this.lblECL.Name = "lblECL";

      resources.ApplyResources(this.txtECC, "txtECC");
      this.txtECC.Name = "txtECC";
      this.txtECC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtECC.Properties.Buttons"))))});
      this.txtECC.Properties.IsFloatValue = false;
      this.txtECC.Properties.Mask.EditMask = resources.GetString("txtECC.Properties.Mask.EditMask");
      this.txtECC.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
      this.txtECC.EditValueChanged += new System.EventHandler(this.txtECC_EditValueChanged);

      resources.ApplyResources(this.lblModuleWidth, "lblModuleWidth");
      this.lblModuleWidth.Name = "lblModuleWidth";

      resources.ApplyResources(this.txtModuleSize, "txtModuleSize");
      this.txtModuleSize.Name = "txtModuleSize";
      this.txtModuleSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtModuleSize.Properties.Buttons"))))});
      this.txtModuleSize.Properties.DisplayFormat.FormatString = "{0:0.0000}";
      this.txtModuleSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.txtModuleSize.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
      this.txtModuleSize.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 131072 });
      this.txtModuleSize.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 262144 });
      this.txtModuleSize.EditValueChanged += new System.EventHandler(this.txtModuleSize_EditValueChanged);

      resources.ApplyResources(this.txtCheckCodewords, "txtCheckCodewords");
      this.txtCheckCodewords.Name = "txtCheckCodewords";
      this.txtCheckCodewords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtCheckCodewords.Properties.Buttons"))))});
      this.txtCheckCodewords.Properties.IsFloatValue = false;
      this.txtCheckCodewords.Properties.Mask.EditMask = resources.GetString("txtCheckCodewords.Properties.Mask.EditMask");
      this.txtCheckCodewords.Properties.MaxValue = new decimal(new int[] { 5, 0, 0, 0 });
      this.txtCheckCodewords.Properties.MinValue = new decimal(new int[] { 3, 0, 0, 0 });
      this.txtCheckCodewords.EditValueChanged += new System.EventHandler(this.txtCheckCodewords_EditValueChanged);

      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";

      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.txtModuleSize);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.lblECL);
      this.Controls.Add(this.txtCheckCodewords);
      this.Controls.Add(this.txtECC);
      this.Controls.Add(this.lblModuleWidth);
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.btnDefault);
      this.Controls.Add(this.btnApply);
      this.Name = "ucAZ";
      ((System.ComponentModel.ISupportInitialize)(this.txtECC.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtModuleSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCheckCodewords.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton btnDefault;
    private DevExpress.XtraEditors.SimpleButton btnApply;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl lblECL;
    private DevExpress.XtraEditors.SpinEdit txtECC;
    private DevExpress.XtraEditors.LabelControl lblModuleWidth;
    private DevExpress.XtraEditors.SpinEdit txtModuleSize;
    private DevExpress.XtraEditors.SpinEdit txtCheckCodewords;
    private DevExpress.XtraEditors.LabelControl labelControl1;
  }
}

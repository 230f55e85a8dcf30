namespace BarCodeEngine.Designer.Controls {
  partial class ucAdvOpt {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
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

      resources.ApplyResources(this.btnApply, "btnApply");
      this.btnApply.Name = "btnApply";
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);

      this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
      this.labelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
      this.labelControl5.Appearance.Options.UseFont = true;
      this.labelControl5.Appearance.Options.UseForeColor = true;
      this.labelControl5.Appearance.Options.UseTextOptions = true;
      this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      resources.ApplyResources(this.labelControl5, "labelControl5");
      this.labelControl5.Name = "labelControl5";

      this.chlOptions.DisplayMember = "OptionName";
      resources.ApplyResources(this.chlOptions, "chlOptions");
      this.chlOptions.Name = "chlOptions";
      this.chlOptions.ValueMember = "OptionValue";
      this.chlOptions.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.chlOptions_ItemCheck);
      this.chlOptions.SelectedIndexChanged += new System.EventHandler(this.chlOptions_SelectedIndexChanged);
      this.chlOptions.SelectedValueChanged += new System.EventHandler(this.chlOptions_SelectedValueChanged);
      this.chlOptions.VisibleChanged += new System.EventHandler(this.chlOptions_VisibleChanged);

      resources.ApplyResources(this.chkHalfdotting, "chkHalfdotting");
      this.chkHalfdotting.Name = "chkHalfdotting";
      this.chkHalfdotting.Properties.Caption = resources.GetString("chkHalfdotting.Properties.Caption");
      this.chkHalfdotting.EditValueChanged += new System.EventHandler(this.chkHalfdotting_EditValueChanged);

      resources.ApplyResources(this.btnDefault, "btnDefault");
      this.btnDefault.Name = "btnDefault";
      this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);

      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
      this.labelControl4.LineVisible = true;
      this.labelControl4.Name = "labelControl4";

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

    #endregion

    private DevExpress.XtraEditors.SimpleButton btnApply;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.CheckedListBoxControl chlOptions;
    private DevExpress.XtraEditors.CheckEdit chkHalfdotting;
    private DevExpress.XtraEditors.SimpleButton btnDefault;
    private DevExpress.XtraEditors.LabelControl labelControl4;
  }
}

namespace BarCodeEngine.Designer.Controls
{
    partial class ucEANUCC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEANUCC));
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.leSymbology = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtModuleWidth = new DevExpress.XtraEditors.SpinEdit();
            this.lblModuleWidth = new DevExpress.XtraEditors.LabelControl();
            this.txtModuleHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.leSymbology.Properties)).BeginInit();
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
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // leSymbology
            // 
            resources.ApplyResources(this.leSymbology, "leSymbology");
            this.leSymbology.Name = "leSymbology";
            this.leSymbology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leSymbology.Properties.Buttons"))))});
            this.leSymbology.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leSymbology.Properties.Columns"), resources.GetString("leSymbology.Properties.Columns1"))});
            this.leSymbology.Properties.DisplayMember = "Key";
            this.leSymbology.Properties.NullText = resources.GetString("leSymbology.Properties.NullText");
            this.leSymbology.Properties.ValueMember = "Value";
            this.leSymbology.EditValueChanged += new System.EventHandler(this.leSymbology_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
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
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // ucEANUCC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.leSymbology);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtModuleHeight);
            this.Controls.Add(this.txtModuleWidth);
            this.Controls.Add(this.lblModuleWidth);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnApply);
            this.Name = "ucEANUCC";
            ((System.ComponentModel.ISupportInitialize)(this.leSymbology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleHeight.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit leSymbology;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit txtModuleWidth;
        private DevExpress.XtraEditors.LabelControl lblModuleWidth;
        private DevExpress.XtraEditors.SpinEdit txtModuleHeight;
        private DevExpress.XtraEditors.LabelControl labelControl7;
    }
}

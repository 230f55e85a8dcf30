namespace BarCodeEngine.Designer.Controls
{
    partial class ucSC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSC));
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblCols = new DevExpress.XtraEditors.LabelControl();
            this.leECL = new DevExpress.XtraEditors.LookUpEdit();
            this.lblRows = new DevExpress.XtraEditors.LabelControl();
            this.chkSame1 = new DevExpress.XtraEditors.CheckEdit();
            this.txtModuleHeight = new DevExpress.XtraEditors.SpinEdit();
            this.lblModuleHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtModuleWidth = new DevExpress.XtraEditors.SpinEdit();
            this.lblModuleWidth = new DevExpress.XtraEditors.LabelControl();
            this.txtNoOfPackets = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.leECL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPackets.Properties)).BeginInit();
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
            this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // lblCols
            // 
            resources.ApplyResources(this.lblCols, "lblCols");
            this.lblCols.Name = "lblCols";
            // 
            // leECL
            // 
            resources.ApplyResources(this.leECL, "leECL");
            this.leECL.Name = "leECL";
            this.leECL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leECL.Properties.Buttons"))))}
            );
            this.leECL.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leECL.Properties.Columns"), resources.GetString("leECL.Properties.Columns1"))});
            this.leECL.Properties.DisplayMember = "Key";
            this.leECL.Properties.NullText = resources.GetString("leECL.Properties.NullText");
            this.leECL.Properties.ValueMember = "Value";
            this.leECL.EditValueChanged += new System.EventHandler(this.leECL_EditValueChanged);
            // 
            // lblRows
            // 
            resources.ApplyResources(this.lblRows, "lblRows");
            this.lblRows.Name = "lblRows";
            // 
            // chkSame1
            // 
            resources.ApplyResources(this.chkSame1, "chkSame1");
            this.chkSame1.Name = "chkSame1";
            this.chkSame1.Properties.Caption = resources.GetString("chkSame1.Properties.Caption");
            this.chkSame1.CheckedChanged += new System.EventHandler(this.chkSame1_CheckedChanged);
            this.chkSame1.EditValueChanged += new System.EventHandler(this.chkSame1_EditValueChanged);
            // 
            // txtModuleHeight
            // 
            resources.ApplyResources(this.txtModuleHeight, "txtModuleHeight");
            this.txtModuleHeight.Name = "txtModuleHeight";
            this.txtModuleHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtModuleHeight.Properties.Buttons"))))}
            );
            this.txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtModuleHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtModuleWidth.Properties.Buttons"))))}
            );
            this.txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtModuleWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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
            // txtNoOfPackets
            // 
            resources.ApplyResources(this.txtNoOfPackets, "txtNoOfPackets");
            this.txtNoOfPackets.Name = "txtNoOfPackets";
            this.txtNoOfPackets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtNoOfPackets.Properties.Buttons"))))}
            );
            this.txtNoOfPackets.Properties.IsFloatValue = false;
            this.txtNoOfPackets.Properties.Mask.EditMask = resources.GetString("txtNoOfPackets.Properties.Mask.EditMask");
            this.txtNoOfPackets.Properties.MaxValue = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.txtNoOfPackets.EditValueChanged += new System.EventHandler(this.txtNoOfPackets_EditValueChanged);
            // 
            // ucSC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtNoOfPackets);
            this.Controls.Add(this.lblCols);
            this.Controls.Add(this.leECL);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.chkSame1);
            this.Controls.Add(this.txtModuleHeight);
            this.Controls.Add(this.lblModuleHeight);
            this.Controls.Add(this.txtModuleWidth);
            this.Controls.Add(this.lblModuleWidth);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnApply);
            this.Name = "ucSC";
            ((System.ComponentModel.ISupportInitialize)(this.leECL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSame1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfPackets.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblCols;
        private DevExpress.XtraEditors.LookUpEdit leECL;
        private DevExpress.XtraEditors.LabelControl lblRows;
        private DevExpress.XtraEditors.CheckEdit chkSame1;
        private DevExpress.XtraEditors.SpinEdit txtModuleHeight;
        private DevExpress.XtraEditors.LabelControl lblModuleHeight;
        private DevExpress.XtraEditors.SpinEdit txtModuleWidth;
        private DevExpress.XtraEditors.LabelControl lblModuleWidth;
        private DevExpress.XtraEditors.SpinEdit txtNoOfPackets;
    }
}

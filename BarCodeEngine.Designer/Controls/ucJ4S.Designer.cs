namespace BarCodeEngine.Designer.Controls
{
    partial class ucJ4S
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucJ4S));
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            btnDefault = new DevExpress.XtraEditors.SimpleButton();
            btnApply = new DevExpress.XtraEditors.SimpleButton();
            txtBarCodeSize = new DevExpress.XtraEditors.SpinEdit();
            lblBar1 = new DevExpress.XtraEditors.LabelControl();
            txtTimingBarHeight = new DevExpress.XtraEditors.SpinEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            txtLongBarHeight = new DevExpress.XtraEditors.SpinEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            txtBarWidth = new DevExpress.XtraEditors.SpinEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            txtSpaceWidth = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)txtBarCodeSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTimingBarHeight.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLongBarHeight.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtBarWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSpaceWidth.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl5
            // 
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            labelControl5.LineVisible = true;
            labelControl5.Name = "labelControl5";
            // 
            // btnDefault
            // 
            resources.ApplyResources(btnDefault, "btnDefault");
            btnDefault.Name = "btnDefault";
            btnDefault.Click += btnDefault_Click;
            // 
            // btnApply
            // 
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.Name = "btnApply";
            btnApply.Click += btnApply_Click;
            // 
            // txtBarCodeSize
            // 
            resources.ApplyResources(txtBarCodeSize, "txtBarCodeSize");
            txtBarCodeSize.Name = "txtBarCodeSize";
            txtBarCodeSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("txtBarCodeSize.Properties.Buttons")) });
            txtBarCodeSize.Properties.IsFloatValue = false;
            txtBarCodeSize.Properties.Mask.EditMask = resources.GetString("txtBarCodeSize.Properties.Mask.EditMask");
            txtBarCodeSize.Properties.MaxValue = new decimal(new int[] { 115, 0, 0, 0 });
            txtBarCodeSize.Properties.MinValue = new decimal(new int[] { 80, 0, 0, 0 });
            txtBarCodeSize.EditValueChanged += txtBarCodeSize_EditValueChanged;
            // 
            // lblBar1
            // 
            resources.ApplyResources(lblBar1, "lblBar1");
            lblBar1.Name = "lblBar1";
            // 
            // txtTimingBarHeight
            // 
            resources.ApplyResources(txtTimingBarHeight, "txtTimingBarHeight");
            txtTimingBarHeight.Name = "txtTimingBarHeight";
            txtTimingBarHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("txtTimingBarHeight.Properties.Buttons")) });
            txtTimingBarHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtTimingBarHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtTimingBarHeight.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtTimingBarHeight.Properties.MaxValue = new decimal(new int[] { 135, 0, 0, 131072 });
            txtTimingBarHeight.Properties.MinValue = new decimal(new int[] { 105, 0, 0, 131072 });
            txtTimingBarHeight.EditValueChanged += txtTimingBarHeight_EditValueChanged;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // txtLongBarHeight
            // 
            resources.ApplyResources(txtLongBarHeight, "txtLongBarHeight");
            txtLongBarHeight.Name = "txtLongBarHeight";
            txtLongBarHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("txtLongBarHeight.Properties.Buttons")) });
            txtLongBarHeight.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtLongBarHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtLongBarHeight.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtLongBarHeight.Properties.MaxValue = new decimal(new int[] { 36, 0, 0, 65536 });
            txtLongBarHeight.Properties.MinValue = new decimal(new int[] { 34, 0, 0, 65536 });
            txtLongBarHeight.EditValueChanged += txtLongBarHeight_EditValueChanged;
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // txtBarWidth
            // 
            resources.ApplyResources(txtBarWidth, "txtBarWidth");
            txtBarWidth.Name = "txtBarWidth";
            txtBarWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("txtBarWidth.Properties.Buttons")) });
            txtBarWidth.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtBarWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtBarWidth.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtBarWidth.Properties.MaxValue = new decimal(new int[] { 7, 0, 0, 65536 });
            txtBarWidth.Properties.MinValue = new decimal(new int[] { 5, 0, 0, 65536 });
            txtBarWidth.EditValueChanged += txtBarWidth_EditValueChanged;
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // txtSpaceWidth
            // 
            resources.ApplyResources(txtSpaceWidth, "txtSpaceWidth");
            txtSpaceWidth.Name = "txtSpaceWidth";
            txtSpaceWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("txtSpaceWidth.Properties.Buttons")) });
            txtSpaceWidth.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            txtSpaceWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            txtSpaceWidth.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            txtSpaceWidth.Properties.MaxValue = new decimal(new int[] { 6, 0, 0, 65536 });
            txtSpaceWidth.Properties.MinValue = new decimal(new int[] { 45, 0, 0, 131072 });
            txtSpaceWidth.EditValueChanged += txtSpaceWidth_EditValueChanged;
            // 
            // ucJ4S
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(txtSpaceWidth);
            Controls.Add(txtBarWidth);
            Controls.Add(labelControl4);
            Controls.Add(txtLongBarHeight);
            Controls.Add(labelControl3);
            Controls.Add(txtTimingBarHeight);
            Controls.Add(labelControl2);
            Controls.Add(txtBarCodeSize);
            Controls.Add(labelControl1);
            Controls.Add(lblBar1);
            Controls.Add(labelControl5);
            Controls.Add(btnDefault);
            Controls.Add(btnApply);
            Name = "ucJ4S";
            ((System.ComponentModel.ISupportInitialize)txtBarCodeSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTimingBarHeight.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLongBarHeight.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtBarWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSpaceWidth.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SpinEdit txtBarCodeSize;
        private DevExpress.XtraEditors.LabelControl lblBar1;
        private DevExpress.XtraEditors.SpinEdit txtTimingBarHeight;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit txtLongBarHeight;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit txtBarWidth;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit txtSpaceWidth;
    }
}

namespace ZenraRia.Popup
{
    partial class ColorPickerItem
    {
        /// <summary> 
        /// 必需的設計器變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ColorPickerItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(22, 22);
            this.MinimumSize = new System.Drawing.Size(22, 22);
            this.Name = "ColorPickerItem";
            this.Size = new System.Drawing.Size(22, 22);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorPickerItem_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ColorPickerItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ColorPickerItem_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ColorPickerItem_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

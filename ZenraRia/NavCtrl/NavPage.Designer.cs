using System;
using System.Windows.Forms;

namespace ZenraRia.NavCtrl
{
    partial class NavPage
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {

            brFontPageNormal.Dispose();
            brFontPageHover.Dispose();
            brFontPageSelected.Dispose();
            brFontPageHeader.Dispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana przez Projektanta - nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GradientCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "GradientCtrl";
            this.Resize += new System.EventHandler(GradientCtrl_Resize);
            this.MouseEnter += new System.EventHandler(GradientCtrl_MouseEnter);
            this.MouseLeave += new EventHandler(GradientCtrl_MouseLeave);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

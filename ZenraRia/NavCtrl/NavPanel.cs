/*
 * Draws a navigation panel background as a linear gradient, using the nav-panel colour pair and
 * border colour of a NavStyle. It follows the same pattern as GradientPanel but reads a different
 * set of style members. The gradient direction, the border sides and the style are held in fields
 * that OnPaint reads. Changing any of them through its property, or resizing the panel,
 * invalidates the panel so it is painted again in full.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ZenraRia.NavCtrl
{
    public class NavPanel : Panel
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GradientPanel
            // 
            this.Name = "GradientPanel";
            this.Resize += new System.EventHandler(this.GradientPanel_Resize);
            this.ResumeLayout(false);

        }

        private NavStyle navStyle = new NavStyle();
        private LinearGradientMode lnGrdMode = LinearGradientMode.Vertical;
        private EnumBorderSide brdSide = EnumBorderSide.All;

        public NavPanel()
        {
            this.InitializeComponent();
            // OnPaint does all the drawing into an offscreen buffer, with no separate background
            // erase, which avoids flicker when the panel repaints on resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rc = this.ClientRectangle;
            // An empty client rectangle would make the gradient brush constructor throw, so a
            // zero-sized panel paints nothing.
            if (rc.Width <= 0 || rc.Height <= 0)
                return;
            LinearGradientBrush br2 = new LinearGradientBrush(rc, navStyle.GradientNavPanelLight,
                            navStyle.GradientNavPanelDark, lnGrdMode);
            e.Graphics.FillRectangle(br2, rc);
            // The border goes on top of the filled gradient; the brush is disposed only after both
            // drawing steps have run.
            RenderUtil.RenderBorder(brdSide, navStyle.BorderNavPanel, rc, e.Graphics);
            br2.Dispose();
        }

        private void GradientPanel_Resize(object sender,EventArgs e)
        {
            this.Invalidate();
        }

        public LinearGradientMode Gradien_Mode
        {
            get
            {
                return lnGrdMode;
            }
            set
            {
                // An equal value leaves the field unchanged and causes no repaint.
                if (value != lnGrdMode)
                {
                    lnGrdMode = value;
                    this.Invalidate();
                }
            }
        }

        public EnumBorderSide Border_Side
        {
            get
            {
                return brdSide;
            }
            set
            {
                if (value != brdSide)
                {
                    brdSide = value;
                    this.Invalidate();
                }
            }
        }

        public NavStyle PanelStyle
        {
            get
            {
                return navStyle;
            }
            set
            {
                // Assigning null restores a default NavStyle, so OnPaint never dereferences a null
                // style.
                navStyle = value;
                if (navStyle == null)
                {
                    navStyle = new NavStyle();
                }
                this.Invalidate();
            }
        }

    }
}

/*
 * Paints the panel's whole client area as a linear gradient between two colours taken from a
 * NavStyle, then draws a border over it through RenderUtil. OnPaint reads three fields: the
 * gradient direction, the border sides and the style object. Each property setter writes one of
 * these fields and invalidates the panel, so the next paint uses the new value. A resize also
 * invalidates the panel, so the full gradient is recomputed for the new size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ZenraRia
{
    public class GradientPanel : Panel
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
            this.Resize += new System.EventHandler(this.GradientPanel_Resize);
            this.ResumeLayout(false);

        }

        private EnumBorderSide brdSide = EnumBorderSide.All;
        private NavCtrl.NavStyle navStyle = new NavCtrl.NavStyle();
        private LinearGradientMode lnGrdMode = LinearGradientMode.Vertical;


        public GradientPanel()
        {
            this.InitializeComponent();
            // UserPaint and AllPaintingInWmPaint leave all drawing to OnPaint and skip a separate
            // background erase. DoubleBuffer draws offscreen, so repainting on every resize does
            // not flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rc = this.ClientRectangle;
            // LinearGradientBrush throws on a rectangle with zero width or height, which a
            // collapsed or minimized panel can have, so painting stops here.
            if (rc.Width <= 0 || rc.Height <= 0)
                return;
            // With the default Vertical mode, the light colour sits at the top edge and the dark
            // colour at the bottom.
            LinearGradientBrush br2 = new LinearGradientBrush(rc, navStyle.GradientPanelLight, 
                                    navStyle.GradientPanelDark, lnGrdMode);
            e.Graphics.FillRectangle(br2, rc);
            br2.Dispose();
            // The border is drawn after the fill so that it lies on top of the gradient.
            RenderUtil.RenderBorder(brdSide, navStyle.BorderPanel, rc, e.Graphics);
        }

        private void GradientPanel_Resize(object sender, EventArgs e)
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
                // Setting the current value again skips the repaint.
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

        public NavCtrl.NavStyle ButtonStyle
        {
            get
            {
                return navStyle;
            }
            set
            {
                // A null style is replaced by a new default NavStyle, so OnPaint can always read
                // colours from navStyle.
                navStyle = value;
                if (navStyle == null)
                {
                    navStyle = new NavCtrl.NavStyle();
                }
                this.Invalidate();
            }
        }

    }
}

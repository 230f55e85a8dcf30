/*
 * A custom-painted navigation tile that fills its client area with a two-colour linear gradient,
 * then draws a border, an optional image and centred text, taking all colours from a NavStyle.
 * Each property setter stores its value and calls Invalidate so that OnPaint redraws the tile. The
 * mouse enter and leave handlers and the Selected property move drawType between Normal, Hover and
 * Selected, while IsHeader overrides that state with the header colours. The four text brushes are
 * created in the constructor, rebuilt by PageStyle and disposed in Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenraRia.NavCtrl
{
    public partial class NavPage : UserControl
    {
        #region variables
        /// <summary>
        /// Gradient and border colours are read from this on each paint, but text colours are
        /// copied into the brushes below, so replacing the style must go through PageStyle.
        /// </summary>
        NavStyle navStyle = new NavStyle();

        // atributy
        LinearGradientMode lnGrdMode = LinearGradientMode.Vertical;
        EnumBorderSide brdSide = EnumBorderSide.All;
        StringFormat drawFormat = new StringFormat();
        /// <summary>
        /// When false, hovering leaves drawType unchanged, so only Selected changes the look.
        /// </summary>
        Boolean bMouseAction = true;
        String strText = "gradientCtrl";
        Boolean bIsHeader = false;
        System.Drawing.ContentAlignment imgAlignment = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Owned by the control once assigned: PageImage disposes the previous image when a
        /// different one replaces it.
        /// </summary>
        System.Drawing.Image imgPage;

        // Graphcs objects
        SolidBrush brFontPageNormal;
        SolidBrush brFontPageHover;
        SolidBrush brFontPageSelected;
        SolidBrush brFontPageHeader;
        /// <summary>
        /// Starts as Normal, the enum's zero value; only the mouse handlers and Selected change it.
        /// </summary>
        EnumDrawType drawType;
        #endregion

        #region constructor
        public NavPage()
        {
            InitializeComponent();

            // User painting with AllPaintingInWmPaint and double buffering sends all drawing
            // through OnPaint and skips the separate background erase, which avoids flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
            // Create pens and brushes
            drawFormat.Alignment = StringAlignment.Center;
            // Centring on both axes places the text in the middle of the whole client rectangle,
            // whether or not an image is drawn.
            drawFormat.LineAlignment = StringAlignment.Center;
            // Brushes are cached so that OnPaint does not allocate one per repaint; they keep the
            // colours the style had when they were created.
            brFontPageNormal = new SolidBrush(navStyle.ClrFontButtonNormal);
            brFontPageHover = new SolidBrush(navStyle.ClrFontButtonHover);
            brFontPageSelected = new SolidBrush(navStyle.ClrFontButtonSelected);
            brFontPageHeader = new SolidBrush(navStyle.ClrFontHeader);
        }
        #endregion

        #region Event Handlers

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle recBackground = this.ClientRectangle;
            // A LinearGradientBrush cannot be built over a zero-width or zero-height rectangle, so
            // a collapsed control paints nothing.
            if (recBackground.Width <= 0 || recBackground.Height <= 0)
                return;

            LinearGradientBrush brsBackground;

            Color brdColor;
            SolidBrush tmpBrFont;
            // Header mode takes precedence over drawType: a header looks the same whether it is
            // hovered or selected.
            if (bIsHeader)
            {
                // Initialize graphics variables
                brsBackground = new LinearGradientBrush(recBackground, navStyle.GradientHeaderLight, navStyle.GradientHeaderDark, lnGrdMode);
                brdColor = navStyle.BorderHeader;
                tmpBrFont = brFontPageHeader;
            }
            else
            {
                switch (drawType)
                {
                    case EnumDrawType.Selected:
                        {
                            // Initialize graphics variables
                            brsBackground = new LinearGradientBrush(recBackground, navStyle.GradientPageSelectedLight, navStyle.GradientPageSelectedDark, lnGrdMode);
                            brdColor = navStyle.BorderPageSelected;
                            tmpBrFont = brFontPageSelected;
                            break;
                        }
                    case EnumDrawType.Hover:
                        {
                            brsBackground = new LinearGradientBrush(recBackground, navStyle.GradientPageHoverLight, navStyle.GradientPageHoverDark, lnGrdMode);
                            brdColor = navStyle.BorderPageHover;
                            tmpBrFont = brFontPageHover;
                            break;
                        }
                    default:
                        {
                            brsBackground = new LinearGradientBrush(recBackground, navStyle.GradientPageNormalLight, navStyle.GradientPageNormalDark, lnGrdMode);
                            brdColor = navStyle.BorderPageNormal;
                            tmpBrFont = brFontPageNormal;
                            break;
                        }
                }
            }

            // Background first, then border and image on top of it, and the text last so that
            // nothing covers it.
            e.Graphics.FillRectangle(brsBackground, recBackground);
            // Unlike the cached text brushes, the gradient brush depends on the current size, so
            // it is rebuilt and disposed on every paint.
            brsBackground.Dispose();

            RenderUtil.RenderBorder(brdSide, brdColor, recBackground, e.Graphics);

            if (imgPage != null)
            {
                RenderUtil.RenderImage(imgAlignment, imgPage, recBackground, 3, e.Graphics);
            }


            e.Graphics.DrawString(strText, Font, tmpBrFont, recBackground, drawFormat);
        }

        private void GradientCtrl_Resize(object sender, EventArgs e)
        {
            // The gradient is stretched over the client rectangle, so a size change needs a full
            // repaint.
            this.Invalidate();
        }

        private void GradientCtrl_MouseEnter(object sender, EventArgs e)
        {
            if (bMouseAction)
            {
                // A selected page keeps its selected look while hovered; any other page switches
                // to Hover.
                drawType = drawType == EnumDrawType.Selected ? EnumDrawType.Selected : EnumDrawType.Hover;
                this.Invalidate();
            }
        }

        private void GradientCtrl_MouseLeave(object sender, EventArgs e)
        {
            if (bMouseAction)
            {
                // Leaving returns a hovered page to Normal but leaves a selected one selected.
                drawType = drawType == EnumDrawType.Selected ? EnumDrawType.Selected : EnumDrawType.Normal;
                this.Invalidate();
            }
        }
        #endregion

        #region Properities
        public LinearGradientMode Gradien_Mode
        {
            get { return lnGrdMode; }
            set
            {
                if (value != lnGrdMode)
                {
                    lnGrdMode = value;
                    this.Invalidate();
                }
            }
        }

        public System.Drawing.ContentAlignment ImageAlignment
        {
            get { return imgAlignment; }
            set
            {
                imgAlignment = value;
                this.Invalidate();
            }
        }

        public System.Drawing.Image PageImage
        {
            get { return imgPage; }
            set
            {
                // Assigning the same image again keeps it alive; assigning null disposes the old
                // image and removes it from the next paint.
                if (imgPage != null && imgPage != value) imgPage.Dispose();
                imgPage = value;
                this.Invalidate();
            }
        }

        public String BtnText
        {
            get { return strText; }

            set
            {
                if (value != strText)
                {
                    strText = value;
                    this.Invalidate();
                }
            }
        }

        public EnumBorderSide Border_Side
        {
            get { return brdSide; }

            set
            {
                if (value != brdSide)
                {
                    brdSide = value;
                    this.Invalidate();
                }

            }
        }

        public Boolean Mouse_Action
        {
            get { return bMouseAction; }
            // There is no Invalidate here, and the current drawType stays as it is, even Hover;
            // the flag only affects later mouse events.
            set { bMouseAction = value; }
        }

        public NavStyle PageStyle
        {
            get { return navStyle; }
            set
            {
                navStyle = value;
                // A null style falls back to a default NavStyle, so OnPaint always has colours to
                // read.
                if (navStyle == null) navStyle = new NavStyle();
                // The old brushes are disposed and rebuilt because they still hold the previous
                // style's text colours.
                brFontPageNormal.Dispose();
                brFontPageHover.Dispose();
                brFontPageSelected.Dispose();
                brFontPageHeader.Dispose();
                brFontPageNormal = new SolidBrush(navStyle.ClrFontButtonNormal);
                brFontPageHover = new SolidBrush(navStyle.ClrFontButtonHover);
                brFontPageSelected = new SolidBrush(navStyle.ClrFontButtonSelected);
                brFontPageHeader = new SolidBrush(navStyle.ClrFontHeader);
                this.Invalidate();
            }
        }

        public Boolean Selected
        {
            get { return drawType == EnumDrawType.Selected; }
            set
            {
                // Clearing the selection returns to Normal even with the pointer over the page;
                // Hover returns only on the next MouseEnter.
                drawType = value ? EnumDrawType.Selected : EnumDrawType.Normal;
                this.Invalidate();
            }
        }

        public Boolean IsHeader
        {
            get { return bIsHeader; }
            set
            {
                bIsHeader = value;
                this.Invalidate();
            }
        }
        #endregion
    }
}

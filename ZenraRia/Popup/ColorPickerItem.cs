/*
 * Draws a fixed 22-pixel color swatch filled with ForeColor, with hover and press feedback. The
 * mouse handlers wired in InitializeComponent set two flags and invalidate, and OnPaint reads them
 * to add a raised or sunken 3D border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraRia.Popup
{
    public partial class ColorPickerItem : UserControl
    {
        /// <summary>
        /// Hover and press flags read by OnPaint; the border appears only while the pointer is
        /// inside.
        /// </summary>
        private bool bMouseIn = false,bMouseDown=false;
        private SolidBrush brush;
        public ColorPickerItem()
        {
            InitializeComponent();
            brush = new SolidBrush(this.ForeColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.LightGray, 3, 3, 15, 15);
            // The fill starts one pixel inside the gray outline, so the outline stays visible
            // around the swatch.
            e.Graphics.FillRectangle(brush, 4, 4, 14, 14);
            if (bMouseIn)
            {
                ControlPaint.DrawBorder3D(e.Graphics, 0, 0, 22, 22, bMouseDown ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
            }
        }

        private void ColorPickerItem_MouseEnter(object sender, EventArgs e)
        {
            bMouseIn = true;
            this.Invalidate();
        }

        private void ColorPickerItem_MouseLeave(object sender, EventArgs e)
        {
            bMouseIn = false;
            this.Invalidate();
        }

        private void ColorPickerItem_MouseDown(object sender, MouseEventArgs e)
        {
            bMouseDown = true;
            this.Invalidate();
        }

        private void ColorPickerItem_MouseUp(object sender, MouseEventArgs e)
        {
            bMouseDown = false;
            this.Invalidate();
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // OnPaint fills with this brush rather than reading ForeColor, so the brush must
                // follow every change.
                brush.Color = value;
                this.Invalidate();
            }
        }
    }
}

/*
 * Shows one control as a drop-down by hosting it in a ToolStripControlHost and keeps the content's
 * size locked to the popup's size. Disposing the popup disposes the content, and disposing the
 * content from elsewhere disposes the popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraRia.Popup
{
    public partial class Popup : ToolStripDropDown
    {
        private Control _content;

        public Control Content
        {
            get
            {
                return _content;
            }
        }

        public Popup(Control content)
        {
            if (content == null)
                throw new ArgumentNullException("content");

            _content = content;
            InitializeComponent();

            this.AutoSize = false;
            this.Items.Add(new ToolStripControlHost(content));
            // Equal minimum and maximum sizes pin the content, so the host cannot stretch or
            // shrink it.
            content.MinimumSize = content.Size;
            content.MaximumSize = content.Size;
            this.Size = content.Size;
            content.Location = Point.Empty;

            // Disposes the popup only while _content is set; Dispose clears the field first, so
            // the two disposals do not trigger each other again.
            content.Disposed += delegate(Object sender, EventArgs e) 
            {
                if (_content != null)
                    this.Dispose();
            };
        }

        public void ShowForControl(Control control)
        {
            Rectangle workingRectangle = control.ClientRectangle;
            // The bottom-left corner of the control, in screen coordinates.
            Point displayPoint = control.PointToScreen(new Point(workingRectangle.Left, workingRectangle.Top + workingRectangle.Height));
            Rectangle screen = Screen.FromControl(control).WorkingArea;
            
            if (displayPoint.X + this.Size.Width > screen.Left + screen.Width) 
            {
                displayPoint.X = screen.Left + screen.Width - this.Size.Width;
            }
            if (displayPoint.Y + this.Size.Height > screen.Top + screen.Height)
            {
                // Flips the popup above the control: with a control 20 high and a popup 100 high,
                // Y moves from the control's bottom to 100 above its top.
                displayPoint.Y = displayPoint.Y - (this.Size.Height + workingRectangle.Height);
            }

            // Show takes a position relative to the control, so the adjusted screen point is
            // converted back.
            displayPoint = control.PointToClient(displayPoint);

            Show(control, displayPoint, ToolStripDropDownDirection.BelowRight);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Resizing the popup resizes the content to match and keeps its minimum, maximum and
            // actual size equal.
            _content.MinimumSize = this.Size;
            _content.MaximumSize = this.Size;
            _content.Size = this.Size;
            _content.Location = Point.Empty;

            base.OnSizeChanged(e);
        }
    }
}

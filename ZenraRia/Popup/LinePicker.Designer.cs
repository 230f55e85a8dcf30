using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;


namespace ZenraRia.Popup
{
	public partial class LinePicker
	{
        public static float[] PenDashPattern = new float[] { 4, 4, 4, 4 };
        public delegate void LineEventHandler();
        public event LineEventHandler OnSelectedLine;
        private Pen pen = new Pen(Color.Black);

        public LinePicker( float[] dashPattern )
		{
            if (dashPattern != null)
            {
                PenDashPattern = dashPattern;
            }
            pen.DashPattern = PenDashPattern;
			InitializeComponent();
		}


        private void OnLineClick(object sender, EventArgs e)
        {
           pen.DashStyle = ((LinePickerItem)sender).PenStyle;
           if (OnSelectedLine != null)
           {
               OnSelectedLine();
           }
           ((Popup)this.Parent).Close();
        }


        public Pen LinePen
        {
            get
            {
                Pen ret = (Pen)pen.Clone();
                if (ret.DashStyle == DashStyle.Custom)
                    ret.DashPattern = PenDashPattern;
                return ret;
            }
        }

	}

    public class LinePickerItem : System.Windows.Forms.UserControl
    {
        private bool bMouseIn = false;
        private bool bMouseDown = false;

        private System.ComponentModel.IContainer components = null;
        private Pen pen = new Pen(Color.Black);

        public LinePickerItem()
        {
            InitializeComponent();
            pen.DashPattern = LinePicker.PenDashPattern;
            pen.DashStyle = DashStyle.Solid;
            pen.Width = 2.0f;
        }


        protected override void OnPaint(PaintEventArgs e)
        {
			e.Graphics.FillRectangle( Brushes.White, 4, 4, Width-8, Height-8);
			e.Graphics.DrawLine(pen, 8, Height / 2, Width - 8, Height / 2);
            if (bMouseIn)
                ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height, bMouseDown ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
        }

        private void LinePickerItem_MouseEnter(object sender, System.EventArgs e)
        {
            bMouseIn = true;
            Invalidate();
        }

        private void LinePickerItem_MouseLeave(object sender, System.EventArgs e)
        {
            bMouseIn = false;
            Invalidate();
        }

        private void LinePickerItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bMouseDown = true;
            Invalidate();
        }

        private void LinePickerItem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bMouseDown = false;
            Invalidate();
        }

        public DashStyle PenStyle
        {
            get { return pen.DashStyle; }
            set
            {
                if (value == DashStyle.Custom)
                {
                    pen.DashPattern = LinePicker.PenDashPattern;
                }
                pen.DashStyle = value;
                Invalidate();
            }
        }


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 구성 요소 디자이너에서 생성한 코드
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// LinePickerItem
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
			this.Name = "LinePickerItem";
			this.Size = new System.Drawing.Size(140, 22);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LinePickerItem_MouseDown);
            this.MouseEnter += new System.EventHandler(this.LinePickerItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.LinePickerItem_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LinePickerItem_MouseUp);
			this.ResumeLayout( false );

        }
        #endregion
    }
}

/*
 * A text entry for a navigation control that draws itself entirely in OnPaint. Four brushes are
 * built from a NavStyle in the constructor and again in the ItemStyle setter, and are released in
 * Dispose. Mouse enter and leave switch the draw state between hover and normal and trigger a
 * repaint. OnPaint then picks one of three looks: dimmed text when disabled, a filled and bordered
 * box with hover text, or plain text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ZenraRia.NavCtrl
{
  /// <summary>
  /// Summary description for NavItem.
  /// </summary>
  public class NavItem : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Both indexes start at -1 and are only stored and returned by this class.
    /// </summary>
    private int            idxItem  = -1       ;
    private int            idxPage  = -1       ;
    private string         sText    = "NavItem";
    private EnumDrawType   drawtype            ;
    private NavStyle       navStyle = new NavStyle();
    private StringFormat   drawFormat = new StringFormat();
    private Brush          brBackgroundActive;
    private SolidBrush     brFontItemNormal;
    private SolidBrush     brFontItemHover;
    private SolidBrush     brFontItemDisabled;
    private System.ComponentModel.IContainer components; 


    public NavItem()
	  {
	    InitializeComponent();
            // With these styles, OnPaint draws every pixel into an off-screen buffer, so hover
            // repaints do not flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            BorderStyle     = BorderStyle.None;
            this.BackColor  = Color.Transparent;
            this.Cursor     = Cursors.Hand;

            brBackgroundActive = new SolidBrush(navStyle.BackgroundItem);
            brFontItemNormal   = new SolidBrush(navStyle.ClrFontItemNormal);
            brFontItemHover    = new SolidBrush(navStyle.ClrFontItemHover);
            brFontItemDisabled = new SolidBrush(navStyle.ClrFontItemDisabled);
            // Centering on both axes keeps the text in the middle of ClientRectangle in all three
            // looks.
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
	  }


    protected override void OnPaint(PaintEventArgs e)
	  {
	    // Enabled is checked before drawtype because the EnableItem setter does not reset
	    // drawtype, so an item disabled while hovered may still hold Hover.
	    if (!Enabled)
	    {
	      e.Graphics.DrawString(sText, this.Font, brFontItemDisabled, this.ClientRectangle, drawFormat);
	      return;
	    }

      if (drawtype == EnumDrawType.Hover)
  	  {
        // A new pen is made on each hover paint and disposed right after the border is drawn.
        Pen borderpen = new Pen(navStyle.BorderItem, 1.0F);

        // The box starts at x=1 and is Width-3 wide, because DrawRectangle covers width+1 pixels.
        // For a 150x18 item the border spans x 1 to 148 and y 0 to 17, inside the client area.
        e.Graphics.FillRectangle(brBackgroundActive, 1, 0, this.ClientRectangle.Width-3, this.ClientRectangle.Height-1);
        e.Graphics.DrawRectangle(borderpen, 1, 0, this.ClientRectangle.Width-3, this.ClientRectangle.Height-1);
        borderpen.Dispose();
        e.Graphics.DrawString(sText, this.Font, brFontItemHover, this.ClientRectangle, drawFormat);
	      return;
	    }

      e.Graphics.DrawString(sText, this.Font, brFontItemNormal, this.ClientRectangle, drawFormat);
	  }


    private void NavItem_MouseEnter(object sender, System.EventArgs e)
	  {
      if (Enabled)
      {
        drawtype = EnumDrawType.Hover;
        this.Invalidate();
      }
	  }


    private void NavItem_MouseLeave(object sender, System.EventArgs e)
	  {
	    // Repaints only when the state actually changes.
	    if (drawtype != EnumDrawType.Normal)
        {
          drawtype   = EnumDrawType.Normal;
          Invalidate();
	    }
	  }


    public int ItemIndex
    {
      get{return idxItem;}
      set{idxItem = value;}
    }


    public int PageIndex
    {
      get{return idxPage;}
      set{idxPage = value;}
    }


    public bool EnableItem
    {
      get{return Enabled;}
      set
      {
        // Setting the same value does nothing, so it causes no repaint.
        if (value!=Enabled)
        {
          Enabled = value;
          if (Enabled)
          {
            Cursor = Cursors.Hand;

          }
          else
          {
            Cursor = Cursors.Default;
          }
          Invalidate();
        }
      }
    }


    public string ItemText
    {
      get{return sText;}
      set{sText = value; Invalidate();}
    }


    public NavStyle ItemStyle
    {
      get{return navStyle;}
      set
      {
        navStyle = value;
        // Null falls back to a default NavStyle, so the brush colors below always have a source.
        if (navStyle==null){navStyle = new NavStyle();}

        // The old brushes are disposed before being replaced with brushes in the new style's
        // colors.
        brBackgroundActive.Dispose();
        brFontItemNormal.Dispose();
        brFontItemHover.Dispose();
        brFontItemDisabled.Dispose();

        brBackgroundActive = new SolidBrush(navStyle.BackgroundItem);
        brFontItemNormal   = new SolidBrush(navStyle.ClrFontItemNormal);
        brFontItemHover    = new SolidBrush(navStyle.ClrFontItemHover);
        brFontItemDisabled = new SolidBrush(navStyle.ClrFontItemDisabled);

        Invalidate();
      }
    }


    protected override void Dispose(bool disposing)
    {
      brBackgroundActive.Dispose();
      brFontItemNormal.Dispose();
      brFontItemHover.Dispose();
      brFontItemDisabled.Dispose();

      // The designer container is released only on an explicit Dispose, not from a finalizer.
      if(disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }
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
      this.SuspendLayout();
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.DoubleBuffered = true;
      this.ForeColor = Color.FromArgb(17, 104, 150);
      this.Name = "NavItem";
      this.Size = new System.Drawing.Size(150, 18);
      this.MouseEnter += new System.EventHandler(this.NavItem_MouseEnter);
      this.MouseLeave += new System.EventHandler(this.NavItem_MouseLeave);

      this.ResumeLayout(false);
    }
    #endregion
  }
}

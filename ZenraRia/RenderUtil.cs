using System.Drawing;
using System.Windows.Forms;

namespace ZenraRia
{
	/// <summary>
	/// The TORMEVEL renderer utility class
  /// Class that provides helper methods for rednering various outlook elements
	/// </summary>
	public class RenderUtil
	{
    private RenderUtil()
		{}


    /// <summary>
    /// Used to renders the left side column image for a listview item
    /// </summary>
    /// <param name="ca">Image's content alignment</param>
    /// <param name="img">rendered image</param>
    /// <param name="rect">Bounding rectangle</param>
    /// <param name="margin">Image's margin from the bounding rectangle</param>
    /// <param name="gr">Graphics object used to render the image</param>
    public static void RenderImage(ContentAlignment ca, Image img, Rectangle rect, int margin, System.Drawing.Graphics gr)
    {
      //determine x and y coordinates of the image in the bouding rectangle
      int x=0,y=0;
      // Coordinates are relative to rect's own size, not rect.X or rect.Y, so gr must already be
      // placed at the rectangle's origin. Centring uses integer division. For a width of 100 and
      // an image 15 wide, x = 50 - 7 = 43. Any alignment not listed leaves the image at (0,0).
      switch (ca)
      {
        case ContentAlignment.BottomCenter:
          // The margin applies only on the aligned edges. If the image is taller than rect, y goes
          // negative and the image is clipped at the top.
          y = rect.Height-img.Height-margin;
          x = rect.Width/2-img.Width/2;
          break;
        case ContentAlignment.BottomLeft:
          y = rect.Height-img.Height-margin;
          x = margin;
          break;
        case ContentAlignment.BottomRight:
          y = rect.Height-img.Height-margin;
          x = rect.Width-img.Width-margin;
          break;
        case ContentAlignment.MiddleCenter:
          x = rect.Width/2-img.Width/2;
          y = rect.Height/2-img.Height/2;
          break;
        case ContentAlignment.MiddleLeft:
          y = rect.Height/2-img.Height/2;
          x = margin;
          break;
        case ContentAlignment.MiddleRight:
          y = rect.Height/2-img.Height/2;
          x = rect.Width-img.Width-margin;
          break;
        case ContentAlignment.TopCenter:
          y = margin;
          x = rect.Width/2-img.Width/2;
          break;
        case ContentAlignment.TopLeft:
          y = margin;
          x = margin;
          break;
        case ContentAlignment.TopRight:
          y = margin;
          x = rect.Width-img.Width-margin;
          break;
      }
      //do not support stretched or zoomed diaply modes - this isn't outlook
      gr.DrawImage(img, x, y, img.Width, img.Height);
    }


    /// <summary>
    /// Used to render a border on the given sides of a rectangle
    /// </summary>
    public static void RenderBorder(EnumBorderSide ebs, Color borderClr, Rectangle rect, System.Drawing.Graphics gr)
    {
      // Lines start at x=0 but end at rect.Right, and top lines use rect.Top, so these results
      // only line up when rect sits at (0,0).
      Pen borderpen = new Pen(borderClr, 1.0F);
      switch (ebs)
      {
        case EnumBorderSide.All:
          // Width-1 and Height-1 keep the 1-pixel outline inside the area. For a 20x10 area, the
          // lines fall on pixels 0 through 19 and 0 through 9.
          gr.DrawRectangle(borderpen, 0, 0, rect.Width-1, rect.Height-1);
          break;

        case EnumBorderSide.Bottom:
          gr.DrawLine(borderpen, 0,              rect.Bottom-1,   rect.Right,         rect.Bottom-1);
          break;

        case EnumBorderSide.Top:
          gr.DrawLine(borderpen, 0,              rect.Top,        rect.Right,         rect.Top);
          break;

        case EnumBorderSide.BottomLeftRight:
          gr.DrawLine(borderpen, 0,              rect.Bottom-1,   rect.Right,         rect.Bottom-1);
          gr.DrawLine(borderpen, 0,              rect.Top,       0,                   rect.Bottom-1);
          gr.DrawLine(borderpen, rect.Right-1,   rect.Top,        rect.Right-1,        rect.Bottom-1);
          break;

        case EnumBorderSide.TopLeftRight:
          gr.DrawLine(borderpen, 0,              rect.Top,        rect.Right,         rect.Top);
          gr.DrawLine(borderpen, 0,              rect.Top,       0,                   rect.Bottom-1);
          gr.DrawLine(borderpen, rect.Right-1,   rect.Top,        rect.Right-1,        rect.Bottom-1);
          break;

        case EnumBorderSide.LeftRight:
          gr.DrawLine(borderpen, 0,              rect.Top,       0,                   rect.Bottom-1);
          gr.DrawLine(borderpen, rect.Right-1,   rect.Top,        rect.Right-1,        rect.Bottom-1);
          break;

        // TopRight has no case, so it draws nothing, the same as None.
        case EnumBorderSide.None:
          break;
      }
      borderpen.Dispose();
    }
	}


  /// <summary>
  /// Used to specify border to draw
  /// </summary>
  public enum EnumBorderSide
  {
    None            = 0,
    All             = 1,
    Top             = 2,
    Bottom          = 3,
    TopLeftRight    = 4,
    BottomLeftRight = 5,
    TopRight        = 6,
    LeftRight       = 7,
  }

  public enum EnumDrawType
  {
    /// <summary>
    /// The member order sets the values Normal=0, Hover=1 and Selected=2. Normal is the default for
    /// an unset field.
    /// </summary>
    Normal,
    Hover,
    Selected,
  }
}

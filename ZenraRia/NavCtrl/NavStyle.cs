/*
 * Holds the full set of gradient, border and text colors that a navigation control paints with,
 * packaged as a designer component whose values can be edited one by one through properties or
 * replaced all at once. SetColorTheme picks a preset: two presets pass three base colors through
 * the Generator property into GenerateColors, which derives every other color with ModifyColor
 * offsets; one parses a fixed text block with FromString; one reads system colors. ToString writes
 * the current colors as "key: r,g,b" lines that FromString reads back, so a style can be saved and
 * restored as text. Nothing here raises an event when a color changes.
 */
namespace ZenraRia.NavCtrl {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class NavStyle : Component
	{
		/// <summary>
		/// Created by InitializeComponent and released in Dispose; nothing else is added to it in
		/// this class.
		/// </summary>
		private  IContainer components;   

		#region Component Designer generated code
		/// <summary>
		/// Only the managed pass (disposing true) disposes the container, and the null check keeps
		/// that pass from failing when the container was never created.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// The base call must run in both passes so the Component itself is released and
			// removed from any container it was added to.
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		
		
		#region fields and enums
		/// <summary>
		/// Every field starts at the value ThemeOlive would produce: for example the normal base
		/// 178,193,140 plus the offsets 56,47,67 in GenerateColors gives 234,240,207, the light
		/// default below, so a new instance already looks like that theme.
		/// </summary>
		protected Color gradientPageDark	= Color.FromArgb(  178,	 193,	140 );
		protected Color gradientPageLight 	= Color.FromArgb(  234,	 240,	207 );

		protected Color gradientPageHoverDark		= Color.FromArgb(  247,	 192,	 91 );
		protected Color gradientPageHoverLight 	= Color.FromArgb(  255,	 255,   220 );

		protected Color gradientPageSelectedDark	= Color.FromArgb(  239,	 150,	 21 );
		protected Color gradientPageSelectedLight = Color.FromArgb(  251,	 230,	148 );
		
		protected Color borderPageHover				= Color.FromArgb(  247,	 192,	 91 );
		protected Color borderPage						= Color.FromArgb(  178,	 193,	140 );
		protected Color borderPageSelected				= Color.FromArgb(  239,	 150,	 21 );

		protected Color gradientHeaderDark = Color.FromArgb(  148,	 163,	110 );
		protected Color gradientHeaderLight= Color.FromArgb(  204,	 210,	177 );
		protected Color borderHeader			= Color.FromArgb(  138,	 153,	100 );
		
		protected Color gradientNavPanelDark	= Color.FromArgb(  234,	 240,	217 );
		protected Color gradientNavPanelLight	= Color.FromArgb(  255,	 255,   220 );
		protected Color borderNavPanel			= Color.FromArgb(  138,	 153,	100 );


		protected Color gradientPanelDark	= Color.FromArgb(  178,	 193,	140 );
		protected Color gradientPanelLight	= Color.FromArgb(  234,	 240,	207 );
		protected Color borderPanel			= Color.FromArgb(  178,	 193,	140 );

		protected Color backgroundItem		= Color.FromArgb(  251,	 230,	148 );
		protected Color borderItem				= Color.FromArgb(  247,	 192,	 91 );

		/// <summary>
		/// Text colors are not derived from the base colors; GenerateColors resets them to these
		/// same fixed values.
		/// </summary>
		protected Color clrFontHeader				= Color.FromArgb(  0,	 0,	 0 );
		protected Color clrFontItemNormal	 	= Color.FromArgb(  17,	 104,	 150 );
		protected Color clrFontItemHover		 	= Color.FromArgb(  17,	 104,	 150 );
		protected Color clrFontItemDisabled	 	= Color.LightGray;
		protected Color clrFontButtonNormal	 	= Color.FromArgb(  0,	 0,	 0 );
		protected Color clrFontButtonHover	 	= Color.FromArgb(  0,	 0,	 0 );
		protected Color clrFontButtonSelected	= Color.FromArgb(  0,	 0,	 0 );

		/// <summary>
		/// Windows has no case of its own in SetColorTheme and is handled by the default branch.
		/// </summary>
		public enum ColorThemes {Olive, Blue, Silver, Windows };
		#endregion
		
		public NavStyle()
		{
			InitializeComponent();			
		}
		
		/// <summary>
		/// The instance is added to the container before anything is initialized, so a null
		/// container throws NullReferenceException at once and the container disposes this
		/// component along with itself.
		/// </summary>
		public NavStyle(IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
		}
		
		/// <summary>
		/// Each branch overwrites the whole palette, so any colors set earlier through the
		/// properties are lost.
		/// </summary>
		public void SetColorTheme(ColorThemes ct)
		{
			switch (ct)
			{
				case ColorThemes.Olive:
					ThemeOlive();
					break;
				case ColorThemes.Blue:
					ThemeBlue();
					break;
				case ColorThemes.Silver:
					ThemeSilver();
					break;
				// Reached for Windows and also for any integer cast to ColorThemes that matches no
				// named value.
				default:
					ThemeWindowsColors();
					break;
			}

		}
		
		/// <summary>
		/// Assigning through Generator runs GenerateColors with these three bases, and because they
		/// equal the field defaults the result matches a freshly constructed instance.
		/// </summary>
		public void ThemeOlive()
		{
			Color[] cs = new Color[3];
			cs[0] = Color.FromArgb(178,193,140);
			cs[1] = Color.FromArgb(247,192,91);
			cs[2] = Color.FromArgb(239,150,21);
			Generator = cs;
		}
		
		/// <summary>
		/// Only the normal base differs from the olive set; its lighter and darker variants come
		/// from ModifyColor, so a channel pushed past 255 or below 0 stops at that limit.
		/// </summary>
		public void ThemeBlue()
		{
			Color[] cs = new Color[3];
			cs[0] = Color.LightSteelBlue;
			cs[1] = Color.FromArgb(247,192,91);
			cs[2] = Color.FromArgb(239,150,21);
			Generator = cs;
		}
		
		public void ThemeSilver()
		{
			// The values are fixed rather than derived, and the block holds all 27 keys that
			// ToString writes, so every field is replaced; each key must match a case label in
			// FromString exactly, and the leading blank line is skipped there as empty.
			string sdata = @"
gradientPageDark: 192,192,192
gradientPageLight: 245,245,245
borderPage: 192,192,192
gradientPageHoverDark: 247,192,91
gradientPageHoverLight: 255,255,220
borderPageHover: 247,192,91
gradientPageSelectedDark: 169,169,169
gradientPageSelectedLight: 245,245,245
borderPageSelected: 192,192,192
borderHeader: 169,169,169
gradientHeaderDark: 169,169,169
gradientHeaderLight: 220,220,220
bkItem: 255,255,220
borderItem: 247,192,91
borderNavPanel: 152,152,152
gradientNavPanelDark: 245,245,245
gradientNavPanelLight: 245,245,245
gradientPanelDark: 192,192,192
gradientPanelLight: 245,245,245
borderPanel: 192,192,192
clrFontHeader: 0,0,0
clrFontItemNormal: 17,104,150
clrFontItemHover: 17,104,150
clrFontItemDisabled: 211,211,211
clrFontButtonNormal: 0,0,0
clrFontButtonHover: 0,0,0
clrFontButtonSelected: 0,0,0
";			
			FromString(sdata);			
		}
		
		/// <summary>
		/// Hover and selected colors stay fixed while the page, header and panel colors come from
		/// KnownColor system entries.
		/// </summary>
		public void ThemeWindowsColors()
		{
			Color cHover = Color.FromArgb(247,192,91);
			Color cSelected = Color.FromArgb(239,150,21);
			
			gradientPageDark		= Color.FromKnownColor(KnownColor.ControlDark);
			gradientPageLight 		= Color.FromKnownColor(KnownColor.Control);
			borderPage				= Color.FromKnownColor(KnownColor.ControlDarkDark);
			gradientPageHoverDark	= cHover;
			// Worked example: 247+8 = 255, 192+63 = 255 and 91+129 = 220, giving 255,255,220.
			gradientPageHoverLight 	= ModifyColor(cHover, 8, 63, 129);
			borderPageHover			= cHover;

			gradientPageSelectedDark	= Color.FromKnownColor(KnownColor.ControlDark);;
			gradientPageSelectedLight 	= Color.FromKnownColor(KnownColor.ControlLight);;
			borderPageSelected			= Color.FromKnownColor(KnownColor.ControlDark);;


			gradientHeaderDark 	= Color.FromKnownColor(KnownColor.ControlDark);
			gradientHeaderLight	= Color.FromKnownColor(KnownColor.Control);
			borderHeader		= Color.FromKnownColor(KnownColor.ControlDarkDark);
		
			gradientNavPanelDark	= Color.FromKnownColor(KnownColor.Control);
			gradientNavPanelLight	= Color.FromKnownColor(KnownColor.ControlLightLight);
			borderNavPanel			= Color.FromKnownColor(KnownColor.ControlDark);


			gradientPanelDark	= Color.FromKnownColor(KnownColor.Control);
			gradientPanelLight	= Color.FromKnownColor(KnownColor.ControlLightLight);
			borderPanel			= Color.FromKnownColor(KnownColor.ControlDark);

			// Must follow the assignment of gradientPageSelectedLight above, because Color is a
			// value type and this copies whatever that field holds at this moment; later changes
			// to it do not carry over.
			backgroundItem	= gradientPageSelectedLight;
			borderItem		= borderPageHover;

			clrFontHeader			= Color.FromKnownColor(KnownColor.ControlText);
			clrFontItemNormal	 	= Color.FromArgb(  17,	 104,	 150 );
			clrFontItemHover		= Color.FromArgb(  17,	 104,	 150 );
			clrFontItemDisabled	 	= Color.LightGray;
			clrFontButtonNormal	 	= Color.FromKnownColor(KnownColor.ControlText);
			clrFontButtonHover	 	= Color.FromKnownColor(KnownColor.ControlText);
			clrFontButtonSelected	= Color.FromKnownColor(KnownColor.ControlText);
		}
		
		#region Utility functions
		/// <summary>
		/// Adds a signed offset to each channel and clamps the sum to 0–255, for example B 200+129
		/// = 329 becomes 255 and R 30-40 = -10 becomes 0; alpha is not carried over, so the result
		/// is always fully opaque.
		/// </summary>
		private static Color ModifyColor(Color clr, int r, int g, int b)
		{
			int R = clr.R + r;
			int G = clr.G + g;
			int B = clr.B + b;
			
			if (R<0) R=0;
			else if (R>255) R=255;
			if (G<0) G=0;
			else if (G>255) G=255;
			if (B<0) B=0;
			else if (B>255) B=255;
			
			return Color.FromArgb(R,G,B);
		}
		
		/// <summary>
		/// Writes only the three channels, so alpha and any known-color identity are lost when the
		/// text is read back.
		/// </summary>
		private static string ColorToRGBString(Color clr)
		{
			return string.Format("{0},{1},{2}",clr.R,clr.G,clr.B);
		}
		
		/// <summary>
		/// Parts beyond the third are ignored; fewer than three parts throws
		/// IndexOutOfRangeException, a non-numeric part throws FormatException, and a value outside
		/// 0–255 makes FromArgb throw ArgumentException.
		/// </summary>
		private static Color ColorFromRGBString(string rgb)
		{
			string[] parts = rgb.Split(',');
			return Color.FromArgb(int.Parse(parts[0]),int.Parse(parts[1]),int.Parse(parts[2]));
		}
		#endregion
		
		#region overriden members
		public override string ToString()
		{
			// The capacity is only a starting size; the builder grows if the text is longer.
			System.Text.StringBuilder sb = new System.Text.StringBuilder(2000);
			
			sb.AppendLine("gradientPageDark: " 	+ ColorToRGBString(gradientPageDark));
			sb.AppendLine("gradientPageLight: " 	+ ColorToRGBString(gradientPageLight));
			sb.AppendLine("borderPage: " 	+ ColorToRGBString(borderPage));

			sb.AppendLine("gradientPageHoverDark: " 	+ ColorToRGBString(gradientPageHoverDark));
			sb.AppendLine("gradientPageHoverLight: " 	+ ColorToRGBString(gradientPageHoverLight));
			sb.AppendLine("borderPageHover: " 	+ ColorToRGBString(borderPageHover));

			sb.AppendLine("gradientPageSelectedDark: " 	+ ColorToRGBString(gradientPageSelectedDark));
			sb.AppendLine("gradientPageSelectedLight: " 	+ ColorToRGBString(gradientPageSelectedLight));
			sb.AppendLine("borderPageSelected: " 	+ ColorToRGBString(borderPageSelected));

			sb.AppendLine("borderHeader: " 	+ ColorToRGBString(borderHeader));
			sb.AppendLine("gradientHeaderDark: " 	+ ColorToRGBString(gradientHeaderDark));
			sb.AppendLine("gradientHeaderLight: " 	+ ColorToRGBString(gradientHeaderLight));
		
			// The key is bkItem, not the field name, and it must stay the same as the case label
			// in FromString or the value will not read back.
			sb.AppendLine("bkItem: " 	+ ColorToRGBString(backgroundItem));
			sb.AppendLine("borderItem: " 	+ ColorToRGBString(borderItem));
		
			sb.AppendLine("borderNavPanel: " 	+ ColorToRGBString(borderNavPanel));
			sb.AppendLine("gradientNavPanelDark: " 	+ ColorToRGBString(gradientNavPanelDark));
			sb.AppendLine("gradientNavPanelLight: " 	+ ColorToRGBString(gradientNavPanelLight));

			sb.AppendLine("gradientPanelDark: " 	+ ColorToRGBString(gradientPanelDark));
			sb.AppendLine("gradientPanelLight: " 	+ ColorToRGBString(gradientPanelLight));
			sb.AppendLine("borderPanel: " 	+ ColorToRGBString(borderPanel));

			sb.AppendLine("clrFontHeader: " 	+ ColorToRGBString(clrFontHeader));
			sb.AppendLine("clrFontItemNormal: " 	+ ColorToRGBString(clrFontItemNormal));
			sb.AppendLine("clrFontItemHover: " 	+ ColorToRGBString(clrFontItemHover));
			sb.AppendLine("clrFontItemDisabled: " 	+ ColorToRGBString(clrFontItemDisabled));
			sb.AppendLine("clrFontButtonNormal: " 	+ ColorToRGBString(clrFontButtonNormal));
			sb.AppendLine("clrFontButtonHover: " 	+ ColorToRGBString(clrFontButtonHover));
			sb.AppendLine("clrFontButtonSelected: " 	+ ColorToRGBString(clrFontButtonSelected));

			return sb.ToString();
		}
		
		public void FromString(string sdata)
		{
			// Splitting on CR and LF separately leaves an empty entry between each CRLF pair,
			// which the length check below skips.
			string[] lines = sdata.Split(new char[]{'\r','\n'});
			string[] parts;
			foreach (string sline in lines)
			{
				if (sline == null || sline.Length == 0) continue;
				parts = sline.Split(':');
				// Only lines with exactly one colon are used; lines with none or more than one are
				// skipped silently, and whitespace-only lines fall out here because they split
				// into one part.
				if (parts.Length != 2) continue;
				
				// Keys are trimmed but case-sensitive, and a field whose key is absent keeps its
				// current value, so a partial string updates only the colors it lists; if a value
				// fails to parse, the exception stops the loop with the earlier lines already
				// applied.
				switch (parts[0].Trim())
				{
					case "gradientPageDark":
						gradientPageDark = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientPageLight":
						gradientPageLight = ColorFromRGBString(parts[1].Trim());
						break;
					case "borderPage":
						borderPage = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientPageHoverDark":
						gradientPageHoverDark = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientPageHoverLight":
						gradientPageHoverLight = ColorFromRGBString(parts[1].Trim());
						break;
					case "borderPageHover":
						borderPageHover = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientPageSelectedDark":
						gradientPageSelectedDark = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientPageSelectedLight":
						gradientPageSelectedLight = ColorFromRGBString(parts[1].Trim());
						break;
					case "borderPageSelected":
						borderPageSelected = ColorFromRGBString(parts[1].Trim());
						break;
					case "borderHeader":
						borderHeader = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientHeaderDark":
						gradientHeaderDark = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientHeaderLight":
						gradientHeaderLight = ColorFromRGBString(parts[1].Trim());
						break;
					case "bkItem":
						backgroundItem = ColorFromRGBString(parts[1].Trim());
						break;
					case "borderItem":
						borderItem = ColorFromRGBString(parts[1].Trim());
						break;
					case "borderNavPanel":
						borderNavPanel = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientNavPanelDark":
						gradientNavPanelDark = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientNavPanelLight":
						gradientNavPanelLight = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientPanelDark":
						gradientPanelDark = ColorFromRGBString(parts[1].Trim());
						break;
					case "gradientPanelLight":
						gradientPanelLight = ColorFromRGBString(parts[1].Trim());
						break;
					case "borderPanel":
						borderPanel = ColorFromRGBString(parts[1].Trim());
						break;
					case "clrFontHeader":
						clrFontHeader = ColorFromRGBString(parts[1].Trim());
						break;
					case "clrFontItemNormal":
						clrFontItemNormal = ColorFromRGBString(parts[1].Trim());
						break;
					case "clrFontItemHover":
						clrFontItemHover = ColorFromRGBString(parts[1].Trim());
						break;
					case "clrFontItemDisabled":
						clrFontItemDisabled = ColorFromRGBString(parts[1].Trim());
						break;
					case "clrFontButtonNormal":
						clrFontButtonNormal = ColorFromRGBString(parts[1].Trim());
						break;
					case "clrFontButtonHover":
						clrFontButtonHover = ColorFromRGBString(parts[1].Trim());
						break;
					case "clrFontButtonSelected":
						clrFontButtonSelected = ColorFromRGBString(parts[1].Trim());
						break;
					default:
						// An unknown key shows a modal message box naming it, and parsing
						// continues with the next line once it is closed.
						System.Windows.Forms.MessageBox.Show(parts[0].Trim() + " ???");
						break;
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Derives every color from three bases: for example a normal of 178,193,140 gives a
		/// lighter page gradient of 234,240,207 and a header border of 138,153,100, while each
		/// border takes its base unchanged.
		/// </summary>
		public void GenerateColors(Color normal, Color hover, Color selected)
		{
			gradientPageDark		= normal;
			gradientPageLight 		= ModifyColor(normal, 56, 47, 67);
			borderPage				= normal;

			gradientPageHoverDark	= hover;
			gradientPageHoverLight 	= ModifyColor(hover, 8, 63, 129);
			borderPageHover			= hover;

			gradientPageSelectedDark	= selected;
			gradientPageSelectedLight 	= ModifyColor(selected, 12, 80, 127);
			borderPageSelected			= selected;


			// Negative offsets darken the header and navigation border: 178-40 = 138, 193-40 = 153
			// and 140-40 = 100; a channel under 40 clamps to 0.
			borderHeader		= ModifyColor(normal, -40, -40, -40);
			gradientHeaderDark 	= ModifyColor(normal, -30, -30, -30);
			gradientHeaderLight	= ModifyColor(normal, 26, 17, 37);
		
			gradientNavPanelDark	= ModifyColor(normal, 56, 47, 77);
			// Reads gradientPageHoverLight, so it must come after that field is computed above.
			gradientNavPanelLight	= gradientPageHoverLight;
			borderNavPanel			= ModifyColor(normal, -40, -40, -40);


			// These copy fields set earlier in this method, so the panel matches the normal page
			// colors; reordering the block would copy stale values.
			gradientPanelDark	= gradientPageDark;
			gradientPanelLight	= gradientPageLight;
			borderPanel			= borderPage;

			backgroundItem	= gradientPageSelectedLight;
			borderItem		= borderPageHover;

			// Text colors are reset to fixed values here, so any custom text colors are
			// overwritten whenever the generator runs.
			clrFontHeader			= Color.FromArgb(  0,	 0,	 0 );
			clrFontItemNormal	 	= Color.FromArgb(  17,	 104,	 150 );
			clrFontItemHover		= Color.FromArgb(  17,	 104,	 150 );
			clrFontItemDisabled	 	= Color.LightGray;
			clrFontButtonNormal	 	= Color.FromArgb(  0,	 0,	 0 );
			clrFontButtonHover	 	= Color.FromArgb(  0,	 0,	 0 );
			clrFontButtonSelected	= Color.FromArgb(  0,	 0,	 0 );
		}

		#region Properties
		/// <summary>
		/// The getter builds a new array from the three dark page colors each time, so changing an
		/// element of it does not change the style unless the array is assigned back. The setter
		/// reads only the first three elements, throws on null or a shorter array, and overwrites
		/// every color, including ones edited individually.
		/// </summary>
		[
		System.ComponentModel.Category("Color generator")
		]
		public Color[] Generator
		{
			get 
			{
				Color[] cs = new Color[3];
				cs[0] = gradientPageDark;
				cs[1] = gradientPageHoverDark;
				cs[2] = gradientPageSelectedDark;
				return cs;
			}
			
			set 
			{
				GenerateColors(value[0], value[1], value[2]);
			}
		}
		
		/// <summary>
		/// The category groups these properties in the designer's property grid; each setter stores
		/// only its own field and does not recompute any derived color.
		/// </summary>
		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color GradientPageNormalDark 
		{
			get { return gradientPageDark; }
			set { gradientPageDark = value; }
		}

		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color GradientPageNormalLight
		{
			get { return gradientPageLight; }
			set { gradientPageLight = value; }
		}

		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color GradientPageHoverDark 
		{
			get { return gradientPageHoverDark; }
			set { gradientPageHoverDark = value; }
		}

		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color GradientPageHoverLight 
		{
			get { return gradientPageHoverLight; }
			set { gradientPageHoverLight = value; }
		}

		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color GradientPageSelectedDark 
		{
			get { return gradientPageSelectedDark; }
			set { gradientPageSelectedDark = value; }
		}

		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color GradientPageSelectedLight 
		{
			get { return gradientPageSelectedLight; }
			set { gradientPageSelectedLight = value; }
		}

		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color BorderPageHover 
		{
			get { return borderPageHover; }
			set { borderPageHover = value; }
		}

		/// <summary>
		/// Backed by borderPage, the same field that FromString and ToString name borderPage.
		/// </summary>
		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color BorderPageNormal 
		{
			get { return borderPage; }
			set { borderPage = value; }
		}

		[
		System.ComponentModel.Category("Page, Gradient Button")
		]
		public Color BorderPageSelected 
		{
			get { return borderPageSelected; }
			set { borderPageSelected = value; }
		}

		[
		System.ComponentModel.Category("Header")
		]
		public Color GradientHeaderDark 
		{
			get { return gradientHeaderDark; }
			set { gradientHeaderDark = value; }
		}

		[
		System.ComponentModel.Category("Header")
		]
		public Color GradientHeaderLight 
		{
			get { return gradientHeaderLight; }
			set { gradientHeaderLight = value; }
		}

		[
		System.ComponentModel.Category("Header")
		]
		public Color BorderHeader 
		{
			get { return borderHeader; }
			set { borderHeader = value; }
		}
		
		[
		System.ComponentModel.Category("Nav Panel")
		]
		public Color GradientNavPanelDark
		{
			get { return gradientNavPanelDark; }
			set { gradientNavPanelDark = value; }
		}


		[
		System.ComponentModel.Category("Nav Panel")
		]
		public Color GradientNavPanelLight
		{
			get { return gradientNavPanelLight; }
			set { gradientNavPanelLight = value; }
		}

		[
		System.ComponentModel.Category("Nav Panel")
		]
		public Color BorderNavPanel
		{
			get { return borderNavPanel; }
			set { borderNavPanel = value; }
		}

		[
		System.ComponentModel.Category("Panel")
		]
		public Color GradientPanelDark 
		{
			get { return gradientPanelDark; }
			set { gradientPanelDark = value; }
		}


		[
		System.ComponentModel.Category("Panel")
		]
		public Color GradientPanelLight 
		{
			get { return gradientPanelLight; }
			set { gradientPanelLight = value; }
		}

		[
		System.ComponentModel.Category("Panel")
		]
		public Color BorderPanel 
		{
			get { return borderPanel; }
			set { borderPanel = value; }
		}

		/// <summary>
		/// Stored and read back under the text key bkItem.
		/// </summary>
		[
		System.ComponentModel.Category("Item")
		]
		public Color BackgroundItem 
		{
			get { return backgroundItem; }
			set { backgroundItem = value; }
		}

		[
		System.ComponentModel.Category("Item")
		]
		public Color BorderItem 
		{
			get { return borderItem; }
			set { borderItem = value; }
		}


		/// <summary>
		/// None of the text colors is touched by ModifyColor; each theme assigns them directly.
		/// </summary>
		[
		System.ComponentModel.Category("Text color")
		]
		public Color ClrFontHeader 
		{
			get { return clrFontHeader; }
			set { clrFontHeader = value; }
		}

		[
		System.ComponentModel.Category("Text color")
		]
		public Color ClrFontItemNormal 
		{
			get { return clrFontItemNormal; }
			set { clrFontItemNormal = value; }
		}

		[
		System.ComponentModel.Category("Text color")
		]
		public Color ClrFontItemHover 
		{
			get { return clrFontItemHover; }
			set { clrFontItemHover = value; }
		}
		[
		System.ComponentModel.Category("Text color")
		]
		public Color ClrFontItemDisabled 
		{
			get { return clrFontItemDisabled; }
			set { clrFontItemDisabled = value; }
		}
		[
		System.ComponentModel.Category("Text color")
		]
		public Color ClrFontButtonNormal 
		{
			get { return clrFontButtonNormal; }
			set { clrFontButtonNormal = value; }
		}

		[
		System.ComponentModel.Category("Text color")
		]
		public Color ClrFontButtonHover 
		{
			get { return clrFontButtonHover; }
			set { clrFontButtonHover = value; }
		}

		[
		System.ComponentModel.Category("Text color")
		]
		public Color ClrFontButtonSelected 
		{
			get { return clrFontButtonSelected; }
			set { clrFontButtonSelected = value; }
		}
		#endregion
	}
}

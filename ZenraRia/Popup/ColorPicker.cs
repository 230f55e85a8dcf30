/*
 * Shows a grid of 40 colour swatches, a disabled preview swatch and a button that opens a full
 * colour dialog, all built in InitializeComponent. A swatch click or an OK from the dialog stores
 * the colour, shows it in the preview, notifies OnSelectedColor listeners and then closes the
 * parent Popup. A cancelled dialog changes nothing. SelectedColor lets a client read the last
 * pick, or preset one without raising the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraRia.Popup
{
	/// <summary>
	/// Color Picker class is used as popup content for Popup class for picking up the color as user wants
	/// </summary>
	public class ColorPicker : UserControl
	{
		#region " Private variables "

		private System.ComponentModel.IContainer components;
		private ColorPickerItem cpi0;
		private ColorPickerItem cpi1;
		private ColorPickerItem cpi2;
		private ColorPickerItem cpi3;
		private ColorPickerItem cpi4;
		private ColorPickerItem cpi5;
		private ColorPickerItem cpi13;
		private ColorPickerItem cpi12;
		private ColorPickerItem cpi11;
		private ColorPickerItem cpi10;
		private ColorPickerItem cpi9;
		private ColorPickerItem cpi8;
		private ColorPickerItem cpi21;
		private ColorPickerItem cpi20;
		private ColorPickerItem cpi19;
		private ColorPickerItem cpi18;
		private ColorPickerItem cpi17;
		private ColorPickerItem cpi16;
		private ColorPickerItem cpi29;
		private ColorPickerItem cpi28;
		private ColorPickerItem cpi27;
		private ColorPickerItem cpi26;
		private ColorPickerItem cpi25;
		private ColorPickerItem cpi24;
		private ColorPickerItem cpi37;
		private ColorPickerItem cpi36;
		private ColorPickerItem cpi35;
		private ColorPickerItem cpi34;
		private ColorPickerItem cpi33;
		private ColorPickerItem cpi32;
		private Button btnMoreColors;
		private ColorPickerItem cpi39;
		private ColorPickerItem cpi38;
		private ColorPickerItem cpi31;
		private ColorPickerItem cpi30;
		private ColorPickerItem cpi23;
		private ColorPickerItem cpi22;
		private ColorPickerItem cpi15;
		private ColorPickerItem cpi14;
		private ColorPickerItem cpi7;
		private ColorPickerItem cpi6;
		/// <summary>
		/// Disabled, so it only previews the choice and cannot itself be clicked.
		/// </summary>
		private ColorPickerItem clrPickSelectedColor;
		private ColorDialog colorDialog1;

		#endregion
		
		#region " Handle component to dispose off when done with "

		/// <summary>
		/// Dispose all the resources used on Dispose event (dispose all the resources used by this instance of color picker)
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if( ( components != null ) ) 
					components.Dispose();
			}
			
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// Swatch n sits at column n % 8 and row n / 8 on a 22-pixel pitch, with its TabIndex equal
		/// to n. For example, cpi13 is at x = 2 + 22 * 5 = 112 and y = 2 + 22 * 1 = 24. The preview
		/// and the button share the row at y = 117 below the grid.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnMoreColors = new System.Windows.Forms.Button();
			this.clrPickSelectedColor = new ZenraRia.Popup.ColorPickerItem();
			this.cpi39 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi38 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi31 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi30 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi23 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi22 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi15 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi14 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi7 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi6 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi37 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi36 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi35 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi34 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi33 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi32 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi29 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi28 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi27 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi26 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi25 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi24 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi21 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi20 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi19 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi18 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi17 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi16 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi13 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi12 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi11 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi10 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi9 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi8 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi5 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi4 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi3 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi2 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi1 = new ZenraRia.Popup.ColorPickerItem();
			this.cpi0 = new ZenraRia.Popup.ColorPickerItem();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// btnMoreColors
			// 
			this.btnMoreColors.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnMoreColors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMoreColors.Location = new System.Drawing.Point(33, 117);
			this.btnMoreColors.Name = "btnMoreColors";
			this.btnMoreColors.Size = new System.Drawing.Size(137, 23);
			this.btnMoreColors.TabIndex = 40;
			this.btnMoreColors.Text = "Więcej kolorów...";
			this.btnMoreColors.UseVisualStyleBackColor = true;
			this.btnMoreColors.Click += new System.EventHandler(this.btnMoreColors_Click);
			// 
			// clrPickSelectedColor
			// 
			this.clrPickSelectedColor.Enabled = false;
			this.clrPickSelectedColor.Location = new System.Drawing.Point(2, 117);
			this.clrPickSelectedColor.MaximumSize = new System.Drawing.Size(22, 22);
			this.clrPickSelectedColor.MinimumSize = new System.Drawing.Size(22, 22);
			this.clrPickSelectedColor.Name = "clrPickSelectedColor";
			this.clrPickSelectedColor.Size = new System.Drawing.Size(22, 22);
			this.clrPickSelectedColor.TabIndex = 41;
			this.clrPickSelectedColor.TabStop = false;
			// 
			// cpi39
			// 
			this.cpi39.ForeColor = System.Drawing.Color.White;
			this.cpi39.Location = new System.Drawing.Point(156, 90);
			this.cpi39.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi39.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi39.Name = "cpi39";
			this.cpi39.Size = new System.Drawing.Size(22, 22);
			this.cpi39.TabIndex = 39;
			this.cpi39.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi38
			// 
			this.cpi38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
			this.cpi38.Location = new System.Drawing.Point(134, 90);
			this.cpi38.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi38.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi38.Name = "cpi38";
			this.cpi38.Size = new System.Drawing.Size(22, 22);
			this.cpi38.TabIndex = 38;
			this.cpi38.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi31
			// 
			this.cpi31.ForeColor = System.Drawing.Color.Silver;
			this.cpi31.Location = new System.Drawing.Point(156, 68);
			this.cpi31.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi31.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi31.Name = "cpi31";
			this.cpi31.Size = new System.Drawing.Size(22, 22);
			this.cpi31.TabIndex = 31;
			this.cpi31.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi30
			// 
			this.cpi30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.cpi30.Location = new System.Drawing.Point(134, 68);
			this.cpi30.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi30.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi30.Name = "cpi30";
			this.cpi30.Size = new System.Drawing.Size(22, 22);
			this.cpi30.TabIndex = 30;
			this.cpi30.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi23
			// 
			this.cpi23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
			this.cpi23.Location = new System.Drawing.Point(156, 46);
			this.cpi23.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi23.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi23.Name = "cpi23";
			this.cpi23.Size = new System.Drawing.Size(22, 22);
			this.cpi23.TabIndex = 23;
			this.cpi23.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi22
			// 
			this.cpi22.ForeColor = System.Drawing.Color.Purple;
			this.cpi22.Location = new System.Drawing.Point(134, 46);
			this.cpi22.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi22.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi22.Name = "cpi22";
			this.cpi22.Size = new System.Drawing.Size(22, 22);
			this.cpi22.TabIndex = 22;
			this.cpi22.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi15
			// 
			this.cpi15.ForeColor = System.Drawing.Color.Gray;
			this.cpi15.Location = new System.Drawing.Point(156, 24);
			this.cpi15.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi15.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi15.Name = "cpi15";
			this.cpi15.Size = new System.Drawing.Size(22, 22);
			this.cpi15.TabIndex = 15;
			this.cpi15.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi14
			// 
			this.cpi14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
			this.cpi14.Location = new System.Drawing.Point(134, 24);
			this.cpi14.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi14.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi14.Name = "cpi14";
			this.cpi14.Size = new System.Drawing.Size(22, 22);
			this.cpi14.TabIndex = 14;
			this.cpi14.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi7
			// 
			this.cpi7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.cpi7.Location = new System.Drawing.Point(156, 2);
			this.cpi7.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi7.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi7.Name = "cpi7";
			this.cpi7.Size = new System.Drawing.Size(22, 22);
			this.cpi7.TabIndex = 7;
			this.cpi7.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi6
			// 
			this.cpi6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
			this.cpi6.Location = new System.Drawing.Point(134, 2);
			this.cpi6.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi6.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi6.Name = "cpi6";
			this.cpi6.Size = new System.Drawing.Size(22, 22);
			this.cpi6.TabIndex = 6;
			this.cpi6.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi37
			// 
			this.cpi37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.cpi37.Location = new System.Drawing.Point(112, 90);
			this.cpi37.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi37.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi37.Name = "cpi37";
			this.cpi37.Size = new System.Drawing.Size(22, 22);
			this.cpi37.TabIndex = 37;
			this.cpi37.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi36
			// 
			this.cpi36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.cpi36.Location = new System.Drawing.Point(90, 90);
			this.cpi36.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi36.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi36.Name = "cpi36";
			this.cpi36.Size = new System.Drawing.Size(22, 22);
			this.cpi36.TabIndex = 36;
			this.cpi36.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi35
			// 
			this.cpi35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
			this.cpi35.Location = new System.Drawing.Point(68, 90);
			this.cpi35.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi35.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi35.Name = "cpi35";
			this.cpi35.Size = new System.Drawing.Size(22, 22);
			this.cpi35.TabIndex = 35;
			this.cpi35.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi34
			// 
			this.cpi34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
			this.cpi34.Location = new System.Drawing.Point(46, 90);
			this.cpi34.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi34.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi34.Name = "cpi34";
			this.cpi34.Size = new System.Drawing.Size(22, 22);
			this.cpi34.TabIndex = 34;
			this.cpi34.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi33
			// 
			this.cpi33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(153)))));
			this.cpi33.Location = new System.Drawing.Point(24, 90);
			this.cpi33.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi33.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi33.Name = "cpi33";
			this.cpi33.Size = new System.Drawing.Size(22, 22);
			this.cpi33.TabIndex = 33;
			this.cpi33.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi32
			// 
			this.cpi32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
			this.cpi32.Location = new System.Drawing.Point(2, 90);
			this.cpi32.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi32.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi32.Name = "cpi32";
			this.cpi32.Size = new System.Drawing.Size(22, 22);
			this.cpi32.TabIndex = 32;
			this.cpi32.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi29
			// 
			this.cpi29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.cpi29.Location = new System.Drawing.Point(112, 68);
			this.cpi29.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi29.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi29.Name = "cpi29";
			this.cpi29.Size = new System.Drawing.Size(22, 22);
			this.cpi29.TabIndex = 29;
			this.cpi29.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi28
			// 
			this.cpi28.ForeColor = System.Drawing.Color.Cyan;
			this.cpi28.Location = new System.Drawing.Point(90, 68);
			this.cpi28.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi28.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi28.Name = "cpi28";
			this.cpi28.Size = new System.Drawing.Size(22, 22);
			this.cpi28.TabIndex = 28;
			this.cpi28.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi27
			// 
			this.cpi27.ForeColor = System.Drawing.Color.Lime;
			this.cpi27.Location = new System.Drawing.Point(68, 68);
			this.cpi27.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi27.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi27.Name = "cpi27";
			this.cpi27.Size = new System.Drawing.Size(22, 22);
			this.cpi27.TabIndex = 27;
			this.cpi27.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi26
			// 
			this.cpi26.ForeColor = System.Drawing.Color.Yellow;
			this.cpi26.Location = new System.Drawing.Point(46, 68);
			this.cpi26.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi26.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi26.Name = "cpi26";
			this.cpi26.Size = new System.Drawing.Size(22, 22);
			this.cpi26.TabIndex = 26;
			this.cpi26.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi25
			// 
			this.cpi25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
			this.cpi25.Location = new System.Drawing.Point(24, 68);
			this.cpi25.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi25.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi25.Name = "cpi25";
			this.cpi25.Size = new System.Drawing.Size(22, 22);
			this.cpi25.TabIndex = 25;
			this.cpi25.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi24
			// 
			this.cpi24.ForeColor = System.Drawing.Color.Fuchsia;
			this.cpi24.Location = new System.Drawing.Point(2, 68);
			this.cpi24.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi24.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi24.Name = "cpi24";
			this.cpi24.Size = new System.Drawing.Size(22, 22);
			this.cpi24.TabIndex = 24;
			this.cpi24.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi21
			// 
			this.cpi21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
			this.cpi21.Location = new System.Drawing.Point(112, 46);
			this.cpi21.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi21.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi21.Name = "cpi21";
			this.cpi21.Size = new System.Drawing.Size(22, 22);
			this.cpi21.TabIndex = 21;
			this.cpi21.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi20
			// 
			this.cpi20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.cpi20.Location = new System.Drawing.Point(90, 46);
			this.cpi20.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi20.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi20.Name = "cpi20";
			this.cpi20.Size = new System.Drawing.Size(22, 22);
			this.cpi20.TabIndex = 20;
			this.cpi20.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi19
			// 
			this.cpi19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
			this.cpi19.Location = new System.Drawing.Point(68, 46);
			this.cpi19.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi19.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi19.Name = "cpi19";
			this.cpi19.Size = new System.Drawing.Size(22, 22);
			this.cpi19.TabIndex = 19;
			this.cpi19.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi18
			// 
			this.cpi18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
			this.cpi18.Location = new System.Drawing.Point(46, 46);
			this.cpi18.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi18.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi18.Name = "cpi18";
			this.cpi18.Size = new System.Drawing.Size(22, 22);
			this.cpi18.TabIndex = 18;
			this.cpi18.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi17
			// 
			this.cpi17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
			this.cpi17.Location = new System.Drawing.Point(24, 46);
			this.cpi17.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi17.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi17.Name = "cpi17";
			this.cpi17.Size = new System.Drawing.Size(22, 22);
			this.cpi17.TabIndex = 17;
			this.cpi17.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi16
			// 
			this.cpi16.ForeColor = System.Drawing.Color.Red;
			this.cpi16.Location = new System.Drawing.Point(2, 46);
			this.cpi16.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi16.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi16.Name = "cpi16";
			this.cpi16.Size = new System.Drawing.Size(22, 22);
			this.cpi16.TabIndex = 16;
			this.cpi16.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi13
			// 
			this.cpi13.ForeColor = System.Drawing.Color.Blue;
			this.cpi13.Location = new System.Drawing.Point(112, 24);
			this.cpi13.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi13.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi13.Name = "cpi13";
			this.cpi13.Size = new System.Drawing.Size(22, 22);
			this.cpi13.TabIndex = 13;
			this.cpi13.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi12
			// 
			this.cpi12.ForeColor = System.Drawing.Color.Teal;
			this.cpi12.Location = new System.Drawing.Point(90, 24);
			this.cpi12.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi12.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi12.Name = "cpi12";
			this.cpi12.Size = new System.Drawing.Size(22, 22);
			this.cpi12.TabIndex = 12;
			this.cpi12.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi11
			// 
			this.cpi11.ForeColor = System.Drawing.Color.Green;
			this.cpi11.Location = new System.Drawing.Point(68, 24);
			this.cpi11.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi11.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi11.Name = "cpi11";
			this.cpi11.Size = new System.Drawing.Size(22, 22);
			this.cpi11.TabIndex = 11;
			this.cpi11.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi10
			// 
			this.cpi10.ForeColor = System.Drawing.Color.Olive;
			this.cpi10.Location = new System.Drawing.Point(46, 24);
			this.cpi10.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi10.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi10.Name = "cpi10";
			this.cpi10.Size = new System.Drawing.Size(22, 22);
			this.cpi10.TabIndex = 10;
			this.cpi10.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi9
			// 
			this.cpi9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.cpi9.Location = new System.Drawing.Point(24, 24);
			this.cpi9.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi9.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi9.Name = "cpi9";
			this.cpi9.Size = new System.Drawing.Size(22, 22);
			this.cpi9.TabIndex = 9;
			this.cpi9.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi8
			// 
			this.cpi8.ForeColor = System.Drawing.Color.Maroon;
			this.cpi8.Location = new System.Drawing.Point(2, 24);
			this.cpi8.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi8.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi8.Name = "cpi8";
			this.cpi8.Size = new System.Drawing.Size(22, 22);
			this.cpi8.TabIndex = 8;
			this.cpi8.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi5
			// 
			this.cpi5.ForeColor = System.Drawing.Color.Navy;
			this.cpi5.Location = new System.Drawing.Point(112, 2);
			this.cpi5.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi5.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi5.Name = "cpi5";
			this.cpi5.Size = new System.Drawing.Size(22, 22);
			this.cpi5.TabIndex = 5;
			this.cpi5.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi4
			// 
			this.cpi4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.cpi4.Location = new System.Drawing.Point(90, 2);
			this.cpi4.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi4.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi4.Name = "cpi4";
			this.cpi4.Size = new System.Drawing.Size(22, 22);
			this.cpi4.TabIndex = 4;
			this.cpi4.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi3
			// 
			this.cpi3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
			this.cpi3.Location = new System.Drawing.Point(68, 2);
			this.cpi3.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi3.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi3.Name = "cpi3";
			this.cpi3.Size = new System.Drawing.Size(22, 22);
			this.cpi3.TabIndex = 3;
			this.cpi3.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi2
			// 
			this.cpi2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
			this.cpi2.Location = new System.Drawing.Point(46, 2);
			this.cpi2.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi2.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi2.Name = "cpi2";
			this.cpi2.Size = new System.Drawing.Size(22, 22);
			this.cpi2.TabIndex = 2;
			this.cpi2.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi1
			// 
			this.cpi1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
			this.cpi1.Location = new System.Drawing.Point(24, 2);
			this.cpi1.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi1.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi1.Name = "cpi1";
			this.cpi1.Size = new System.Drawing.Size(22, 22);
			this.cpi1.TabIndex = 1;
			this.cpi1.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// cpi0
			// 
			this.cpi0.Location = new System.Drawing.Point(2, 2);
			this.cpi0.MaximumSize = new System.Drawing.Size(22, 22);
			this.cpi0.MinimumSize = new System.Drawing.Size(22, 22);
			this.cpi0.Name = "cpi0";
			this.cpi0.Size = new System.Drawing.Size(22, 22);
			this.cpi0.TabIndex = 0;
			this.cpi0.Click += new System.EventHandler(this.ClickOnColorItem);
			// 
			// ColorPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.clrPickSelectedColor);
			this.Controls.Add(this.cpi39);
			this.Controls.Add(this.cpi38);
			this.Controls.Add(this.cpi31);
			this.Controls.Add(this.cpi30);
			this.Controls.Add(this.cpi23);
			this.Controls.Add(this.cpi22);
			this.Controls.Add(this.cpi15);
			this.Controls.Add(this.cpi14);
			this.Controls.Add(this.cpi7);
			this.Controls.Add(this.cpi6);
			this.Controls.Add(this.btnMoreColors);
			this.Controls.Add(this.cpi37);
			this.Controls.Add(this.cpi36);
			this.Controls.Add(this.cpi35);
			this.Controls.Add(this.cpi34);
			this.Controls.Add(this.cpi33);
			this.Controls.Add(this.cpi32);
			this.Controls.Add(this.cpi29);
			this.Controls.Add(this.cpi28);
			this.Controls.Add(this.cpi27);
			this.Controls.Add(this.cpi26);
			this.Controls.Add(this.cpi25);
			this.Controls.Add(this.cpi24);
			this.Controls.Add(this.cpi21);
			this.Controls.Add(this.cpi20);
			this.Controls.Add(this.cpi19);
			this.Controls.Add(this.cpi18);
			this.Controls.Add(this.cpi17);
			this.Controls.Add(this.cpi16);
			this.Controls.Add(this.cpi13);
			this.Controls.Add(this.cpi12);
			this.Controls.Add(this.cpi11);
			this.Controls.Add(this.cpi10);
			this.Controls.Add(this.cpi9);
			this.Controls.Add(this.cpi8);
			this.Controls.Add(this.cpi5);
			this.Controls.Add(this.cpi4);
			this.Controls.Add(this.cpi3);
			this.Controls.Add(this.cpi2);
			this.Controls.Add(this.cpi1);
			this.Controls.Add(this.cpi0);
			this.Name = "ColorPicker";
			this.Size = new System.Drawing.Size(183, 149);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Listeners receive only the chosen colour, with no sender.
		/// </summary>
		public delegate void ColorEventHandler(Color color);
		/// <summary>
		/// Black until the client sets a colour or the user picks one.
		/// </summary>
		private Color color = Color.Black;
		/// <summary>
		/// Holds the combined OnSelectedColor handlers. It is null while none are attached, so both
		/// pick paths test it before invoking.
		/// </summary>
		private ColorEventHandler i;

		/// <summary>
		/// This event will be called on Selecting a color: can be capture by Client
		/// </summary>
		public event ColorEventHandler OnSelectedColor
		{
			// Combine with a null field yields just the new handler, so the first subscription
			// needs no special case.
			add	{i = (ColorEventHandler) System.Delegate.Combine(i, value);}
			// Removing the last handler returns null, which puts the field back to its
			// unsubscribed state.
			remove	{i = (ColorEventHandler) System.Delegate.Remove(i, value);}
		}

		/// <summary>
		/// Initializing the component
		/// </summary>
		public ColorPicker()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Overloaded :Buttom's Text can be changed by Client while passing the string as parameter
		/// </summary>
		public ColorPicker(string moreColorsTxt)
		{
			this.InitializeComponent();
			// This must follow InitializeComponent, which would otherwise overwrite the text.
			btnMoreColors.Text = moreColorsTxt;
		}

		private void ClickOnColorItem(object sender, EventArgs e)
		{
			// Only the palette swatches are wired to this handler, and each swatch's ForeColor is
			// the colour it offers.
			color = (sender as ColorPickerItem).ForeColor ;
			clrPickSelectedColor.ForeColor = color;
			if (i != null)
			{
				// Listeners run before the popup closes, so they still see this control inside its
				// parent.
				i.Invoke(color);
			}
			(this.Parent as Popup).Close();
		}

		/// <summary>
		/// Generate colors by the user using Color dialog and if colour has been selected then clos the popup window calling its instance
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMoreColors_Click(object sender, EventArgs e)
		{
			// The dialog is created once and reused, so its custom colours persist between
			// openings.
			if (this.clrDlg == null)
			{
				this.clrDlg = new ColorDialog();
				this.clrDlg.AllowFullOpen = true;
				this.clrDlg.FullOpen = true;
				this.clrDlg.AnyColor = true;
			}

			// The dialog opens on the colour currently shown, so a value set through SelectedColor
			// seeds it.
			this.clrDlg.Color = this.clrPickSelectedColor.ForeColor;

			// Cancelling leaves the colour, the listeners and the popup untouched.
			if (this.clrDlg.ShowDialog() != DialogResult.OK)
				return;

			// The dialog result follows the same path as a swatch click: store, preview, notify,
			// close.
			this.color = this.clrDlg.Color;
			this.clrPickSelectedColor.ForeColor = color;
			if (i != null)
			{
				i.Invoke(color);
			}
			(this.Parent as Popup).Close();
		}

		/// <summary>
		/// Returns the last picked or assigned colour, which starts as Black.
		/// </summary>
		public Color SelectedColor
		{
			get { return this.color; }
			// Setting the colour here updates the preview but never raises OnSelectedColor; only a
			// user pick does.
			set { this.color = value; this.clrPickSelectedColor.ForeColor = value; }
		}

		private ColorDialog clrDlg;

	}
}

/*
 * Builds the picker's layout: six LinePickerItem rows, one per dash style from Solid to Custom,
 * stacked in a bordered control of fixed size. Each row's click goes to the shared handler, which
 * copies that style into the picker's pen, raises OnSelectedLine and closes the parent popup.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
namespace ZenraRia.Popup
{
	public partial class LinePicker : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private ZenraRia.Popup.LinePickerItem linePickerItem1;
		private ZenraRia.Popup.LinePickerItem linePickerItem2;
		private ZenraRia.Popup.LinePickerItem linePickerItem3;
		private ZenraRia.Popup.LinePickerItem linePickerItem4;
		private ZenraRia.Popup.LinePickerItem linePickerItem5;
		private ZenraRia.Popup.LinePickerItem linePickerItem6;

		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region 구성 요소 디자이너에서 생성한 코드
		/// <summary>
		/// Six 140x22 items stack 22 px apart from y=2, so the last ends at 134, inside the
		/// 138-high control. Every Click goes to OnLineClick.
		/// </summary>
		private void InitializeComponent()
		{
			this.linePickerItem6 = new ZenraRia.Popup.LinePickerItem();
			this.linePickerItem5 = new ZenraRia.Popup.LinePickerItem();
			this.linePickerItem4 = new ZenraRia.Popup.LinePickerItem();
			this.linePickerItem3 = new ZenraRia.Popup.LinePickerItem();
			this.linePickerItem2 = new ZenraRia.Popup.LinePickerItem();
			this.linePickerItem1 = new ZenraRia.Popup.LinePickerItem();
			this.SuspendLayout();
			// 
			// linePickerItem6
			// 
			this.linePickerItem6.Location = new System.Drawing.Point(2, 112);
			this.linePickerItem6.Name = "linePickerItem6";
			this.linePickerItem6.PenStyle = System.Drawing.Drawing2D.DashStyle.Custom;
			this.linePickerItem6.Size = new System.Drawing.Size(140, 22);
			this.linePickerItem6.TabIndex = 5;
			this.linePickerItem6.Click += new System.EventHandler(this.OnLineClick);
			// 
			// linePickerItem5
			// 
			this.linePickerItem5.Location = new System.Drawing.Point(2, 90);
			this.linePickerItem5.Name = "linePickerItem5";
			this.linePickerItem5.PenStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
			this.linePickerItem5.Size = new System.Drawing.Size(140, 22);
			this.linePickerItem5.TabIndex = 4;
			this.linePickerItem5.Click += new System.EventHandler(this.OnLineClick);
			// 
			// linePickerItem4
			// 
			this.linePickerItem4.Location = new System.Drawing.Point(2, 68);
			this.linePickerItem4.Name = "linePickerItem4";
			this.linePickerItem4.PenStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
			this.linePickerItem4.Size = new System.Drawing.Size(140, 22);
			this.linePickerItem4.TabIndex = 3;
			this.linePickerItem4.Click += new System.EventHandler(this.OnLineClick);
			// 
			// linePickerItem3
			// 
			this.linePickerItem3.Location = new System.Drawing.Point(2, 46);
			this.linePickerItem3.Name = "linePickerItem3";
			this.linePickerItem3.PenStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.linePickerItem3.Size = new System.Drawing.Size(140, 22);
			this.linePickerItem3.TabIndex = 2;
			this.linePickerItem3.Click += new System.EventHandler(this.OnLineClick);
			// 
			// linePickerItem2
			// 
			this.linePickerItem2.Location = new System.Drawing.Point(2, 24);
			this.linePickerItem2.Name = "linePickerItem2";
			this.linePickerItem2.PenStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.linePickerItem2.Size = new System.Drawing.Size(140, 22);
			this.linePickerItem2.TabIndex = 1;
			this.linePickerItem2.Click += new System.EventHandler(this.OnLineClick);
			// 
			// linePickerItem1
			// 
			this.linePickerItem1.Location = new System.Drawing.Point(2, 2);
			this.linePickerItem1.Name = "linePickerItem1";
			this.linePickerItem1.PenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.linePickerItem1.Size = new System.Drawing.Size(140, 22);
			this.linePickerItem1.TabIndex = 0;
			this.linePickerItem1.Click += new System.EventHandler(this.OnLineClick);
			// 
			// LinePicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.linePickerItem6);
			this.Controls.Add(this.linePickerItem5);
			this.Controls.Add(this.linePickerItem4);
			this.Controls.Add(this.linePickerItem3);
			this.Controls.Add(this.linePickerItem2);
			this.Controls.Add(this.linePickerItem1);
			this.Name = "LinePicker";
			this.Size = new System.Drawing.Size(146, 138);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

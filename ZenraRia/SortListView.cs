using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
namespace ZenraRia
{
	public class SortListView : System.Windows.Forms.ListView
	{

		/// <summary>
		/// List of Non-sortable columns.
		/// </summary>
		private List<int> UnSortableColumns = new List<int>();

		public delegate void AfterSortEventHandler(object sender);
		[Category("Sort event")]
		public event AfterSortEventHandler AfterSortEvent;

		private ListViewColumnSorter lvwColumnSorter;
		private System.Windows.Forms.HorizontalAlignment? sortedColumnAlignment;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imgListDelta;

		public SortListView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			lvwColumnSorter = new ListViewColumnSorter();
			// The sorter must be assigned before any call to Sort so that column clicks use its
			// column and order.
			this.ListViewItemSorter = lvwColumnSorter;
		}

		public SortListView(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			lvwColumnSorter = new ListViewColumnSorter();
			this.ListViewItemSorter = lvwColumnSorter;

		}

		/// <summary>
		/// Add a non-sortable Column
		/// </summary>
		public void AddUnSortableColumn(int nColumn) {
			// Duplicates are allowed; ClearUnSortableColumn removes them all at once.
			UnSortableColumns.Add(nColumn);
		}

		/// <summary>
		/// Clear the list of non-sortable column
		/// </summary>
		public void ClearUnSortableColumn() {
			UnSortableColumns.Clear();
		}

		public int[] GetUnsortedColumns() {
			return UnSortableColumns.ToArray();
		}

		public void AddNumericColumn(int nColumn) {
			lvwColumnSorter.AddNumericColumn(nColumn);
		}

		public void RemoveNumericColumn(int nColumn) {
			lvwColumnSorter.RemoveNumericColumn(nColumn);
		}

		public void ClearNumericColumns() {
			lvwColumnSorter.ClearNumericColumns();
		}

		private void SortListView_ColumnClick(object sender,
		  System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Do not sort Unsortable columns
			if(UnSortableColumns.Contains(e.Column)) {
				// Returning here leaves the sort column, order and header arrow exactly as they
				// were.
				return;
			}

			// Determine if clicked column is already the column that is 
			// being sorted.
			if (e.Column == lvwColumnSorter.SortColumn)
			{
				// Reverse the current sort direction for this column.
				lvwColumnSorter.Order = lvwColumnSorter.Order == SortOrder.Ascending ? 
				  SortOrder.Descending : SortOrder.Ascending;
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.

				// Remove the header image of the previously sorted column
				RemoveHeaderImage(this.Columns[lvwColumnSorter.SortColumn]);
				// Restores the alignment saved when this column became the sort column (column 0,
				// sorted first, saved none); changing the header format can reset it, so it is put
				// back before the column is released.
				this.Columns[lvwColumnSorter.SortColumn].TextAlign = sortedColumnAlignment ?? this.Columns[lvwColumnSorter.SortColumn].TextAlign;
				
				// Set the new one
				lvwColumnSorter.SortColumn = e.Column;
				lvwColumnSorter.Order = SortOrder.Ascending;

				// Store alignement
				sortedColumnAlignment = this.Columns[lvwColumnSorter.SortColumn].TextAlign;

			}

			// The cursor is set back only after the sort, the header update and the handlers of
			// AfterSortEvent have finished; an exception in any of them leaves the wait cursor
			// showing.
			this.Cursor = Cursors.WaitCursor;

			// Perform the sort with these new sort options.
			this.Sort();

			// Set image header
			SetHeaderImage_New(this.Columns[e.Column], lvwColumnSorter.Order);

			// Trigger After Sort Event
			if(AfterSortEvent != null)
				AfterSortEvent(this);

			this.Cursor = Cursors.Default;

		}

		private void SetHeaderImage_New(ColumnHeader ch, SortOrder order)
		{
			IntPtr h;

			// Get Header Control
			h = Win32.SendMessage(ch.ListView.Handle, Win32.LVM_GETHEADER,
				IntPtr.Zero,IntPtr.Zero);

			Win32.HDITEM hditem;

			// Header image modification message
			hditem = new Win32.HDITEM();
			hditem.mask = Win32.HDI_IMAGE | Win32.HDI_FORMAT;
			// HDF_SORTDOWN/HDF_SORTUP make the header draw the system sort arrow, so no image list
			// is needed here; the fmt value replaces the whole format, so alignment flags set
			// earlier on this header item are not kept.
			hditem.fmt = Win32.HDF_STRING | Win32.HDF_BITMAP_ON_RIGHT |
				(order == SortOrder.Descending ? Win32.HDF_SORTDOWN : Win32.HDF_SORTUP);
			Win32.SendMessage(h, Win32.HDM_SETITEM, 
				new System.IntPtr(ch.Index),ref hditem );
			

		}

		private void SetHeaderImageList(ImageList il) {
			IntPtr h;

			// Get Header Control
			h = Win32.SendMessage(this.Handle, Win32.LVM_GETHEADER,
				IntPtr.Zero,IntPtr.Zero);

			Win32.SendMessage(h, Win32.HDM_SETIMAGELIST, 
				IntPtr.Zero, il.Handle);
		}

		private void SetHeaderImage(ColumnHeader ch, int imageIndex)
		{
			IntPtr h;

			// Get Header Control
			h = Win32.SendMessage(ch.ListView.Handle, Win32.LVM_GETHEADER,
				IntPtr.Zero,IntPtr.Zero);

			Win32.HDITEM hditem;

			// Header image modification message
			hditem = new Win32.HDITEM();
			hditem.mask = Win32.HDI_IMAGE | Win32.HDI_FORMAT;
			hditem.fmt = Win32.HDF_IMAGE | Win32.HDF_STRING | Win32.HDF_BITMAP_ON_RIGHT;
			hditem.iImage = imageIndex;
			Win32.SendMessage(h, Win32.HDM_SETITEM, 
				new System.IntPtr(ch.Index),ref hditem );
		}

		private void RemoveHeaderImage(ColumnHeader ch)
		{
			IntPtr h;

			// Get Header Control
			h = Win32.SendMessage(ch.ListView.Handle, Win32.LVM_GETHEADER,
				IntPtr.Zero,IntPtr.Zero);

			Win32.HDITEM hditem;

			// Header image modification message
			hditem = new Win32.HDITEM();
			hditem.mask = Win32.HDI_FORMAT;
			// Only HDI_FORMAT is in the mask, so fmt becomes plain text with no arrow or image;
			// iImage is ignored.
			hditem.fmt |= Win32.HDF_STRING;
			Win32.SendMessage(h, Win32.HDM_SETITEM, 
				new System.IntPtr(ch.Index),ref hditem);

		}

		public string GetColumnOrderWidth() {
			string sOrder = "";

			foreach(ColumnHeader ch in Columns) {
				// Example: a column at index 2, shown third, 120 pixels wide gives "2^2^120|".
				sOrder += string.Format("{0}^{1}^{2}|",ch.Index, ch.DisplayIndex, ch.Width);
			}

			return sOrder;
		}

		public void SetColumnOrderWidth(string sOrder) {
			// Each column is written as "index^displayIndex^width|", so the string always ends in
			// '|' and Split yields one empty trailing entry. Three columns give four parts, which
			// is why the count check subtracts one.
			string[] columns = sOrder.Split('|');
			// Do not accept the settings if the number of columns differs
			if(Columns.Count != columns.Length -1)
				return;

			int index = -1;
			int displayIndex = -1;

			foreach(string col in columns) {
				try {
					string[] values = col.Split('^');
					// The empty trailing part and any malformed part are skipped; a part that
					// fails to parse or names a column out of range is dropped by the catch,
					// leaving that column as it was.
					if(values.Length != 3)
						continue;
					index = int.Parse(values[0]);
					displayIndex = int.Parse(values[1]);
					Columns[index].Width = int.Parse(values[2]);
					// Width is set before DisplayIndex, so a part whose display index fails still
					// keeps its new width.
					Columns[index].DisplayIndex = displayIndex;
				} catch { }	// Bad, bad idea
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortListView));
			this.imgListDelta = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// imgListDelta
			// 
			this.imgListDelta.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListDelta.ImageStream")));
			this.imgListDelta.TransparentColor = System.Drawing.Color.White;
			this.imgListDelta.Images.SetKeyName(0, "up.bmp");
			this.imgListDelta.Images.SetKeyName(1, "down.bmp");
			// 
			// SortListView
			// 
			this.FullRowSelect = true;
			this.HideSelection = false;
			this.View = System.Windows.Forms.View.Details;
			this.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SortListView_ColumnClick);
			this.ResumeLayout(false);

		}
		#endregion

	}
}

/*
 * Builds an accordion-style navigation bar out of a header strip, a fill panel, page buttons and
 * the items that belong to each page. Callers add pages and items, call Prepare to drop the two
 * design-time placeholders, then call ReDockGradCtrl to show the first page. Clicking a page
 * re-docks the panel: pages up to the clicked one stack at the top, that page's items follow, and
 * later pages sink to the bottom. Clicks on pages, items and the header are re-raised as this
 * control's own events, and the last clicked indices are kept. One shared NavStyle colours every
 * part, and RefreshColors pushes it out again.
 */
namespace ZenraRia.NavCtrl
{
//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

    public class NavCtrl : System.Windows.Forms.UserControl
    {
        /*--------------------------------------------------------------------------------*/
        /***********************************  EVENTS  *************************************/

        [Category("Nav Panel")]
        public event HeaderClickEventHandler HeaderClickEvent; 
        /// <summary>
        /// Event data for a page click; nIdx carries the page's Tag, which is the idx given to
        /// AddPage, not its position in the page list.
        /// </summary>
        public class PageClickEventArgs: System.EventArgs
        {
            public int nIdx;
            
            public PageClickEventArgs(int idx)
            {
                nIdx = idx; 
            }//PageClickEventArgs()
        }//class PageClickEventArgs
        [Category("Nav Panel")]
        public event PageClickEventHandler PageClickEvent;

        /// <summary>
        /// Event data for an item click; nIdxPage is the Tag of the page that was current when the
        /// item was clicked, not a value stored on the item.
        /// </summary>
        public class ItemClickEventArgs : System.EventArgs
        {
            public int nIdx;
            public int nIdxPage;

            public ItemClickEventArgs(int idx, int idxPage)
            {
                nIdx = idx;
                nIdxPage = idxPage;
            }//ItemClickEventArgs()
        }//class ItemClickEventArgs
        [Category("Nav Panel")]
        public event ItemClickEventHandler ItemClickEvent;

        public delegate void HeaderClickEventHandler(object sender,
            System.EventArgs ea);
        public delegate void PageClickEventHandler(object sender, 
            PageClickEventArgs fe);
        public delegate void ItemClickEventHandler(object sender, 
            ItemClickEventArgs fe);
        /*--------------------------------------------------------------------------------*/
        /*******************************  MEMBERS  ****************************************/
        const string strPageName = "grdCtrlPage";
        const string strLnkLabel = "lnkLabel";
        private NavStyle navStyle = new NavStyle();
        /// <summary>
        /// Pages in the order AddPage was called; this order decides which pages dock above and
        /// which dock below the selected one.
        /// </summary>
        private List<NavPage> listPages = new List<NavPage>();
        /// <summary>
        /// Items kept newest first, because AddItem inserts at index 0. Re-adding them during
        /// docking reverses this, so they show in the order they were added.
        /// </summary>
        private List<NavItem> listItems = new List<NavItem>();
        private bool bHasHeader = true;
        /// <summary>
        /// Holds the Tag of the current page; item clicks report it as their page index.
        /// </summary>
        private int nLastPageClicked;
        private int nLastItemClicked;
        /// <summary>
        /// Gradient given to pages created later by AddPage; pages that already exist keep their
        /// own mode.
        /// </summary>
        private LinearGradientMode lnmPageGradMode = LinearGradientMode.Vertical; 
        private System.ComponentModel.IContainer components;
        private NavPage navHeader;
        private NavPanel navMainPanel;
        private NavItem tmpItem;
        private NavPage tmpPage;
        /*--------------------------------------------------------------------------------*/
        /*******************************  METHODS  ****************************************/
        public NavCtrl()
        {
            InitializeComponent();
            // - Without this will not redraw correctly.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            // Applies the style now so the header and panel are coloured before any page exists.
            RefreshColors();            
        }//NavCtrl()

        /// <summary>
        /// Re-applies navStyle to the header, the panel and then the pages and items, invalidating
        /// each so it repaints. In the designer only the two placeholders exist, so only they are
        /// restyled there.
        /// </summary>
        public void RefreshColors()
        {
            if(navStyle == null)
                navStyle = new NavStyle();
            //-Header
            navHeader.PageStyle = navStyle;
            navHeader.Invalidate();
            //-Panel
            navMainPanel.PanelStyle = navStyle;
            navMainPanel.Invalidate();
            //-Pages
            if(DesignMode)
            {
                tmpPage.PageStyle = navStyle;
                tmpPage.Invalidate();
                tmpItem.ItemStyle = navStyle;
            }
            else
            {
                foreach(NavPage page in listPages)
                {
                    page.PageStyle = navStyle;
                    page.Invalidate();
                }
                foreach(NavItem item in listItems)
                {
                    item.ItemStyle = navStyle;
                    item.Invalidate();
                }
            }//else
            Invalidate();
        }//RefreshColors()

        /// <summary>
        /// Assigning a style restyles every part at once through RefreshColors; the getter creates
        /// a default style if it is null.
        /// </summary>
        [Category("Nav Colors")]
        public NavStyle NavColorsCtrl
        {
            get
            {
                if (navStyle == null)
                    navStyle = new NavStyle();
                return navStyle;
            }
            set
            {
                navStyle = value;
                RefreshColors();
            }
        }//NavColorsCtrl

        //-Panel properties
        [Category("Nav Panel")]
        public System.Drawing.Drawing2D.LinearGradientMode Gradien_Mode
        {
            get
            {
                return navMainPanel.Gradien_Mode;
            }
            set
            {
                if(value != navMainPanel.Gradien_Mode)
                {
                    navMainPanel.Gradien_Mode = value;
                    navMainPanel.Invalidate();
                }
            }
        }//Gradien_Mode
        [Category("Nav Panel")]
        public EnumBorderSide Border_Side
        {
            get
            {
                return navMainPanel.Border_Side;
            }
            set
            {
                if(value != navMainPanel.Border_Side)
                {
                    navMainPanel.Border_Side = value;
                    navMainPanel.Invalidate();
                }
            }
        }//Border_Side

        //-Header properties
        [Category("Nav Header")]
        public System.Drawing.ContentAlignment ImageAlignment
        {
            get
            {
                return navHeader.ImageAlignment;
            }
            set
            {
                navHeader.ImageAlignment = value;
            }
        }//ImageAlignment
        [Category("Nav Header")]
        public System.Drawing.Image HeaderImage
        {
            get
            {
                return navHeader.PageImage;
            }
            set
            {
                navHeader.PageImage = value;
            }
        }//HeaderImage

        /// <summary>
        /// Hides or shows the header and records whether ReDockGradCtrl should move it into the
        /// panel.
        /// </summary>
        [Category("Nav Header")]
        public bool DrawHeader
        {
            get
            {
                return bHasHeader;
            }
            set
            {
                if(value != bHasHeader)
                {
                    bHasHeader = value;
                    navHeader.Visible = bHasHeader;
                    Invalidate();
                }
            }//set
        }//DrawHeader
        [Category("Nav Header")]
        public string Header_Text
        {
            get
            {
                return navHeader.BtnText;
            }
            set
            {
                if(value != navHeader.BtnText)
                {
                    navHeader.BtnText = value;
                    navHeader.Invalidate();
                }
            }//set
        }//Header_Text
        [Category("Nav Header")]
        public System.Drawing.Drawing2D.LinearGradientMode HeadGradien_Mode
        {
            get
            {
                return navHeader.Gradien_Mode;
            }
            set
            {
                if(value != navHeader.Gradien_Mode)
                {
                    navHeader.Gradien_Mode = value;
                    navHeader.Invalidate();
                }
            }
        }//HeadGradien_Mode
        [Category("Nav Header")]
        public EnumBorderSide HeadBorder_Side
        {
            get
            {
                return navHeader.Border_Side;
            }
            set
            {
                if(value != navHeader.Border_Side)
                {
                    navHeader.Border_Side = value;
                    navHeader.Invalidate();
                }
            }
        }//HeadBorder_Side

        //-Page properties
        [Category("Nav Page")]
        public System.Drawing.Drawing2D.LinearGradientMode PageGradien_Mode
        {
            get
            {
                return lnmPageGradMode;
            }
            // Besides storing the mode for future pages, it updates the design-time placeholder
            // page so the change shows in the designer.
            set
            {
                if (value != lnmPageGradMode)
                {
                    lnmPageGradMode = value;
                    tmpPage.Gradien_Mode = lnmPageGradMode; 
                }
            }
        }//PageGradien_Mode

        /// <summary>
        /// Takes the placeholder page and item out of the panel so they do not stay docked among
        /// the real pages. Call it before the first ReDockGradCtrl.
        /// </summary>
        public void Prepare()
        {
            //-Prepare layout
            navMainPanel.Controls.Remove(tmpPage);
            navMainPanel.Controls.Remove(tmpItem);
        }//Prepare()   

		/// <summary>
		/// Creates a page button but does not add it to the panel; it appears only when
		/// ReDockGradCtrl docks it. The idx is stored in Tag and is what click handlers,
		/// SetActivePage and item PageIndex matching use.
		/// </summary>
		public void AddPage(string name, int idx)
		{
			// - Create the new page add it to the end of the list
			NavPage newpage = new NavPage();
			newpage.PageStyle = navStyle;
			newpage.Border_Side = EnumBorderSide.All;
			newpage.Dock = System.Windows.Forms.DockStyle.Top;
            newpage.Gradien_Mode = lnmPageGradMode;
			newpage.Location = new System.Drawing.Point(0, 0);
			newpage.Name = strPageName;
			newpage.Size = new System.Drawing.Size(232, 24);
			newpage.BtnText = name;
			newpage.TabIndex = 1;
            newpage.Tag = idx;
            newpage.Cursor = Cursors.Hand;
            newpage.TabStop = false; 
			newpage.Click += new EventHandler(navBtn_Click);
			// -  Add
			listPages.Add(newpage);               
		}//AddPage()

		/// <summary>
		/// Creates an item for the page whose Tag equals idxPage; it is placed into the panel only
		/// when that page is docked as current.
		/// </summary>
		public void AddItem(string strItem, int idx, int idxPage)
		{
			// - Create the new item add it to head of the list
			NavItem newitem = new NavItem();
			newitem.BackColor = System.Drawing.Color.Transparent;
			newitem.Cursor = System.Windows.Forms.Cursors.Hand;
			newitem.Dock = System.Windows.Forms.DockStyle.Top;
            newitem.EnableItem = true;
			newitem.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(53)), ((System.Byte)(71)), ((System.Byte)(105)));
			newitem.Location = new System.Drawing.Point(0, 78);
			newitem.Name = "outlookBarItemTemp";
			newitem.Size = new System.Drawing.Size(224, 14);
			newitem.TabIndex = 2;
			newitem.ItemText = strItem;
			newitem.ItemStyle = navStyle;
			newitem.Click += new EventHandler(item_Click);
			newitem.ItemIndex = idx;
			newitem.PageIndex = idxPage; 
			// -  Add
			listItems.Insert(0, newitem);
		}//AddItem()

		/// <summary>
		/// Records the clicked page's Tag, re-docks around that page and raises PageClickEvent with
		/// the Tag.
		/// </summary>
		private void navBtn_Click( object sender, System.EventArgs e )
		{
            NavPage pg = (sender as NavPage);
            nLastPageClicked = (int)pg.Tag; 
			ReDockGradCtrl( pg );
			// - Firing event here
			if (PageClickEvent != null)
			    PageClickEvent(this, new PageClickEventArgs(nLastPageClicked));
		}//navBtn_Click()

        /// <summary>
        /// Raises ItemClickEvent with the item's own index and the Tag of the page that is current.
        /// </summary>
        private void item_Click(object sender, System.EventArgs e)
        {
            NavItem itm = (sender as NavItem);
            nLastItemClicked = itm.ItemIndex;
             // - Firing event here
            if (ItemClickEvent != null)
                ItemClickEvent(this, new ItemClickEventArgs(nLastItemClicked, nLastPageClicked));
        }//item_Click()

        private void navHeader_Click(object sender, EventArgs e)
        {
            if (HeaderClickEvent != null)
                HeaderClickEvent(this, e);
        }//navHeader_Click()

        /// <summary>
        /// Selects the first page added, so it is the entry point after adding pages; with no pages
        /// it does nothing.
        /// </summary>
        public void ReDockGradCtrl()
        {
            if (listPages.Count > 0)
            {
                NavPage pg = listPages[0];
                nLastPageClicked = (int)pg.Tag;
                ReDockGradCtrl(pg);
            }//if
        }//ReDockGradCtrl()

        /// <summary>
        /// Rebuilds the panel contents with layout suspended. WinForms docks children starting from
        /// the last one added, and the add order below relies on that. The current page's items go
        /// in first and so dock innermost, below every top page. Pages from the selected one back
        /// to the first go next, so the first page lands highest. Later pages follow with Bottom
        /// dock, so the last page ends up lowest. The header, added last, docks first at the very
        /// top. Example with three pages and the second selected: header, page 0, page 1, its
        /// items, then page 2 at the bottom.
        /// </summary>
        private void ReDockGradCtrl(NavPage nb)
        {
            navMainPanel.SuspendLayout();
            int tag = 0;
            
            // - take header off 
            if(bHasHeader)
                navMainPanel.Controls.Remove(navHeader); 
            
            // - index of this
            int nIdx = 0; 
            // If nb is not in the list, nIdx stays 0 and the first page is selected. An empty list
            // fails at the index below, which is why the public overload checks Count first.
            for(int i = 0; i < listPages.Count; i++)
            {
                if(listPages[i] == nb)
                {
                    nIdx = i;
                    break;
                }//if
            }//for

            // - take off all panel traces
            foreach(NavPage pg in listPages)
            {
                navMainPanel.Controls.Remove(pg);
                pg.Selected = false;
            }//foreach
                        
            NavPage page = listPages[nIdx];
            page.Selected = true;
			tag =(int)page.Tag;

			//-Remove all items
            foreach(NavItem oi in listItems)
				navMainPanel.Controls.Remove(oi);
			//-Dock new items
			foreach(NavItem oi in listItems)
			{
				// Items are matched to the page by Tag value, not by list position.
				if(oi.PageIndex == tag)
				{
					oi.Dock = System.Windows.Forms.DockStyle.Top;
					navMainPanel.Controls.Add(oi);
				}//if
			}//foreach
            
            int k;
            for(k = nIdx; k >= 0; k--)
            {
                page = listPages[k];
                page.Dock = DockStyle.Top;
                page.Border_Side = EnumBorderSide.BottomLeftRight;
				navMainPanel.Controls.Add(page);
			}//for
			// -new gradCtrls, 
            for(k = nIdx+1; k < listPages.Count; k++)
            {
                page = listPages[k];
                page.Dock = DockStyle.Bottom;
                page.Border_Side = EnumBorderSide.TopLeftRight;
				navMainPanel.Controls.Add(page);
			}//for
			// Adding the header here also takes it out of this control's own Controls collection,
			// since a control has only one parent.
			if(bHasHeader)
				navMainPanel.Controls.Add(navHeader);
			else
			{
				// Without a header, the last page gets a full border so no edge is left open.
				page = listPages[listPages.Count-1];
				page.Border_Side = EnumBorderSide.All;
			}//else
			// Unless the panel itself draws a top border, a bottom-docked last page gets a full
			// border so it is closed against the panel edge.
			switch(navMainPanel.Border_Side)
			{
				case EnumBorderSide.Top: 
				case EnumBorderSide.TopLeftRight: 
					break;
				default: 
				{
					page = listPages[listPages.Count-1];
					if(page.Dock ==  DockStyle.Bottom)
						page.Border_Side = EnumBorderSide.All;
				}
				break;
			}//switch
            navMainPanel.ResumeLayout();
        }//ReDockGradCtrl()

        /// <summary>
        /// Returns the Tag of the last page shown, set by clicks, SetActivePage or the public
        /// ReDockGradCtrl.
        /// </summary>
        public int GetLastPageClickedIdx()
        {
            return nLastPageClicked; 
        }//GetLastPageClickedIdx()

        public int GetLasItemClickedIdx()
        {
            return nLastItemClicked;
        }//GetLasItemClickedIdx()

        /// <summary>
        /// Changes every item with this index on all pages, shown or not; an index that does not
        /// exist changes nothing.
        /// </summary>
        public void EnableItem(int itemIdx, bool bEnable)
        {
            foreach (NavItem itm in listItems)
                if (itm.ItemIndex == itemIdx)
                    itm.Enabled = bEnable;
        }//EnableItem()

        /// <summary>
        /// Renames every item whose ItemIndex matches; with no match nothing happens.
        /// </summary>
        public void SetItemText(int itemIdx, string text)
        {
            foreach (NavItem itm in listItems)
                if (itm.ItemIndex == itemIdx)
                    itm.ItemText = text;
        }//SetItemText()


        /// <summary>
        /// Shows the page whose Tag equals nPage, as if it had been clicked, including raising
        /// PageClickEvent. If no Tag matches, nothing changes and no event fires.
        /// </summary>
        public void SetActivePage(int nPage)
        {
            foreach(NavPage nb in listPages)
                if ((int)nb.Tag == nPage)
                {
                    nLastPageClicked = nPage;
                    ReDockGradCtrl(nb);
                    // - Firing event here
                    if (PageClickEvent != null)
                        PageClickEvent(this, new PageClickEventArgs(nLastPageClicked));
                }//if  
        }//SetActivePage()
        

        /*--------------------------------------------------------------------------------*/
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
        }//Dispose()

        /// <summary>
        /// Builds the fill panel holding one placeholder item and one placeholder page, plus a
        /// 40-pixel header docked at the top of this control. The header is the only part whose
        /// Click is hooked here, and it has mouse action turned off. ReDockGradCtrl later moves the
        /// header into the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.navMainPanel = new NavPanel();
            this.tmpItem = new NavItem();
            this.tmpPage = new ZenraRia.NavCtrl.NavPage();
            this.navHeader = new ZenraRia.NavCtrl.NavPage();
            this.navMainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // navMainPanel
            // 
            this.navMainPanel.Border_Side = EnumBorderSide.All;
            this.navMainPanel.Controls.Add(this.tmpItem);
            this.navMainPanel.Controls.Add(this.tmpPage);
            this.navMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navMainPanel.Gradien_Mode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.navMainPanel.Location = new System.Drawing.Point(0, 40);
            this.navMainPanel.Name = "navMainPanel";
            this.navMainPanel.Size = new System.Drawing.Size(224, 320);
            this.navMainPanel.TabIndex = 1;
            // 
            // tmpItem
            // 
            this.tmpItem.BackColor = System.Drawing.Color.Transparent;
            this.tmpItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tmpItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.tmpItem.EnableItem = true;
            this.tmpItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(104)))), ((int)(((byte)(150)))));
            this.tmpItem.ItemIndex = -1;
            this.tmpItem.ItemText = "NavItem";
            this.tmpItem.Location = new System.Drawing.Point(0, 24);
            this.tmpItem.Name = "tmpItem";
            this.tmpItem.PageIndex = -1;
            this.tmpItem.Size = new System.Drawing.Size(224, 18);
            this.tmpItem.TabIndex = 1;
            // 
            // tmpPage
            // 
            this.tmpPage.Border_Side = EnumBorderSide.All;
            this.tmpPage.BtnText = "gradientCtrl";
            this.tmpPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.tmpPage.Gradien_Mode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tmpPage.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tmpPage.IsHeader = false;
            this.tmpPage.Location = new System.Drawing.Point(0, 0);
            this.tmpPage.Mouse_Action = true;
            this.tmpPage.Name = "tmpPage";
            this.tmpPage.PageImage = null;
            this.tmpPage.Selected = false;
            this.tmpPage.Size = new System.Drawing.Size(224, 24);
            this.tmpPage.TabIndex = 0;
            // 
            // navHeader
            // 
            this.navHeader.Border_Side = EnumBorderSide.All;
            this.navHeader.BtnText = "Header";
            this.navHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.navHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.navHeader.Gradien_Mode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.navHeader.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.navHeader.IsHeader = true;
            this.navHeader.Location = new System.Drawing.Point(0, 0);
            this.navHeader.Mouse_Action = false;
            this.navHeader.Name = "navHeader";
            this.navHeader.PageImage = null;
            this.navHeader.Selected = false;
            this.navHeader.Size = new System.Drawing.Size(224, 40);
            this.navHeader.TabIndex = 0;
            this.navHeader.Click += new System.EventHandler(this.navHeader_Click);
            // 
            // NavCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navMainPanel);
            this.Controls.Add(this.navHeader);
            this.DoubleBuffered = true;
            this.Name = "NavCtrl";
            this.Size = new System.Drawing.Size(224, 360);
            this.navMainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }//InitializeComponent()
    }//class NavCtrl
}//ns

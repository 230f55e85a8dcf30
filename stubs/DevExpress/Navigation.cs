// Plain stand-in for the commercial WinForms control suite that the barcode designer (008) is built on,
// written from the designer's callers: the tab pane and its pages, on a Windows Forms TabControl.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    public enum ItemShowMode { Default, ImageAndText }

    /// <summary>
    /// Shows a tab for each page of Pages whose PageVisible is true, in the order of Pages, titled with
    /// its Caption. The pages are added to Controls first, then listed in Pages between BeginInit and
    /// EndInit. RegularSize is kept only.
    /// </summary>
    public class TabPane : TabControl, ISupportInitialize
    {
        public TabPane()
        {
            Pages = new List<NavigationPageBase>();
        }

        public List<NavigationPageBase> Pages { get; private set; }

        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get { return SelectedTab as NavigationPageBase; }
            set { SelectedTab = value; }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            ShowPages();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as NavigationPageBase;
            if (page != null)
                page.Pane = this;
        }

        internal void ShowPages()
        {
            if (Pages.Count == 0)
                return;
            TabPage[] shown = Pages.Where(p => p.PageVisible).ToArray();
            if (shown.SequenceEqual(TabPages.Cast<TabPage>()))
                return;
            TabPage selected = SelectedTab;
            SuspendLayout();
            // A page that stays shown is never taken off: that would take the focus from the
            // control on it (the list clicked), and Mono then moves it into an emptied pane.
            foreach (TabPage page in TabPages.Cast<TabPage>().Except(shown).ToArray())
                TabPages.Remove(page);
            for (int i = 0; i < shown.Length; i++)
                if (TabPages.IndexOf(shown[i]) < 0)
                    TabPages.Insert(i, shown[i]);
            if (shown.Contains(selected))
                SelectedTab = selected;
            ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // Hidden pages are off the tabs and so not disposed with them.
            if (disposing)
                foreach (NavigationPageBase page in Pages.Where(p => p.Parent == null))
                    page.Dispose();
            base.Dispose(disposing);
        }
    }

    public class NavigationPageBase : TabPage
    {
        private bool pageVisible = true;
        internal TabPane Pane;

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// False takes the page's tab off its pane; true puts it back in its place.
        /// </summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                pageVisible = value;
                if (Pane != null)
                    Pane.ShowPages();
            }
        }
    }

    /// <summary>
    /// ItemShowMode and Properties.ShowMode are kept only: a tab shows its Caption.
    /// </summary>
    public class TabNavigationPage : NavigationPageBase
    {
        public TabNavigationPage()
        {
            Properties = new TabNavigationPageProperties();
        }

        public ItemShowMode ItemShowMode { get; set; }

        public TabNavigationPageProperties Properties { get; private set; }
    }

    public class TabNavigationPageProperties
    {
        public ItemShowMode ShowMode { get; set; }
    }
}

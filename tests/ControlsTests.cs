/*
 * Drives the navigation, gradient, sorting list and picker controls without user input. Each test
 * builds controls in code, shows them on a new form when handles or layout matter, and calls their
 * protected On... handlers through reflection. Results are read back through public getters,
 * raised events, or pixels painted into an in-memory bitmap. Helpers create sort lists whose rows
 * are lettered from 'a' and flatten one column to a space-separated string, so orderings compare
 * as plain text. Each shown form sits in a using block and is disposed when its test ends.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenraRia;
using ZenraRia.NavCtrl;
using ZenraRia.Popup;

namespace Tests
{
    // Windows Forms under Mono: these run one at a time, with shown forms disposed at the end.
    [Collection("WinForms")]
    public class ControlsTests
    {
        // Raises a protected On... method, as the user's click would.
        static void Raise(object target, string method, EventArgs e)
        {
            // GetMethod with Instance and NonPublic also finds protected handlers inherited from
            // Control, such as OnClick. An unknown name yields null, so Invoke then throws and the
            // test fails.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
        }

        /// <summary>
        /// Show creates the window handles, and DoEvents then handles the messages already queued
        /// before a test inspects the controls. The caller owns the returned form and must dispose
        /// it.
        /// </summary>
        static Form Show(params Control[] controls)
        {
            var form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Each size becomes one row whose name is the next letter, and column 0 starts
        /// right-aligned. For example, List("10", "9", "100") gives rows a/10, b/9 and c/100.
        /// </summary>
        static SortListView List(params string[] sizes)
        {
            var list = new SortListView();
            list.Columns.Add("Name", 60, HorizontalAlignment.Right);
            list.Columns.Add("Size", 60);
            char name = 'a';
            foreach (string size in sizes)
                list.Items.Add(new ListViewItem(new[] { (name++).ToString(), size }));
            return list;
        }

        /// <summary>
        /// Reads the rows in their current order, so after a sort it reflects the new order. The
        /// trailing space is trimmed, and an empty list gives an empty string.
        /// </summary>
        static string Column(SortListView list, int col)
        {
            string s = "";
            foreach (ListViewItem item in list.Items)
                s += item.SubItems[col].Text + " ";
            return s.Trim();
        }

        [Fact]
        public void NavCtrlShowsTheActivePagesItemsAndRaisesEvents()
        {
            var nav = new NavCtrl();
            // Pages are keyed by the number given to AddPage, and AddItem's last argument names
            // the owning page, so page 7 holds items b and c.
            nav.Prepare();
            nav.AddPage("First", 5);
            nav.AddPage("Second", 7);
            nav.AddItem("a", 1, 5);
            nav.AddItem("b", 2, 7);
            nav.AddItem("c", 3, 7);
            string seen = "";
            nav.PageClickEvent += (s, e) => seen += "page" + e.nIdx + " ";
            nav.ItemClickEvent += (s, e) => seen += "item" + e.nIdx + "/" + e.nIdxPage + " ";
            nav.HeaderClickEvent += (s, e) => seen += "header";
            using (Form form = Show(nav))
            {
                nav.ReDockGradCtrl();
                // Before any click, the last clicked page is the first page added, 5.
                Assert.Equal(5, nav.GetLastPageClickedIdx());
                // Activating page 7 also raises PageClickEvent with 7, which is the first entry
                // the final assertion expects in seen.
                nav.SetActivePage(7);
                Control panel = nav.Controls[0];
                NavItem shown = null;
                int items = 0;
                // The first child of the control is the panel of the active page. Only page 7's
                // two items may be in it, and shown keeps the last one found.
                foreach (Control c in panel.Controls)
                    if (c is NavItem) { items++; shown = (NavItem)c; }
                Assert.Equal(2, items);
                // Both calls find the item by its ItemIndex and update the shown NavItem directly.
                nav.SetItemText(shown.ItemIndex, "renamed");
                nav.EnableItem(shown.ItemIndex, false);
                Assert.Equal("renamed", shown.ItemText);
                Assert.False(shown.Enabled);
                // Re-enabled first, because a user can only click an enabled item.
                nav.EnableItem(shown.ItemIndex, true);
                Raise(shown, "OnClick", EventArgs.Empty);
                Assert.Equal(shown.ItemIndex, nav.GetLasItemClickedIdx());
                // Clicking the header page adds 'header' with no index, since that handler appends
                // no number.
                foreach (Control c in panel.Controls)
                    if (c is NavPage && ((NavPage)c).IsHeader) Raise(c, "OnClick", EventArgs.Empty);
                Assert.Equal("page7 item" + shown.ItemIndex + "/7 header", seen);

                // The same image given again stays usable.
                var img = new Bitmap(16, 16);
                nav.HeaderImage = img;
                nav.HeaderImage = img;
                // Reading Width of a disposed Bitmap throws, so this fails if the second
                // assignment disposed the image it replaces.
                Assert.Equal(16, img.Width);
            }
        }

        [Fact]
        public void NavStyleThemesAndTheirTextRoundTrip()
        {
            var style = new NavStyle();
            // The text of a new style is kept to prove at the end that it equals the Olive theme's
            // text.
            string olive = style.ToString();
            style.SetColorTheme(NavStyle.ColorThemes.Blue);
            // Compared through ToArgb because Color equality also compares names, and
            // Color.LightSteelBlue is a named color. The Silver check below uses plain equality,
            // so that theme must yield an unnamed 192,192,192.
            Assert.Equal(Color.LightSteelBlue.ToArgb(), style.GradientPageNormalDark.ToArgb());
            Assert.Equal(style.GradientPageNormalDark, style.GradientPanelDark);
            style.SetColorTheme(NavStyle.ColorThemes.Silver);
            Assert.Equal(Color.FromArgb(192, 192, 192), style.GradientPageNormalDark);

            var copy = new NavStyle();
            // FromString on a fresh style must restore the Silver settings exactly, and the result
            // must differ from the default text.
            copy.FromString(style.ToString());
            Assert.Equal(style.ToString(), copy.ToString());
            Assert.NotEqual(olive, copy.ToString());
            style.SetColorTheme(NavStyle.ColorThemes.Olive);
            Assert.Equal(olive, style.ToString());
        }

        [Fact]
        public void GradientPanelPaintsGradientAndBorder()
        {
            using (var panel = new GradientPanel { Size = new Size(40, 30) })
            using (var bmp = new Bitmap(40, 30))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Painting goes into a 40 by 30 bitmap through the protected OnPaint, so pixels
                // can be checked without a form.
                Raise(panel, "OnPaint", new PaintEventArgs(g, panel.ClientRectangle));
                NavStyle style = panel.ButtonStyle;
                // The left edge pixel at mid-height must be the border color. The top and bottom
                // rows must come within 8 of the light and dark blue channels, which means a
                // vertical gradient running from light to dark.
                Assert.Equal(style.BorderPanel.ToArgb(), bmp.GetPixel(0, 15).ToArgb());
                Color top = bmp.GetPixel(20, 1), bottom = bmp.GetPixel(20, 28);
                Assert.True(Math.Abs(top.B - style.GradientPanelLight.B) < 8, top.ToString());
                Assert.True(Math.Abs(bottom.B - style.GradientPanelDark.B) < 8, bottom.ToString());
            }
        }

        [Fact]
        public void RenderUtilPlacesImageAndDrawsBorder()
        {
            using (var bmp = new Bitmap(20, 20))
            using (var img = new Bitmap(4, 4))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                using (Graphics gi = Graphics.FromImage(img)) gi.Clear(Color.Red);
                // With margin 2, a 4 pixel image aligned bottom right in 20 pixels starts at 20 -
                // 2 - 4 = 14 and covers 14 to 17 on both axes. So (14, 17) is inside it and (13,
                // 13) just outside.
                RenderUtil.RenderImage(ContentAlignment.BottomRight, img, new Rectangle(0, 0, 20, 20), 2, g);
                RenderUtil.RenderBorder(EnumBorderSide.Top, Color.Blue, new Rectangle(0, 0, 20, 20), g);
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(14, 17).ToArgb());
                Assert.Equal(0, bmp.GetPixel(13, 13).A);
                // A new Bitmap is transparent black, so alpha 0 on the bottom row shows the Top
                // border touched only row 0.
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(10, 0).ToArgb());
                Assert.Equal(0, bmp.GetPixel(10, 19).A);
            }
        }

        [Fact]
        public void SortListViewSortsTextAndNumbersOnHeaderClickButNotUnsortableColumns()
        {
            SortListView list = List("10", "9", "100");
            int sorts = 0;
            list.AfterSortEvent += s => sorts++;
            using (Form form = Show(list))
            {
                // The first click sorts ascending as text, so "100" lands between "10" and "9".
                Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal("10 100 9", Column(list, 1));
                list.AddNumericColumn(1);
                // A second click on the same column reverses the order, and with the column now
                // numeric it reads 100, 10, 9.
                Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal("100 10 9", Column(list, 1));
                // A third click returns to ascending order, compared as numbers.
                Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal("9 10 100", Column(list, 1));
                list.AddUnSortableColumn(0);
                // Clicking an unsortable column neither reorders rows nor raises AfterSortEvent,
                // so the count stays at the three sorting clicks.
                Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal("9 10 100", Column(list, 1));
                Assert.Equal(3, sorts);
                Assert.Equal(new[] { 0 }, list.GetUnsortedColumns());
                // Column 0 was the sort column before any click and keeps its alignment.
                Assert.Equal(HorizontalAlignment.Right, list.Columns[0].TextAlign);
            }
        }

        [Fact]
        public void ColumnLayoutRoundTripsAsText()
        {
            // No sizes gives two columns of width 60 and no rows; a third column of width 70 is
            // then added.
            SortListView list = List();
            list.Columns.Add("Third", 70);
            using (Form form = Show(list))
            {
                // Each entry is column index, display position and width joined by ^, and each
                // entry is followed by |.
                Assert.Equal("0^0^60|1^1^60|2^2^70|", list.GetColumnOrderWidth());
                // This moves column 0 to the last position and column 1 to the first, with new
                // widths.
                list.SetColumnOrderWidth("0^2^30|1^0^40|2^1^50|");
                Assert.Equal("0^2^30|1^0^40|2^1^50|", list.GetColumnOrderWidth());
                // A layout with two entries for three columns is ignored as a whole, keeping the
                // previous order and widths.
                list.SetColumnOrderWidth("0^0^99|1^1^99|");
                Assert.Equal("0^2^30|1^0^40|2^1^50|", list.GetColumnOrderWidth());
            }
        }

        static void AssertReachable(Control picker)
        {
            // Every child must lie fully inside the picker's client area. The failure message
            // names the child and its bounds.
            foreach (Control c in picker.Controls)
                Assert.True(picker.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds);
        }

        [Fact]
        public void ColorPickerInPopupPicksRaisesAndCloses()
        {
            var button = new Button();
            var picker = new ColorPicker();
            Color picked = Color.Empty;
            picker.OnSelectedColor += c => picked = c;
            using (Form form = Show(button))
            using (var popup = new Popup(picker))
            {
                // ShowForControl shows the popup for the button, and DoEvents lets it become
                // visible before the checks.
                popup.ShowForControl(button);
                Application.DoEvents();
                Assert.True(popup.Visible);
                AssertReachable(picker);
                // A click on the swatch named cpi5 must report its ForeColor as the picked color,
                // store it as SelectedColor and hide the popup.
                Control swatch = picker.Controls["cpi5"];
                Raise(swatch, "OnClick", EventArgs.Empty);
                Assert.Equal(swatch.ForeColor, picked);
                Assert.Equal(picked, picker.SelectedColor);
                Assert.False(popup.Visible);
            }
        }

        [Fact]
        public void LinePickerInPopupPicksRaisesAndCloses()
        {
            var button = new Button();
            var picker = new LinePicker(null);
            int picks = 0;
            picker.OnSelectedLine += () => picks++;
            using (Form form = Show(button))
            using (var popup = new Popup(picker))
            {
                popup.ShowForControl(button);
                Application.DoEvents();
                AssertReachable(picker);
                // Clicking linePickerItem3 must raise OnSelectedLine once, give a dotted LinePen
                // and hide the popup. The pen that is read is disposed here.
                Raise(picker.Controls["linePickerItem3"], "OnClick", EventArgs.Empty);
                Assert.Equal(1, picks);
                using (Pen pen = picker.LinePen)
                    Assert.Equal(DashStyle.Dot, pen.DashStyle);
                Assert.False(popup.Visible);
            }
        }

        [Fact]
        public void DisposingPopupOrContentDisposesBoth()
        {
            // Neither popup is shown. Disposal is linked both ways: from popup to content, and
            // from content to popup.
            var picker = new ColorPicker();
            var popup = new Popup(picker);
            popup.Dispose();
            Assert.True(picker.IsDisposed);

            var line = new LinePicker(null);
            var popup2 = new Popup(line);
            line.Dispose();
            Assert.True(popup2.IsDisposed);
        }
    }
}

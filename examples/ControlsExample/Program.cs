using System;
using System.Drawing;
using System.Windows.Forms;
using Pictograms;
using ZenraRia;
using ZenraRia.NavCtrl;
using ZenraRia.Popup;

// The calling program's part: a navigation bar with two pages, a gradient panel with two buttons
// that open a colour picker and a line picker in a popup, and a sortable list. What the user picks
// or clicks shows in the label at the top.
class MainForm : Form
{
    Label status = new Label { Dock = DockStyle.Top, Height = 24, BackColor = Color.Transparent, Text = "Click a page, an item, a column header or a button." };
    ColorPicker colorPicker = new ColorPicker("More colours...");
    LinePicker linePicker = new LinePicker(null);
    Popup colorPopup, linePopup;

    MainForm()
    {
        Text = "Controls example";
        ClientSize = new Size(620, 400);

        var nav = new ZenraRia.NavCtrl.NavCtrl { Dock = DockStyle.Left, Width = 200, Header_Text = "Navigation" };
        nav.Prepare();
        nav.AddPage("Documents", 0);
        nav.AddPage("Tools", 1);
        nav.AddItem("Open", 0, 0);
        nav.AddItem("Save", 1, 0);
        nav.AddItem("Print", 2, 0);
        nav.AddItem("Options", 10, 1);
        nav.AddItem("Help", 11, 1);
        nav.ReDockGradCtrl();
        nav.HeaderImage = Pictogram.GetImage(0);
        // The pages are NavPage controls docked in the bar's panel; their Tag is the idx given to AddPage.
        foreach (Control panel in nav.Controls)
            foreach (Control page in panel.Controls)
                if (page is NavPage && page.Tag is int)
                    ((NavPage)page).PageImage = Pictogram.GetImage(1 + (int)page.Tag);
        nav.HeaderClickEvent += (s, e) => status.Text = "Header clicked";
        nav.PageClickEvent += (s, e) => status.Text = "Page " + e.nIdx;
        nav.ItemClickEvent += (s, e) => status.Text = "Item " + e.nIdx + " on page " + e.nIdxPage;

        var list = new SortListView { Dock = DockStyle.Fill };
        list.Columns.Add("Name", 150);
        list.Columns.Add("Size", 80, HorizontalAlignment.Right);
        list.AddNumericColumn(1);
        foreach (string[] row in new[] { new[] { "report", "120" }, new[] { "archive", "9" }, new[] { "notes", "35" }, new[] { "budget", "1000" } })
            list.Items.Add(new ListViewItem(row));
        list.AfterSortEvent += s => status.Text = "Sorted: " + list.Items[0].Text + " first";

        var buttons = new GradientPanel { Dock = DockStyle.Top, Height = 64 };
        var colorButton = new Button { Text = "Colour...", Location = new Point(10, 30), Width = 90 };
        var lineButton = new Button { Text = "Line...", Location = new Point(110, 30), Width = 90 };
        buttons.Controls.Add(colorButton);
        buttons.Controls.Add(lineButton);
        buttons.Controls.Add(status);

        colorPopup = new Popup(colorPicker);
        linePopup = new Popup(linePicker);
        colorPicker.OnSelectedColor += c => { status.Text = "Colour: " + c.Name; colorButton.BackColor = c; };
        linePicker.OnSelectedLine += () => { using (Pen p = linePicker.LinePen) status.Text = "Line: " + p.DashStyle; };
        colorButton.Click += (s, e) => colorPopup.ShowForControl(colorButton);
        lineButton.Click += (s, e) => linePopup.ShowForControl(lineButton);

        Controls.Add(list);
        Controls.Add(buttons);
        Controls.Add(nav);
    }

    protected override void Dispose(bool disposing)
    {
        // The popups are not children of the form, so they are disposed here with their pickers.
        if (disposing)
        {
            colorPopup.Dispose();
            linePopup.Dispose();
        }
        base.Dispose(disposing);
    }

    [STAThread]
    static void Main()
    {
        Application.Run(new MainForm());
    }
}

/*
 * Seeds three sites, then sends each button through one SiteEditorClass call. When a call returns
 * a result, it is written back into the grid and the tree is rebuilt from the grid. Settings live
 * in static fields, so what one ShowTools call returns is passed into the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using bm_editor;
using SiteTree;

// The host's part, and no more: a grid of sites, the tree of their categories, and a button for
// each job of SiteEditorClass. Every call's result is written to the console as one line.
internal static class Program
{
    /// <summary>
    /// Positional texts for the site editor. The tests show that index 4 becomes the generate
    /// label's text and index 7 the caption when an existing site is edited.
    /// </summary>
    private static readonly string[] SiteStr = { "Site", "Name", "Address", "Login", "Password", "Generate a password", "Category:", "Edit site" };
    /// <summary>
    /// Positional texts for the settings dialog, 23 of them. The tests show that indices 0, 1, 6
    /// and 20 become the captions and 12 and 14 the tooltips.
    /// </summary>
    private static readonly string[] SettingsStr = { "Settings", "General", "Browser start:", "Normal", "Maximized", "Hide to tray", "Categories", "Categories:", "", "", "", "", "Categories of the sites", "Browser:", "Browser that opens the sites", "Tray double click:", "Open", "Hide", "Settings", "Exit", "Password", "Password of the program:", "Asked when the program starts" };
    private static readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
    private static readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 160 };
    private static List<string> categories = new List<string> { "Work", "Home" };
    /// <summary>
    /// Starts as null and is passed to the first ShowTools call that way. After each call it holds
    /// SiteEditorClass.Browsers.
    /// </summary>
    private static List<string> browsers;
    private static string browser, userPassword = "";
    private static int startPosition, doubleAction, lang;
    private static bool trey;

    [STAThread]
    private static void Main()
    {
        // Column order matters. Edit reads cells 0 to 4 by index, ChangeCategory writes cell 4,
        // and returned site arrays are added as rows in this order.
        foreach (string column in new[] { "Name", "Address", "Login", "Password", "Category" })
        {
            grid.Columns.Add(column, column);
        }
        grid.Rows.Add("mail", "mail.example.org", "me", "secret", "Work");
        grid.Rows.Add("news", "news.example.org", "reader", "letmein", "Home");
        // The lower-case category still joins the "Work" root in the tree, as SiteTreeTests shows.
        grid.Rows.Add("wiki", "wiki.example.org", "me", "s3cret", "work");
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
        AddButton(buttons, "Add", Add);
        AddButton(buttons, "Edit", Edit);
        AddButton(buttons, "Category", ChangeCategory);
        AddButton(buttons, "Categories", EditCategories);
        AddButton(buttons, "Settings", Settings);
        // Selecting a site node in the tree selects that site's row in the grid.
        tree.AfterSelect += (sender, e) => SiteTreeClass.SelectRow(grid, tree);
        var form = new Form { Text = "Security example", Width = 720, Height = 400 };
        form.Controls.Add(grid);
        form.Controls.Add(tree);
        form.Controls.Add(buttons);
        SiteTreeClass.Build(grid, tree);
        Application.Run(form);
    }

    private static void AddButton(Control panel, string text, Action job)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += (sender, e) => job();
        panel.Controls.Add(button);
    }

    private static void Log(string call, params string[] values)
    {
        // A null array prints "null", so a cancelled dialog logs as, for example, "ShowEditor:
        // null".
        Console.WriteLine(call + ": " + (values == null ? "null" : string.Join(" | ", values)));
    }

    private static void Add()
    {
        string[] site = SiteEditorClass.ShowEditor(categories.ToArray(), SiteStr);
        Log("ShowEditor", site);
        if (site != null)
        {
            grid.Rows.Add(site);
            SiteTreeClass.Build(grid, tree);
        }
    }

    private static void Edit()
    {
        DataGridViewRow row = grid.CurrentRow;
        if (row == null)
        {
            return;
        }
        // Copies the five cells in column order, so the editor gets name, address, login, password
        // and category.
        string[] cells = Enumerable.Range(0, 5).Select(i => (string)row.Cells[i].Value).ToArray();
        string[] site = SiteEditorClass.ShowEditor(cells[0], cells[1], cells[2], cells[3], categories.ToArray(), cells[4], SiteStr);
        Log("ShowEditor", site);
        if (site != null)
        {
            row.SetValues(site);
            SiteTreeClass.Build(grid, tree);
        }
    }

    private static void ChangeCategory()
    {
        string category = SiteEditorClass.ChangeCategory(categories.ToArray());
        // Wraps the single value so that Log prints it, and keeps null so a cancel logs as null.
        Log("ChangeCategory", category == null ? null : new[] { category });
        // Only the grid's current row changes. When no row is current, the chosen category is
        // logged and dropped.
        if (category != null && grid.CurrentRow != null)
        {
            grid.CurrentRow.Cells[4].Value = category;
            SiteTreeClass.Build(grid, tree);
        }
    }

    private static void EditCategories()
    {
        // Replaced on every call. The tests show that Cancel returns the list unchanged.
        categories = SiteEditorClass.CategoriesEditor(categories.ToArray()).ToList();
        Log("CategoriesEditor", categories.ToArray());
    }

    private static void Settings()
    {
        string[] settings = SiteEditorClass.ShowTools(startPosition, trey, doubleAction, userPassword, categories.ToArray(), browser, browsers, SettingsStr, lang);
        Log("ShowTools", settings);
        // Read before the null check, so any browsers found are kept and passed to the next call
        // even when this one was cancelled.
        browsers = SiteEditorClass.Browsers;
        if (settings == null)
        {
            return;
        }
        // The returned strings are start position, tray flag, double-click action, password and
        // language, in that order. bool.Parse accepts the "False"/"True" form the tests show.
        startPosition = int.Parse(settings[0]);
        trey = bool.Parse(settings[1]);
        doubleAction = int.Parse(settings[2]);
        userPassword = settings[3];
        lang = int.Parse(settings[4]);
        categories = SiteEditorClass.GetCategories().ToList();
        Log("GetCategories", categories.ToArray());
        if (browsers.Count > 0)
        {
            // GetBrowser is asked only when at least one browser is known.
            browser = SiteEditorClass.GetBrowser();
            Log("GetBrowser", browser);
        }
    }
}

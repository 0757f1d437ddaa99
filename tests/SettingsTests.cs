/*
 * Tests SiteEditorClass.ShowTools through its SiteEditorDialog. It checks which of 23 texts each
 * caption and tooltip uses, and that the passed settings preselect the controls. It also checks
 * that OK returns the new values as strings and Cancel returns null. A second test places an empty
 * file at a fixed path under Program Files and expects it to be found when no browser is passed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using bm_editor;
using SiteEditor;
using Xunit;

public class SettingsTests
{
    private static readonly string[] Categories = { "Work", "Home" };
    /// <summary>
    /// The 23 distinct texts "text0" to "text22" make each assertion show which index a control
    /// uses.
    /// </summary>
    private static readonly string[] SettingsStr = Enumerable.Range(0, 23).Select(i => "text" + i).ToArray();

    [Fact]
    public void ShowToolsShowsAndReturnsTheSettings()
    {
        var browsers = new List<string> { "/opt/one/first.exe", "/opt/two/second.exe" };
        Ui.Run(() =>
        {
            Ui.Drive(f =>
            {
                var dialog = (SiteEditorDialog)f;
                Assert.Equal(new[] { "text0", "text1", "text6", "text20", "text12", "text14" }, new[] { dialog.Text, dialog.GeneralTab.Text, dialog.CategoriesTab.Text, dialog.PasswordTab.Text, dialog.CategoryTip, dialog.BrowseTip });
                // The browser was passed as "C:/x/SECOND.exe", yet the combo shows "second.exe".
                // The combo lists file names and matches the passed browser by file name without
                // regard to case or folder.
                Assert.Equal(new object[] { 1, true, 2, "secret", 1, "second.exe" }, new object[] { dialog.StartPositionCombo.SelectedIndex, dialog.TrayCheckBox.Checked, dialog.DoubleActionCombo.SelectedIndex, dialog.PasswordTextBox.Text, dialog.LanguageCombo.SelectedIndex, dialog.BrowserCombo.Text });
                dialog.StartPositionCombo.SelectedIndex = 0;
                dialog.TrayCheckBox.Checked = false;
                dialog.DoubleActionCombo.SelectedIndex = 3;
                dialog.PasswordTextBox.Text = "changed";
                dialog.LanguageCombo.SelectedIndex = 0;
                dialog.BrowserCombo.SelectedIndex = 0;
                f.DialogResult = DialogResult.OK;
            });
            // Five values come back; the browser is not among them. Choosing index 0 makes
            // GetBrowser return the first entry's full path.
            Assert.Equal(new[] { "0", "False", "3", "changed", "0" }, SiteEditorClass.ShowTools(1, true, 2, "secret", Categories, "C:/x/SECOND.exe", browsers, SettingsStr, 1));
            Assert.Equal(browsers[0], SiteEditorClass.GetBrowser());
            // The categories tab was not touched, so the categories come back as passed.
            Assert.Equal(Categories, SiteEditorClass.GetCategories());
            Ui.Drive(f => f.DialogResult = DialogResult.Cancel);
            Assert.Null(SiteEditorClass.ShowTools(1, true, 2, "secret", Categories, "second.exe", browsers, SettingsStr, 1));
        });
    }

    [Fact]
    public void ShowToolsFindsABrowserAtItsFixedPaths()
    {
        // Joins the Program Files folder with a fixed relative path to an executable.
        string path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + StringHelpers.DecodeBase64Unicode("XAA=")
            + StringHelpers.DecodeBase64Unicode("SQBuAHQAZQByAG4AZQB0ACAARQB4AHAAbABvAHIAZQByAFwAaQBlAHgAcABsAG8AcgBlAC4AZQB4AGUA");
        string folder = Path.GetDirectoryName(path);
        // Records whether the folder already existed, so the cleanup removes only what this test
        // created. Dispose closes the new file so that File.Delete can remove it.
        bool made = !Directory.Exists(folder);
        Directory.CreateDirectory(folder);
        File.Create(path).Dispose();
        try
        {
            Ui.Run(() =>
            {
                Ui.Drive(f => f.DialogResult = DialogResult.OK);
                // With a null browser and a null list, the file at the fixed path becomes both the
                // only entry of Browsers and the browser GetBrowser returns.
                SiteEditorClass.ShowTools(0, false, 0, "", Categories, null, null, SettingsStr, 0);
                Assert.Equal(path, SiteEditorClass.GetBrowser());
                Assert.Equal(new List<string> { path }, SiteEditorClass.Browsers);
            });
        }
        finally
        {
            File.Delete(path);
            if (made)
            {
                Directory.Delete(folder);
            }
        }
    }
}

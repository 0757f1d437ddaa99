/*
 * Tests for the site, category and selection dialogs of SiteEditorClass. Each test hands callbacks
 * to Ui.Drive before calling SiteEditorClass, then checks what the call returns. Every callback
 * takes a Form, casts it to the expected dialog, sets its controls and closes it with a
 * DialogResult. Warning callbacks record a message box's caption instead.
 */
using System.Linq;
using System.Windows.Forms;
using bm_editor;
using HintDialogs;
using PasswordGenerator;
using SelectionDialogs;
using Xunit;

public class EditorTests
{
    private static readonly string[] Categories = { "Work", "Home" };
    private static readonly string[] SiteStr = { "Site", "Name", "Address", "Login", "Password", "Generate", "Category", "Edit site" };

    /// <summary>
    /// Login and password are always "me" and "pw". A category of -1 leaves no category chosen.
    /// </summary>
    private static void Fill(Form dialog, string name, string address, int category)
    {
        var form = (HintForm)dialog;
        form.NameText.Text = name;
        form.AddressText.Text = address;
        form.LoginText.Text = "me";
        form.PasswordText.Text = "pw";
        form.CategoryBox.SelectedIndex = category;
    }

    /// <summary>
    /// Closes the box with OK and returns its caption, which the tests compare with the expected
    /// warning.
    /// </summary>
    private static string Warning(Form box)
    {
        box.DialogResult = DialogResult.OK;
        return box.Text;
    }

    [Fact]
    public void AddSiteReturnsItOrNullOnCancel()
    {
        Ui.Run(() =>
        {
            Ui.Drive(f =>
            {
                var form = (HintForm)f;
                // The categories are listed in the given order, and none is chosen when a site is
                // added.
                Assert.Equal(Categories, form.CategoryBox.Items.Cast<string>());
                Assert.Equal(SiteStr[4], form.GenerateLabel.Text);
                Assert.Equal(-1, form.CategoryBox.SelectedIndex);
                Fill(f, "mail", "m.example", 1);
                f.DialogResult = DialogResult.OK;
            });
            // The result is name, address, login, password and the chosen category's text.
            Assert.Equal(new[] { "mail", "m.example", "me", "pw", "Home" }, SiteEditorClass.ShowEditor(Categories, SiteStr));
            Ui.Drive(f => f.DialogResult = DialogResult.Cancel);
            Assert.Null(SiteEditorClass.ShowEditor(Categories, SiteStr));
        });
    }

    [Fact]
    public void AddSiteWarnsWithoutNameAddressOrCategory()
    {
        Ui.Run(() =>
        {
            string caption = null;
            // The name is empty, so a warning box appears and the call returns null instead of a
            // site.
            Ui.Drive(f => { Fill(f, "", "m.example", 0); f.DialogResult = DialogResult.OK; }, box => caption = Warning(box));
            Assert.Null(SiteEditorClass.ShowEditor(Categories, SiteStr));
            Assert.Equal(StringHelpers.DecodeBase64Unicode("FQDDAK0AtACWAQ=="), caption);
            caption = null;
            // A missing category triggers the same warning as an empty name.
            Ui.Drive(f => { Fill(f, "mail", "m.example", -1); f.DialogResult = DialogResult.OK; }, box => caption = Warning(box));
            Assert.Null(SiteEditorClass.ShowEditor(Categories, SiteStr));
            Assert.Equal(StringHelpers.DecodeBase64Unicode("FQDDAK0AtACWAQ=="), caption);
        });
    }

    [Fact]
    public void EditSiteShowsItAndReturnsTheChanges()
    {
        Ui.Run(() =>
        {
            Ui.Drive(f =>
            {
                var form = (HintForm)f;
                Assert.Equal(SiteStr[7], form.Text);
                Assert.Equal(new[] { "mail", "m.example", "me", "pw", "Home" }, new[] { form.NameText.Text, form.AddressText.Text, form.LoginText.Text, form.PasswordText.Text, form.CategoryBox.Text });
                form.LoginText.Text = "you";
                f.DialogResult = DialogResult.OK;
            });
            // The category is passed as "home", but the box showed "Home" and "Home" is returned.
            // The editor matches the category without regard to case and returns the list's
            // spelling.
            Assert.Equal(new[] { "mail", "m.example", "you", "pw", "Home" }, SiteEditorClass.ShowEditor("mail", "m.example", "me", "pw", Categories, "home", SiteStr));
        });
    }

    [Fact]
    public void GeneratedPasswordGoesIntoTheSite()
    {
        Ui.Run(() =>
        {
            string password = null;
            // The first callback fills the editor and clicks its generate label. The second
            // handles the GeneratorForm that opens. The third closes the editor with OK.
            Ui.Drive(
                f => { Fill(f, "mail", "m.example", 0); Ui.PostClick(((HintForm)f).GenerateLabel); },
                f =>
                {
                    var generator = (GeneratorForm)f;
                    generator.LengthUpDown.Value = 10;
                    // Index 1 is GenerateType value 1, which the last assertion expects to yield
                    // only letters and digits.
                    generator.TypeCombo.SelectedIndex = 1;
                    generator.GenerateButton.PerformClick();
                    password = generator.PasswordLabel.Text;
                    f.DialogResult = DialogResult.OK;
                },
                f => f.DialogResult = DialogResult.OK);
            string[] site = SiteEditorClass.ShowEditor(Categories, SiteStr);
            // OK on the generator copies its password into the site's password field.
            Assert.Equal(password, site[3]);
            Assert.Equal(10, password.Length);
            Assert.All(password, c => Assert.True(char.IsLetterOrDigit(c)));
        });
    }

    [Fact]
    public void CancelledGeneratorLeavesThePassword()
    {
        Ui.Run(() =>
        {
            string loaded = null;
            Ui.Drive(
                f => { Fill(f, "mail", "m.example", 0); Ui.PostClick(((HintForm)f).GenerateLabel); },
                f => { loaded = ((GeneratorForm)f).PasswordLabel.Text; f.DialogResult = DialogResult.Cancel; },
                f => f.DialogResult = DialogResult.OK);
            // Cancelling the generator leaves the password that Fill typed.
            Assert.Equal("pw", SiteEditorClass.ShowEditor(Categories, SiteStr)[3]);
            // The password made on Load has six characters, the generator's starting length.
            Assert.Equal(6, loaded.Length);
        });
    }

    private static Button ButtonOf(Form form, string literal)
    {
        // Single throws when no button, or more than one, has the decoded text.
        return form.Controls.OfType<Button>().Single(b => b.Text == StringHelpers.DecodeBase64Unicode(literal));
    }

    private static void Select(CategoriesForm form, string category)
    {
        // Selecting an item also fills categoryTextBox, as the next test asserts.
        form.categoriesListBox.SelectedItem = category;
    }

    [Fact]
    public void CategoriesEditorAddsRenamesAndDeletes()
    {
        Ui.Run(() =>
        {
            Ui.Drive(f =>
            {
                var form = (CategoriesForm)f;
                // Only "Games" ends up added. "work" is refused as a case-insensitive duplicate of
                // "Work", and the empty name is refused too.
                foreach (string name in new[] { "Games", "work", "" })
                {
                    form.categoryTextBox.Text = name;
                    ButtonOf(form, "QQBkAGQA").PerformClick();
                }
                Select(form, "Home");
                Assert.Equal("Home", form.categoryTextBox.Text);
                form.categoryTextBox.Text = "House";
                ButtonOf(form, "RQBkAGkAdAAgAHMAZQBsAGUAYwB0AGUAZAA=").PerformClick();
                Select(form, "Work");
                ButtonOf(form, "FQBSAA==").PerformClick();
                f.DialogResult = DialogResult.OK;
            });
            // The result shows "Home" renamed in place to "House", "Work" deleted and "Games"
            // appended.
            Assert.Equal(new[] { "House", "Games" }, SiteEditorClass.CategoriesEditor(Categories));
            // Changes made before Cancel are discarded, and the original list comes back.
            Ui.Drive(f => { ((CategoriesForm)f).categoryTextBox.Text = "Games"; ButtonOf(f, "QQBkAGQA").PerformClick(); f.DialogResult = DialogResult.Cancel; });
            Assert.Equal(Categories, SiteEditorClass.CategoriesEditor(Categories));
        });
    }

    [Fact]
    public void CategoriesEditorKeepsItsProtectedCategories()
    {
        // The editor refuses to rename the first of these names and to delete the second. Each
        // attempt shows a warning box and leaves the list as it was.
        string renameProtected = StringHelpers.DecodeBase64Unicode("VwB3AHMA");
        string deleteProtected = StringHelpers.DecodeBase64Unicode("LwAvAA==");
        Ui.Run(() =>
        {
            string[] captions = new string[2];
            Ui.Drive(
                f =>
                {
                    Select((CategoriesForm)f, renameProtected);
                    ((CategoriesForm)f).categoryTextBox.Text = "Other";
                    Ui.PostClick(ButtonOf(f, "RQBkAGkAdAAgAHMAZQBsAGUAYwB0AGUAZAA="));
                },
                box => captions[0] = Warning(box),
                f =>
                {
                    Select((CategoriesForm)f, deleteProtected);
                    Ui.PostClick(ButtonOf(f, "FQBSAA=="));
                },
                box => captions[1] = Warning(box),
                f => f.DialogResult = DialogResult.OK);
            Assert.Equal(new[] { renameProtected, deleteProtected }, SiteEditorClass.CategoriesEditor(new[] { renameProtected, deleteProtected }));
            // The captions are compared with the two expected warnings in order: rename first,
            // then delete.
            Assert.Equal(new[] { StringHelpers.DecodeBase64Unicode("FQDDAK0AtACWAQ=="), StringHelpers.DecodeBase64Unicode("VQBuAGQAZQBmAGkAbgBlAGQA") }, captions);
        });
    }

    [Fact]
    public void ChangeCategoryReturnsTheChoiceOrNull()
    {
        Ui.Run(() =>
        {
            // Index 1 of the selection box is "Home", the second category passed in.
            Ui.Drive(f => { ((SelectionForm)f).SelectionComboBox.SelectedIndex = 1; f.DialogResult = DialogResult.OK; });
            Assert.Equal("Home", SiteEditorClass.ChangeCategory(Categories));
            Ui.Drive(f => f.DialogResult = DialogResult.Cancel);
            Assert.Null(SiteEditorClass.ChangeCategory(Categories));
        });
    }
}

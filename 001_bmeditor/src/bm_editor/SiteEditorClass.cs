/*
 * Exposes static entry points that drive four dialogs, each created once and reused for every
 * call. Every Show method clears and refills its dialog from the arguments and a caller-supplied
 * array of label texts. It then shows the dialog modally and returns what was entered as a string
 * array, or null on cancel or failed validation. The Browsers list is shared by ShowTools,
 * FindBrowsers, SelectBrowser and GetBrowser, and its order must match the browser combo's items.
 * GetBrowser and GetCategories read state left by the most recent ShowTools call.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

namespace bm_editor
{
    /// <summary>
    /// Display editor of site and categories and opens SiteEditor
    /// </summary>    
    public static class SiteEditorClass
    {        
        /// <summary>
        /// These static dialog instances live for the whole application. Their contents carry over
        /// between calls, which is why each Show method clears the controls it fills.
        /// </summary>
        private static HintDialogs.HintForm siteForm = new HintDialogs.HintForm(); 
        private static SiteEditor.SiteEditorDialog settingsDialog = new SiteEditor.SiteEditorDialog();
        private static CategoriesForm categoriesForm = new CategoriesForm();
        private static SelectionDialogs.SelectionForm selectionForm = new SelectionDialogs.SelectionForm();
        /// <summary>
        /// Holds full executable paths in the same order as the items in BrowserCombo. It stays
        /// null until ShowTools runs or a caller assigns it.
        /// </summary>
        private static List<string> browsers;
        
        /// <value>
        /// On runtime Editor search in popular places for browsers and
        /// add them to Browsers list 
        /// </value>
        public static List<string> Browsers
        {
            get
            {
                return browsers;
            }
            set
            {
                browsers = value;
            }
        }

        /// <summary>
        /// Besides returning the index, this selects the matching item in CategoryBox as a side
        /// effect. It returns -1 for a null category or when nothing matches case-insensitively.
        /// </summary>
        private static int FindCategoryIndex(string category)
        {
            if (category == null)
            {
                return -1;
            }
            foreach (string item in siteForm.CategoryBox.Items)
            {
                if (item.Equals(category, StringComparison.CurrentCultureIgnoreCase))
                {
                    siteForm.CategoryBox.SelectedItem = item;
                    return siteForm.CategoryBox.SelectedIndex;
                }
            }
            return -1;
        }

        /// <summary>
        /// labels must have at least seven entries (indexes 0 to 6). The category items are cleared
        /// before refilling so entries from the previous call do not remain.
        /// </summary>
        private static void FillEditor(string name, string address, string login, string password, string[] categories, string category, string[] labels)
        {
            siteForm.Text = labels[0];
            siteForm.NameLabel.Text = labels[1];
            siteForm.AddressLabel.Text = labels[2];
            siteForm.LoginLabel.Text = labels[3];
            siteForm.GenerateLabel.Text = labels[4];
            siteForm.SetHintText(labels[5]);
            siteForm.CategoryLabel.Text = labels[6];
            siteForm.CategoryBox.Items.Clear();
            siteForm.NameText.Text = name;
            siteForm.AddressText.Text = address;
            siteForm.LoginText.Text = login;
            siteForm.PasswordText.Text = password;
            if (categories != null)
            {
                siteForm.CategoryBox.Items.AddRange(categories);
            }
            // This must run after AddRange, because the search scans the freshly loaded items.
            // When the result is -1, no category is selected.
            siteForm.CategoryBox.SelectedIndex = FindCategoryIndex(category);
        }

        /// <remarks>
        /// Method shows the site editor and returns the entered name, address, login, password and category
        /// </remarks>
        /// <param name="categories">
        /// Categories that contain programm
        /// </param>
        /// <param name="siteStr">
        /// Button and labels texts
        /// </param>
        public static string[] ShowEditor(string[] categories, string[] siteStr)
        {
            // Passing null for every field opens the editor empty, for a new site.
            FillEditor(null, null, null, null, categories, null, siteStr);
            if (siteForm.ShowDialog() == DialogResult.OK)
            {
                // The result order is name, address, login, password, then the text currently
                // shown in the category box.
                string[] siteData = { siteForm.NameText.Text, siteForm.AddressText.Text, siteForm.LoginText.Text, siteForm.PasswordText.Text, siteForm.CategoryBox.Text };
                // Name and address are required. A null return here looks the same to the caller
                // as a cancel.
                if (siteData[0] == "" || siteData[1] == "")
                {
                    MessageBox.Show(StringHelpers.DecodeBase64Unicode("RgBpAGUAbABkAHMAIAAnACcAUwBpAHQAZQAgAE4AYQBtAGUAJwAnACAAYQBuAGQAIAAnACcAQQBkAGQAcgBlAHMAcwAgAG8AZgAgAHcAZQBiAHMAaQB0AGUAJwAnACAAcgBlAHEAdQBpAHIAZQBkACEA"), 
                        StringHelpers.DecodeBase64Unicode("FQDDAK0AtACWAQ=="), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Exclamation);
                    return null;
                }
                else if (siteData[4] == "")
                {
                    MessageBox.Show(StringHelpers.DecodeBase64Unicode("HwBIAPkC7QLuAvUC0wKFAuwCuQL"+
                        "QCowL1QGhwLaAtwC5QEBGQID0Qi0CsAL4CsgLfAtMC5gLuAsYCywI5AkQBPQJsAk"+
                        "NAjAA"), 
                        StringHelpers.DecodeBase64Unicode("FQDDAK0AtACWAQ=="), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Exclamation);
                    return null;
                }
                else
                    return (siteData);
            }
            else
                return null;
        }

        /// <remarks>
        /// Method shows the site editor and returns the entered name, address, login, password and category
        /// </remarks>
        /// <param name="name">
        /// Site name that you want to edit
        /// </param>
        /// <param name="adress">
        /// Site web adress that you want to edit
        /// </param>
        /// <param name="login">
        /// Site login that you want to edit
        /// </param>
        /// <param name="password">
        /// Site password that you want to edit
        /// </param>
        /// <param name="categories">
        /// Categories that contain programm
        /// </param>
        /// <param name="category">
        /// Site category that you want to edit
        /// </param>
        /// <param name="siteStr">
        /// Button and labels texts
        /// </param>
        public static string[] ShowEditor(string name, string adress, string login, string password, string[] categories, string category, string[] siteStr)
        {
            FillEditor(name, adress, login, password, categories, category, siteStr);
            // This replaces the title that FillEditor set from siteStr[0], so this overload needs
            // at least eight entries in siteStr.
            siteForm.Text = siteStr[7];
            if (siteForm.ShowDialog() == DialogResult.OK)
            {
                string[] siteData = { siteForm.NameText.Text, siteForm.AddressText.Text, siteForm.LoginText.Text, siteForm.PasswordText.Text, siteForm.CategoryBox.Text };
                if (siteData[0] == "" || siteData[1] == "")
                {
                    MessageBox.Show(StringHelpers.DecodeBase64Unicode("RgBpAGUAbABkAHMAIAAnACcAUwBpAHQAZQAgAE4AYQBtAGUAJwAnACAAYQBuAGQAIAAnACcAQQBkAGQAcgBlAHMAcwAgAG8AZgAgAHcAZQBiAHMAaQB0AGUAJwAnACAAcgBlAHEAdQBpAHIAZQBkACEA"), 
                        StringHelpers.DecodeBase64Unicode("FQDDAK0AtACWAQ=="), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Exclamation);
                    return null;
                }
                else if (siteData[4] == "")
                {
                    MessageBox.Show(StringHelpers.DecodeBase64Unicode("HwBIAPkC7QLuAvUC0wKFAuwCuQL"+
                        "QCowL1QGhwLaAtwC5QEBGQID0Qi0CsAL4CsgLfAtMC5gLuAsYCywI5AkQBPQJsAk"+
                        "NAjAA"), 
                        StringHelpers.DecodeBase64Unicode("FQDDAK0AtACWAQ=="), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Exclamation);
                    return null;
                }
                else
                    return (siteData);
            }
            else
                return null;
        }

        /// <remarks>
        /// Method shows the editor tools and returns the chosen settings
        /// </remarks>
        /// <param name="startPosition">
        /// Browser start position that you want to set
        /// </param>
        /// <param name="trey">
        /// Trey is hide or not hide
        /// </param>
        /// <param name="doubleAction">
        /// Trey double click action
        /// </param>
        /// <param name="userPassword">
        /// Option password
        /// </param>
        /// <param name="categories">
        /// All categories that contain programm
        /// </param>
        /// <param name="browser">
        /// Browser
        /// </param>
        /// <param name="browsers">
        /// All browsers that contain programm
        /// </param>
        /// <param name="settingsStr">
        /// Editor tools button and labels texts
        /// </param>
        public static string[] ShowTools(int startPosition, bool trey, int doubleAction, string userPassword, string[] categories, string browser, List<string> browsers, string[] settingsStr, int lang)
        {            
            // The dialog is reused, so the four refillable combos are emptied first to avoid
            // duplicated entries. LanguageCombo is not refilled here, and lang must be a valid
            // index into its existing items.
            settingsDialog.CategoryCombo.Items.Clear();
            settingsDialog.BrowserCombo.Items.Clear();
            settingsDialog.StartPositionCombo.Items.Clear();
            settingsDialog.DoubleActionCombo.Items.Clear();
            settingsDialog.Text = settingsStr[0];
            settingsDialog.GeneralTab.Text = settingsStr[1];
            settingsDialog.StartPositionLabel.Text = settingsStr[2];
            // StartPositionCombo gets exactly two entries, so startPosition must be 0, 1 or -1.
            // Any other value makes the SelectedIndex assignment throw.
            settingsDialog.StartPositionCombo.Items.AddRange(new string[] { settingsStr[3], settingsStr[4] });
            settingsDialog.TrayCheckBox.Text = settingsStr[5];
            settingsDialog.CategoriesTab.Text = settingsStr[6];
            settingsDialog.CategoryLabel.Text = settingsStr[7];
            // settingsStr is read at indexes 0 to 7 and 12 to 22, so it needs at least 23 entries.
            // Indexes 8 to 11 are not used here.
            settingsDialog.CategoryTip = settingsStr[12];
            settingsDialog.BrowseLabel.Text = settingsStr[13];
            settingsDialog.BrowseTip = settingsStr[14];
            settingsDialog.DoubleActionLabel.Text = settingsStr[15];
            // There are four double-click actions, so doubleAction must be between -1 and 3.
            settingsDialog.DoubleActionCombo.Items.AddRange(new string[] { settingsStr[16], settingsStr[17], settingsStr[18], settingsStr[19] });
            settingsDialog.PasswordTab.Text = settingsStr[20];
            settingsDialog.PasswordLabel.Text = settingsStr[21];
            settingsDialog.PasswordHintLabel.Text = settingsStr[22]; 
            settingsDialog.StartPositionCombo.SelectedIndex = startPosition;
            settingsDialog.TrayCheckBox.Checked = trey;
            settingsDialog.DoubleActionCombo.SelectedIndex = doubleAction;
            settingsDialog.PasswordTextBox.Text = userPassword;
            // These items are what GetCategories later copies back out.
            settingsDialog.CategoryCombo.Items.AddRange(categories);            
            settingsDialog.LanguageCombo.SelectedIndex = lang;

            // With no list supplied, the disk is scanned for known browsers. Otherwise the
            // caller's list becomes the shared Browsers list, and the combo shows only the file
            // name of each path, in the same order.
            if (browsers == null)
            {
                FindBrowsers();
            }
            else
            {
                Browsers = browsers;                
                for (int i = 0; i < browsers.Count; ++i)
                {
                    settingsDialog.BrowserCombo.Items.Add(System.IO.Path.GetFileName(browsers[i]));
                }
            }
            // This must follow the combo fill above, because it selects by scanning the combo's
            // items.
            SelectBrowser(browser);          
            if (settingsDialog.ShowDialog() == DialogResult.OK)
            {
                // The result order is start position index, tray flag as "True" or "False", double
                // action index, password, and language index. The chosen browser and categories
                // are not included; callers get them through GetBrowser and GetCategories.
                string[] result = { settingsDialog.StartPositionCombo.SelectedIndex.ToString(), 
                    settingsDialog.TrayCheckBox.Checked.ToString(), 
                    settingsDialog.DoubleActionCombo.SelectedIndex.ToString(), 
                    settingsDialog.PasswordTextBox.Text,
                    settingsDialog.LanguageCombo.SelectedIndex.ToString()};
                return result;
            }
            else
                return null;
        }

        /// <remarks>
        /// Method shows the categories editor and returns the edited categories
        /// </remarks>
        /// <param name="categories">
        /// Categories that contain programm
        /// </param>
        public static string[] CategoriesEditor(string[] categories)
        {
            // The list and text box are reset so nothing from an earlier edit carries over.
            categoriesForm.categoriesListBox.Items.Clear();
            categoriesForm.categoryTextBox.Text = null;
            categoriesForm.categoriesListBox.Items.AddRange(categories);
            if (categoriesForm.ShowDialog() == DialogResult.OK)
            {
                // On OK, the array is rebuilt from the list box in its displayed order, so
                // additions, renames and deletions are all reflected.
                categories = new string[categoriesForm.categoriesListBox.Items.Count];
                for (int i=0; i<categories.Length; ++i)
                {
                    categories[i] = categoriesForm.categoriesListBox.Items[i].ToString();
                }
                return categories;
            }
            else
            {
                // On cancel, the array passed in is returned as it was.
                return categories;
            }
        }

        /// <summary>
        /// Get categories from editor
        /// </summary>
        public static string[] GetCategories()
        {
            // Copies CategoryCombo as filled by the last ShowTools call. Before any such call, the
            // combo is empty and an empty array is returned.
            string[] categories = new string[settingsDialog.CategoryCombo.Items.Count];
            for (int i=0; i<categories.Length; ++i)
            {
                categories[i] = (string)settingsDialog.CategoryCombo.Items[i];
            }
            return categories;
        }
        
        /// <remarks>
        /// Method shows a category choice and returns the chosen category
        /// </remarks>
        /// <param name="categories">
        /// Categories that contain programm
        /// </param>
        public static string ChangeCategory(string[] categories)
        {
            // A null categories array is allowed and leaves the choice list empty.
            selectionForm.SelectionComboBox.Items.Clear();
            if (categories != null)
            {
                selectionForm.SelectionComboBox.Items.AddRange(categories);
            }
            if (selectionForm.ShowDialog() == DialogResult.OK)
            {                
                // On OK, the combo's current text is returned, and it may be empty. On cancel,
                // null is returned.
                return selectionForm.SelectionComboBox.Text;
            }
            else
                return null;
        }

        private static bool FileExists(string path)
        {
            // File.Exists returns false, rather than throwing, for null, empty or invalid paths
            // and for files the process cannot access.
            if (File.Exists(path))
            {                
                return true;
            }
            else
                return false;
        }

        private static void FindBrowsers()
        {
            // A new list replaces any earlier one, and the combo is cleared, so both start empty
            // and are filled in the same order.
            Browsers = new List<string>();            
            settingsDialog.BrowserCombo.Items.Clear();
            // A separator is appended so the relative paths below can be joined by plain
            // concatenation. For a 32-bit process on 64-bit Windows, this folder is the x86
            // Program Files folder.
            string systemCatalog = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + StringHelpers.DecodeBase64Unicode("XAA=");
            string z80_browser = systemCatalog + StringHelpers.DecodeBase64Unicode("SQBuAHQAZQByAG4AZQB0ACAARQB4AHAAbABvAHIAZQByAFwAaQBlAHgAcABsAG8AcgBlAC4AZQB4AGUA");
            string yandex_browser = systemCatalog + StringHelpers.DecodeBase64Unicode("ew0BRhYdSQ1bGwE=");
            string mail_browser = systemCatalog + StringHelpers.DecodeBase64Unicode("ew0BQxEFTBobRw0DQxIaRQ0M");
            // Unlike the other candidates, this path is used as given, without the Program Files
            // prefix.
            string crome_browser = StringHelpers.DecodeBase64Unicode("FQAdABqAGkAGABpAGQAFAANAHMAaQyAI9AD=");
            string safari_browser = systemCatalog + StringHelpers.DecodeBase64Unicode("UwBhAGYAYQByAGkAXABTAGEAZgBhAHIAaQAuAGUAeABlAA==");
            // Candidates are checked in a fixed order, and only existing files are kept. That
            // order becomes the index order that GetBrowser relies on.
            if (FileExists(z80_browser))
            {
                Browsers.Add(z80_browser);
            }
            if (FileExists(yandex_browser))
            {
                Browsers.Add(yandex_browser);
            }
            if (FileExists(mail_browser))
            {
                Browsers.Add(mail_browser);
            }
            if (FileExists(crome_browser))
            {
                Browsers.Add(crome_browser);
            }
            if (FileExists(safari_browser))
            {
                Browsers.Add(safari_browser);
            }
            // The combo shows file names only, so combo item i always describes Browsers[i].
            for (int i = 0; i < Browsers.Count; ++i)
            {
                settingsDialog.BrowserCombo.Items.Add(System.IO.Path.GetFileName(Browsers[i]));
            }
        }

        private static void SelectBrowser(string browserPath)
        {
            // Matching uses the file name only, ignoring case. For example, a stored path ending
            // in "\Foo.EXE" selects an item "foo.exe" whatever folder the path names.
            string fileName = System.IO.Path.GetFileName(browserPath);
            for (int i = 0; i < settingsDialog.BrowserCombo.Items.Count; ++i)
            {
                if (settingsDialog.BrowserCombo.Items[i].ToString().Equals(fileName,StringComparison.CurrentCultureIgnoreCase))
                {
                    settingsDialog.BrowserCombo.SelectedIndex = i;
                    return;
                }
            }
            // When nothing matches, including a null browserPath (GetFileName returns null), the
            // first browser is selected. An empty combo is left with no selection.
            if (settingsDialog.BrowserCombo.Items.Count > 0)
            {
                settingsDialog.BrowserCombo.SelectedIndex = 0;
            }
        }

        public static string GetBrowser()
        {
            // Returns null when no browser list exists or nothing is selected in the combo.
            if (Browsers == null || settingsDialog.BrowserCombo.SelectedIndex < 0)
            {
                return null;
            }
            // This assumes the combo's items were built from this same list in the same order, as
            // ShowTools and FindBrowsers do.
            return Browsers[settingsDialog.BrowserCombo.SelectedIndex];
        }
    }
}

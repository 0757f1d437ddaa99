/*
 * Runs a modal dialog for editing a list of category names. The list box is the working copy, and
 * the text box holds the name being added or renamed. Add, Change and Delete edit the list in
 * place. Duplicates are checked case-insensitively, and one fixed name is protected from rename
 * and another from delete. The caller fills the public list box before ShowDialog and reads it
 * back when the result is OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace bm_editor
{
    public class CategoriesForm : System.Windows.Forms.Form
    {   
        private System.Windows.Forms.Button addButton;    
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button changeButton;    
        public System.Windows.Forms.ListBox categoriesListBox;
        public System.Windows.Forms.TextBox categoryTextBox;
            
        private System.ComponentModel.IContainer components = null;

        public CategoriesForm()
        {        
            InitializeComponent();
        }    

        /// <summary>
        /// Compares against every item using the current culture and ignoring case, so "Work" and
        /// "work" count as the same category.
        /// </summary>
        private bool ContainsCategory(string category)
        {
            for (int i = 0; i < categoriesListBox.Items.Count; ++i)
            {            
                if (categoriesListBox.Items[i].ToString().Equals(category, StringComparison.CurrentCultureIgnoreCase))
                {                
                    return true;
                }
            }
            return false;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {        
            // An item is added only when the text is non-empty and not already present. The text
            // box is then cleared so the next name starts fresh.
            if (ContainsCategory(categoryTextBox.Text) == false && categoryTextBox.Text != "")
            {            
                categoriesListBox.Items.Add(categoryTextBox.Text);            
                categoryTextBox.Text = null;
            }
        }

        private void ChangeButton_Click(object sender, EventArgs e)
        {
            // ContainsCategory also matches the selected item itself, so a rename that only
            // changes case (for example "news" to "News") is rejected and nothing happens.
            if (ContainsCategory(categoryTextBox.Text) == false && categoriesListBox.SelectedItem != null && categoryTextBox.Text != "")
            {
                // The selected item is compared with one fixed name. If it matches, a warning is
                // shown and the item is left unchanged.
                if (categoriesListBox.Items[categoriesListBox.SelectedIndex].ToString().Equals(StringHelpers.DecodeBase64Unicode("VwB3AHMA"), StringComparison.CurrentCultureIgnoreCase))
                {
                    MessageBox.Show(StringHelpers.DecodeBase64Unicode("HwBIAPkC7" +
                        "QLuAvUC0wKFAuwCuQL"+
                        "QCowL1"+
                        "QGhwLaAtwC5QEBGQID0Q"+
                        "i0CsAL4CsgLfAtMC5gL"+
                        "uAsYCywI5AkQBPQJsAk"+
                        "NAjAA"), 
                        StringHelpers.DecodeBase64Unicode("FQDDAK0AtACWAQ=="), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    categoriesListBox.Items[categoriesListBox.SelectedIndex] = categoryTextBox.Text;
                }
                // The text box is cleared in both branches, including when the protected item
                // blocked the rename.
                categoryTextBox.Text = "";
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (categoriesListBox.SelectedItem != null)
            {
                // The protected name is checked before removal. Only other items can be deleted.
                if (categoriesListBox.Items[categoriesListBox.SelectedIndex].ToString().Equals(StringHelpers.DecodeBase64Unicode("LwAvAA=="), StringComparison.CurrentCultureIgnoreCase))
                {
                    MessageBox.Show(StringHelpers.DecodeBase64Unicode("VQBuAGQAZQBmAGkAbgBlAGQA"), 
                        StringHelpers.DecodeBase64Unicode("VQBuAGQAZQBmAGkAbgBlAGQA"), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Remove works by value and takes out the first equal item, which is the
                    // selected one because duplicates are never added.
                    categoriesListBox.Items.Remove(categoriesListBox.SelectedItem);
                    categoryTextBox.Text = null;
                }
            }
        }

        private void CategoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first leaves the text box empty when the selection goes away, for example
            // after the list is cleared or an item is deleted.
            categoryTextBox.Text = null;
            if (categoriesListBox.SelectedItems.Count > 0)
            {
                // The cast is valid because every item in the list is added as a string.
                categoryTextBox.Text = (string)categoriesListBox.SelectedItem;
            }
        }

        /// <summary>
        /// Frees the designer components container, if one was created, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK and Cancel buttons get DialogResult values, so clicking either closes the dialog
        /// and ShowDialog returns that result without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.categoryTextBox = new TextBox();
            this.addButton = new Button();
            this.deleteButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.changeButton = new Button();
            this.categoriesListBox = new ListBox();
            this.SuspendLayout();
            // 
            // categoryTextBox
            // 
            this.categoryTextBox.Location = new Point(178, 12);
            this.categoryTextBox.Name = StringHelpers.DecodeBase64Unicode("BQCnKqak26ak1Q=="
                );
            this.categoryTextBox.Size = new Size(154, 20);
            this.categoryTextBox.TabIndex = 1;
            // 
            // addButton
            // 
            this.addButton.Location = new Point(178, 38);
            this.addButton.Name = StringHelpers.DecodeBase64Unicode("BQC8KqUi26ak20ai246k"
                );
            this.addButton.Size = new Size(154, 23);
            this.addButton.TabIndex = 3;
            this.addButton.Text = StringHelpers.DecodeBase64Unicode("QQBkAGQA");
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new EventHandler(this.AddButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new Point(178, 96);
            this.deleteButton.Name = StringHelpers.DecodeBase64Unicode("BQCnKqak26ak1Q6q1B=="
                );
            this.deleteButton.Size = new Size(154, 23);
            this.deleteButton.TabIndex = 4;
            this.deleteButton.Text = StringHelpers.DecodeBase64Unicode("FQBSAA==");
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(257, 158);
            this.okButton.Name = StringHelpers.DecodeBase64Unicode("bwBrAEIAdQB0AHQAbwBuAA=="
                );
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = StringHelpers.DecodeBase64Unicode("TwBLAA==");
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(257, 187);
            this.cancelButton.Name = StringHelpers.DecodeBase64Unicode("BQCnKqak262u276n2A29"
                );
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = StringHelpers.DecodeBase64Unicode("");
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // changeButton
            // 
            this.changeButton.Location = new Point(178, 67);
            this.changeButton.Name = StringHelpers.DecodeBase64Unicode("YwBoAGEAbgBnAGUAQgB1AHQAdABvAG4A"
                );
            this.changeButton.Size = new Size(154, 23);
            this.changeButton.TabIndex = 8;
            this.changeButton.Text = StringHelpers.DecodeBase64Unicode("RQBkAGkAdAAgAHMAZQBsAGUAYwB0AGUAZAA="
                );
            this.changeButton.UseVisualStyleBackColor = true;
            this.changeButton.Click += new EventHandler(this.ChangeButton_Click);
            // 
            // categoriesListBox
            // 
            this.categoriesListBox.FormattingEnabled = true;
            this.categoriesListBox.HorizontalScrollbar = true;
            this.categoriesListBox.Location = new Point(12, 12);
            this.categoriesListBox.Name = StringHelpers.DecodeBase64Unicode("BQCnKqak2y2sosqk1OPNqA=="
                );
            this.categoriesListBox.Size = new Size(160, 199);
            this.categoriesListBox.TabIndex = 9;
            this.categoriesListBox.SelectedIndexChanged += new EventHandler(this.CategoriesListBox_SelectedIndexChanged);
            // 
            // CategoriesForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(344, 222);
            this.Controls.Add(this.categoriesListBox);
            this.Controls.Add(this.changeButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.categoryTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = StringHelpers.DecodeBase64Unicode("QwBhAHQAZQBnAG8AcgBpAGUAcwBGAG8AcgBtAA=="
                );
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";        
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * A three-tab settings dialog with no logic beyond layout. Its controls are public so that other
 * code fills them before showing the dialog and reads them afterwards. CategoryTip and BrowseTip
 * read and write the shared tooltip of the category and browser combos. PlaceControl stacks each
 * control at a given top within its tab page, at one fixed width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SiteEditor
{
	internal class SiteEditorDialog : Form
	{
		private TabControl settingsTabs;

		public TabPage GeneralTab;

		public TabPage CategoriesTab;

		public TabPage PasswordTab;

		public Label StartPositionLabel;

		public ComboBox StartPositionCombo;

		public CheckBox TrayCheckBox;

		public ComboBox LanguageCombo;

		public Label CategoryLabel;

		public ComboBox CategoryCombo;

		public Label BrowseLabel;

		public ComboBox BrowserCombo;

		public Label DoubleActionLabel;

		public ComboBox DoubleActionCombo;

		public Label PasswordLabel;

		public TextBox PasswordTextBox;

		public Label PasswordHintLabel;

		private ToolTip settingsToolTip;

		private Button okButton;

		private Button cancelButton;

		private IContainer components = null;

		public SiteEditorDialog()
		{
			InitializeComponent();
		}

		public string CategoryTip
		{
			get
			{
				return settingsToolTip.GetToolTip(CategoryCombo);
			}
			set
			{
				settingsToolTip.SetToolTip(CategoryCombo, value);
			}
		}

		public string BrowseTip
		{
			get
			{
				return settingsToolTip.GetToolTip(BrowserCombo);
			}
			set
			{
				settingsToolTip.SetToolTip(BrowserCombo, value);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static void PlaceControl(Control control, TabPage page, int top, int height)
		{
			control.Location = new Point(8, top);
			control.Name = StringHelpers.DecodeBase64Unicode("");
			control.Size = new Size(312, height);
			// TabIndex is taken from the count before Add, so controls get 0, 1, 2 in the order
			// they are placed. Reordering the PlaceControl calls therefore changes the tab order.
			control.TabIndex = page.Controls.Count;
			page.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			components = new Container();
			settingsTabs = new TabControl();
			GeneralTab = new TabPage();
			CategoriesTab = new TabPage();
			PasswordTab = new TabPage();
			StartPositionLabel = new Label();
			StartPositionCombo = new ComboBox();
			TrayCheckBox = new CheckBox();
			LanguageCombo = new ComboBox();
			CategoryLabel = new Label();
			CategoryCombo = new ComboBox();
			BrowseLabel = new Label();
			BrowserCombo = new ComboBox();
			DoubleActionLabel = new Label();
			DoubleActionCombo = new ComboBox();
			PasswordLabel = new Label();
			PasswordTextBox = new TextBox();
			PasswordHintLabel = new Label();
			settingsToolTip = new ToolTip(components);
			okButton = new Button();
			cancelButton = new Button();
			settingsTabs.SuspendLayout();
			SuspendLayout();
			StartPositionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			LanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			LanguageCombo.Items.AddRange(new object[] { StringHelpers.DecodeBase64Unicode("IARDBEEEQQQ6BDgEOQQ="), StringHelpers.DecodeBase64Unicode("RQBuAGcAbABpAHMAaAA=") });
			CategoryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			BrowserCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			DoubleActionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			PlaceControl(StartPositionLabel, GeneralTab, 8, 20);
			PlaceControl(StartPositionCombo, GeneralTab, 30, 21);
			PlaceControl(TrayCheckBox, GeneralTab, 60, 24);
			PlaceControl(LanguageCombo, GeneralTab, 92, 21);
			PlaceControl(CategoryLabel, CategoriesTab, 8, 18);
			PlaceControl(CategoryCombo, CategoriesTab, 26, 21);
			PlaceControl(BrowseLabel, CategoriesTab, 54, 18);
			PlaceControl(BrowserCombo, CategoriesTab, 72, 21);
			PlaceControl(DoubleActionLabel, CategoriesTab, 100, 18);
			PlaceControl(DoubleActionCombo, CategoriesTab, 118, 21);
			PlaceControl(PasswordLabel, PasswordTab, 8, 20);
			PlaceControl(PasswordTextBox, PasswordTab, 30, 20);
			PlaceControl(PasswordHintLabel, PasswordTab, 58, 80);
			settingsTabs.Controls.Add(GeneralTab);
			settingsTabs.Controls.Add(CategoriesTab);
			settingsTabs.Controls.Add(PasswordTab);
			settingsTabs.Dock = DockStyle.Top;
			settingsTabs.Location = new Point(0, 0);
			settingsTabs.Name = StringHelpers.DecodeBase64Unicode("");
			settingsTabs.SelectedIndex = 0;
			settingsTabs.Size = new Size(344, 190);
			settingsTabs.TabIndex = 0;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(176, 198);
			okButton.Name = StringHelpers.DecodeBase64Unicode("bwBrAEIAdQB0AHQAbwBuAA==");
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 1;
			okButton.Text = StringHelpers.DecodeBase64Unicode("TwBLAA==");
			okButton.UseVisualStyleBackColor = true;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(257, 198);
			cancelButton.Name = StringHelpers.DecodeBase64Unicode("");
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 2;
			cancelButton.Text = StringHelpers.DecodeBase64Unicode("");
			cancelButton.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(344, 230);
			base.Controls.Add(cancelButton);
			base.Controls.Add(okButton);
			base.Controls.Add(settingsTabs);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = StringHelpers.DecodeBase64Unicode("UwBpAHQAZQBFAGQAaQB0AG8AcgBEAGkAYQBsAG8AZwA=");
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = StringHelpers.DecodeBase64Unicode("");
			settingsTabs.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

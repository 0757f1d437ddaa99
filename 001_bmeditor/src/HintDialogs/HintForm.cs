/*
 * Shows a fixed dialog with top-docked fields for name, address, login and password, a category
 * drop-down, and OK and Cancel buttons that close it with the matching DialogResult. GenerateLabel
 * opens a generator dialog whose result fills PasswordText, and hovering over it shows the text
 * last passed to SetHintText. The input controls are public so outside code can fill and read
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HintDialogs
{
	internal class HintForm : Form
	{
		private Panel separatorPanel;

		private Button okButton;

		private Button cancelButton;

		public TextBox NameText;

		public TextBox AddressText;

		public TextBox LoginText;

		public TextBox PasswordText;

		private ToolTip hintToolTip;

		private FlowLayoutPanel categoryPanel;

		public ComboBox CategoryBox;

		public Label NameLabel;

		public Label AddressLabel;

		public Label LoginLabel;

		public Label GenerateLabel;

		public Label CategoryLabel;

		private string hintText;

		private IContainer components = null;

		public HintForm()
		{
			InitializeComponent();
		}

		public string GetHintText()
		{
			return hintText;
		}

		public void SetHintText(string value)
		{
			hintText = value;
		}

		private void HintForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Only an OK result copies the generated text. WinForms does not dispose a form shown with
		/// ShowDialog when it closes, so Dispose is called on either result.
		/// </summary>
		private void GenerateLabel_Click(object sender, EventArgs e)
		{
			PasswordGenerator.GeneratorForm generatorForm = new PasswordGenerator.GeneratorForm();
			if (generatorForm.ShowDialog() == DialogResult.OK)
			{
				PasswordText.Text = generatorForm.PasswordLabel.Text;
			}
			generatorForm.Dispose();
		}

		private void GenerateLabel_MouseLeave(object sender, EventArgs e)
		{
			hintToolTip.Hide(GenerateLabel);
		}

		private void GenerateLabel_MouseHover(object sender, EventArgs e)
		{
			hintToolTip.Show(GetHintText(), GenerateLabel);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			NameLabel = new Label();
			NameText = new TextBox();
			AddressText = new TextBox();
			AddressLabel = new Label();
			LoginText = new TextBox();
			LoginLabel = new Label();
			PasswordText = new TextBox();
			GenerateLabel = new Label();
			separatorPanel = new Panel();
			okButton = new Button();
			cancelButton = new Button();
			hintToolTip = new ToolTip(components);
			CategoryLabel = new Label();
			categoryPanel = new FlowLayoutPanel();
			CategoryBox = new ComboBox();
			categoryPanel.SuspendLayout();
			SuspendLayout();
			NameLabel.BorderStyle = BorderStyle.Fixed3D;
			NameLabel.Dock = DockStyle.Top;
			NameLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			NameLabel.ForeColor = Color.White;
			NameLabel.Location = new Point(0, 0);
			NameLabel.Name = StringHelpers.DecodeBase64Unicode("");
			NameLabel.Size = new Size(314, 23);
			NameLabel.TabIndex = 0;
			NameLabel.Text = StringHelpers.DecodeBase64Unicode("");
			NameLabel.TextAlign = ContentAlignment.MiddleCenter;
			NameText.Dock = DockStyle.Top;
			NameText.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 10f, FontStyle.Italic, GraphicsUnit.Point, 204);
			NameText.ForeColor = Color.SteelBlue;
			NameText.Location = new Point(0, 23);
			NameText.Name = StringHelpers.DecodeBase64Unicode("bgBhAG0AZQBUAGUAeAB0AEIAbwB4AA==");
			NameText.Size = new Size(314, 23);
			NameText.TabIndex = 1;
			AddressText.Dock = DockStyle.Top;
			AddressText.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 10f, FontStyle.Italic, GraphicsUnit.Point, 204);
			AddressText.ForeColor = Color.SteelBlue;
			AddressText.Location = new Point(0, 69);
			AddressText.Name = StringHelpers.DecodeBase64Unicode("YQBkAHIAZQBzAHMAVABlAHgAdABCAG8AeAA=");
			AddressText.Size = new Size(314, 23);
			AddressText.TabIndex = 3;
			AddressLabel.BorderStyle = BorderStyle.Fixed3D;
			AddressLabel.Dock = DockStyle.Top;
			AddressLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			AddressLabel.ForeColor = Color.White;
			AddressLabel.Location = new Point(0, 46);
			AddressLabel.Name = StringHelpers.DecodeBase64Unicode("");
			AddressLabel.Size = new Size(314, 23);
			AddressLabel.TabIndex = 2;
			AddressLabel.Text = StringHelpers.DecodeBase64Unicode("GwQ+BDMEOAQ9BA==");
			AddressLabel.TextAlign = ContentAlignment.MiddleCenter;
			LoginText.Dock = DockStyle.Top;
			LoginText.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 10f, FontStyle.Italic, GraphicsUnit.Point, 204);
			LoginText.ForeColor = Color.SteelBlue;
			LoginText.Location = new Point(0, 115);
			LoginText.Name = StringHelpers.DecodeBase64Unicode("");
			LoginText.Size = new Size(314, 23);
			LoginText.TabIndex = 5;
			LoginLabel.BorderStyle = BorderStyle.Fixed3D;
			LoginLabel.Dock = DockStyle.Top;
			LoginLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			LoginLabel.ForeColor = Color.White;
			LoginLabel.Location = new Point(0, 92);
			LoginLabel.Name = StringHelpers.DecodeBase64Unicode("");
			LoginLabel.Size = new Size(314, 23);
			LoginLabel.TabIndex = 4;
			LoginLabel.Text = StringHelpers.DecodeBase64Unicode("GwQ+BDMEOAQ9BA==");
			LoginLabel.TextAlign = ContentAlignment.MiddleCenter;
			PasswordText.Dock = DockStyle.Top;
			PasswordText.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 10f, FontStyle.Italic, GraphicsUnit.Point, 204);
			PasswordText.ForeColor = Color.SteelBlue;
			PasswordText.Location = new Point(0, 161);
			PasswordText.Name = StringHelpers.DecodeBase64Unicode("");
			PasswordText.Size = new Size(314, 23);
			PasswordText.TabIndex = 7;
			GenerateLabel.BorderStyle = BorderStyle.Fixed3D;
			GenerateLabel.Cursor = Cursors.Hand;
			GenerateLabel.Dock = DockStyle.Top;
			GenerateLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			GenerateLabel.ForeColor = Color.White;
			GenerateLabel.Location = new Point(0, 138);
			GenerateLabel.Name = StringHelpers.DecodeBase64Unicode("");
			GenerateLabel.Size = new Size(314, 23);
			GenerateLabel.TabIndex = 6;
			GenerateLabel.Text = StringHelpers.DecodeBase64Unicode("");
			GenerateLabel.TextAlign = ContentAlignment.MiddleCenter;
			hintToolTip.SetToolTip(GenerateLabel, StringHelpers.DecodeBase64Unicode("HQQwBDYEPAQ4BEIENQQsACAARwRCBD4EMQRLBCAAQQQzBDUEPQQ1BEAEOARABD4EMgQwBEIETAQgAD8EMARABD4EOwRMBA=="));
			GenerateLabel.Click += GenerateLabel_Click;
			GenerateLabel.MouseLeave += GenerateLabel_MouseLeave;
			GenerateLabel.MouseHover += GenerateLabel_MouseHover;
			separatorPanel.BackColor = Color.Silver;
			separatorPanel.Location = new Point(0, 228);
			separatorPanel.Name = StringHelpers.DecodeBase64Unicode("");
			separatorPanel.Size = new Size(315, 3);
			separatorPanel.TabIndex = 8;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(146, 237);
			okButton.Name = StringHelpers.DecodeBase64Unicode("bwBrAEIAdQB0AHQAbwBuAA==");
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 9;
			okButton.Text = StringHelpers.DecodeBase64Unicode("TwBLAA==");
			okButton.UseVisualStyleBackColor = true;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(227, 237);
			cancelButton.Name = StringHelpers.DecodeBase64Unicode("");
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 10;
			cancelButton.Text = StringHelpers.DecodeBase64Unicode("");
			cancelButton.UseVisualStyleBackColor = true;
			CategoryLabel.BorderStyle = BorderStyle.Fixed3D;
			CategoryLabel.FlatStyle = FlatStyle.Popup;
			CategoryLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			CategoryLabel.ForeColor = Color.White;
			CategoryLabel.Location = new Point(3, 0);
			CategoryLabel.Name = StringHelpers.DecodeBase64Unicode("");
			CategoryLabel.Size = new Size(125, 25);
			CategoryLabel.TabIndex = 11;
			CategoryLabel.Text = StringHelpers.DecodeBase64Unicode("GgQwBEIENQQzBD4EQAQ4BE8EOgA=");
			CategoryLabel.TextAlign = ContentAlignment.MiddleLeft;
			categoryPanel.Controls.Add(CategoryLabel);
			categoryPanel.Controls.Add(CategoryBox);
			categoryPanel.Dock = DockStyle.Top;
			categoryPanel.Location = new Point(0, 184);
			categoryPanel.Name = StringHelpers.DecodeBase64Unicode("ZgBsAG8AdwBMAGEAeQBvAHUAdABQAGEAbgBlAGwAMQA=");
			categoryPanel.Size = new Size(314, 31);
			categoryPanel.TabIndex = 12;
			CategoryBox.DropDownStyle = ComboBoxStyle.DropDownList;
			CategoryBox.FormattingEnabled = true;
			CategoryBox.Location = new Point(134, 3);
			CategoryBox.Name = StringHelpers.DecodeBase64Unicode("");
			CategoryBox.Size = new Size(175, 21);
			CategoryBox.TabIndex = 12;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.SteelBlue;
			base.ClientSize = new Size(314, 272);
			base.Controls.Add(categoryPanel);
			base.Controls.Add(cancelButton);
			base.Controls.Add(okButton);
			base.Controls.Add(separatorPanel);
			base.Controls.Add(PasswordText);
			base.Controls.Add(GenerateLabel);
			base.Controls.Add(LoginText);
			base.Controls.Add(LoginLabel);
			base.Controls.Add(AddressText);
			base.Controls.Add(AddressLabel);
			base.Controls.Add(NameText);
			base.Controls.Add(NameLabel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = StringHelpers.DecodeBase64Unicode("UwBpAHQAZQBFAGQAaQB0AG8AcgBGAG8AcgBtAA==");
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = StringHelpers.DecodeBase64Unicode("UwBpAHQAZQBFAGQAaQB0AG8AcgBGAG8AcgBtAA==");
			Load += HintForm_Load;
			categoryPanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

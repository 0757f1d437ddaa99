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

		public TextBox TitleText;

		public TextBox SubtitleText;

		public TextBox DetailText;

		public TextBox ResultText;

		private ToolTip hintToolTip;

		private FlowLayoutPanel choicePanel;

		public ComboBox ChoiceBox;

		public Label TitleLabel;

		public Label SubtitleLabel;

		public Label DetailLabel;

		public Label GenerateLabel;

		public Label ChoiceLabel;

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

		private void GenerateLabel_Click(object sender, EventArgs e)
		{
			PasswordGenerator.GeneratorForm generatorForm = new PasswordGenerator.GeneratorForm();
			if (generatorForm.ShowDialog() == DialogResult.OK)
			{
				ResultText.Text = generatorForm.PasswordLabel.Text;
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
			TitleLabel = new Label();
			TitleText = new TextBox();
			SubtitleText = new TextBox();
			SubtitleLabel = new Label();
			DetailText = new TextBox();
			DetailLabel = new Label();
			ResultText = new TextBox();
			GenerateLabel = new Label();
			separatorPanel = new Panel();
			okButton = new Button();
			cancelButton = new Button();
			hintToolTip = new ToolTip(components);
			ChoiceLabel = new Label();
			choicePanel = new FlowLayoutPanel();
			ChoiceBox = new ComboBox();
			choicePanel.SuspendLayout();
			SuspendLayout();
			TitleLabel.BorderStyle = BorderStyle.Fixed3D;
			TitleLabel.Dock = DockStyle.Top;
			TitleLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			TitleLabel.ForeColor = Color.White;
			TitleLabel.Location = new Point(0, 0);
			TitleLabel.Name = StringHelpers.DecodeBase64Unicode("");
			TitleLabel.Size = new Size(314, 23);
			TitleLabel.TabIndex = 0;
			TitleLabel.Text = StringHelpers.DecodeBase64Unicode("");
			TitleLabel.TextAlign = ContentAlignment.MiddleCenter;
			TitleText.Dock = DockStyle.Top;
			TitleText.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 10f, FontStyle.Italic, GraphicsUnit.Point, 204);
			TitleText.ForeColor = Color.SteelBlue;
			TitleText.Location = new Point(0, 23);
			TitleText.Name = StringHelpers.DecodeBase64Unicode("bgBhAG0AZQBUAGUAeAB0AEIAbwB4AA==");
			TitleText.Size = new Size(314, 23);
			TitleText.TabIndex = 1;
			SubtitleText.Dock = DockStyle.Top;
			SubtitleText.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 10f, FontStyle.Italic, GraphicsUnit.Point, 204);
			SubtitleText.ForeColor = Color.SteelBlue;
			SubtitleText.Location = new Point(0, 69);
			SubtitleText.Name = StringHelpers.DecodeBase64Unicode("YQBkAHIAZQBzAHMAVABlAHgAdABCAG8AeAA=");
			SubtitleText.Size = new Size(314, 23);
			SubtitleText.TabIndex = 3;
			SubtitleLabel.BorderStyle = BorderStyle.Fixed3D;
			SubtitleLabel.Dock = DockStyle.Top;
			SubtitleLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			SubtitleLabel.ForeColor = Color.White;
			SubtitleLabel.Location = new Point(0, 46);
			SubtitleLabel.Name = StringHelpers.DecodeBase64Unicode("");
			SubtitleLabel.Size = new Size(314, 23);
			SubtitleLabel.TabIndex = 2;
			SubtitleLabel.Text = StringHelpers.DecodeBase64Unicode("GwQ+BDMEOAQ9BA==");
			SubtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
			DetailText.Dock = DockStyle.Top;
			DetailText.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 10f, FontStyle.Italic, GraphicsUnit.Point, 204);
			DetailText.ForeColor = Color.SteelBlue;
			DetailText.Location = new Point(0, 115);
			DetailText.Name = StringHelpers.DecodeBase64Unicode("");
			DetailText.Size = new Size(314, 23);
			DetailText.TabIndex = 5;
			DetailLabel.BorderStyle = BorderStyle.Fixed3D;
			DetailLabel.Dock = DockStyle.Top;
			DetailLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			DetailLabel.ForeColor = Color.White;
			DetailLabel.Location = new Point(0, 92);
			DetailLabel.Name = StringHelpers.DecodeBase64Unicode("");
			DetailLabel.Size = new Size(314, 23);
			DetailLabel.TabIndex = 4;
			DetailLabel.Text = StringHelpers.DecodeBase64Unicode("GwQ+BDMEOAQ9BA==");
			DetailLabel.TextAlign = ContentAlignment.MiddleCenter;
			ResultText.Dock = DockStyle.Top;
			ResultText.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 10f, FontStyle.Italic, GraphicsUnit.Point, 204);
			ResultText.ForeColor = Color.SteelBlue;
			ResultText.Location = new Point(0, 161);
			ResultText.Name = StringHelpers.DecodeBase64Unicode("");
			ResultText.Size = new Size(314, 23);
			ResultText.TabIndex = 7;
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
			ChoiceLabel.BorderStyle = BorderStyle.Fixed3D;
			ChoiceLabel.FlatStyle = FlatStyle.Popup;
			ChoiceLabel.Font = new Font(StringHelpers.DecodeBase64Unicode(""), 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
			ChoiceLabel.ForeColor = Color.White;
			ChoiceLabel.Location = new Point(3, 0);
			ChoiceLabel.Name = StringHelpers.DecodeBase64Unicode("");
			ChoiceLabel.Size = new Size(125, 25);
			ChoiceLabel.TabIndex = 11;
			ChoiceLabel.Text = StringHelpers.DecodeBase64Unicode("GgQwBEIENQQzBD4EQAQ4BE8EOgA=");
			ChoiceLabel.TextAlign = ContentAlignment.MiddleLeft;
			choicePanel.Controls.Add(ChoiceLabel);
			choicePanel.Controls.Add(ChoiceBox);
			choicePanel.Dock = DockStyle.Top;
			choicePanel.Location = new Point(0, 184);
			choicePanel.Name = StringHelpers.DecodeBase64Unicode("ZgBsAG8AdwBMAGEAeQBvAHUAdABQAGEAbgBlAGwAMQA=");
			choicePanel.Size = new Size(314, 31);
			choicePanel.TabIndex = 12;
			ChoiceBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ChoiceBox.FormattingEnabled = true;
			ChoiceBox.Location = new Point(134, 3);
			ChoiceBox.Name = StringHelpers.DecodeBase64Unicode("");
			ChoiceBox.Size = new Size(175, 21);
			ChoiceBox.TabIndex = 12;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.SteelBlue;
			base.ClientSize = new Size(314, 272);
			base.Controls.Add(choicePanel);
			base.Controls.Add(cancelButton);
			base.Controls.Add(okButton);
			base.Controls.Add(separatorPanel);
			base.Controls.Add(ResultText);
			base.Controls.Add(GenerateLabel);
			base.Controls.Add(DetailText);
			base.Controls.Add(DetailLabel);
			base.Controls.Add(SubtitleText);
			base.Controls.Add(SubtitleLabel);
			base.Controls.Add(TitleText);
			base.Controls.Add(TitleLabel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = StringHelpers.DecodeBase64Unicode("UwBpAHQAZQBFAGQAaQB0AG8AcgBGAG8AcgBtAA==");
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = StringHelpers.DecodeBase64Unicode("UwBpAHQAZQBFAGQAaQB0AG8AcgBGAG8AcgBtAA==");
			Load += HintForm_Load;
			choicePanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

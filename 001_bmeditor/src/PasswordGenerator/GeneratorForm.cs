/*
 * A fixed dialog for setting the options of a PasswordGenerateClass and showing the password it
 * makes. The constructor copies the generator's current settings into the controls. Each Generate
 * click, and the form's Load, copies the controls back into the generator and puts generator.Get()
 * into PasswordLabel. OK and Cancel only close the dialog with their DialogResult, so
 * PasswordLabel keeps the last password made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Password_Generator_DLL;

namespace PasswordGenerator
{
	internal class GeneratorForm : Form
	{
		public ComboBox TypeCombo;

		public CheckBox CaseCheckBox;

		private Label lengthLabel;

		public NumericUpDown LengthUpDown;

		private Label numbersLabel;

		public NumericUpDown NumbersUpDown;

		private Label simbolsLabel;

		public NumericUpDown SimbolsUpDown;

		public Button GenerateButton;

		public Label PasswordLabel;

		private Button okButton;

		private Button cancelButton;

		private PasswordGenerateClass generator = new PasswordGenerateClass();

		private IContainer components = null;

		public GeneratorForm()
		{
			InitializeComponent();
			// The combo index is the enum's integer value. The order of the three items added in
			// InitializeComponent must therefore match the order of GenerateType.
			TypeCombo.SelectedIndex = (int)generator.PasswordType;
			CaseCheckBox.Checked = generator.CheckedState;
			// No Minimum or Maximum is set, so the controls keep the NumericUpDown default range
			// of 0 to 100. A generator value outside that range makes this assignment throw.
			LengthUpDown.Value = generator.PasswordLength;
			NumbersUpDown.Value = generator.MaxNumberCount;
			SimbolsUpDown.Value = generator.MaxSimbolCount;
		}

		private void GeneratorForm_Load(object sender, EventArgs e)
		{
			// Reuses the Generate handler so that a password is already shown when the dialog
			// opens, before any click.
			GenerateButton_Click(sender, e);
		}

		private void GenerateButton_Click(object sender, EventArgs e)
		{
			generator.PasswordType = (PasswordGenerateClass.GenerateType)TypeCombo.SelectedIndex;
			generator.CheckedState = CaseCheckBox.Checked;
			generator.PasswordLength = (int)LengthUpDown.Value;
			generator.MaxNumberCount = (int)NumbersUpDown.Value;
			generator.MaxSimbolCount = (int)SimbolsUpDown.Value;
			PasswordLabel.Text = generator.Get();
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
			TypeCombo = new ComboBox();
			CaseCheckBox = new CheckBox();
			lengthLabel = new Label();
			LengthUpDown = new NumericUpDown();
			numbersLabel = new Label();
			NumbersUpDown = new NumericUpDown();
			simbolsLabel = new Label();
			SimbolsUpDown = new NumericUpDown();
			GenerateButton = new Button();
			PasswordLabel = new Label();
			okButton = new Button();
			cancelButton = new Button();
			((ISupportInitialize)LengthUpDown).BeginInit();
			((ISupportInitialize)NumbersUpDown).BeginInit();
			((ISupportInitialize)SimbolsUpDown).BeginInit();
			SuspendLayout();
			TypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			TypeCombo.FormattingEnabled = true;
			TypeCombo.Items.AddRange(new object[] { StringHelpers.DecodeBase64Unicode("TABlAHQAdABlAHIAcwA="), StringHelpers.DecodeBase64Unicode("TABlAHQAdABlAHIAcwAgAGEAbgBkACAAZABpAGcAaQB0AHMA"), StringHelpers.DecodeBase64Unicode("TABlAHQAdABlAHIAcwAsACAAZABpAGcAaQB0AHMAIABhAG4AZAAgAHMAeQBtAGIAbwBsAHMA") });
			TypeCombo.Location = new Point(12, 12);
			TypeCombo.Name = StringHelpers.DecodeBase64Unicode("");
			TypeCombo.Size = new Size(236, 21);
			TypeCombo.TabIndex = 0;
			CaseCheckBox.Location = new Point(12, 40);
			CaseCheckBox.Name = StringHelpers.DecodeBase64Unicode("");
			CaseCheckBox.Size = new Size(236, 24);
			CaseCheckBox.TabIndex = 1;
			CaseCheckBox.Text = StringHelpers.DecodeBase64Unicode("TQBpAHgAZQBkACAAYwBhAHMAZQA=");
			CaseCheckBox.UseVisualStyleBackColor = true;
			lengthLabel.Location = new Point(12, 70);
			lengthLabel.Name = StringHelpers.DecodeBase64Unicode("");
			lengthLabel.Size = new Size(150, 20);
			lengthLabel.Text = StringHelpers.DecodeBase64Unicode("TABlAG4AZwB0AGgA");
			LengthUpDown.Location = new Point(168, 68);
			LengthUpDown.Name = StringHelpers.DecodeBase64Unicode("");
			LengthUpDown.Size = new Size(80, 20);
			LengthUpDown.TabIndex = 2;
			numbersLabel.Location = new Point(12, 96);
			numbersLabel.Name = StringHelpers.DecodeBase64Unicode("");
			numbersLabel.Size = new Size(150, 20);
			numbersLabel.Text = StringHelpers.DecodeBase64Unicode("TQBhAHgAIABkAGkAZwBpAHQAcwA=");
			NumbersUpDown.Location = new Point(168, 94);
			NumbersUpDown.Name = StringHelpers.DecodeBase64Unicode("");
			NumbersUpDown.Size = new Size(80, 20);
			NumbersUpDown.TabIndex = 3;
			simbolsLabel.Location = new Point(12, 122);
			simbolsLabel.Name = StringHelpers.DecodeBase64Unicode("");
			simbolsLabel.Size = new Size(150, 20);
			simbolsLabel.Text = StringHelpers.DecodeBase64Unicode("TQBhAHgAIABzAHkAbQBiAG8AbABzAA==");
			SimbolsUpDown.Location = new Point(168, 120);
			SimbolsUpDown.Name = StringHelpers.DecodeBase64Unicode("");
			SimbolsUpDown.Size = new Size(80, 20);
			SimbolsUpDown.TabIndex = 4;
			GenerateButton.Location = new Point(12, 148);
			GenerateButton.Name = StringHelpers.DecodeBase64Unicode("");
			GenerateButton.Size = new Size(75, 23);
			GenerateButton.TabIndex = 5;
			GenerateButton.Text = StringHelpers.DecodeBase64Unicode("RwBlAG4AZQByAGEAdABlAA==");
			GenerateButton.UseVisualStyleBackColor = true;
			GenerateButton.Click += GenerateButton_Click;
			PasswordLabel.BorderStyle = BorderStyle.Fixed3D;
			PasswordLabel.Location = new Point(93, 148);
			PasswordLabel.Name = StringHelpers.DecodeBase64Unicode("");
			PasswordLabel.Size = new Size(155, 23);
			PasswordLabel.TextAlign = ContentAlignment.MiddleCenter;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(92, 180);
			okButton.Name = StringHelpers.DecodeBase64Unicode("bwBrAEIAdQB0AHQAbwBuAA==");
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 6;
			okButton.Text = StringHelpers.DecodeBase64Unicode("TwBLAA==");
			okButton.UseVisualStyleBackColor = true;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(173, 180);
			cancelButton.Name = StringHelpers.DecodeBase64Unicode("");
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 7;
			cancelButton.Text = StringHelpers.DecodeBase64Unicode("");
			cancelButton.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(260, 212);
			base.Controls.Add(TypeCombo);
			base.Controls.Add(CaseCheckBox);
			base.Controls.Add(lengthLabel);
			base.Controls.Add(LengthUpDown);
			base.Controls.Add(numbersLabel);
			base.Controls.Add(NumbersUpDown);
			base.Controls.Add(simbolsLabel);
			base.Controls.Add(SimbolsUpDown);
			base.Controls.Add(GenerateButton);
			base.Controls.Add(PasswordLabel);
			base.Controls.Add(okButton);
			base.Controls.Add(cancelButton);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = StringHelpers.DecodeBase64Unicode("RwBlAG4AZQByAGEAdABvAHIARgBvAHIAbQA=");
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = StringHelpers.DecodeBase64Unicode("");
			Load += GeneratorForm_Load;
			((ISupportInitialize)LengthUpDown).EndInit();
			((ISupportInitialize)NumbersUpDown).EndInit();
			((ISupportInitialize)SimbolsUpDown).EndInit();
			ResumeLayout(false);
		}
	}
}

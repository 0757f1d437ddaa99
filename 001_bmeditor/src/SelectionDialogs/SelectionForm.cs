/*
 * Shows a fixed dialog whose top row stacks a message label and OK and Cancel buttons, which close
 * it with their DialogResult, above a list-only combo box. Only that combo box is public, for
 * outside code to fill and read.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelectionDialogs
{
	internal class SelectionForm : Form
	{
		private TableLayoutPanel layoutPanel;

		public ComboBox SelectionComboBox;

		private FlowLayoutPanel topPanel;

		private Label messageLabel;

		private Button okButton;

		private Button cancelButton;

		private IContainer components = null;

		public SelectionForm()
		{
			InitializeComponent();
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
			layoutPanel = new TableLayoutPanel();
			SelectionComboBox = new ComboBox();
			topPanel = new FlowLayoutPanel();
			messageLabel = new Label();
			okButton = new Button();
			cancelButton = new Button();
			layoutPanel.SuspendLayout();
			topPanel.SuspendLayout();
			SuspendLayout();
			layoutPanel.ColumnCount = 1;
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			layoutPanel.Controls.Add(SelectionComboBox, 0, 1);
			layoutPanel.Controls.Add(topPanel, 0, 0);
			layoutPanel.Dock = DockStyle.Fill;
			layoutPanel.Location = new Point(0, 0);
			layoutPanel.Name = StringHelpers.DecodeBase64Unicode("dABhAGIAbABlAEwAYQB5AG8AdQB0AFAAYQBuAGUAbAAxAA==");
			layoutPanel.RowCount = 3;
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 70f));
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30f));
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			layoutPanel.Size = new Size(244, 152);
			layoutPanel.TabIndex = 0;
			SelectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			SelectionComboBox.FormattingEnabled = true;
			SelectionComboBox.Location = new Point(3, 95);
			SelectionComboBox.Name = StringHelpers.DecodeBase64Unicode("");
			SelectionComboBox.Size = new Size(238, 21);
			SelectionComboBox.TabIndex = 1;
			topPanel.Controls.Add(messageLabel);
			topPanel.Controls.Add(okButton);
			topPanel.Controls.Add(cancelButton);
			topPanel.Dock = DockStyle.Fill;
			topPanel.FlowDirection = FlowDirection.TopDown;
			topPanel.Location = new Point(3, 3);
			topPanel.Name = StringHelpers.DecodeBase64Unicode("");
			topPanel.Size = new Size(238, 86);
			topPanel.TabIndex = 3;
			messageLabel.Font = new Font(StringHelpers.DecodeBase64Unicode("TQBpAGMAcgBvAHMAbwBmAHQAIABTAGEAbgBzACAAUwBlAHIAaQBmAA=="), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
			messageLabel.Location = new Point(3, 0);
			messageLabel.Name = StringHelpers.DecodeBase64Unicode("");
			messageLabel.Size = new Size(146, 80);
			messageLabel.TabIndex = 2;
			messageLabel.Text = StringHelpers.DecodeBase64Unicode("");
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(155, 3);
			okButton.Name = StringHelpers.DecodeBase64Unicode("bwBrAEIAdQB0AHQAbwBuAA==");
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 0;
			okButton.Text = StringHelpers.DecodeBase64Unicode("TwBLAA==");
			okButton.UseVisualStyleBackColor = true;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(155, 32);
			cancelButton.Name = StringHelpers.DecodeBase64Unicode("");
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 1;
			cancelButton.Text = StringHelpers.DecodeBase64Unicode("");
			cancelButton.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(244, 152);
			base.Controls.Add(layoutPanel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = StringHelpers.DecodeBase64Unicode("QwBhAHQAZQBnAG8AcgB5AEYAbwByAG0A");
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = StringHelpers.DecodeBase64Unicode("");
			layoutPanel.ResumeLayout(false);
			topPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

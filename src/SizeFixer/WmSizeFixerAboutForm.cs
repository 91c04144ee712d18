/*
 * Shows a fixed-size dialog with the application's product name and version above an OK button.
 * The button closes it with DialogResult.OK, and Enter presses it too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SizeFixer
{
	/// <summary>
	/// The about box: the program's name and version.
	/// </summary>
	internal class WmSizeFixerAboutForm : Form
	{
		private Label titleLabel;

		private Label versionLabel;

		private Button okButton;

		private Container components;

		public WmSizeFixerAboutForm()
		{
			InitializeComponent();
			// The texts are set only after InitializeComponent has created the labels.
			titleLabel.Text = Application.ProductName;
			versionLabel.Text = "Version " + Application.ProductVersion;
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
			titleLabel = new Label();
			versionLabel = new Label();
			okButton = new Button();
			SuspendLayout();
			titleLabel.Font = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			titleLabel.Location = new Point(16, 16);
			titleLabel.Name = "titleLabel";
			titleLabel.Size = new Size(304, 32);
			titleLabel.TabIndex = 0;
			titleLabel.TextAlign = ContentAlignment.MiddleCenter;
			versionLabel.Location = new Point(16, 56);
			versionLabel.Name = "versionLabel";
			versionLabel.Size = new Size(304, 16);
			versionLabel.TabIndex = 1;
			versionLabel.TextAlign = ContentAlignment.MiddleCenter;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(128, 88);
			okButton.Name = "okButton";
			okButton.Size = new Size(80, 24);
			okButton.TabIndex = 2;
			okButton.Text = "OK";
			AcceptButton = okButton;
			AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(336, 126);
			base.Controls.Add(okButton);
			base.Controls.Add(versionLabel);
			base.Controls.Add(titleLabel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "WmSizeFixerAboutForm";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			Text = "About";
			ResumeLayout(false);
		}
	}
}

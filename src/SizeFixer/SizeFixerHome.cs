/*
 * Windows Forms dialogs for product registration and progress display. The trial registration form
 * checks that a name and a serial are present and asks apnl whether the serial is well formed. It
 * then shows the activation window while the licence service activates the serial, and saves name
 * and serial to the per-user registry only when both IsLicenseValid and SerialMatchesCode pass.
 * Its messages come from the native Module helpers as STL strings converted to .NET strings.
 * Worker threads drive the image-switching progress form through its thread-safe methods, which
 * marshal onto the UI thread and wait; the remaining forms are static windows.
 */
#pragma warning disable CS0105
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace SizeFixer
{
	public class ActivationProgressWindow : Form
	{
		private PictureBox pictureBox1;

		private PictureBox zenviTiaLogo;

		private PictureBox pictureBox2;

		private Label label1;

		private Container components;

		public ActivationProgressWindow()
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
			ResourceManager resourceManager = new ResourceManager(typeof(ActivationProgressWindow));
			zenviTiaLogo = new PictureBox();
			pictureBox1 = new PictureBox();
			pictureBox2 = new PictureBox();
			label1 = new Label();
			SuspendLayout();
			zenviTiaLogo.Image = (Image)resourceManager.GetObject("zenviTiaLogo.Image");
			zenviTiaLogo.Location = new Point(32, 40);
			zenviTiaLogo.Name = "zenviTiaLogo";
			zenviTiaLogo.Size = new Size(40, 40);
			zenviTiaLogo.TabIndex = 0;
			zenviTiaLogo.TabStop = false;
			pictureBox1.Image = (Image)resourceManager.GetObject("pictureBox1.Image");
			pictureBox1.Location = new Point(192, 40);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(40, 40);
			pictureBox1.TabIndex = 1;
			pictureBox1.TabStop = false;
			pictureBox2.Image = (Image)resourceManager.GetObject("pictureBox2.Image");
			pictureBox2.Location = new Point(112, 48);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new Size(32, 32);
			pictureBox2.TabIndex = 2;
			pictureBox2.TabStop = false;
			label1.Location = new Point(8, 8);
			label1.Name = "label1";
			label1.Size = new Size(256, 23);
			label1.TabIndex = 3;
			label1.Text = "Please wait while connecting to eSellerate server";
			label1.TextAlign = ContentAlignment.MiddleCenter;
			AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(266, 96);
			base.Controls.Add(label1);
			base.Controls.Add(pictureBox2);
			base.Controls.Add(pictureBox1);
			base.Controls.Add(zenviTiaLogo);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Icon = (Icon)resourceManager.GetObject("$this.Icon");
			base.Name = "ActivationProgressWindow";
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = "Activation in Progress";
			base.TopMost = true;
			ResumeLayout(false);
		}
	}
	public partial class SizeFixerTrialRgForm : Form
	{
		private GroupBox groupBox1;

		private Label label5;

		private Label label4;

		private Label label2;

		private TextBox nameEditBox;

		private TextBox numberEditBox;

		private Label titleLabel;

		private Label label3;

		private Button clearFieldsButton;

		private ErrorProvider invalidFormatProvider;

		private Button cancelButton;

		private Button regButton;

		private Button getSerialButton;

		private Container components;

		private unsafe XSizeFixerTrialRegModule* module;

		public unsafe SizeFixerTrialRgForm(XSizeFixerTrialRegModule* r)
		{
			module = r;
			InitializeComponent();
			// Runs after InitializeComponent so the title it edits is already set.
			InsertProductName();
			// InitializeComponent already created an ErrorProvider bound to this form; this
			// replaces it with one that has no ContainerControl set.
			invalidFormatProvider = new ErrorProvider();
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
			ResourceManager resourceManager = new ResourceManager(typeof(SizeFixerTrialRgForm));
			groupBox1 = new GroupBox();
			label5 = new Label();
			label4 = new Label();
			label2 = new Label();
			nameEditBox = new TextBox();
			numberEditBox = new TextBox();
			titleLabel = new Label();
			label3 = new Label();
			clearFieldsButton = new Button();
			invalidFormatProvider = new ErrorProvider();
			cancelButton = new Button();
			regButton = new Button();
			getSerialButton = new Button();
			groupBox1.SuspendLayout();
			SuspendLayout();
			groupBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(label4);
			groupBox1.Location = new Point(8, 250);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(512, 104);
			groupBox1.TabIndex = 10;
			groupBox1.TabStop = false;
			groupBox1.Text = "Experiencing problems?";
			label5.Location = new Point(16, 80);
			label5.Name = "label5";
			label5.Size = new Size(480, 16);
			label5.TabIndex = 1;
			label5.Text = "We maintain a list of common technical issues at the FAQ page at http://www.vendorsite.example";
			label5.TextAlign = ContentAlignment.MiddleCenter;
			label4.Location = new Point(16, 24);
			label4.Name = "label4";
			label4.Size = new Size(464, 40);
			label4.TabIndex = 0;
			label4.Text = "Please double check that you've entered the serial number correctly. If you continue to have trouble, please contact us, providing as much information as possible (including any error messages) at support@vendorsite.example";
			label4.TextAlign = ContentAlignment.TopCenter;
			label2.Location = new Point(40, 64);
			label2.Name = "label2";
			label2.Size = new Size(96, 16);
			label2.TabIndex = 9;
			label2.Text = "Your name:";
			label2.TextAlign = ContentAlignment.MiddleRight;
			nameEditBox.Location = new Point(160, 64);
			nameEditBox.Name = "nameEditBox";
			nameEditBox.Size = new Size(320, 20);
			nameEditBox.TabIndex = 7;
			nameEditBox.Text = "";
			numberEditBox.CharacterCasing = CharacterCasing.Upper;
			numberEditBox.Location = new Point(160, 104);
			numberEditBox.Name = "numberEditBox";
			numberEditBox.Size = new Size(320, 20);
			numberEditBox.TabIndex = 6;
			numberEditBox.Text = "";
			titleLabel.Location = new Point(8, 8);
			titleLabel.Name = "titleLabel";
			titleLabel.Size = new Size(504, 32);
			titleLabel.TabIndex = 5;
			titleLabel.Text = "Please enter your name and the serial number that you received in your order confirmation e-mail. Please ensure that your details are entered correctly.";
			titleLabel.TextAlign = ContentAlignment.MiddleCenter;
			label3.Location = new Point(40, 104);
			label3.Name = "label3";
			label3.Size = new Size(96, 16);
			label3.TabIndex = 8;
			label3.Text = "Serial number:";
			label3.TextAlign = ContentAlignment.MiddleRight;
			clearFieldsButton.Location = new Point(56, 152);
			clearFieldsButton.Name = "clearFieldsButton";
			clearFieldsButton.Size = new Size(96, 24);
			clearFieldsButton.TabIndex = 13;
			clearFieldsButton.Text = "Clear fields";
			clearFieldsButton.Click += new EventHandler(clearFieldsButton_Click);
			invalidFormatProvider.ContainerControl = this;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(384, 208);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(96, 24);
			cancelButton.TabIndex = 12;
			cancelButton.Text = "Cancel";
			cancelButton.Click += new EventHandler(cancelButton_Click);
			regButton.Cursor = Cursors.Default;
			regButton.Location = new Point(384, 152);
			regButton.Name = "regButton";
			regButton.Size = new Size(96, 24);
			regButton.TabIndex = 11;
			regButton.Text = "Activate";
			regButton.Click += new EventHandler(regButton_Click);
			getSerialButton.Location = new Point(192, 152);
			getSerialButton.Name = "getSerialButton";
			getSerialButton.Size = new Size(144, 23);
			getSerialButton.TabIndex = 14;
			getSerialButton.Text = "Get Trial Serial Number";
			getSerialButton.Click += new EventHandler(getSerialButton_Click);
			base.AcceptButton = regButton;
			AutoScaleBaseSize = new Size(5, 13);
			base.CancelButton = cancelButton;
			base.ClientSize = new Size(530, 360);
			base.ControlBox = false;
			base.Controls.Add(getSerialButton);
			base.Controls.Add(label2);
			base.Controls.Add(nameEditBox);
			base.Controls.Add(numberEditBox);
			base.Controls.Add(titleLabel);
			base.Controls.Add(label3);
			base.Controls.Add(clearFieldsButton);
			base.Controls.Add(cancelButton);
			base.Controls.Add(regButton);
			base.Controls.Add(groupBox1);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Icon = (Icon)resourceManager.GetObject("$this.Icon");
			base.Name = "SizeFixerTrialRgForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = "Registering PRODUCT_NAME...";
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}

		private unsafe string GetExampleFormat()
		{
			// Table entry 12, converted to a .NET string, is shown next to the serial field when
			// apnl rejects the serial's format.
			return Module.DotNetStringFromSTLString(Module.tex(12u));
		}

		private void InsertProductName()
		{
			Text = Text.Replace("PRODUCT_NAME", Application.ProductName);
		}

		/// <summary>
		/// Activate: both fields are needed and the serial must be well formed before the licence
		/// service is asked. Only a valid licence closes the form with OK.
		/// </summary>
		private unsafe void regButton_Click(object sender, EventArgs e)
		{
			string name = nameEditBox.Text.Trim();
			string serial = numberEditBox.Text.Trim();
			// Clearing both errors first means only the problem found on this click stays marked.
			invalidFormatProvider.SetError(nameEditBox, "");
			invalidFormatProvider.SetError(numberEditBox, "");
			// Name is checked before serial: with both blank, only the name box is flagged and
			// focused.
			TextBox empty = name.Length == 0 ? nameEditBox : (serial.Length == 0 ? numberEditBox : null);
			// This one 28-byte buffer receives whichever message apnj or apni writes below.
			std.z* text = (std.z*)Module.@new(28);
			if (empty != null)
			{
				invalidFormatProvider.SetError(empty, Module.DotNetStringFromSTLString(Module.apnj((XSizeFixerRegModule*)module, text)));
				empty.Focus();
				return;
			}
			std.z* serialText = Module.StlStringFromDotNetString(serial, (std.z*)Module.@new(28));
			std.z* nameText = Module.StlStringFromDotNetString(name, (std.z*)Module.@new(28));
			if (!Module.apnl(module, serialText))
			{
				invalidFormatProvider.SetError(numberEditBox, GetExampleFormat());
				numberEditBox.Focus();
				return;
			}
			ActivationProgressWindow progressWindow = new ActivationProgressWindow();
			// Refresh paints the window now, because the activation call below blocks the UI
			// thread until it returns.
			progressWindow.Show();
			progressWindow.Refresh();
			int code = Module.eSellerate_ActivateSerialNumber(null, null, Module.StringPointerAt(serialText, 0u), 1);
			progressWindow.Close();
			// Success needs both checks: the licence must be valid for this serial and name, and
			// the serial must match the code the activation call returned.
			if (Module.IsLicenseValid((XESellerateModule*)module, serialText, nameText) && Module.SerialMatchesCode(serialText, code))
			{
				// The trimmed values are stored under the per-user application data key.
				Application.UserAppDataRegistry.SetValue("Name", name);
				Application.UserAppDataRegistry.SetValue("Serial", serial);
				base.DialogResult = DialogResult.OK;
				Close();
				return;
			}
			MessageBox.Show(this, Module.DotNetStringFromSTLString(Module.apni((XSizeFixerRegModule*)module, text)), Text);
		}

		/// <summary>
		/// Get Trial Serial Number: a purchase through the licence service; the serial it hands
		/// back goes into the serial field.
		/// </summary>
		private unsafe void getSerialButton_Click(object sender, EventArgs e)
		{
			void* result = null;
			// A negative return or no result data both count as failure and show the apnj message.
			if (Module.eSellerate_Purchase(null, null, null, null, null, null, 0, null, null, null, null, null, &result) < 0 || result == null)
			{
				MessageBox.Show(this, Module.DotNetStringFromSTLString(Module.apnj((XSizeFixerRegModule*)module, (std.z*)Module.@new(28))), Text);
				return;
			}
			sbyte* serial;
			sbyte* name;
			sbyte* date;
			// Index 0 takes the first serial in the result; its text is copied into a .NET string
			// before DeleteResultData releases the data.
			Module.eSellerate_IndexSerialNumberData(result, &serial, &name, &date, 0);
			numberEditBox.Text = new string(serial);
			Module.eSellerate_DeleteResultData(result);
		}

		private void clearFieldsButton_Click(object sender, EventArgs e)
		{
			nameEditBox.Clear();
			numberEditBox.Clear();
			nameEditBox.Focus();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}
	}
	public class WESellerateProgressBarDialog : Form
	{
		private Container components;

		public WESellerateProgressBarDialog()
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
			components = new Container();
			base.Size = new Size(300, 300);
			Text = "WESellerateProgressBarDialog";
		}
	}
	internal partial class WmImageSwitchingProgressForm : Form
	{
		public delegate void ProgressDelegate(float progress);

		public delegate void ShowOrCloseDelegate();

		private ProgressBar myProgressBar;

		private Label captionLabel;

		private Label titleLabel;

		private Container components;

		/// <summary>
		/// steps becomes Maximum, so the progress fractions passed to
		/// IncrementProgressBarByThreadSafely are scaled against it.
		/// </summary>
		public WmImageSwitchingProgressForm(int steps)
		{
			InitializeComponent();
			InsertProductName();
			myProgressBar.Maximum = steps;
			myProgressBar.Step = 1;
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
			ResourceManager resourceManager = new ResourceManager(typeof(WmImageSwitchingProgressForm));
			myProgressBar = new ProgressBar();
			titleLabel = new Label();
			captionLabel = new Label();
			SuspendLayout();
			myProgressBar.Location = new Point(8, 32);
			myProgressBar.Name = "myProgressBar";
			myProgressBar.Size = new Size(320, 23);
			myProgressBar.TabIndex = 0;
			titleLabel.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			titleLabel.Location = new Point(8, 8);
			titleLabel.Name = "titleLabel";
			titleLabel.Size = new Size(320, 16);
			titleLabel.TabIndex = 1;
			titleLabel.Text = "PRODUCT_NAME is initialising your image...";
			captionLabel.Location = new Point(8, 72);
			captionLabel.Name = "captionLabel";
			captionLabel.RightToLeft = RightToLeft.No;
			captionLabel.Size = new Size(320, 32);
			captionLabel.TabIndex = 2;
			captionLabel.Text = "PRODUCT_NAME  is loading your image. Usually this is very quick, but some large images can take a few seconds.";
			captionLabel.TextAlign = ContentAlignment.TopCenter;
			AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(338, 107);
			base.ControlBox = false;
			base.Controls.Add(captionLabel);
			base.Controls.Add(titleLabel);
			base.Controls.Add(myProgressBar);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resourceManager.GetObject("$this.Icon");
			base.Name = "WmImageSwitchingProgressForm";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = "Switching current image...";
			ResumeLayout(false);
		}

		private void InsertProductName()
		{
			titleLabel.Text = titleLabel.Text.Replace("PRODUCT_NAME", Application.ProductName);
			captionLabel.Text = captionLabel.Text.Replace("PRODUCT_NAME", Application.ProductName);
		}

		public ProgressBar GetProgressIndicator()
		{
			return myProgressBar;
		}

		public int GetProgressRange()
		{
			return myProgressBar.Maximum;
		}

		public void CloseDialogThreadSafely()
		{
			// From a worker thread the call re-posts itself to the UI thread, and EndInvoke blocks
			// until the form has closed.
			if (InvokeRequired)
			{
				IAsyncResult asyncResult = BeginInvoke(new ShowOrCloseDelegate(CloseDialogThreadSafely));
				EndInvoke(asyncResult);
			}
			else
			{
				Close();
			}
		}

		public void IncrementProgressBarByThreadSafely(float progress)
		{
			if (InvokeRequired)
			{
				object[] args = new object[1] { progress };
				IAsyncResult asyncResult = BeginInvoke(new ProgressDelegate(IncrementProgressBarByThreadSafely), args);
				EndInvoke(asyncResult);
			}
			else
			{
				// progress is a fraction of the whole range, truncated to whole steps: with
				// Maximum 200, 0.05 adds 10 and 0.004 adds 0. A total above Maximum makes the
				// setter throw.
				myProgressBar.Value = (int)(myProgressBar.Maximum * progress) + myProgressBar.Value;
			}
		}
	}
	internal class WmSplashScreen : Form
	{
		private Label label1;

		private Container components;

		public WmSplashScreen()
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
			label1 = new Label();
			SuspendLayout();
			label1.Font = new Font("Arial", 27.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label1.Location = new Point(16, 16);
			label1.Name = "label1";
			label1.Size = new Size(456, 240);
			label1.TabIndex = 0;
			label1.Text = "Starting SizeFixer";
			label1.TextAlign = ContentAlignment.MiddleCenter;
			AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(488, 269);
			base.ControlBox = false;
			base.Controls.Add(label1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "WmSplashScreen";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = SizeGripStyle.Hide;
			ResumeLayout(false);
		}
	}
}

internal class WmObjectForMutex
{
}

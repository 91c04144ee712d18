using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using stdcli.native;

namespace SizeFixer
{
	/// <summary>
	/// Dialog for choosing the area of the original image to be resized.
	/// </summary>
	partial class WmCropForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label pleaseResizeLabel;
		private System.Windows.Forms.Panel cropPicturePanel;
		private System.Windows.Forms.PictureBox cropPictureBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Listens on the picture box's window, which holds the mouse capture during a drag, for
		/// WM_CAPTURECHANGED, so a drag that ends without a MouseUp there still ends in the native engine.
		/// </summary>
		private class WmLostCaptureNativeWindow : NativeWindow
		{
			public WmCropForm form;

            const int WM_CAPTURECHANGED = 0x0215;
            
            protected override void WndProc(ref Message message)
			{
				// Notify the form whenever mouse capture was lost.
				if(message.Msg == WM_CAPTURECHANGED)
					form.OnLostCapture();
				// Every message, including the one handled above, still goes on to the picture box's
				// normal processing.
				base.WndProc(ref message);
			}
		}

        WmLostCaptureNativeWindow lostCaptureNativeWindow;
		unsafe WmCroppingDialogControllerWrapper		myController;
		/// <summary>
		/// The crop rectangle as drawn, in picture-box pixels (SetWidthAndHeights).
		/// </summary>
		Rectangle cropRectangle;

		public WmCropForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The controller has to exist before the hook below is attached, because OnLostCapture
			// uses it without a null check.
			myController = new WmCroppingDialogControllerWrapper(this);

			lostCaptureNativeWindow = new WmLostCaptureNativeWindow();
			lostCaptureNativeWindow.form = this;
			// Reading Handle creates the window handle if it does not exist yet, so AssignHandle
			// always receives a live handle.
			lostCaptureNativeWindow.AssignHandle(cropPictureBox.Handle);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		unsafe protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WmCropForm));
			this.pleaseResizeLabel = new System.Windows.Forms.Label();
			this.cropPicturePanel = new System.Windows.Forms.Panel();
			this.cropPictureBox = new System.Windows.Forms.PictureBox();
			this.cropPicturePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pleaseResizeLabel
			// 
			this.pleaseResizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.pleaseResizeLabel.Location = new System.Drawing.Point(0, 3);
			this.pleaseResizeLabel.Name = "pleaseResizeLabel";
			this.pleaseResizeLabel.Size = new System.Drawing.Size(424, 32);
			this.pleaseResizeLabel.TabIndex = 0;
			this.pleaseResizeLabel.Text = "Please resize and move the cropping rectangle to choose which area of the origina" +
				"l image should be resized to the output dimensions.";
			this.pleaseResizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cropPicturePanel
			// 
			this.cropPicturePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cropPicturePanel.Controls.Add(this.cropPictureBox);
			this.cropPicturePanel.Location = new System.Drawing.Point(8, 40);
			this.cropPicturePanel.Name = "cropPicturePanel";
			this.cropPicturePanel.Size = new System.Drawing.Size(408, 272);
			this.cropPicturePanel.TabIndex = 3;
			// 
			// cropPictureBox
			// 
			this.cropPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cropPictureBox.Location = new System.Drawing.Point(0, 0);
			this.cropPictureBox.Name = "cropPictureBox";
			this.cropPictureBox.Size = new System.Drawing.Size(408, 272);
			this.cropPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.cropPictureBox.TabIndex = 0;
			this.cropPictureBox.TabStop = false;
			this.cropPictureBox.Resize += new System.EventHandler(this.cropPictureBox_Resize);
			this.cropPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.cropPictureBox_Paint);
			this.cropPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cropPictureBox_MouseUp);
			this.cropPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cropPictureBox_MouseMove);
			this.cropPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cropPictureBox_MouseDown);
			// 
			// WmCropForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 326);
			this.Controls.Add(this.cropPicturePanel);
			this.Controls.Add(this.pleaseResizeLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(360, 256);
			this.Name = "WmCropForm";
			this.ShowInTaskbar = false;
			this.Text = "Adjust crop";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WmCropForm_Closing);
			this.cropPicturePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// cropping Form events ------------------------------------------------

		public Size GetCropPanelSize()
		{
			return cropPicturePanel.Size;
		}

		public Size GetCropPictureBoxSize()
		{			
			return cropPictureBox.Size;
		}

		/// <summary>
		/// Top-left point at which an image of its natural size would sit centred in the picture
		/// box. For a 408x272 box and a 200x100 image this is (104, 86). Integer division drops odd
		/// pixels, and an image larger than the box gives negative values.
		/// </summary>
		public Point GetCropImageLocation()
		{
			Size	pictureBoxSize = cropPictureBox.Size;
			Point	centerPoint = new Point(pictureBoxSize.Width/2, pictureBoxSize.Height/2);
			Size	imageSize = GetImageSize();
			
			return new Point(centerPoint.X - (imageSize.Width/2), centerPoint.Y - (imageSize.Height/2));
		}

		// Get the size of the stored image
		public Size GetImageSize()
		{
			// With no image this returns 0x0, so GetCropImageLocation then yields the box centre.
			if (HasStoredImage())
			{	
				return cropPictureBox.Image.Size;
			}
			else
			{
				return new Size(0, 0);
			}
		}

		// Assign the given image to the picture box of the crop dialog
		public void SetCropPictureBoxImage(Image image)
		{
			cropPictureBox.Image = image;
		}

		// Set the text describing the cropping operation to be performed
		public void SetExplanationText(string s)
		{
			pleaseResizeLabel.Text = s;
		}

		// Toggle show and hide of the dialog
		public void ToggleVisible()
		{
			if (Visible == false)
			{
				Show();
			}
			else
			{
				Hide();
			}
		}		

		// cropping Form interface -------------------------------------------------

		// Check if an image has been assigned to the crop dialog
		public bool HasStoredImage()
		{
			return cropPictureBox.Image != null;
		}

		// Invalidate the panel that contains the dialog's picture
		public void InvalidateCropPanel()
		{
			// Passing true also invalidates the child picture box, where the Paint handler runs.
			cropPicturePanel.Invalidate(true);
		}
		
		// Unassign the image of the crop dialog
		public void LoseStoredImage()
		{
			// The old image is not disposed here, so it stays owned by whoever assigned it.
			cropPictureBox.Image = null;
		}

		// Clear the dialog of its image
		public void ClearEverything()
		{
			LoseStoredImage();
			SetExplanationText("No image loaded.");
		}
		
		unsafe private void hideButton_Click(object sender, System.EventArgs e)
		{
			ToggleVisible();
		}

		/// <summary>
		/// The picture is made again for the new size of the box; before the first one is stored
		/// (also while InitializeComponent lays the form out) there is nothing to fit.
		/// </summary>
		unsafe private void cropPictureBox_Resize(object sender, System.EventArgs e)
		{
			if (HasStoredImage())
				Module.ShowCropPicture(myController.Get());
		}

		/// <summary>
		/// The box has stretched its picture over itself; the picture is drawn again at its own
		/// size where GetCropImageLocation puts it, so it keeps its proportions, with the crop
		/// rectangle on it.
		/// </summary>
		private void cropPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (HasStoredImage())
			{
				e.Graphics.Clear(cropPictureBox.BackColor);
				e.Graphics.DrawImage(cropPictureBox.Image, new Rectangle(GetCropImageLocation(), GetImageSize()));
				e.Graphics.DrawRectangle(Pens.White, cropRectangle);
				using (Pen dashedPen = new Pen(Color.Black))
				{
					dashedPen.DashStyle = DashStyle.Dash;
					e.Graphics.DrawRectangle(dashedPen, cropRectangle);
				}
			}
		}

		/// <summary>
		/// Without an image there is nothing to crop.
		/// </summary>
		unsafe private void cropPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (HasStoredImage())
				Module.BeginCropInteraction((XCroppingDialogController*)myController.Get(), e.X, e.Y);
		}

		unsafe private void cropPictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Module.ContinueCropInteraction((XCroppingDialogController*)myController.Get(), e.X, e.Y);
		}

		unsafe public void OnLostCapture()
		{
			Module.FinishCropInteraction((XCroppingDialogController*)myController.Get());
		}
		
		unsafe private void cropPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(myController != null)
                Module.FinishCropInteraction((XCroppingDialogController*)myController.Get());
		}

		/// <summary>
		/// Closing is turned into hiding so the form, its controller and the capture hook stay
		/// alive for ToggleVisible.
		/// </summary>
		unsafe private void WmCropForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Hide();
			e.Cancel = true;
		}

		/// <summary>
		/// Keeps the crop rectangle to draw; its right and bottom edges are drawn inside it.
		/// </summary>
		public unsafe void SetWidthAndHeights(CropDimensions* dimensions)
		{
			cropRectangle = new Rectangle(dimensions->x, dimensions->y, dimensions->width - 1, dimensions->height - 1);
			InvalidateCropPanel();
		}

		public WmCroppingDialogControllerWrapper GetController()
		{
			return myController;
		}
  	}
}

/*
 * Shows details of one image in a fixed tool window: a thumbnail plus text for the file name,
 * camera data, pixel and document sizes, resolution, megapixels, colour space and colour profile.
 * Each field is filled through its own public setter, and ClearAllTextFields resets every one at
 * once. The constructor builds a controller wrapper around this form, and on Load the wrapper's
 * pointer goes to the native Module. Closing only hides the window, so the form and its controller
 * stay alive until Dispose releases them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using stdcli.native;

namespace SizeFixer
{
	/// <summary>
	/// Window showing information about the original image.
	/// </summary>
	class WmOriginalImageInformationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label filenameLabel;
		private System.Windows.Forms.Label colorSpaceTitleLabel;
		private System.Windows.Forms.Label colorSpaceLabel;
		private System.Windows.Forms.GroupBox pixelDimensionGroupBox;
		private System.Windows.Forms.Label pixelWidthTitleLabel;
		private System.Windows.Forms.Label pixelWidthLabel;
		private System.Windows.Forms.Label pixelHeightTitleLabel;
		private System.Windows.Forms.Label pixelHeightLabel;
		private System.Windows.Forms.Label documentSizeInchesLabel;
		private System.Windows.Forms.Label documentSizeCMLabel;
		private System.Windows.Forms.Label resolutionLabel;
		private	System.Windows.Forms.Label megaPixelSizeLabel;
		private System.Windows.Forms.PictureBox thumbnailPictureBox;
		private	System.Windows.Forms.Label iccProfileLabel;
        private System.Windows.Forms.Label cameraInformationLabel;
        private System.Windows.Forms.Label fnuberInformationLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
        		
		/// <summary>
		/// Built from this form; its Get() result is cast to a native controller pointer on Load,
		/// and it is disposed with the form.
		/// </summary>
		unsafe WmOriginalImageInformationControllerWrapper myController;

		public WmOriginalImageInformationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Created after InitializeComponent, so every label and the picture box already exist
			// when the wrapper receives the form.
			myController = new WmOriginalImageInformationControllerWrapper(this);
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
				// Released only on the disposing path, after the designer components.
				myController.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WmOriginalImageInformationForm));
			this.filenameLabel = new System.Windows.Forms.Label();
			this.colorSpaceTitleLabel = new System.Windows.Forms.Label();
			this.colorSpaceLabel = new System.Windows.Forms.Label();
			this.thumbnailPictureBox = new System.Windows.Forms.PictureBox();
			this.pixelDimensionGroupBox = new System.Windows.Forms.GroupBox();
			this.documentSizeInchesLabel = new System.Windows.Forms.Label();
			this.pixelWidthLabel = new System.Windows.Forms.Label();
			this.pixelWidthTitleLabel = new System.Windows.Forms.Label();
			this.pixelHeightTitleLabel = new System.Windows.Forms.Label();
			this.pixelHeightLabel = new System.Windows.Forms.Label();
			this.documentSizeCMLabel = new System.Windows.Forms.Label();
			this.resolutionLabel = new System.Windows.Forms.Label();
			this.megaPixelSizeLabel = new System.Windows.Forms.Label();
			this.iccProfileLabel = new System.Windows.Forms.Label();
			this.cameraInformationLabel = new System.Windows.Forms.Label();
			this.fnuberInformationLabel = new System.Windows.Forms.Label();
			this.pixelDimensionGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// filenameLabel
			// 
			this.filenameLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.filenameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.filenameLabel.Location = new System.Drawing.Point(8, 8);
			this.filenameLabel.Name = "filenameLabel";
			this.filenameLabel.Size = new System.Drawing.Size(352, 56);
			this.filenameLabel.TabIndex = 1;
			this.filenameLabel.Text = "FILENAME";
			this.filenameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// colorSpaceTitleLabel
			// 
			this.colorSpaceTitleLabel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.colorSpaceTitleLabel.Location = new System.Drawing.Point(8, 304);
			this.colorSpaceTitleLabel.Name = "colorSpaceTitleLabel";
			this.colorSpaceTitleLabel.Size = new System.Drawing.Size(136, 16);
			this.colorSpaceTitleLabel.TabIndex = 2;
			this.colorSpaceTitleLabel.Text = "Color space and bit depth:";
			// 
			// colorSpaceLabel
			// 
			this.colorSpaceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.colorSpaceLabel.Location = new System.Drawing.Point(144, 304);
			this.colorSpaceLabel.Name = "colorSpaceLabel";
			this.colorSpaceLabel.Size = new System.Drawing.Size(214, 16);
			this.colorSpaceLabel.TabIndex = 1;
			this.colorSpaceLabel.Text = "CMYK at 16bpp";
			// 
			// thumbnailPictureBox
			// 
			this.thumbnailPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.thumbnailPictureBox.Location = new System.Drawing.Point(8, 120);
			this.thumbnailPictureBox.Name = "thumbnailPictureBox";
			this.thumbnailPictureBox.Size = new System.Drawing.Size(190, 136);
			this.thumbnailPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.thumbnailPictureBox.TabIndex = 3;
			this.thumbnailPictureBox.TabStop = false;
			// 
			// pixelDimensionGroupBox
			// 
			this.pixelDimensionGroupBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pixelDimensionGroupBox.Controls.Add(this.documentSizeInchesLabel);
			this.pixelDimensionGroupBox.Controls.Add(this.pixelWidthLabel);
			this.pixelDimensionGroupBox.Controls.Add(this.pixelWidthTitleLabel);
			this.pixelDimensionGroupBox.Controls.Add(this.pixelHeightTitleLabel);
			this.pixelDimensionGroupBox.Controls.Add(this.pixelHeightLabel);
			this.pixelDimensionGroupBox.Controls.Add(this.documentSizeCMLabel);
			this.pixelDimensionGroupBox.Controls.Add(this.resolutionLabel);
			this.pixelDimensionGroupBox.Location = new System.Drawing.Point(216, 120);
			this.pixelDimensionGroupBox.Name = "pixelDimensionGroupBox";
			this.pixelDimensionGroupBox.Size = new System.Drawing.Size(152, 152);
			this.pixelDimensionGroupBox.TabIndex = 5;
			this.pixelDimensionGroupBox.TabStop = false;
			this.pixelDimensionGroupBox.Text = "Image size";
			// 
			// documentSizeInchesLabel
			// 
			this.documentSizeInchesLabel.Location = new System.Drawing.Point(8, 80);
			this.documentSizeInchesLabel.Name = "documentSizeInchesLabel";
			this.documentSizeInchesLabel.Size = new System.Drawing.Size(136, 16);
			this.documentSizeInchesLabel.TabIndex = 2;
			this.documentSizeInchesLabel.Text = "200 X 200 inches";
			// 
			// pixelWidthLabel
			// 
			this.pixelWidthLabel.Location = new System.Drawing.Point(56, 16);
			this.pixelWidthLabel.Name = "pixelWidthLabel";
			this.pixelWidthLabel.Size = new System.Drawing.Size(88, 16);
			this.pixelWidthLabel.TabIndex = 1;
			// 
			// pixelWidthTitleLabel
			// 
			this.pixelWidthTitleLabel.Location = new System.Drawing.Point(8, 24);
			this.pixelWidthTitleLabel.Name = "pixelWidthTitleLabel";
			this.pixelWidthTitleLabel.Size = new System.Drawing.Size(40, 16);
			this.pixelWidthTitleLabel.TabIndex = 0;
			this.pixelWidthTitleLabel.Text = "Width:";
			// 
			// pixelHeightTitleLabel
			// 
			this.pixelHeightTitleLabel.Location = new System.Drawing.Point(8, 48);
			this.pixelHeightTitleLabel.Name = "pixelHeightTitleLabel";
			this.pixelHeightTitleLabel.Size = new System.Drawing.Size(40, 16);
			this.pixelHeightTitleLabel.TabIndex = 0;
			this.pixelHeightTitleLabel.Text = "Height:";
			// 
			// pixelHeightLabel
			// 
			this.pixelHeightLabel.Location = new System.Drawing.Point(56, 48);
			this.pixelHeightLabel.Name = "pixelHeightLabel";
			this.pixelHeightLabel.Size = new System.Drawing.Size(88, 16);
			this.pixelHeightLabel.TabIndex = 1;
			// 
			// documentSizeCMLabel
			// 
			this.documentSizeCMLabel.Location = new System.Drawing.Point(8, 104);
			this.documentSizeCMLabel.Name = "documentSizeCMLabel";
			this.documentSizeCMLabel.Size = new System.Drawing.Size(136, 16);
			this.documentSizeCMLabel.TabIndex = 2;
			this.documentSizeCMLabel.Text = "1000 X 1000 cm";
			// 
			// resolutionLabel
			// 
			this.resolutionLabel.Location = new System.Drawing.Point(8, 128);
			this.resolutionLabel.Name = "resolutionLabel";
			this.resolutionLabel.Size = new System.Drawing.Size(136, 16);
			this.resolutionLabel.TabIndex = 2;
			this.resolutionLabel.Text = "Resolution info";
			// 
			// megaPixelSizeLabel
			// 
			this.megaPixelSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.megaPixelSizeLabel.Location = new System.Drawing.Point(8, 280);
			this.megaPixelSizeLabel.Name = "megaPixelSizeLabel";
			this.megaPixelSizeLabel.Size = new System.Drawing.Size(350, 16);
			this.megaPixelSizeLabel.TabIndex = 6;
			this.megaPixelSizeLabel.Text = "Image is 30000 megapixels ( 600MB on disk)";
			// 
			// iccProfileLabel
			// 
			this.iccProfileLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.iccProfileLabel.Location = new System.Drawing.Point(8, 320);
			this.iccProfileLabel.Name = "iccProfileLabel";
			this.iccProfileLabel.Size = new System.Drawing.Size(350, 16);
			this.iccProfileLabel.TabIndex = 7;
			this.iccProfileLabel.Text = "Colour profile information";
			// 
			// cameraInformationLabel
			// 
			this.cameraInformationLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cameraInformationLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cameraInformationLabel.Location = new System.Drawing.Point(8, 80);
			this.cameraInformationLabel.Name = "cameraInformationLabel";
			this.cameraInformationLabel.Size = new System.Drawing.Size(358, 16);
			this.cameraInformationLabel.TabIndex = 8;
			this.cameraInformationLabel.Text = "Camera information";
			this.cameraInformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnuberInformationLabel
			// 
			this.fnuberInformationLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fnuberInformationLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.fnuberInformationLabel.Location = new System.Drawing.Point(10, 96);
			this.fnuberInformationLabel.Name = "fnuberInformationLabel";
			this.fnuberInformationLabel.Size = new System.Drawing.Size(358, 16);
			this.fnuberInformationLabel.TabIndex = 9;
			this.fnuberInformationLabel.Text = "f/# = ";
			this.fnuberInformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WmOriginalImageInformationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(378, 354);
			this.Controls.Add(this.fnuberInformationLabel);
			this.Controls.Add(this.cameraInformationLabel);
			this.Controls.Add(this.iccProfileLabel);
			this.Controls.Add(this.megaPixelSizeLabel);
			this.Controls.Add(this.pixelDimensionGroupBox);
			this.Controls.Add(this.thumbnailPictureBox);
			this.Controls.Add(this.colorSpaceTitleLabel);
			this.Controls.Add(this.filenameLabel);
			this.Controls.Add(this.colorSpaceLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(346, 330);
			this.Name = "WmOriginalImageInformationForm";
			this.ShowInTaskbar = false;
			this.Text = "Original image information";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WmOriginalImageInformationForm_Closing);
			this.Load += new System.EventHandler(this.WmOriginalImageInformationForm_Load);
			this.pixelDimensionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        // Original image information Form interface ---------------------------------------

		public Size GetThumbnailMaxSize()
		{
			// The box is anchored on all sides, so this size follows the window; the box stretches
			// whatever image it holds to fill it.
			return thumbnailPictureBox.Size;
		}

		/// <summary>
		/// The previous thumbnail is disposed.
		/// </summary>
		public void SetThumbnailImage(Image im)
		{
			// The old image is read first so it can be disposed only once the box no longer shows
			// it. A caller must not use an image it passed in after a later call replaces it.
			Image previous = thumbnailPictureBox.Image;
			thumbnailPictureBox.Image = im;
			if(previous != null)
			{
				previous.Dispose();
			}
		}

		public void SetFilenameText(string s)
		{
			filenameLabel.Text = s;
		}

		public void SetCameraInformationText(string s)
		{
			cameraInformationLabel.Text = s;
		}

        public void SetCameraInformationFNumber(string a_sFnumber)
        {
            fnuberInformationLabel.Text = a_sFnumber;
        }

		public void SetPixelWidthText(string s)
		{
			pixelWidthLabel.Text = s;
		}

		public void SetPixelHeightText(string s)
		{
			pixelHeightLabel.Text = s;
		}

		public void SetInchesSizeText(string s)
		{
			documentSizeInchesLabel.Text = s;
		}

		public void SetCmSizeText(string s)
		{
			documentSizeCMLabel.Text = s;
		}

		public void SetResolutionText(string s)
		{
			resolutionLabel.Text = s;
		}

		public void SetMegaPixelSizeText(string s)
		{
			megaPixelSizeLabel.Text = s;
		}

		public void SetColourSpaceText(string s)
		{
			colorSpaceLabel.Text = s;
		}

		public void SetICCProfileText(string s)
		{
			iccProfileLabel.Text = s;
		}
		
		public void ClearAllTextFields()
		{
			// Passing null empties the box and disposes the current thumbnail.
			SetThumbnailImage(null);
			SetFilenameText("No image active");
			SetCameraInformationText("");
			SetCameraInformationFNumber("");
			SetPixelWidthText("");
			SetPixelHeightText("");
			SetInchesSizeText("");
			SetCmSizeText("");
			SetResolutionText("");
			SetMegaPixelSizeText("");
			SetColourSpaceText("");
			SetICCProfileText("");
		}

		// private events ---------------------------------------

		unsafe private void WmOriginalImageInformationForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling keeps this instance and its controller, so showing the window again
			// reuses them.
			Hide();
			e.Cancel = true;
		}

		unsafe private void WmOriginalImageInformationForm_Load(object sender, System.EventArgs e)
		{
			if(myController != null)
				Module.OnOriginalImageInformationLoad((XOriginalImageInformationController*)myController.Get());
		}
	}
}

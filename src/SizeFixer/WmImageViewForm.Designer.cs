namespace SizeFixer
{
	using System;
	using System.Resources;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using CorAMan;
	

	unsafe partial class WmImageViewForm: System.Windows.Forms.Form
	{
		private static int kPanelMargin = 5;

		private System.Windows.Forms.Panel toolPanel;
		private System.Windows.Forms.Panel previewPanel;
		private System.Windows.Forms.Panel processingPreviewUberPanel;
		private System.Windows.Forms.Panel fillerPanel;

		/// <summary>Number of panels that are being shown in this window.</summary>
		int numberPanels;

		// The designer variables...
		private System.Windows.Forms.HScrollBar imageViewHScrollBar;
		private System.Windows.Forms.VScrollBar imageViewVScrollBar;
		private System.Windows.Forms.ProgressBar imageViewProgressBar;
		private System.Windows.Forms.ContextMenu imageViewFormContextMenu;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.MenuItem imageViewContextMenu_CloseItem;
		private System.Windows.Forms.MenuItem imageViewContextMenu_DuplicateItem;
		private System.Windows.Forms.MenuItem imageViewContextMenu_HideItem;
		private System.ComponentModel.Container components;

		private bool processInvokedCalls;
		private WmImageWindowViewControllerWrapper myController;

		/// <summary>Creates a new, wrapped, WmImageViewForm.</summary>
		/// <remarks>You don't have to call <code>Get()</code> on the controller b/c that's a parameter to this function, which is assumed to be valid.</remarks>
		/// <param name="controller">The wrapped XImageWindowViewController.</param>
		public static WmImageViewForm ManufactureImageViewForm(int* controller)
		{
			WmImageViewForm imageViewForm = new WmImageViewForm();
			imageViewForm.SetupForm(controller);
			return imageViewForm;
		}

		private WmImageViewForm()
		{

			closeSilentlyWhenTheTimeComes = false;
			processInvokedCalls = true;
			isBeingActivated = false;
		}

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			processInvokedCalls = false;
			FollowParameterChanges(false);

			// Clean up our C++ item.
			if (myController != null)
			{
				myController.Dispose();
				myController = null;
			}

			// Process .NET clean-up.
			if (disposing)
				if (components != null)
					components.Dispose();

			// Handle the overrided method.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WmImageViewForm));
			this.toolPanel = new System.Windows.Forms.Panel();
			this.imageViewProgressBar = new System.Windows.Forms.ProgressBar();
			this.imageViewFormContextMenu = new System.Windows.Forms.ContextMenu();
			this.imageViewContextMenu_CloseItem = new System.Windows.Forms.MenuItem();
			this.imageViewContextMenu_DuplicateItem = new System.Windows.Forms.MenuItem();
			this.imageViewContextMenu_HideItem = new System.Windows.Forms.MenuItem();
			this.processingPreviewUberPanel = new System.Windows.Forms.Panel();
			this.fillerPanel = new System.Windows.Forms.Panel();
			this.imageViewVScrollBar = new System.Windows.Forms.VScrollBar();
			this.imageViewHScrollBar = new System.Windows.Forms.HScrollBar();
			this.toolPanel.SuspendLayout();
			this.processingPreviewUberPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolPanel
			// 
			this.toolPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolPanel.Controls.Add(this.imageViewProgressBar);
			this.toolPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolPanel.Location = new System.Drawing.Point(0, 500);
			this.toolPanel.Name = "toolPanel";
			this.toolPanel.Size = new System.Drawing.Size(500, 15);
			this.toolPanel.TabIndex = 2;
			// 
			// imageViewProgressBar
			// 
			this.imageViewProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewProgressBar.Location = new System.Drawing.Point(0, 0);
			this.imageViewProgressBar.Name = "imageViewProgressBar";
			this.imageViewProgressBar.Size = new System.Drawing.Size(498, 13);
			this.imageViewProgressBar.TabIndex = 1;
			this.imageViewProgressBar.Visible = false;
			// 
			// imageViewFormContextMenu
			// 
			this.imageViewFormContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.imageViewContextMenu_CloseItem,
				this.imageViewContextMenu_DuplicateItem,
				this.imageViewContextMenu_HideItem});
			// 
			// imageViewContextMenu_CloseItem
			// 
			this.imageViewContextMenu_CloseItem.Index = 0;
			this.imageViewContextMenu_CloseItem.Text = "Close this view";
			this.imageViewContextMenu_CloseItem.Click += new System.EventHandler(this.imageViewContextMenu_CloseItem_Click);
			// 
			// imageViewContextMenu_DuplicateItem
			// 
			this.imageViewContextMenu_DuplicateItem.Index = 1;
			this.imageViewContextMenu_DuplicateItem.Text = "Duplicate this view";
			this.imageViewContextMenu_DuplicateItem.Click += new System.EventHandler(this.imageViewContextMenu_DuplicateItem_Click);
			// 
			// imageViewContextMenu_HideItem
			// 
			this.imageViewContextMenu_HideItem.Index = 2;
			this.imageViewContextMenu_HideItem.Text = "Hide this view";
			this.imageViewContextMenu_HideItem.Click += new System.EventHandler(this.imageViewContextMenu_HideItem_Click);
			// 
			// processingPreviewUberPanel
			// 
			this.processingPreviewUberPanel.ContextMenu = this.imageViewFormContextMenu;
			this.processingPreviewUberPanel.Controls.Add(this.fillerPanel);
			this.processingPreviewUberPanel.Controls.Add(this.imageViewVScrollBar);
			this.processingPreviewUberPanel.Controls.Add(this.imageViewHScrollBar);
			this.processingPreviewUberPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.processingPreviewUberPanel.Location = new System.Drawing.Point(0, 0);
			this.processingPreviewUberPanel.Name = "processingPreviewUberPanel";
			this.processingPreviewUberPanel.Size = new System.Drawing.Size(500, 500);
			this.processingPreviewUberPanel.TabIndex = 3;
			// 
			// fillerPanel
			// 
			this.fillerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.fillerPanel.Location = new System.Drawing.Point(484, 484);
			this.fillerPanel.Name = "fillerPanel";
			this.fillerPanel.Size = new System.Drawing.Size(16, 16);
			this.fillerPanel.TabIndex = 3;
			this.fillerPanel.Visible = false;
			// 
			// imageViewVScrollBar
			// 
			this.imageViewVScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.imageViewVScrollBar.Location = new System.Drawing.Point(484, 0);
			this.imageViewVScrollBar.Name = "imageViewVScrollBar";
			this.imageViewVScrollBar.Size = new System.Drawing.Size(16, 484);
			this.imageViewVScrollBar.TabIndex = 2;
			this.imageViewVScrollBar.Visible = false;
			// 
			// imageViewHScrollBar
			// 
			this.imageViewHScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.imageViewHScrollBar.Location = new System.Drawing.Point(0, 485);
			this.imageViewHScrollBar.Name = "imageViewHScrollBar";
			this.imageViewHScrollBar.Size = new System.Drawing.Size(484, 16);
			this.imageViewHScrollBar.TabIndex = 1;
			this.imageViewHScrollBar.Visible = false;
			// 
			// WmImageViewForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(500, 515);
			this.Controls.Add(this.processingPreviewUberPanel);
			this.Controls.Add(this.toolPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "WmImageViewForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Move += new System.EventHandler(WmImageViewForm_Move);
			this.Activated += new System.EventHandler(this.WmImageViewForm_Activated);
			this.toolPanel.ResumeLayout(false);
			this.processingPreviewUberPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		private bool closeSilentlyWhenTheTimeComes;

		/// <summary>When the optimization is done, you don't want to throw "are you sure you want to exit" messages.</summary>
		public void SetToCloseSilently()
		{
			closeSilentlyWhenTheTimeComes = true;
		}



		/// <summary>Used for preference saving.</summary>
		public System.Drawing.Point GetToolPanelSize()
		{
			return new System.Drawing.Point(this.toolPanel.Size);
		}

		/// <summary>Gets the size, in pixels, of this window minus the size of the bottom panel.</summary>
		/// <remarks>Returns a point because, here, the "point" represents the width and height of things.</remarks>
		/// <returns>Size of the window.</returns>
		public System.Drawing.Point GetSizeMinusBottomPanel()
		{
			System.Drawing.Size currentWindowSize = this.Size;
			System.Drawing.Point toolPanelSize = GetToolPanelSize();
			// I have to do this, a well b/c size is a struct--it doesn't do property change notification.
			currentWindowSize.Height -= toolPanelSize.Y;
			return new System.Drawing.Point(currentWindowSize);
		}

		/// <summary>Sets the view panel scroll center position.</summary>
		/// <param name="p">The center of the view panel.</param>
		public void SetViewPanelScrollPosition(System.Drawing.Point p)
		{
			// This is for the odd call that crashes on startup.
			if (imageViewHScrollBar != null && imageViewVScrollBar != null)
			{
				// Make sure it's within range for the scroll bars.
				if (p.X > imageViewHScrollBar.Maximum) p.X = imageViewHScrollBar.Maximum;
				if (p.Y > imageViewVScrollBar.Maximum) p.Y = imageViewVScrollBar.Maximum;

				// Should do the trick.
				imageViewHScrollBar.Value = p.X;
				imageViewVScrollBar.Value = p.Y;
			}
		}

		/// <summary>Since the designer won't allow the creation (AFAIK) of sub-panes that can be moved outside the window limits, you gotta do yer own handlin'.</summary>
		/// <param name="p">The top-left corner of the panel.</param>
		public void SetViewPanelTopAndLeft(System.Drawing.Point p)
		{
			System.Drawing.Size ps = this.previewPanel.Size;
			// Set this so you can calculate if the scroll bar visibility flag will be set.
			System.Drawing.Point previewPanelSize = new System.Drawing.Point(ps);
			
			// Client area will be larger than previewPanelSize in this case.
			bool needXScroll = previewPanelSize.X > this.processingPreviewUberPanel.Size.Width - this.imageViewVScrollBar.Width;
			// This'll nail the panel to the left in the event of a scroll bar.
			bool needYScroll = previewPanelSize.Y > this.processingPreviewUberPanel.Size.Height - this.imageViewHScrollBar.Height;


			if (!needXScroll)
			{

				previewPanel.Left = (this.processingPreviewUberPanel.Size.Width - this.imageViewVScrollBar.Width - previewPanelSize.X) / 2;
			}
			else
			{
				previewPanel.Left = -p.X;
			}
			if (!needYScroll)
			{

				previewPanel.Top = (this.processingPreviewUberPanel.Size.Height - this.imageViewHScrollBar.Height - previewPanelSize.Y) / 2;
			}
			else
			{
				// So that the panel starts in the right place.
				previewPanel.Top = -p.Y;
			}
		}

		/// <summary>Returns the area available for image display.</summary>
		public Rectangle GetPreviewPanelSize()
		{
			int previewWidth = this.previewPanel.Width;

			int effectiveXShrinkage = this.processingPreviewUberPanel.Size.Width - this.imageViewVScrollBar.Width;
		
			int effectiveX = effectiveXShrinkage < previewWidth ? effectiveXShrinkage: previewWidth;

			int previewHeight = this.previewPanel.Height;

			int effectiveYShrinkage = this.processingPreviewUberPanel.Size.Height - this.imageViewHScrollBar.Height;
			int effectiveY = effectiveYShrinkage < previewHeight ? effectiveYShrinkage: previewHeight;

			// To calculate the visible image you need to reverse the offset.
			return new Rectangle(-previewPanel.Left, -previewPanel.Top, effectiveX, effectiveY);
		}

		/// <summary>Performs the silly scroll bar config math.</summary>
		public void ConfigureScrollBars()
		{

			System.Drawing.Size ps = this.previewPanel.Size;
			// Set this so you can calculate if the scroll bar visibility flag will be set.
			System.Drawing.Point previewPanelSize = new System.Drawing.Point(ps);
			
			// Client area will be larger than previewPanelSize in this case.
			bool needXScroll = AllowScrollingInX();
			// This'll nail the panel to the left in the event of a scroll bar.
			bool needYScroll = AllowScrollingInY();

			this.imageViewHScrollBar.Visible = needXScroll; // So that it can be scrolled appropriately.
			this.imageViewVScrollBar.Visible = needYScroll;
			// Make the filler panel visible/invisible.
			this.fillerPanel.Visible = needXScroll && needYScroll;

			// Adjust as necessary for the filler panel.
			if (needXScroll && !needYScroll)
			{
				this.imageViewHScrollBar.Width = this.processingPreviewUberPanel.Width;
			}
			else
			{
				this.imageViewHScrollBar.Width = this.processingPreviewUberPanel.Width - this.fillerPanel.Width;
			}
			if (!needXScroll && needYScroll)
			{
				this.imageViewVScrollBar.Height = this.processingPreviewUberPanel.Height;
			}
			else
			{
				this.imageViewVScrollBar.Height = this.processingPreviewUberPanel.Height - this.fillerPanel.Height;
			}
	
			this.imageViewHScrollBar.Maximum = previewPanelSize.X;
			this.imageViewHScrollBar.LargeChange = this.processingPreviewUberPanel.Width;
			this.imageViewHScrollBar.SmallChange = this.imageViewHScrollBar.Maximum / 20;

			this.imageViewVScrollBar.Maximum = previewPanelSize.Y;
			this.imageViewVScrollBar.LargeChange = this.processingPreviewUberPanel.Height;
			this.imageViewVScrollBar.SmallChange = this.imageViewVScrollBar.Maximum / 20;
		}

		/// <summary>Gets the window's panel.</summary>
		/// <returns>The window's preview panel.</returns>
		public Panel GetPreviewPanel()
		{
			return this.previewPanel;
		}

		/// <summary>Gets the display-area size.</summary>
		/// <returns>display area size.</returns>
		/// <remarks>Need to do two actions in order.</remarks>
		public System.Drawing.Size GetAreaOfWhichCurrentWindowSizeAllowsDisplay()
		{
			System.Drawing.Size toolPanelSize = this.toolPanel.Size;
			System.Drawing.Size extraSpaceSize = new System.Drawing.Size(8, toolPanelSize.Height + 33);
			System.Drawing.Size currentWindowSize = this.Size;
			System.Drawing.Size returnedSize = currentWindowSize - extraSpaceSize;
			return returnedSize;
		}

		/// <summary>Sets the window size in a way that will cause its client area to be sized appropriately for displaying its view widget.</summary>
		/// <param name="size">The size THE WIDGET needs for its display.</param>
		public void SetWindowSizeLargeEnoughToDisplay(System.Drawing.Size size)
		{
			// Add to size height 33 and width 8

			System.Drawing.Size toolPanelSize = this.toolPanel.Size;
			System.Drawing.Size extraSpaceSize = new System.Drawing.Size(8, toolPanelSize.Height + 33);
			System.Drawing.Size sizeToUseToSetWindowSize = size + extraSpaceSize;
			this.Size = sizeToUseToSetWindowSize;
		}

		/// <summary>This "IsActivating" function is to avoid busy-calling the thing in target window in the docking case.</summary>
		/// <remarks>When you tab through a tab panel (in VS.NET) and you end up back at the program, without this the program will get three successive Activate() calls even though it's already been activated--but NOT re-entrantly.</remarks>
		public bool IsBeingActivated()
		{
			return isBeingActivated;
		}

		/// <summary>Sets the cursor shown over the preview panel.</summary>
		/// <param name="cursor">The cursor to use.</param>
		public void SetPreviewPanelCursor(Cursor cursor)
		{
			this.previewPanel.Cursor = cursor;
		}

		/// <summary>Indicates whether scrolling in X is OK.</summary>
		/// <returns>True if and only if scrolling in X is "OK" in it's current state.</returns>
		public bool AllowScrollingInX()
		{
			return (previewPanel.Size.Width > this.processingPreviewUberPanel.Size.Width - this.imageViewVScrollBar.Width);
		}
		/// <summary>Indicates whether scrolling in Y is OK.</summary>
		/// <returns>True if and only if scrolling in Y is "OK" in it's current state.</returns>
		public bool AllowScrollingInY()
		{
			return previewPanel.Size.Height > this.processingPreviewUberPanel.Size.Height - this.imageViewHScrollBar.Height;
		}

		/// <summary>Resizes the form child controls.</summary>
		override protected void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e); // Enable resizing; raises Resize and SizeChanged.


			if (myController != null)
			{
				XImageWindowViewController* controller = (XImageWindowViewController*)myController.Get();
				System.Windows.Forms.FormWindowState windowState = this.WindowState;
				if (windowState == FormWindowState.Maximized)
				{
					controller->HasBeenMaximized();
				}
				else if (windowState == FormWindowState.Minimized)
				{
					controller->HasBeenMinimized();
				}
				else
				{
					controller->HasBeenRestored();
				}


				// Tell the window that something, whatever that might be, has changed.
				controller->WindowSizeHasChanged(controller->RetreiveResultantImage().Get(), controller->GetRawImagePreWxH().Get(), windowState == FormWindowState.Maximized);
			}
		}


		private void WmImageViewForm_Move(object sender, EventArgs e)
		{
			if (myController != null)
			{
				((XImageWindowViewController*)myController.Get())->WindowMovedWithValues(this.Location.X, this.Location.Y);
			}

		}
  
    // Need a "busy" flag so the system Activate call doesn't keep busy-calling our window.
		bool isBeingActivated;
		private void WmImageViewForm_Activated(object sender, System.EventArgs e)
		{
			if (myController != null && ! isBeingActivated)
			{
				isBeingActivated = true;
				((XImageWindowViewController*)myController.Get())->Activated();
				isBeingActivated = false;
			}
		}

    /// <summary>The menu item, item index zero, close this view, was clicked.</summary>
    void imageViewContextMenu_CloseItem_Click(object sender, System.EventArgs e)
    {
      this.Close(); // Let the system take care of the rest.
    }

    /// <summary>The menu item, item index one, duplication this view, was clicked.</summary>
    void imageViewContextMenu_DuplicateItem_Click(object sender, System.EventArgs e)
    {
			if (myController != null)
			{
				((XImageWindowViewController*)myController.Get())->Duplicate();
			}
    }

		private void AssignMouseHandlersToPreviewPanel()
		{
			this.previewPanel.MouseDown += new MouseEventHandler(previewPanel_MouseDown);
			this.previewPanel.MouseUp += new MouseEventHandler(previewPanel_MouseUp);
			this.previewPanel.MouseMove += new MouseEventHandler(previewPanel_MouseMove);
		}


		// Invoke delegate or methods.
		delegate void RepaintDelegate(Rectangle paintRect);
		delegate void RepaintDelegateNoArgs();
		delegate void UpdateProgressBarDelegate(float value);
	}
}

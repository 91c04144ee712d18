namespace SizeFixer
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	unsafe partial class WmImageViewForm
	{
		/// <summary>Recomputes the preview when a processing parameter or the output size changes.</summary>
		private EventHandler parameterChanged;

		/// <summary>Builds the form around its controller: the preview panel in the uber panel, with the drag that pans the view and the view's context menu.</summary>
		/// <param name="controller">The WImageWindowViewController the form is the window of.</param>
		private void SetupForm(int* controller)
		{
			InitializeComponent();
			WmPreviewPanel panel = new WmPreviewPanel();
			this.previewPanel = panel;
			this.previewPanel.ContextMenu = this.imageViewFormContextMenu;
			this.processingPreviewUberPanel.Controls.Add(this.previewPanel);
			AssignMouseHandlersToPreviewPanel();
			SetPreviewPanelCursor(Cursors.Hand);
			myController = new WmImageWindowViewControllerWrapper(this, (ImagesTemp.WImageWindowViewController*)controller);
			panel.SetControllerWrapper(myController);
			this.Closed += new EventHandler(WmImageViewForm_Closed);
			parameterChanged = new EventHandler(Parameter_Changed);
			FollowParameterChanges(true);
		}

		/// <summary>Adds or removes the handler of every processing parameter and of the output size.</summary>
		private void FollowParameterChanges(bool follow)
		{
			WmParameterModelDataBindings parameters = WmParameterModelDataBindings.Instance;
			WmUISpecificParameterModelDataBindings size = WmUISpecificParameterModelDataBindings.Instance;
			if (follow)
			{
				parameters.UseSuperResolutionChanged += parameterChanged;
				parameters.SuperResolutionRadiusChanged += parameterChanged;
				parameters.SuperResolutionThresholdChanged += parameterChanged;
				parameters.OverrideSuperResolutionAutomaticSettingsChanged += parameterChanged;
				parameters.UseUSMChanged += parameterChanged;
				parameters.USMAmountChanged += parameterChanged;
				parameters.USMRadiusChanged += parameterChanged;
				parameters.USMThresholdChanged += parameterChanged;
				parameters.UseEdgeEnhancementChanged += parameterChanged;
				parameters.EdgeEnhancementThresholdChanged += parameterChanged;
				size.OutputWidthChanged += parameterChanged;
				size.OutputHeightChanged += parameterChanged;
			}
			else
			{
				parameters.UseSuperResolutionChanged -= parameterChanged;
				parameters.SuperResolutionRadiusChanged -= parameterChanged;
				parameters.SuperResolutionThresholdChanged -= parameterChanged;
				parameters.OverrideSuperResolutionAutomaticSettingsChanged -= parameterChanged;
				parameters.UseUSMChanged -= parameterChanged;
				parameters.USMAmountChanged -= parameterChanged;
				parameters.USMRadiusChanged -= parameterChanged;
				parameters.USMThresholdChanged -= parameterChanged;
				parameters.UseEdgeEnhancementChanged -= parameterChanged;
				parameters.EdgeEnhancementThresholdChanged -= parameterChanged;
				size.OutputWidthChanged -= parameterChanged;
				size.OutputHeightChanged -= parameterChanged;
			}
		}

		private void Parameter_Changed(object sender, EventArgs e)
		{
			RecomputePreview();
		}

		/// <summary>Has the preview of the view's region computed anew.</summary>
		public void RecomputePreview()
		{
			((XImageWindowViewController*)myController.Get())->RecomputePreview();
		}

		/// <summary>Shows or hides this view, and its rectangle on the navigator.</summary>
		public void SetViewShown(bool shown)
		{
			((XImageWindowViewController*)myController.Get())->SetShown(shown);
		}

		/// <summary>The menu item, item index two, hide this view, was clicked.</summary>
		private void imageViewContextMenu_HideItem_Click(object sender, EventArgs e)
		{
			SetViewShown(false);
		}

		/// <summary>A closed view leaves the navigator through its controller.</summary>
		private void WmImageViewForm_Closed(object sender, EventArgs e)
		{
			((XImageWindowViewController*)myController.Get())->WindowHasClosed();
		}

		private void previewPanel_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				((XImageWindowViewController*)myController.Get())->PreviewMouseDown(e.X, e.Y);
			}
		}

		private void previewPanel_MouseMove(object sender, MouseEventArgs e)
		{
			((XImageWindowViewController*)myController.Get())->PreviewMouseMove(e.X, e.Y);
		}

		private void previewPanel_MouseUp(object sender, MouseEventArgs e)
		{
			((XImageWindowViewController*)myController.Get())->PreviewMouseUp();
		}

		/// <summary>Repaints the preview; from another thread the call is passed to the form's thread, and none is made once the form is being disposed.</summary>
		public void RepaintThreadSafely()
		{
			if (!processInvokedCalls)
			{
				return;
			}
			if (InvokeRequired)
			{
				BeginInvoke(new RepaintDelegateNoArgs(RepaintThreadSafely));
				return;
			}
			this.previewPanel.Invalidate();
		}

		/// <summary>Shows how far the preview's computation is, from 0 to 1; at 1 it is done and the bar is hidden. Thread-safe as RepaintThreadSafely.</summary>
		/// <remarks>A value that is not a number (no steps counted yet) shows an empty bar.</remarks>
		public void UpdateProgressBarThreadSafely(float value)
		{
			if (!processInvokedCalls)
			{
				return;
			}
			if (InvokeRequired)
			{
				BeginInvoke(new UpdateProgressBarDelegate(UpdateProgressBarThreadSafely), new object[] { value });
				return;
			}
			this.imageViewProgressBar.Value = Math.Min(100, Math.Max(0, (int)(value * 100f)));
			this.imageViewProgressBar.Visible = !(value >= 1f);
		}
	}
}

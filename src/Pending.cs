// Placeholders for members whose jobs are not done yet; each moves to its own file with its job.
#pragma warning disable CS0626
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

partial class WmThread
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	private extern void MyThreadFunction();
}

internal static class CroppingDialogInterop
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void SetPhotographerMode(XCroppingDialogController* controller, bool photographerMode);
}

public unsafe partial struct WCroppingDialogController
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern void Unattach();
}

namespace SizeFixer
{
	unsafe partial class WmImageWindowViewControllerWrapper
	{
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] protected extern void Dispose(bool disposing);
	}
}

public unsafe partial struct XImageWindowViewController
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern void HasBeenMaximized();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern void HasBeenMinimized();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern void HasBeenRestored();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern void Activated();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern void Duplicate();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern void WindowMovedWithValues(int x, int y);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern boost.SharedPtrA RetreiveResultantImage();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern boost.SharedPtrA GetRawImagePreWxH();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern void WindowSizeHasChanged(void* resultantImage, void* rawImage, bool maximized);
}

namespace boost
{
	public unsafe partial struct SharedPtrA
	{
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] public extern void* Get();
	}
}

namespace SizeFixer
{
	unsafe partial class WmImageViewForm
	{
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void SetupForm(int* h);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void imageViewContextMenu_HideItem_Click(object sender, EventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void previewPanel_MouseDown(object sender, MouseEventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void previewPanel_MouseUp(object sender, MouseEventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void previewPanel_MouseMove(object sender, MouseEventArgs e);
	}

	partial class WmCropForm
	{
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void cropPicturePanel_Resize(object sender, EventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void cropPictureBox_Paint(object sender, PaintEventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void cropPicturePanel_MouseMove(object sender, MouseEventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void cropPicturePanel_MouseDown(object sender, MouseEventArgs e);
	}

	internal partial class WmProcessingListForm
	{
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void moveUpButton_Click(object sender, EventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void progressPauseResumeButton_Click(object sender, EventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void TimerTicked(object sender, EventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void RepopulateCurrentlyProcessingLabel();
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void RepopulateProcessingQueueList();
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void CancelCurrentlyProcessing();
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void CancelAllSelectedInListView();
	}

	internal unsafe partial class WmSizeFixerApplicationForm
	{
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void navigatorWindow_MouseUp(object sender, MouseEventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void navigatorWindow_MouseMove(object sender, MouseEventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void navigatorWindow_MouseDown(object sender, MouseEventArgs e);
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] private extern void navigatorContextMenu_Popup(object sender, EventArgs e);

		private void navigatorWindow_Paint(object sender, PaintEventArgs e)
		{
		}
	}
}

/*
 * Owns a native WProcessingListController and keeps its form alive through a GCHandle whose
 * integer value is stored in formRoot, until disposal releases both.
 */
#pragma warning disable CS0105
using System;
using System.Windows.Forms;
using std;

internal partial class WmProcessingControllerWrapper : IDisposable
{
	private unsafe WProcessingListController* processingListController;

	/// <summary>
	/// Allocates the native controller with a gcroot to its form.
	/// </summary>
	public unsafe WmProcessingControllerWrapper(SizeFixer.WmProcessingListForm form)
	{
		processingListController = (WProcessingListController*)Module.@new((uint)sizeof(WProcessingListController));
		processingListController->formRoot = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(form)).ToInt32();
	}

	/// <summary>
	/// Detach runs before the handle is freed and the memory deleted; nulling the pointer makes any
	/// further Dispose call do nothing.
	/// </summary>
	protected unsafe void Dispose(bool disposing)
	{
		if (processingListController != null)
		{
			Module.DetachProcessingListController(processingListController);
			System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(processingListController->formRoot)).Free();
			Module.delete(processingListController);
		}
		processingListController = null;
	}

	/// <summary>
	/// The finalizer takes the same path, so native memory and the handle are released even without
	/// an explicit Dispose.
	/// </summary>
	~WmProcessingControllerWrapper()
	{
		Dispose(false);
	}

	public virtual void Dispose()
	{
		Dispose(true);
	}

	public unsafe WProcessingListController* Get()
	{
		return processingListController;
	}
}

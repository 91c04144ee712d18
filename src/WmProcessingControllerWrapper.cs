#pragma warning disable CS0105
using System;
using System.Windows.Forms;
using std;

internal partial class WmProcessingControllerWrapper : IDisposable
{
	private unsafe WProcessingListController* processingListController;

	/// <summary>
	/// Forwards to Dispose(true), the path for explicit disposal.
	/// </summary>
	public virtual void Dispose()
	{
		Dispose(true);
	}

	public unsafe WProcessingListController* Get()
	{
		return processingListController;
	}
}

/*
 * Ties a natively allocated cropping dialog controller to a managed object. The constructor stores
 * a GCHandle to the form in formRoot, Get hands out the raw pointer, and Dispose or the finalizer
 * unattaches and frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace SizeFixer
{
	internal class WmCroppingDialogControllerWrapper: IDisposable
	{
		/// <summary>
		/// Allocates the native controller with a gcroot to its form.
		/// </summary>
		public unsafe WmCroppingDialogControllerWrapper( WmCropForm form )
		{
			croppingController = (WCroppingDialogController*) Module.@new( (uint) sizeof( WCroppingDialogController ) );
			croppingController->formRoot = GCHandle.ToIntPtr( GCHandle.Alloc( form ) ).ToInt32();
		}

		protected unsafe void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if( croppingController != null )
			{
				croppingController->Unattach();
				Module.delete( croppingController );
			}
			// Nulling the pointer makes a later call, such as the finalizer after an explicit
			// Dispose, skip the native teardown.
			croppingController = null;
		}

		public virtual void Dispose()
		{
			Dispose( true );
		}

		public unsafe WCroppingDialogController* Get()
		{
			return croppingController;
		}

		private unsafe WCroppingDialogController* croppingController;

		~WmCroppingDialogControllerWrapper() 
		{
			Dispose(false);
		}
	}
}

/*
 * Ties a natively allocated original-image-information controller to a managed object. The
 * constructor builds a gcroot to the form at byte offset 16 inside that block, and Get exposes the
 * raw pointer. Dispose calls Module.anqi, destroys the root and then frees the block.
 */
using System;

namespace SizeFixer
{
	internal partial class WmOriginalImageInformationControllerWrapper : IDisposable
	{
		/// <summary>
		/// Allocates the native controller with a gcroot to its form at +16.
		/// </summary>
		public unsafe WmOriginalImageInformationControllerWrapper(WmOriginalImageInformationForm form)
		{
			originalInfoController = (WOriginalImageInformationController*)Module.@new((uint)sizeof(WOriginalImageInformationController));
			Module.GcRootConstruct((OriginalImageInformationFormRoot*)((byte*)originalInfoController + 16), form);
		}

		protected unsafe void Dispose(bool disposing)
		{
			if (originalInfoController != null)
			{
				Module.anqi((XOriginalImageInformationController*)originalInfoController);
				// The root sits inside the block, so it is destroyed before delete releases that
				// memory.
				Module.GcRootDestroy((OriginalImageInformationFormRoot*)((byte*)originalInfoController + 16));
				Module.delete(originalInfoController);
			}
			// Clearing the field makes repeat Dispose calls, including the finalizer's, skip the
			// native teardown.
			originalInfoController = null;
		}

		public unsafe WOriginalImageInformationController* Get()
		{
			return originalInfoController;
		}

		public virtual void Dispose()
		{
			Dispose(true);
		}

		private unsafe WOriginalImageInformationController* originalInfoController;

		~WmOriginalImageInformationControllerWrapper() 
		{
			Dispose(false);
		}	
	};
}

using System;
using System.Runtime.InteropServices;

namespace SizeFixer
{
	internal partial class WmMainInterfaceControllerWrapper : IDisposable
	{
		/// <summary>
		/// Allocates the native controller with a gcroot to its form at +0x3c and joins it to the
		/// application controller.
		/// </summary>
		public unsafe WmMainInterfaceControllerWrapper(WmSizeFixerApplicationForm form)
		{
			controller = (WMainInterfaceController*)Module.@new((uint)sizeof(WMainInterfaceController));
			controller->formRoot = GCHandle.ToIntPtr(GCHandle.Alloc(form)).ToInt32();
			Module.AttachMainInterfaceController(controller);
		}

		/// <summary>
		/// Frees the native controller deterministically instead of waiting for finalization.
		/// </summary>
		public virtual void Dispose()
		{
			Dispose(true);
		}

		protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Null check makes disposal idempotent, as in WmCroppingDialogControllerWrapper.
			if (controller != null)
			{
				if (disposing)
				{
					Module.StopProcessingManagerAndServices(Module.GetApplicationController());
				}
				Module.GcRootDestroy((ApplicationFormRoot*)&controller->formRoot);
				Module.delete(controller);
			}
			controller = null;
		}

		public unsafe WMainInterfaceController* Get()
		{
			return controller;
		}

		private unsafe WMainInterfaceController* controller;

		~WmMainInterfaceControllerWrapper()
		{
			Dispose(false);
		}
	};
};

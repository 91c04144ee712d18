using System;

namespace SizeFixer
{
	internal partial class WmMainInterfaceControllerWrapper : IDisposable
	{
		/// <summary>
		/// Frees the native controller deterministically instead of waiting for finalization.
		/// </summary>
		public virtual void Dispose()
		{
			Dispose(true);
		}

		private unsafe WMainInterfaceController* controller;
	};
};

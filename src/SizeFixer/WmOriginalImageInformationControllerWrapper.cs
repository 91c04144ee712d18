using System;

namespace SizeFixer
{
	internal partial class WmOriginalImageInformationControllerWrapper : IDisposable
	{
		/// <summary>
		/// Returned pointer stays owned by this wrapper; it dangles after Dispose.
		/// </summary>
		public unsafe WOriginalImageInformationController* Get()
		{
			return originalInfoController;
		}

		public virtual void Dispose()
		{
			Dispose(true);
		}

		private unsafe WOriginalImageInformationController* originalInfoController;

		/// <summary>
		/// Finalizer frees the controller when Dispose was never called.
		/// </summary>
		~WmOriginalImageInformationControllerWrapper() 
		{
			Dispose(false);
		}	
	};
}

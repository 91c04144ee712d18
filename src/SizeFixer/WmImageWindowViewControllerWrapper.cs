using System;

namespace SizeFixer
{
	using ImagesTemp;

  /// <summary>Wraps the window view controller.</summary>
  unsafe partial class WmImageWindowViewControllerWrapper : IDisposable
  {
    /// <summary>The wrapped controller.</summary>
    private ImagesTemp.WImageWindowViewController* imageWindowViewController;

    /// <summary>Takes over the controller, with a gcroot to its form.</summary>
    public WmImageWindowViewControllerWrapper(WmImageViewForm form, WImageWindowViewController* controller)
    {
      imageWindowViewController = controller;
      Module.GcRootConstruct((FormRoot*)&controller->formRoot, form);
    }

    /// <summary>Lets the controller go once; the view frees it when no preview is being computed on it.</summary>
    protected void Dispose(bool disposing)
    {
      if (imageWindowViewController != null)
      {
        Module.ReleaseImageWindowView(imageWindowViewController);
      }
      imageWindowViewController = null;
    }

    ~WmImageWindowViewControllerWrapper()
    {
      Dispose(false);
    }

    /// <summary>Disposes of wrapper stuff.</summary>
    public virtual void Dispose()
    {
      // Delegates to the Dispose(bool) overload with true, as for an explicit call.
      Dispose(true);
    }

    /// <summary>Getter that exposes the wrapped image window view controller.</summary>
    /// <returns>The wrapped C++ WImageWindowViewController *.</returns>
    public WImageWindowViewController* Get()
    {
      // Hands back the raw native pointer; the wrapper keeps it, so callers must not use it after
      // Dispose.
      return imageWindowViewController;
    }
  }
}

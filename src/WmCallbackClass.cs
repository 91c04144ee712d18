using ImagesTemp;


/// <summary>Wraps the so-called "repeatedly callback" function.</summary>
class WmCallbackClass
{
	/// <summary>Callback for the thumbnailer: has to be static.</summary>
	/// <summary>Wrap in function in thumbnail control "abortcallback" method, pass that delegate wrapper instead.</summary>
	/// <returns>Returns whether the call should continue; true if so, false if not.</returns>
	public static bool ThumbnailCallback()
	{
		// Not entirely sure how this is supposed to work.
		return false;
	}
}

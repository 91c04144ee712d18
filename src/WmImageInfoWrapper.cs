using System.Drawing.Imaging;


/// <summary>Only exists to store creation information/argument emulation, b/c the system.drawing.image.fromstream actually has input arguments.  Also, it can't be directly instantiated since its instantiation would itself create a bitmap instance, which is not desired.</summary>
class WmImageInfoWrapper
{
	/// <summary>
	/// Both fields are copied from the raw preview image at construction so its format and flags
	/// can be carried around without a Bitmap existing.
	/// </summary>
	public PixelFormat initiatingPixelFormat;
	public ImageFlags initiatingImageFlags;
	/// <param name="pF">The PixelFormat member of the raw image preview.</param>
	/// <param name="iF">The ImageFlags member of the raw image preview.</param>
	public WmImageInfoWrapper(PixelFormat pF, ImageFlags iF)
	{
		initiatingPixelFormat = pF;
		initiatingImageFlags = iF;
	}
}

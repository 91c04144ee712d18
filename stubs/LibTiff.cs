// Stand-in for the libtiff functions that the native half calls, handing on to
// BitMiracle.LibTiff.NET. A tiff* is a GCHandle to the library's Tiff object.
using System;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;

internal partial class Module
{
	public const uint TIFFTAG_IMAGEWIDTH = 256;
	public const uint TIFFTAG_IMAGELENGTH = 257;
	public const uint TIFFTAG_BITSPERSAMPLE = 258;
	public const uint TIFFTAG_COMPRESSION = 259;
	public const uint TIFFTAG_PHOTOMETRIC = 262;
	public const uint TIFFTAG_SAMPLESPERPIXEL = 277;
	public const uint TIFFTAG_ROWSPERSTRIP = 278;
	public const uint TIFFTAG_PLANARCONFIG = 284;
	public const int COMPRESSION_NONE = 1;
	public const int PHOTOMETRIC_RGB = 2;
	public const int PLANARCONFIG_CONTIG = 1;

	private static unsafe Tiff TiffOf(tiff* file)
	{
		return (Tiff)GCHandle.FromIntPtr(new IntPtr(file)).Target;
	}

	/// <summary>
	/// p0 is the file name and p1 the mode string, for example "w" to write. It returns null on
	/// failure and logs through the library's error handler rather than throwing.
	/// </summary>
	public static unsafe tiff* TIFFOpen(sbyte* p0, sbyte* p1)
	{
		Tiff file = Tiff.Open(new string(p0), new string(p1));
		return file == null ? null : (tiff*)GCHandle.ToIntPtr(GCHandle.Alloc(file)).ToPointer();
	}

	/// <summary>
	/// Sets one tag to an integer value; 1 on success, 0 on failure.
	/// </summary>
	public static unsafe int TIFFSetField(tiff* p0, uint p1, int p2)
	{
		return TiffOf(p0).SetField((TiffTag)p1, p2) ? 1 : 0;
	}

	/// <summary>
	/// Writes one strip's worth of data. A size of -1 means a full strip computed from the tags,
	/// and -1 is returned on error, so the tags must be set before the first write.
	/// </summary>
	public static unsafe int TIFFWriteEncodedStrip(tiff* p0, uint p1, void* p2, int p3)
	{
		Tiff file = TiffOf(p0);
		byte[] data = new byte[p3 == -1 ? file.StripSize() : p3];
		Marshal.Copy(new IntPtr(p2), data, 0, data.Length);
		return file.WriteEncodedStrip((int)p1, data, data.Length);
	}

	/// <summary>
	/// Flushes pending directory and strip data, then frees the handle. A TIFF file is incomplete
	/// until this runs, and the handle is invalid afterwards.
	/// </summary>
	public static unsafe void TIFFClose(tiff* p0)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(p0));
		((Tiff)handle.Target).Close();
		handle.Free();
	}
}

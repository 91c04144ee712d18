using System;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Drawing.Imaging;

/// <summary>Wraps the Assembly class to retrieve an image that is embedded as a resource into here.  BTW, the resource's path should start from the namespace that this class is defined in.</summary>
class WmRetrieveNamedResourceFromAssembly
{
	private static Assembly currentAssembly;

	/// <summary>Retrieves an Image from an assembly.</summary>
	/// <param name="name">Pathname to the resource stored as an image.  For any folders you want in this path, you must declare them with "/" instead of "\\". Usually, after the compilation, the folder structure of the resource components reflects the original, so, for example, if you want to get the pic.bmp image in a folder called testFolder, you'd write "testFolder/pic.bmp", which is different from how you'd usually write it. </param>
	/// <returns>Image object.</returns>
	public static Image WmRetrieveNamedImageTreatingCyanAsTransparentFromAssembly(string name)
	{
		// Returns null for an unknown name, and Image.FromStream then throws; names are case
		// sensitive and include the namespace prefix.
		Stream myStream = GetCurrentAssembly().GetManifestResourceStream(name);
		Image image = Image.FromStream(myStream);

		// Cast this image as a Bitmap (that's what it presumably is anyway)
		Color c = Color.FromArgb(0, 255, 255);
		((Bitmap)image).MakeTransparent(c); // c is the color that you want to render as "transparent."

		return image;
	}

	/// <summary>Retrieves the first line of a named text resource.</summary>
	/// <param name="name">Pathname to the resource.</param>
	/// <returns>The first line, or null if it can't be read.</returns>
	public static string GetNamedStringFromCurrentAssembly(string name)
	{
		// A missing resource gives a null stream; the StreamReader constructor then throws, so
		// this case also returns null.
		Stream myStream = GetCurrentAssembly().GetManifestResourceStream(name);
		string s = null;
		try
		{
			// Only the first line is read; disposing the reader closes the resource stream too.
			using (StreamReader sr = new StreamReader(myStream))
				s = sr.ReadLine();
		}
		catch (Exception)
		{
			return null;
		}
		return s;
	}

	/// <summary>Gets the executing assembly, caching it on first use.</summary>
	private static Assembly GetCurrentAssembly()
	{
		if (currentAssembly == null)
		{
			currentAssembly = Assembly.GetExecutingAssembly();
		}
		return currentAssembly;
	}
}

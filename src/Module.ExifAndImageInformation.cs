using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using SizeFixer;

/// <summary>
/// The current image's EXIF and the original image information window: when the current image
/// changes, its camera is read for super resolution and the windows that follow it are refreshed.
/// </summary>
internal partial class Module
{
	private const int exifMake = 0x010F;
	private const int exifModel = 0x0110;
	private const int exifFNumber = 0x829D;
	private const int exifColourSpace = 0xA001;
	private const int exifICCProfile = 0x8773;

	/// <summary>
	/// The resolution of an image that stores none, in pixels per inch, as image editors take it.
	/// </summary>
	private const float defaultResolution = 72f;

	/// <summary>
	/// The handlers of the information windows that follow the current image.
	/// </summary>
	private static unsafe XSpecificMessagesHandler* firstSpecificMessagesHandler;

	/// <summary>
	/// The current image's identifier (0 for none) and EXIF tags, read when it became current, whether
	/// its EXIF is stored big-endian, and the ICC profile of its APP2 segment (null for none).
	/// </summary>
	private static int currentImageIdentifier;
	private static PropertyItem[] currentImageEXIF = new PropertyItem[0];
	private static bool currentImageEXIFBigEndian;
	private static byte[] currentImageICCProfile;

	/// <summary>
	/// Called by MakeImageCurrent before the panels are refreshed. For a new current image the
	/// camera that its EXIF names becomes the camera choice, the super-resolution panel shows it, and
	/// the information windows show the image; when the current image stays, as when another one
	/// closes, the user's choice stays too.
	/// </summary>
	public static unsafe void OnCurrentImageChanged(XBatchedImageImplementation* image)
	{
		int identifier = image != null ? GetImageIdentifier(image) : 0;
		if (identifier == currentImageIdentifier)
		{
			return;
		}
		currentImageIdentifier = identifier;
		currentImageEXIF = image != null ? ReadEXIF(image) : new PropertyItem[0];
		NS_WMEXIFParameterModel.cpp_SetFromExif(&GetParameterModel(applicationController)->pixelSizeAndFStopFromEXIF,
			GetEXIFText(exifMake), GetEXIFText(exifModel), GetEXIFRational(exifFNumber));
		WmEXIFParameterModelBindings.Instance.SetDefaultModel();
		WMainInterfaceController* mainInterface = (WMainInterfaceController*)applicationController->mainInterfaceController;
		((WmParameterPanelInitialDeconvolution)GCHandle.FromIntPtr(new IntPtr(mainInterface->superResolutionPanelRoot)).Target).ForceCameraAndSpeedUpdates();
		for (XSpecificMessagesHandler* handler = firstSpecificMessagesHandler; handler != null; handler = handler->next)
		{
			RefreshOriginalImageInformation((XOriginalImageInformationController*)handler);
		}
	}

	/// <summary>
	/// The image file's EXIF tags. They are read from the file by name: under Mono's System.Drawing
	/// an image loaded from a stream, as OpenImages loads it, carries none. A JPEG's tags keep the byte
	/// order of its EXIF ("MM" big-endian), and a JPEG's ICC profile, in an APP2 "ICC_PROFILE" segment
	/// after its number and count, is not among them: both are found in the file's bytes.
	/// </summary>
	private static unsafe PropertyItem[] ReadEXIF(XBatchedImageImplementation* image)
	{
		byte[] bytes = File.ReadAllBytes(GetImageFilename(image));
		string text = Encoding.ASCII.GetString(bytes);
		int exif = text.IndexOf("Exif\0\0", StringComparison.Ordinal);
		currentImageEXIFBigEndian = exif >= 0 && text[exif + 6] == 'M';
		int profile = text.IndexOf("ICC_PROFILE\0", StringComparison.Ordinal);
		currentImageICCProfile = profile >= 0 ? bytes.Skip(profile + 14).Take((bytes[profile - 2] << 8 | bytes[profile - 1]) - 16).ToArray() : null;
		using (Image file = Image.FromFile(GetImageFilename(image)))
		{
			return file.PropertyItems;
		}
	}

	private static PropertyItem GetEXIFProperty(int id)
	{
		return Array.Find(currentImageEXIF, property => property.Id == id);
	}

	/// <summary>
	/// An ASCII tag without its closing zero and padding; null when the image has none.
	/// </summary>
	private static string GetEXIFText(int id)
	{
		PropertyItem property = GetEXIFProperty(id);
		return property != null ? Encoding.ASCII.GetString(property.Value).Trim('\0', ' ') : null;
	}

	/// <summary>
	/// A rational tag, numerator and denominator; 0 when the image has none.
	/// </summary>
	private static float GetEXIFRational(int id)
	{
		PropertyItem property = GetEXIFProperty(id);
		return property != null ? (float)GetEXIFNumber(property.Value, 0, 4) / GetEXIFNumber(property.Value, 4, 4) : 0f;
	}

	/// <summary>
	/// An unsigned number of size bytes at offset in a tag's value, in the byte order of the image's
	/// EXIF, as System.Drawing gives it.
	/// </summary>
	private static uint GetEXIFNumber(byte[] value, int offset, int size)
	{
		uint number = 0;
		for (int index = 0; index < size; index++)
		{
			number = number << 8 | value[currentImageEXIFBigEndian ? offset + index : offset + size - 1 - index];
		}
		return number;
	}

	/// <summary>
	/// The window's first showing: its handler joins those told of a new current image, and it shows
	/// the current one.
	/// </summary>
	public static unsafe void OnOriginalImageInformationLoad(XOriginalImageInformationController* controller)
	{
		controller->handler.next = firstSpecificMessagesHandler;
		firstSpecificMessagesHandler = &controller->handler;
		RefreshOriginalImageInformation(controller);
	}

	/// <summary>
	/// The handler is no longer told of a new current image.
	/// </summary>
	public static unsafe void rxm(XSpecificMessagesHandler* handler)
	{
		fixed (XSpecificMessagesHandler** first = &firstSpecificMessagesHandler)
		{
			XSpecificMessagesHandler** link = first;
			while (*link != null && *link != handler)
			{
				link = &(*link)->next;
			}
			if (*link != null)
			{
				*link = handler->next;
			}
		}
	}

	/// <summary>
	/// The window disposes the thumbnail that its controller made.
	/// </summary>
	public static unsafe void rxu(XOriginalImageInformationController* handler)
	{
		GcRootTarget((OriginalImageInformationFormRoot*)&((WOriginalImageInformationController*)handler)->formRoot).SetThumbnailImage(null);
	}

	/// <summary>
	/// Shows the current image in the window: its thumbnail, kept in proportion in the middle of
	/// the thumbnail box, and the eleven fields; with no image, "No image active".
	/// </summary>
	public static unsafe void RefreshOriginalImageInformation(XOriginalImageInformationController* controller)
	{
		WOriginalImageInformationController* window = (WOriginalImageInformationController*)controller;
		XBatchedImageImplementation* image = GetCurrentImageOfController(GetApplicationController());
		if (image == null)
		{
			ClearAllTextFields(window);
			return;
		}
		WmOriginalImageInformationForm form = GcRootTarget((OriginalImageInformationFormRoot*)&window->formRoot);
		Size box = form.GetThumbnailMaxSize();
		Size fitted = GetThumbnailSize(image, box);
		Bitmap thumbnail = new Bitmap(box.Width, box.Height);
		using (Graphics graphics = Graphics.FromImage(thumbnail))
		{
			graphics.Clear(form.BackColor);
			lock (GetImageBitmap(image))
			{
				graphics.DrawImage(GetImageBitmap(image), (box.Width - fitted.Width) / 2, (box.Height - fitted.Height) / 2, fitted.Width, fitted.Height);
			}
		}
		form.SetThumbnailImage(thumbnail);
		anqk(controller);
	}

	/// <summary>
	/// Hands text to one of the window's setters (SetFilenameText..SetICCProfileText) as a std::string, freed afterwards.
	/// </summary>
	private static unsafe void SetInformationText(XOriginalImageInformationController* self, delegate*<WOriginalImageInformationController*, std.z*, void> setter, string text)
	{
		byte* storage = stackalloc byte[28];
		setter((WOriginalImageInformationController*)self, StlStringFromDotNetString(text, (std.z*)storage));
		if (*(uint*)(storage + 24) > 15u)
		{
			delete(*(void**)(storage + 4));
		}
	}

	private static unsafe XBatchedImageImplementation* GetCurrentImage()
	{
		return GetCurrentImageOfController(GetApplicationController());
	}

	/// <summary>
	/// The image's resolution in pixels per inch, or the default when it stores none.
	/// </summary>
	private static unsafe SizeF GetResolution(XBatchedImageImplementation* image)
	{
		Bitmap bitmap = GetImageBitmap(image);
		return bitmap.HorizontalResolution > 0f ? new SizeF(bitmap.HorizontalResolution, bitmap.VerticalResolution) : new SizeF(defaultResolution, defaultResolution);
	}

	/// <summary>
	/// The printed size in inches at the image's resolution.
	/// </summary>
	private static unsafe SizeF GetPrintSize(XBatchedImageImplementation* image)
	{
		SizeF resolution = GetResolution(image);
		return new SizeF(image->width / resolution.Width, image->height / resolution.Height);
	}

	public static unsafe void anql(XOriginalImageInformationController* self)
	{
		SetInformationText(self, &SetFilenameText, GetImageFilename(GetCurrentImage()));
	}

	public static unsafe void anqm(XOriginalImageInformationController* self)
	{
		string camera = (GetEXIFText(exifMake) + " " + GetEXIFText(exifModel)).Trim();
		SetInformationText(self, &SetCameraInformationText, "Camera: " + (camera.Length > 0 ? camera : "unknown"));
	}

	public static unsafe void anqn(XOriginalImageInformationController* self)
	{
		float fNumber = GetEXIFRational(exifFNumber);
		SetInformationText(self, &SetCameraInformationFNumber, "f/# = " + (fNumber > 0f ? fNumber.ToString("0.#") : "unknown"));
	}

	public static unsafe void anqo(XOriginalImageInformationController* self)
	{
		SetInformationText(self, &SetPixelWidthText, GetCurrentImage()->width + " pixels");
	}

	public static unsafe void anqp(XOriginalImageInformationController* self)
	{
		SetInformationText(self, &SetPixelHeightText, GetCurrentImage()->height + " pixels");
	}

	public static unsafe void anqq(XOriginalImageInformationController* self)
	{
		SizeF inches = GetPrintSize(GetCurrentImage());
		SetInformationText(self, &SetInchesSizeText, string.Format("{0:0.##} X {1:0.##} inches", inches.Width, inches.Height));
	}

	public static unsafe void anqr(XOriginalImageInformationController* self)
	{
		SizeF inches = GetPrintSize(GetCurrentImage());
		SetInformationText(self, &SetCmSizeText, string.Format("{0:0.##} X {1:0.##} cm", inches.Width * 2.54f, inches.Height * 2.54f));
	}

	public static unsafe void anqs(XOriginalImageInformationController* self)
	{
		SetInformationText(self, &SetResolutionText, string.Format("{0:0.#} pixels/inch", GetResolution(GetCurrentImage()).Width));
	}

	public static unsafe void anqt(XOriginalImageInformationController* self)
	{
		XBatchedImageImplementation* image = GetCurrentImage();
		SetInformationText(self, &SetMegaPixelSizeText, string.Format("Image is {0:0.##} megapixels ({1:0.##} MB on disk)",
			image->width * (double)image->height / 1000000d, new FileInfo(GetImageFilename(image)).Length / 1048576d));
	}

	/// <summary>
	/// The colour model and bits per pixel of the image, and the colour space its EXIF names (1 sRGB,
	/// 0xFFFF uncalibrated).
	/// </summary>
	public static unsafe void anqu(XOriginalImageInformationController* self)
	{
		Bitmap bitmap = GetImageBitmap(GetCurrentImage());
		ImageFlags flags = (ImageFlags)bitmap.Flags;
		string colourModel = (flags & (ImageFlags.ColorSpaceCmyk | ImageFlags.ColorSpaceYcck)) != 0 ? "CMYK" : (flags & ImageFlags.ColorSpaceGray) != 0 ? "Greyscale" : "RGB";
		PropertyItem colourSpace = GetEXIFProperty(exifColourSpace);
		int colourSpaceNumber = colourSpace != null ? (int)GetEXIFNumber(colourSpace.Value, 0, 2) : 0;
		SetInformationText(self, &SetColourSpaceText, colourModel + " at " + Image.GetPixelFormatSize(bitmap.PixelFormat) + "bpp" +
			(colourSpaceNumber == 1 ? ", sRGB" : colourSpaceNumber == 0xFFFF ? ", uncalibrated" : ""));
	}

	public static unsafe void anqv(XOriginalImageInformationController* self)
	{
		PropertyItem profile = GetEXIFProperty(exifICCProfile);
		byte[] bytes = profile != null ? profile.Value : currentImageICCProfile;
		SetInformationText(self, &SetICCProfileText, bytes != null ? "ICC profile: " + GetICCProfileDescription(bytes) : "No ICC profile");
	}

	/// <summary>
	/// The profile's 'desc' tag, found in the tag table after the 128-byte header (a count, then
	/// signature, offset and size of each tag, big-endian). A tag of the 'desc' type holds 4
	/// reserved bytes, the length of its text with the closing zero, and the text; a profile whose
	/// description is of another type is only "embedded".
	/// </summary>
	private static string GetICCProfileDescription(byte[] profile)
	{
		for (int entry = 132; entry < 132 + 12 * ReadBigEndian(profile, 128); entry += 12)
		{
			int offset = ReadBigEndian(profile, entry + 4);
			if (Encoding.ASCII.GetString(profile, entry, 4) == "desc" && Encoding.ASCII.GetString(profile, offset, 4) == "desc")
			{
				return Encoding.ASCII.GetString(profile, offset + 12, ReadBigEndian(profile, offset + 8) - 1);
			}
		}
		return "embedded";
	}

	private static int ReadBigEndian(byte[] bytes, int offset)
	{
		return bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3];
	}
}

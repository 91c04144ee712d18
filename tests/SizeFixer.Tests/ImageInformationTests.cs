/*
 * Builds JPEGs with a hand-laid EXIF segment (TIFF header, IFD0, Exif IFD, strings, a rational and
 * an ICC profile) or with an ICC APP2 segment. It opens them through Module and checks the labels
 * of the information window and the super resolution panel as the current image changes.
 * MakeExifJpeg computes every offset itself, so the order of its writes must match those offsets.
 * ExifWriter gives the same layout in either byte order.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class ImageInformationTests
{
	/// <summary>
	/// Writes the numbers of an EXIF block big-endian ("MM") or little-endian ("II"), after its header.
	/// </summary>
	private class ExifWriter : BinaryWriter
	{
		private readonly bool bigEndian;

		public ExifWriter(Stream stream, bool bigEndian) : base(stream)
		{
			this.bigEndian = bigEndian;
			// The TIFF header: the byte-order mark, then the number 42 in that order. Only the
			// 4-byte offset to IFD0 still has to follow.
			Write(Encoding.ASCII.GetBytes(bigEndian ? "MM\0*" : "II*\0"));
		}

		public override void Write(ushort value)
		{
			// Swaps the two bytes, so the little-endian BinaryWriter puts the high byte first.
			base.Write(bigEndian ? (ushort)(value << 8 | value >> 8) : value);
		}

		public override void Write(int value)
		{
			// HostToNetworkOrder reverses the bytes on a little-endian host, so the base writer
			// emits them big-endian.
			base.Write(bigEndian ? IPAddress.HostToNetworkOrder(value) : value);
		}

		public override void Write(uint value)
		{
			// Routes uint through the int override so that it is swapped the same way.
			Write((int)value);
		}
	}

	/// <summary>
	/// One 12-byte IFD entry: tag id, field type, value count, then the value itself or the offset
	/// of the data from the TIFF header.
	/// </summary>
	private static void Tag(BinaryWriter writer, ushort id, ushort type, int count, int value)
	{
		writer.Write(id);
		writer.Write(type);
		writer.Write(count);
		writer.Write(value);
	}

	/// <summary>
	/// An ICC profile described as "Test profile".
	/// </summary>
	private static MemoryStream Profile()
	{
		MemoryStream profile = new MemoryStream();
		// A 128-byte all-zero profile header. A tag count of 1 follows, then one tag entry whose
		// data starts at 128 + 4 + 12 = 144 and is 25 bytes long.
		profile.Write(new byte[128], 0, 128);
		profile.Write(new byte[] { 0, 0, 0, 1, (byte)'d', (byte)'e', (byte)'s', (byte)'c', 0, 0, 0, 144, 0, 0, 0, 25 }, 0, 16);
		// The desc data: its signature, 4 reserved bytes, a length of 13 (the text with its
		// terminating null), then the text. That makes 4 + 4 + 4 + 13 = 25 bytes.
		profile.Write(Encoding.ASCII.GetBytes("desc\0\0\0\0\0\0\0\x0dTest profile\0"), 0, 25);
		return profile;
	}

	/// <summary>
	/// Puts an APPn segment, its name and then its data, at the front of a JPEG.
	/// </summary>
	private static void AddSegment(string path, byte marker, string name, MemoryStream data)
	{
		byte[] jpeg = File.ReadAllBytes(path);
		// A JPEG segment length counts its own two length bytes plus the payload, which here is
		// the name and the data.
		int length = 2 + name.Length + (int)data.Length;
		using (FileStream file = File.Create(path))
		{
			// The first two bytes, the JPEG start marker, stay in front so that the new segment
			// follows them directly.
			file.Write(jpeg, 0, 2);
			file.Write(new byte[] { 0xFF, marker, (byte)(length >> 8), (byte)length }, 0, 4);
			file.Write(Encoding.ASCII.GetBytes(name), 0, name.Length);
			data.WriteTo(file);
			file.Write(jpeg, 2, jpeg.Length - 2);
		}
	}

	/// <summary>
	/// A 320 x 240 JPEG at 160 pixels per inch (its JFIF density) whose EXIF, big-endian or
	/// little-endian, holds make, model and the test ICC profile in IFD0, and the f-number in
	/// hundredths and the colour space sRGB in the Exif IFD.
	/// </summary>
	internal static string MakeExifJpeg(string make, string model, uint fNumberHundredths, bool bigEndian)
	{
		byte[] makeBytes = Encoding.ASCII.GetBytes(make + "\0");
		byte[] modelBytes = Encoding.ASCII.GetBytes(model + "\0");
		MemoryStream profile = Profile();
		// IFD0 starts at 8: a 2-byte count, four 12-byte entries and a 4-byte next-IFD offset, so
		// the Exif IFD is at 62. Its count, two entries and next offset put the data area at 62 +
		// 2 + 24 + 4 = 92.
		int exifIfd = 8 + 2 + 4 * 12 + 4;
		int data = exifIfd + 2 + 2 * 12 + 4;
		MemoryStream tiff = new MemoryStream();
		BinaryWriter writer = new ExifWriter(tiff, bigEndian);
		// The offset of IFD0, right after the 8-byte header.
		writer.Write(8);
		writer.Write((ushort)4);
		Tag(writer, 0x010F, 2, makeBytes.Length, data);
		Tag(writer, 0x0110, 2, modelBytes.Length, data + makeBytes.Length);
		Tag(writer, 0x8769, 4, 1, exifIfd);
		// The profile comes after the make, the model and the 8-byte f-number rational.
		Tag(writer, 0x8773, 7, (int)profile.Length, data + makeBytes.Length + modelBytes.Length + 8);
		// A next-IFD offset of 0 ends the IFD0 chain.
		writer.Write(0);
		writer.Write((ushort)2);
		Tag(writer, 0x829D, 5, 1, data + makeBytes.Length + modelBytes.Length);
		// A SHORT value sits left-justified in the 4-byte field. Big-endian, 1 becomes the bytes
		// 00 01 00 00, which is the int 0x10000 written in that order.
		Tag(writer, 0xA001, 3, 1, bigEndian ? 0x10000 : 1);
		writer.Write(0);
		writer.Write(makeBytes);
		writer.Write(modelBytes);
		// The f-number as a rational over 100, so 560 reads as 5.6 and 280 as 2.8.
		writer.Write(fNumberHundredths);
		writer.Write(100u);
		profile.WriteTo(tiff);
		string path = MainWindowTests.MakeJpeg(320, 240);
		byte[] jpeg = File.ReadAllBytes(path);
		// In the JFIF segment, byte 13 is the density unit (1 means per inch), and bytes 15 and 17
		// are the low bytes of the X and Y densities. Both become 160 only if their high bytes are
		// already 0.
		jpeg[13] = 1;
		jpeg[15] = jpeg[17] = 160;
		File.WriteAllBytes(path, jpeg);
		AddSegment(path, 0xE1, "Exif\0\0", tiff);
		return path;
	}

	private static string[] Texts(Control owner, params string[] labels)
	{
		return labels.Select(label => FormDriver.Field<Label>(owner, label).Text).ToArray();
	}

	[Fact]
	public void TheInformationWindowShowsTheCurrentImageWithItsExifAndFollowsIt()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		string withExif = MakeExifJpeg("Canon", "Canon EOS 40D", 560, false);
		Module.OpenImages(new[] { withExif });
		FormDriver.Click(form, "showOriginalImageInformationButton_Click");
		WmOriginalImageInformationForm info = FormDriver.Field<WmOriginalImageInformationForm>(form, "myOriginalImageInfoForm");
		// At 160 pixels per inch, 320 x 240 pixels are 2 x 1.5 inches, which is 5.08 x 3.81 cm at
		// 2.54 cm per inch. 320 x 240 = 76800 pixels shows as 0.08 megapixels.
		Assert.Equal(new[] { withExif, "Camera: Canon Canon EOS 40D", "f/# = 5.6", "320 pixels", "240 pixels", "2 X 1.5 inches", "5.08 X 3.81 cm", "160 pixels/inch",
			"Image is 0.08 megapixels (0 MB on disk)", "RGB at 24bpp, sRGB", "ICC profile: Test profile" },
			Texts(info, "filenameLabel", "cameraInformationLabel", "fnuberInformationLabel", "pixelWidthLabel", "pixelHeightLabel", "documentSizeInchesLabel",
			"documentSizeCMLabel", "resolutionLabel", "megaPixelSizeLabel", "colorSpaceLabel", "iccProfileLabel"));
		Assert.Equal(info.GetThumbnailMaxSize(), FormDriver.Field<PictureBox>(info, "thumbnailPictureBox").Image.Size);

		// The window follows the newly opened image, which has no EXIF and no profile.
		string plain = MainWindowTests.MakeJpeg(40, 80);
		Module.OpenImages(new[] { plain });
		Assert.Equal(new[] { plain, "Camera: unknown", "f/# = unknown", "No ICC profile" },
			Texts(info, "filenameLabel", "cameraInformationLabel", "fnuberInformationLabel", "iccProfileLabel"));
		string withProfile = MainWindowTests.MakeJpeg(40, 80);
		// The ICC profile comes here from an APP2 segment instead of EXIF. The name is followed by
		// the chunk number 1 of 1 chunks.
		AddSegment(withProfile, 0xE2, "ICC_PROFILE\0\u0001\u0001", Profile());
		Module.OpenImages(new[] { withProfile });
		Assert.Equal("ICC profile: Test profile", FormDriver.Field<Label>(info, "iccProfileLabel").Text);
		// Three images are open, so three closes leave none, and the window clears its labels and
		// thumbnail.
		FormDriver.Click(form, "menuFileCloseItem_Click");
		FormDriver.Click(form, "menuFileCloseItem_Click");
		FormDriver.Click(form, "menuFileCloseItem_Click");
		Assert.Equal(new[] { "No image active", "", "", "" }, Texts(info, "filenameLabel", "cameraInformationLabel", "fnuberInformationLabel", "resolutionLabel"));
		Assert.Null(FormDriver.Field<PictureBox>(info, "thumbnailPictureBox").Image);
		form.Close();
	}

	[Fact]
	public void BigEndianExifShowsTheSameAndNamesTheCamera()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MakeExifJpeg("NIKON CORPORATION", "NIKON D90", 280, true) });
		FormDriver.Click(form, "showOriginalImageInformationButton_Click");
		WmOriginalImageInformationForm info = FormDriver.Field<WmOriginalImageInformationForm>(form, "myOriginalImageInfoForm");
		Assert.Equal(new[] { "Camera: NIKON CORPORATION NIKON D90", "f/# = 2.8", "RGB at 24bpp, sRGB", "ICC profile: Test profile" },
			Texts(info, "cameraInformationLabel", "fnuberInformationLabel", "colorSpaceLabel", "iccProfileLabel"));
		// A big-endian EXIF must fill the parameter model as well. The asserted 5.5 pixel size
		// comes from the program's data for the named camera, not from this EXIF.
		XPixelSizeAndFStopFromEXIF exif = Module.GetParameterModel(Module.GetApplicationController())->pixelSizeAndFStopFromEXIF;
		Assert.Equal(new[] { 1f, 2.8f, 5.5f }, new[] { exif.bValidSizeAndAperture, exif.fNumber, exif.pixelSize });
		form.Close();
	}

	[Fact]
	public void SuperResolutionUsesTheExifCameraOrWaitsUntilTheUserHasChosenOne()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		TabControl tabs = FormDriver.Field<TabControl>(form, "parametersTab");
		TabPage page = tabs.TabPages.Cast<TabPage>().First(tab => tab.Controls[0] is WmParameterPanelInitialDeconvolution);
		tabs.SelectedTab = page;
		Control panel = page.Controls[0];
		Module.OpenImages(new[] { MakeExifJpeg("Canon", "Canon EOS 40D", 560, false) });
		FormDriver.Field<CheckBox>(panel, "superResolution_UseSuperResolutionCheckbox").Checked = true;
		Label automatic = FormDriver.Field<Label>(panel, "superResolution_CameraInformatedAutomatedLabel");
		Label mustChoose = FormDriver.Field<Label>(panel, "superResolution_CameraInformationMustChooseCameraLabel");
		ComboBox model = FormDriver.Field<ComboBox>(panel, "superResolution_CameraModelComboBox");
		ComboBox fNumber = FormDriver.Field<ComboBox>(panel, "superResolution_FLansComboBox");
		Assert.True(automatic.Visible);
		Assert.Equal("Using information from image.", automatic.Text);
		Assert.Equal(new object[] { "Canon EOS 40D", "f/5.6" }, new[] { model.SelectedItem, fNumber.SelectedItem });
		Assert.False(mustChoose.Visible);

		// An image without EXIF hides the automatic label and asks for a camera. The mustChoose
		// label stays shown until manufacturer, model and f-number are all chosen.
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(40, 80) });
		Assert.False(automatic.Visible);
		Assert.True(mustChoose.Visible);
		FormDriver.Field<ComboBox>(panel, "superResolution_CameraManufacturerCombobox").SelectedItem = "NIKON CORPORATION";
		model.SelectedItem = "NIKON D90";
		Assert.True(mustChoose.Visible);
		fNumber.SelectedItem = "f/8";
		Assert.False(mustChoose.Visible);
		// Closing the image keeps the user's choice.
		Module.CloseImage(Module.GetBatchedImage(0));
		Assert.False(mustChoose.Visible);
		// Reads the chosen f-number and pixel size as floats at byte offsets 8 and 12 of the
		// stored selection.
		byte* chosen = (byte*)&Module.GetParameterModel(Module.GetApplicationController())->pixelSizeFromUserCameraSelection;
		Assert.Equal(new[] { 8f, 5.5f }, new[] { *(float*)(chosen + 8), *(float*)(chosen + 12) });
		form.Close();
	}
}

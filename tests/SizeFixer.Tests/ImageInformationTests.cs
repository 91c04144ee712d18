using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SizeFixer;
using Xunit;

public unsafe class ImageInformationTests
{
	private static void Tag(BinaryWriter writer, ushort id, ushort type, int count, int value)
	{
		writer.Write(id);
		writer.Write(type);
		writer.Write(count);
		writer.Write(value);
	}

	/// <summary>
	/// A 64 x 48 JPEG whose EXIF (little-endian) holds make, model and an ICC profile described as
	/// "Test profile" in IFD0, and the f-number in tenths and the colour space sRGB in the Exif IFD.
	/// </summary>
	internal static string MakeExifJpeg(string make, string model, uint fNumberTenths)
	{
		byte[] makeBytes = Encoding.ASCII.GetBytes(make + "\0");
		byte[] modelBytes = Encoding.ASCII.GetBytes(model + "\0");
		MemoryStream profile = new MemoryStream();
		profile.Write(new byte[128], 0, 128);
		profile.Write(new byte[] { 0, 0, 0, 1, (byte)'d', (byte)'e', (byte)'s', (byte)'c', 0, 0, 0, 144, 0, 0, 0, 25 }, 0, 16);
		profile.Write(Encoding.ASCII.GetBytes("desc\0\0\0\0\0\0\0\x0dTest profile\0"), 0, 25);
		int exifIfd = 8 + 2 + 4 * 12 + 4;
		int data = exifIfd + 2 + 2 * 12 + 4;
		MemoryStream tiff = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(tiff);
		writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
		writer.Write(8);
		writer.Write((ushort)4);
		Tag(writer, 0x010F, 2, makeBytes.Length, data);
		Tag(writer, 0x0110, 2, modelBytes.Length, data + makeBytes.Length);
		Tag(writer, 0x8769, 4, 1, exifIfd);
		Tag(writer, 0x8773, 7, (int)profile.Length, data + makeBytes.Length + modelBytes.Length + 8);
		writer.Write(0);
		writer.Write((ushort)2);
		Tag(writer, 0x829D, 5, 1, data + makeBytes.Length + modelBytes.Length);
		Tag(writer, 0xA001, 3, 1, 1);
		writer.Write(0);
		writer.Write(makeBytes);
		writer.Write(modelBytes);
		writer.Write(fNumberTenths);
		writer.Write(10u);
		profile.WriteTo(tiff);
		string path = MainWindowTests.MakeJpeg(64, 48);
		byte[] jpeg = File.ReadAllBytes(path);
		int length = 2 + 6 + (int)tiff.Length;
		using (FileStream file = File.Create(path))
		{
			file.Write(jpeg, 0, 2);
			file.Write(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length }, 0, 4);
			file.Write(Encoding.ASCII.GetBytes("Exif\0\0"), 0, 6);
			tiff.WriteTo(file);
			file.Write(jpeg, 2, jpeg.Length - 2);
		}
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
		string withExif = MakeExifJpeg("Canon", "Canon EOS 40D", 56);
		Module.OpenImages(new[] { withExif });
		FormDriver.Click(form, "showOriginalImageInformationButton_Click");
		WmOriginalImageInformationForm info = FormDriver.Field<WmOriginalImageInformationForm>(form, "myOriginalImageInfoForm");
		Assert.Equal(new[] { withExif, "Camera: Canon Canon EOS 40D", "f/# = 5.6", "64 pixels", "48 pixels", "RGB at 24bpp, sRGB", "ICC profile: Test profile" },
			Texts(info, "filenameLabel", "cameraInformationLabel", "fnuberInformationLabel", "pixelWidthLabel", "pixelHeightLabel", "colorSpaceLabel", "iccProfileLabel"));
		Assert.DoesNotContain("", Texts(info, "documentSizeInchesLabel", "documentSizeCMLabel", "resolutionLabel", "megaPixelSizeLabel"));
		Assert.Equal(info.GetThumbnailMaxSize(), FormDriver.Field<PictureBox>(info, "thumbnailPictureBox").Image.Size);

		string plain = MainWindowTests.MakeJpeg(40, 80);
		Module.OpenImages(new[] { plain });
		Assert.Equal(new[] { plain, "Camera: unknown", "f/# = unknown", "No ICC profile" },
			Texts(info, "filenameLabel", "cameraInformationLabel", "fnuberInformationLabel", "iccProfileLabel"));
		FormDriver.Click(form, "menuFileCloseItem_Click");
		FormDriver.Click(form, "menuFileCloseItem_Click");
		Assert.Equal(new[] { "No image active", "" }, Texts(info, "filenameLabel", "cameraInformationLabel"));
		Assert.Null(FormDriver.Field<PictureBox>(info, "thumbnailPictureBox").Image);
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
		Module.OpenImages(new[] { MakeExifJpeg("Canon", "Canon EOS 40D", 56) });
		FormDriver.Field<CheckBox>(panel, "superResolution_UseSuperResolutionCheckbox").Checked = true;
		Label automatic = FormDriver.Field<Label>(panel, "superResolution_CameraInformatedAutomatedLabel");
		Label mustChoose = FormDriver.Field<Label>(panel, "superResolution_CameraInformationMustChooseCameraLabel");
		ComboBox model = FormDriver.Field<ComboBox>(panel, "superResolution_CameraModelComboBox");
		ComboBox fNumber = FormDriver.Field<ComboBox>(panel, "superResolution_FLansComboBox");
		Assert.True(automatic.Visible);
		Assert.Equal("Using information from image.", automatic.Text);
		Assert.Equal(new object[] { "Canon EOS 40D", "f/5.6" }, new[] { model.SelectedItem, fNumber.SelectedItem });
		Assert.False(mustChoose.Visible);

		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(40, 80) });
		Assert.False(automatic.Visible);
		Assert.True(mustChoose.Visible);
		FormDriver.Field<ComboBox>(panel, "superResolution_CameraManufacturerCombobox").SelectedItem = "NIKON CORPORATION";
		model.SelectedItem = "NIKON D90";
		Assert.True(mustChoose.Visible);
		fNumber.SelectedItem = "f/8";
		Assert.False(mustChoose.Visible);
		Module.CloseImage(Module.GetBatchedImage(0));
		Assert.False(mustChoose.Visible);
		byte* chosen = (byte*)&Module.GetParameterModel(Module.GetApplicationController())->pixelSizeFromUserCameraSelection;
		Assert.Equal(new[] { 8f, 5.5f }, new[] { *(float*)(chosen + 8), *(float*)(chosen + 12) });
		form.Close();
	}

	[Fact]
	public void TheExifNamesACameraOnlyForAListedMakeAndModelAtOneOfItsFNumbers()
	{
		XPixelSizeAndFStopFromEXIF exif;
		NS_WMEXIFParameterModel.cpp_SetFromExif(&exif, "NIKON CORPORATION", "NIKON D90", 2.8f);
		Assert.Equal(new[] { 1f, 5f, 2.8f, 5.5f }, new[] { exif.bValidSizeAndAperture, exif.camera, exif.fNumber, exif.pixelSize });
		NS_WMEXIFParameterModel.cpp_SetFromExif(&exif, "NIKON CORPORATION", "NIKON D90", 7.1f);
		Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { exif.bValidSizeAndAperture, exif.camera, exif.fNumber, exif.pixelSize });
		NS_WMEXIFParameterModel.cpp_SetFromExif(&exif, "Canon", "NIKON D90", 2.8f);
		Assert.Equal(0, exif.bValidSizeAndAperture);
		NS_WMEXIFParameterModel.cpp_SetFromExif(&exif, null, null, 0f);
		Assert.Equal(0, exif.bValidSizeAndAperture);
	}

	[Fact]
	public void TheExifCameraBecomesTheChoiceAndAnotherManufacturerDropsItsModelAndFNumber()
	{
		XPixelSizeAndFStopFromEXIF exif;
		XPixelSizeFromUserCameraSelection* choice = (XPixelSizeFromUserCameraSelection*)Module.@new(16);
		NS_WMEXIFParameterModel.cpp_SetFromExif(&exif, "Canon", "Canon EOS 450D", 8f);
		NS_WMEXIFParameterModel.cpp_SelectFromExif(choice, &exif);
		Assert.Equal(new[] { "Canon", "Canon EOS 450D" }, new[] { NS_WMEXIFParameterModel.cpp_GetSelectedManufacturer(choice), NS_WMEXIFParameterModel.cpp_GetSelectedModel(choice) });
		Assert.Equal(new[] { 8f, 5.2f }, new[] { *(float*)((byte*)choice + 8), *(float*)((byte*)choice + 12) });
		NS_WMEXIFParameterModel.cpp_SelectManufacturer(choice, "SONY");
		Assert.Equal("SONY", NS_WMEXIFParameterModel.cpp_GetSelectedManufacturer(choice));
		Assert.True(NS_WMEXIFParameterModel.cpp_NoModelSelected(choice));
		Assert.Equal(new[] { 0f, 0f }, new[] { *(float*)((byte*)choice + 8), *(float*)((byte*)choice + 12) });
	}
}

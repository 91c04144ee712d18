/*
 * Drives the main window and the processing module end to end. Each form test opens a generated
 * JPEG with Module.OpenImages and sets parameters on the shared binding singletons. It then
 * triggers a save through a form handler and inspects the written file. Sharpening is judged by
 * comparing SteepestStep on the plain and processed outputs, because exact pixel values depend on
 * the encoder. The singletons keep their values between steps, so each test sets every flag it
 * relies on before saving. The last tests call Module directly for resampling, unsharp masking and
 * output naming.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using SizeFixer;
using Xunit;

public unsafe class ProcessingTests
{
	/// <summary>
	/// A fresh GUID in each name keeps outputs from colliding, so every comparison reads the file
	/// that was just written.
	/// </summary>
	private static string TemporaryPath(string extension)
	{
		return Path.Combine(Path.GetTempPath(), "sizefixer-" + Guid.NewGuid() + extension);
	}

	/// <summary>
	/// The steepest step between neighbours along the middle row, in the red channel.
	/// </summary>
	private static int SteepestStep(string path)
	{
		using (Bitmap bitmap = new Bitmap(path))
		{
			// Starts at 0, so a one-pixel-wide image or a perfectly flat row returns 0.
			int steepest = 0;
			for (int x = 1; x < bitmap.Width; x++)
			{
				// Only red is compared: neighbours with R 120 and 180 give a step of 60.
				steepest = Math.Max(steepest, Math.Abs(bitmap.GetPixel(x, bitmap.Height / 2).R - bitmap.GetPixel(x - 1, bitmap.Height / 2).R));
			}
			return steepest;
		}
	}

	/// <summary>
	/// Points the save options at a fresh .jpg path, runs the start button handler, and returns the
	/// path so the caller can read the file back.
	/// </summary>
	private static string Save(WmSizeFixerApplicationForm form)
	{
		string path = TemporaryPath(".jpg");
		WmSaveOptionsModelBindings.Instance.OutputFilename = path;
		FormDriver.Click(form, "temporaryStartButton_Click");
		return path;
	}

	[Fact]
	public void ProcessAndSaveWritesTheOutputSizeWhereTheOutputPanelSaysAndUSMAndEdgesSharpen()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(640, 480) });
		// A width of 1280 on a 640x480 source must give height 960 (480 * 1280 / 640), so the
		// aspect ratio is kept.
		WmUISpecificParameterModelDataBindings.Instance.OutputWidth = "1280";
		// Both sharpeners are off, so this save is the baseline that every later output is
		// compared against.
		WmParameterModelDataBindings.Instance.UseUSM = false;
		WmParameterModelDataBindings.Instance.UseEdgeEnhancement = false;
		string plain = Save(form);
		using (Bitmap written = new Bitmap(plain))
		{
			Assert.Equal(new Size(1280, 960), written.Size);
		}
		WmParameterModelDataBindings.Instance.UseUSM = true;
		WmParameterModelDataBindings.Instance.USMAmount = 1f;
		WmParameterModelDataBindings.Instance.USMRadius = 1f;
		string sharpened = TemporaryPath(".jpg");
		WmSaveOptionsModelBindings.Instance.OutputFilename = sharpened;
		// The process-this-image menu handler is used here instead of Save, so it must also write
		// to OutputFilename.
		FormDriver.Click(form, "menuProcessingProcessThisImageItem_Click");
		// The margin of 20 red levels keeps JPEG noise from passing as sharpening.
		Assert.True(SteepestStep(sharpened) > SteepestStep(plain) + 20);
		WmParameterModelDataBindings.Instance.UseUSM = false;
		WmParameterModelDataBindings.Instance.UseEdgeEnhancement = true;
		WmParameterModelDataBindings.Instance.EdgeEnhancementThreshold = 1f;
		// With USM off and the edge threshold at 1, the output must be byte-identical to the plain
		// save.
		Assert.Equal(File.ReadAllBytes(plain), File.ReadAllBytes(Save(form)));
		// Lowering the threshold to 0.3 must make edge enhancement take effect.
		WmParameterModelDataBindings.Instance.EdgeEnhancementThreshold = 0.3f;
		Assert.True(SteepestStep(Save(form)) > SteepestStep(plain) + 20);
		form.Close();
	}

	[Fact]
	public void SuperResolutionRunsOnceACameraIsKnownAndRemovesThePanelsRadiusToo()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		TabControl tabs = FormDriver.Field<TabControl>(form, "parametersTab");
		// Selects the tab whose first control is the initial deconvolution panel, because the
		// super-resolution controls are looked up as fields of that panel.
		tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(tab => tab.Controls[0] is WmParameterPanelInitialDeconvolution);
		Control panel = tabs.SelectedTab.Controls[0];
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(64, 48) });
		WmUISpecificParameterModelDataBindings.Instance.OutputWidth = "128";
		WmParameterModelDataBindings.Instance.UseUSM = false;
		WmParameterModelDataBindings.Instance.UseEdgeEnhancement = false;
		string off = Save(form);
		FormDriver.Field<CheckBox>(panel, "superResolution_UseSuperResolutionCheckbox").Checked = true;
		// Ticking the box with no camera chosen must give output identical to the baseline.
		Assert.Equal(File.ReadAllBytes(off), File.ReadAllBytes(Save(form)));
		FormDriver.Field<ComboBox>(panel, "superResolution_CameraManufacturerCombobox").SelectedItem = "NIKON CORPORATION";
		FormDriver.Field<ComboBox>(panel, "superResolution_CameraModelComboBox").SelectedItem = "NIKON D90";
		FormDriver.Field<ComboBox>(panel, "superResolution_FLansComboBox").SelectedItem = "f/8";
		// The radius is 0 for this save and 1 for the next, and the two outputs must differ.
		WmParameterModelDataBindings.Instance.SuperResolutionRadius = 0f;
		string camera = Save(form);
		Assert.True(SteepestStep(camera) > SteepestStep(off) + 20);
		WmParameterModelDataBindings.Instance.SuperResolutionRadius = 1f;
		Assert.NotEqual(File.ReadAllBytes(camera), File.ReadAllBytes(Save(form)));
		form.Close();
	}

	[Fact]
	public void A16BitTiffReadsBackAs16BitsAndAnUnwritableFolderIsReported()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(64, 48) });
		string tiff = TemporaryPath(".tif");
		WmSaveOptionsModelBindings.Instance.OutputFilename = tiff;
		WmSaveOptionsModelBindings.Instance.OutputBitDepth = 16;
		// ClosingModals returns the modal forms opened during the click, and a successful save may
		// open none.
		Assert.Empty(FormDriver.ClosingModals(() => FormDriver.Click(form, "temporaryStartButton_Click")));
		using (Tiff written = Tiff.Open(tiff, "r"))
		{
			// The file is read back with LibTiff, which must report 16 bits per sample and three
			// samples per pixel.
			Assert.Equal(16, written.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt());
			Assert.Equal(3, written.GetField(TiffTag.SAMPLESPERPIXEL)[0].ToInt());
		}

		string file = TemporaryPath(".txt");
		File.WriteAllText(file, "");
		// The folder part of each path is an existing plain file, so neither the JPEG writer nor
		// the TIFF writer can create its output.
		foreach (string unwritable in new[] { Path.Combine(file, "out.jpg"), Path.Combine(file, "out.tif") })
		{
			WmSaveOptionsModelBindings.Instance.OutputFilename = unwritable;
			// Each failed save must show exactly one dialog.
			Assert.Single(FormDriver.ClosingModals(() => FormDriver.Click(form, "temporaryStartButton_Click")));
		}
		// The controller must still hold the image after the failures.
		Assert.True(Module.ControllerHasImageOpen(Module.GetApplicationController()));
		form.Close();
	}

	[Fact]
	public void ResamplingGivesTheOutputSizeAndKeepsAFlatAreaFlat()
	{
		using (Bitmap source = new Bitmap(20, 10))
		{
			using (Graphics graphics = Graphics.FromImage(source))
			{
				graphics.Clear(Color.FromArgb(100, 150, 200));
			}
			// A zero-initialised parameter block is passed by address, because ProcessImageRegion
			// takes a pointer.
			XParameterModel parameters = default(XParameterModel);
			// The 10x6 region at (5,2) is scaled up to 37x23 and down to 3x2.
			foreach (Size size in new[] { new Size(37, 23), new Size(3, 2) })
			{
				using (Bitmap result = Module.ProcessImageRegion(source, new RectangleF(5f, 2f, 10f, 6f), size, &parameters, null))
				{
					Assert.Equal(size, result.Size);
					// The source is flat, so the pixel at mid width on the bottom row, next to the
					// region's lower edge, must keep the exact colour.
					Assert.Equal(Color.FromArgb(100, 150, 200).ToArgb(), result.GetPixel(size.Width / 2, size.Height - 1).ToArgb());
				}
			}
		}
	}

	[Fact]
	public void USMChangesOnlyDifferencesAboveTheThreshold()
	{
		float[] plane = { 0.4f, 0.4f, 0.4f, 0.5f, 0.5f, 0.5f, 0.2f, 0.2f, 0.2f, 0.8f, 0.8f, 0.8f };
		float[] sharpened = (float[])plane.Clone();
		Module.UnsharpMask(sharpened, 12, 1, 1f, 1f, 0.05f);
		// The first five samples, around the small 0.4 to 0.5 step, must come back unchanged.
		Assert.Equal(new[] { 0.4f, 0.4f, 0.4f, 0.5f, 0.5f }, new[] { sharpened[0], sharpened[1], sharpened[2], sharpened[3], sharpened[4] });
		// The samples on each side of the large 0.2 to 0.8 step must be pushed apart.
		Assert.True(sharpened[8] < 0.2f);
		Assert.True(sharpened[9] > 0.8f);
	}

	[Fact]
	public void OutputNamesFollowTheUniqueNumberedAndPrefixSuffixSchemes()
	{
		// A raw XSaveOptions block comes from Module.@new, and the setters below fill it.
		XSaveOptions* save = (XSaveOptions*)Module.@new((uint)sizeof(XSaveOptions));
		string directory = Path.Combine(Path.GetTempPath(), "sizefixer-" + Guid.NewGuid());
		Directory.CreateDirectory(directory);
		Module.SetOutputFilename(save, "/chosen/name.tif");
		Module.SetSchemeDirectory(save, directory);
		Module.SetNumberedBaseFilename(save, "holiday");
		Module.SetSchemeFilenamePrefix(save, "big-");
		Module.SetSchemeFilenameSuffix(save, "-2x");

		Module.SetUseUniqueFilename(save, true);
		// With the unique-filename option on, the chosen name is returned as is and the source
		// path is ignored.
		Assert.Equal("/chosen/name.tif", Module.GetOutputPath(save, "/photos/beach.jpeg"));
		Module.SetUseUniqueFilename(save, false);
		// With it off, the scheme directory, prefix and suffix wrap the source's base name, so
		// beach.jpeg becomes big-beach-2x.jpeg.
		Assert.Equal(Path.Combine(directory, "big-beach-2x.jpeg"), Module.GetOutputPath(save, "/photos/beach.jpeg"));
		// A .png source is given a .jpg extension.
		Assert.Equal(Path.Combine(directory, "big-beach-2x.jpg"), Module.GetOutputPath(save, "/photos/beach.png"));
		Module.SetUseNumberedFilenameScheme(save, true);
		Assert.Equal(Path.Combine(directory, "holiday0001.tif"), Module.GetOutputPath(save, "/photos/beach.tif"));
		File.WriteAllText(Path.Combine(directory, "holiday0001.tif"), "");
		// The numbered scheme adds a four-digit counter from 0001 and skips names that already
		// exist, so once holiday0001.tif is present the next name is holiday0002.tif.
		Assert.Equal(Path.Combine(directory, "holiday0002.tif"), Module.GetOutputPath(save, "/photos/beach.tif"));
	}
}

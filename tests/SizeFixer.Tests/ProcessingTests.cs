using System;
using System.Drawing;
using System.IO;
using BitMiracle.LibTiff.Classic;
using SizeFixer;
using Xunit;

public unsafe class ProcessingTests
{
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
			int steepest = 0;
			for (int x = 1; x < bitmap.Width; x++)
			{
				steepest = Math.Max(steepest, Math.Abs(bitmap.GetPixel(x, bitmap.Height / 2).R - bitmap.GetPixel(x - 1, bitmap.Height / 2).R));
			}
			return steepest;
		}
	}

	[Fact]
	public void ProcessAndSaveWritesTheOutputSizeWhereTheOutputPanelSaysAndUSMSharpens()
	{
		WmSizeFixerApplicationForm form = MainWindowTests.ShowMainWindow();
		Module.OpenImages(new[] { MainWindowTests.MakeJpeg(640, 480) });
		WmUISpecificParameterModelDataBindings.Instance.OutputWidth = "1280";
		WmParameterModelDataBindings.Instance.UseUSM = false;
		string plain = TemporaryPath(".jpg");
		WmSaveOptionsModelBindings.Instance.OutputFilename = plain;
		FormDriver.Click(form, "temporaryStartButton_Click");
		using (Bitmap written = new Bitmap(plain))
		{
			Assert.Equal(new Size(1280, 960), written.Size);
		}
		WmParameterModelDataBindings.Instance.UseUSM = true;
		WmParameterModelDataBindings.Instance.USMAmount = 1f;
		WmParameterModelDataBindings.Instance.USMRadius = 1f;
		string sharpened = TemporaryPath(".jpg");
		WmSaveOptionsModelBindings.Instance.OutputFilename = sharpened;
		FormDriver.Click(form, "menuProcessingProcessThisImageItem_Click");
		Assert.True(SteepestStep(sharpened) > SteepestStep(plain) + 20);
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
		Assert.Empty(FormDriver.ClosingModals(() => FormDriver.Click(form, "temporaryStartButton_Click")));
		using (Tiff written = Tiff.Open(tiff, "r"))
		{
			Assert.Equal(16, written.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt());
			Assert.Equal(3, written.GetField(TiffTag.SAMPLESPERPIXEL)[0].ToInt());
		}

		string file = TemporaryPath(".txt");
		File.WriteAllText(file, "");
		foreach (string unwritable in new[] { Path.Combine(file, "out.jpg"), Path.Combine(file, "out.tif") })
		{
			WmSaveOptionsModelBindings.Instance.OutputFilename = unwritable;
			Assert.Single(FormDriver.ClosingModals(() => FormDriver.Click(form, "temporaryStartButton_Click")));
		}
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
			XParameterModel parameters = default(XParameterModel);
			foreach (Size size in new[] { new Size(37, 23), new Size(3, 2) })
			{
				using (Bitmap result = Module.ProcessImageRegion(source, new RectangleF(5f, 2f, 10f, 6f), size, &parameters, null))
				{
					Assert.Equal(size, result.Size);
					Assert.Equal(Color.FromArgb(100, 150, 200).ToArgb(), result.GetPixel(size.Width / 2, size.Height - 1).ToArgb());
				}
			}
		}
	}

	[Fact]
	public void DeconvolutionUndoesAKnownGaussianBlurBetterWithMoreIterations()
	{
		float[] original = new float[32 * 32];
		for (int y = 12; y < 20; y++)
		{
			for (int x = 10; x < 22; x++)
			{
				original[y * 32 + x] = x < 16 ? 1f : 0.5f;
			}
		}
		float[] blurred = Module.Convolve(original, 32, 32, Module.GetGaussianKernel(1f));
		Func<float[], float> error = plane =>
		{
			float sum = 0f;
			for (int i = 0; i < plane.Length; i++)
			{
				sum += Math.Abs(plane[i] - original[i]);
			}
			return sum;
		};
		float[] once = (float[])blurred.Clone();
		float[] eightTimes = (float[])blurred.Clone();
		Module.Deconvolve(new[] { once }, 32, 32, 1f, 0.01f, 1);
		Module.Deconvolve(new[] { eightTimes }, 32, 32, 1f, 0.01f, 8);
		Assert.True(error(once) < error(blurred) / 5f);
		Assert.True(error(eightTimes) < error(once) / 2f);
	}

	[Fact]
	public void USMChangesOnlyDifferencesAboveTheThreshold()
	{
		float[] plane = { 0.4f, 0.4f, 0.4f, 0.5f, 0.5f, 0.5f, 0.2f, 0.2f, 0.2f, 0.8f, 0.8f, 0.8f };
		float[] sharpened = (float[])plane.Clone();
		Module.UnsharpMask(sharpened, 12, 1, 1f, 1f, 0.05f);
		Assert.Equal(new[] { 0.4f, 0.4f, 0.4f, 0.5f, 0.5f }, new[] { sharpened[0], sharpened[1], sharpened[2], sharpened[3], sharpened[4] });
		Assert.True(sharpened[8] < 0.2f);
		Assert.True(sharpened[9] > 0.8f);
	}

	[Fact]
	public void EdgeEnhancementPushesTowardsTheNearerExtremeOnlyWhereTheContrastPassesTheThreshold()
	{
		float[] plane = { 0f, 0f, 0f, 0f, 0.7f, 1f, 1f, 1f, 1f };
		Module.EnhanceEdges(plane, 3, 3, 0.5f);
		Assert.Equal(0.925f, plane[4], 4);
		float[] flat = { 0.4f, 0.4f, 0.4f, 0.4f, 0.55f, 0.8f, 0.4f, 0.4f, 0.4f };
		Module.EnhanceEdges(flat, 3, 3, 0.5f);
		Assert.Equal(0.55f, flat[4]);
	}

	[Fact]
	public void OutputNamesFollowTheUniqueNumberedAndPrefixSuffixSchemes()
	{
		XSaveOptions* save = (XSaveOptions*)Module.@new((uint)sizeof(XSaveOptions));
		string directory = Path.Combine(Path.GetTempPath(), "sizefixer-" + Guid.NewGuid());
		Directory.CreateDirectory(directory);
		Module.SetOutputFilename(save, "/chosen/name.tif");
		Module.SetSchemeDirectory(save, directory);
		Module.SetNumberedBaseFilename(save, "holiday");
		Module.SetSchemeFilenamePrefix(save, "big-");
		Module.SetSchemeFilenameSuffix(save, "-2x");

		Module.SetUseUniqueFilename(save, true);
		Assert.Equal("/chosen/name.tif", Module.GetOutputPath(save, "/photos/beach.jpeg"));
		Module.SetUseUniqueFilename(save, false);
		Assert.Equal(Path.Combine(directory, "big-beach-2x.jpeg"), Module.GetOutputPath(save, "/photos/beach.jpeg"));
		Assert.Equal(Path.Combine(directory, "big-beach-2x.jpg"), Module.GetOutputPath(save, "/photos/beach.png"));
		Module.SetUseNumberedFilenameScheme(save, true);
		Assert.Equal(Path.Combine(directory, "holiday0001.tif"), Module.GetOutputPath(save, "/photos/beach.tif"));
		File.WriteAllText(Path.Combine(directory, "holiday0001.tif"), "");
		Assert.Equal(Path.Combine(directory, "holiday0002.tif"), Module.GetOutputPath(save, "/photos/beach.tif"));
	}
}

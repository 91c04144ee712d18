using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Processing an image: the area to be resized is resampled to the output size, then super
/// resolution, unsharp masking and edge enhancement run as the parameters switch them on, and the
/// result is saved as the save options say. The image is worked on as three planes of floats from
/// 0 to 1 (blue, green, red, the order of a 24-bit Bitmap).
/// </summary>
internal partial class Module
{
	/// <summary>
	/// Lobes of the windowed sinc (Lanczos) kernel that resamples.
	/// </summary>
	private const int resamplingLobes = 3;

	/// <summary>
	/// The wavelength of light, in micrometres, for the diffraction blur.
	/// </summary>
	private const double wavelength = 0.55;

	/// <summary>
	/// The area of source at outputSize, processed. The progress bar, when given, gets one step
	/// for the resampling and one for each step switched on.
	/// </summary>
	public static unsafe Bitmap ProcessImageRegion(Bitmap source, RectangleF area, Size outputSize, XParameterModel* parameters, XProgressBar* progress)
	{
		return PlanesToBitmap(ProcessPlanes(source, area, outputSize, parameters, progress), outputSize);
	}

	/// <summary>
	/// Processes the image's area to the output size and writes it where the save options say:
	/// TIFF for a .tif or .tiff name, with 8 or 16 bits per channel (the source's when the bit
	/// depth is 0), JPEG (8 bits) otherwise. Returns the path written; a folder that cannot be
	/// written throws IOException or UnauthorizedAccessException.
	/// </summary>
	public static unsafe string ProcessAndSaveImage(XBatchedImageImplementation* image, XParameterModel* parameters, XUISpecificParameterModel* size, XSaveOptions* save, XProgressBar* progress)
	{
		Bitmap source = GetImageBitmap(image);
		string path = GetOutputPath(save, GetImageFilename(image));
		int* pixels = stackalloc int[2];
		GetRoundedOutputPixelSize(size, (ca*)pixels);
		// The size model follows the current image; a queued image keeps the width and its own aspect.
		RectangleF area = GetAreaToResize(image);
		int width = size->outputWidth > 0f ? pixels[0] : (int)Math.Round(area.Width);
		Size outputSize = new Size(width, (int)Math.Round(width * area.Height / area.Width));
		float[][] planes = ProcessPlanes(source, area, outputSize, parameters, progress);
		if (WmFileDialogFunctions.FilenameIsTIFF(path))
		{
			int bitDepth = GetOutputBitDepth(save);
			WriteTiff(path, planes, outputSize, bitDepth != 0 ? bitDepth : Image.GetPixelFormatSize(source.PixelFormat) > 32 ? 16 : 8);
		}
		else
		{
			using (Bitmap bitmap = PlanesToBitmap(planes, outputSize))
			using (FileStream stream = new FileStream(path, FileMode.Create))
			{
				bitmap.Save(stream, ImageFormat.Jpeg);
			}
		}
		return path;
	}

	/// <summary>
	/// The main window's "Process and Save this image": the current image with the current
	/// settings. While it runs the processing manager reports processing; a failure is reported
	/// and the program goes on.
	/// </summary>
	public static unsafe void ProcessAndSaveCurrentImage(XMainInterfaceController* controller)
	{
		XBatchedImageImplementation* image = applicationController->currentImage;
		XProcessingManager* manager = applicationController->processingManager;
		manager->processing = true;
		try
		{
			ProcessAndSaveImage(image, applicationController->parameterModel, applicationController->uiSpecificParameterModel, GetSaveOptions(applicationController->settings), null);
		}
		catch (Exception exception)
		{
			MessageBox.Show(GetMainForm(), exception.Message, GetImageFilename(image));
		}
		finally
		{
			manager->processing = manager->currentJob != null || manager->firstJob != null;
		}
	}

	public static unsafe void ProcessThisImage(XMenuController* menu)
	{
		ProcessAndSaveCurrentImage((XMainInterfaceController*)menu->mainInterfaceController);
	}

	/// <summary>
	/// Where the output of the source file goes: the unique output filename; or, in the scheme
	/// directory, the numbered base name with the lowest four-digit number from 1 not yet used, or
	/// the source's name between the prefix and the suffix. The schemes keep the source's
	/// extension when it is JPEG or TIFF, and give .jpg otherwise.
	/// </summary>
	public static unsafe string GetOutputPath(XSaveOptions* save, string sourceFilename)
	{
		if (GetUseUniqueFilename(save))
		{
			return GetOutputFilename(save);
		}
		string directory = GetSchemeDirectory(save);
		string extension = WmFileDialogFunctions.FilenameIsJPEG(sourceFilename) || WmFileDialogFunctions.FilenameIsTIFF(sourceFilename) ? Path.GetExtension(sourceFilename) : ".jpg";
		if (!GetUseNumberedFilenameScheme(save))
		{
			return Path.Combine(directory, GetSchemeFilenamePrefix(save) + Path.GetFileNameWithoutExtension(sourceFilename) + GetSchemeFilenameSuffix(save) + extension);
		}
		string path;
		int number = 0;
		do
		{
			path = Path.Combine(directory, GetNumberedBaseFilename(save) + (++number).ToString("0000") + extension);
		}
		while (File.Exists(path));
		return path;
	}

	/// <summary>
	/// The blur that super resolution removes and the USM radius are in source pixels, so they
	/// grow with the magnification; super resolution runs only once a camera and f-number are
	/// known, and does 1, 2, 4 or 8 iterations by quality (draft to very good).
	/// </summary>
	private static unsafe float[][] ProcessPlanes(Bitmap source, RectangleF area, Size outputSize, XParameterModel* parameters, XProgressBar* progress)
	{
		float magnification = outputSize.Width / area.Width;
		float blurRadius = parameters->useSuperResolution ? GetBlurRadius(parameters) : 0f;
		if (progress != null)
		{
			progress->steps = 1u + (blurRadius > 0f ? 1u : 0u) + (parameters->useUSM ? 1u : 0u) + (parameters->useEdgeEnhancement ? 1u : 0u);
			progress->progress = 0f;
		}
		float[][] planes = Resample(source, area, outputSize);
		AdvanceProgress(progress);
		if (blurRadius > 0f)
		{
			Deconvolve(planes, outputSize.Width, outputSize.Height, blurRadius * magnification, parameters->superResolutionThreshold, 1 << parameters->superResolutionQuality);
			AdvanceProgress(progress);
		}
		if (parameters->useUSM)
		{
			foreach (float[] plane in planes)
			{
				UnsharpMask(plane, outputSize.Width, outputSize.Height, parameters->usmAmount, parameters->usmRadius * magnification, parameters->usmThreshold);
			}
			AdvanceProgress(progress);
		}
		if (parameters->useEdgeEnhancement)
		{
			foreach (float[] plane in planes)
			{
				EnhanceEdges(plane, outputSize.Width, outputSize.Height, parameters->edgeEnhancementThreshold);
			}
			AdvanceProgress(progress);
		}
		return planes;
	}

	private static unsafe void AdvanceProgress(XProgressBar* progress)
	{
		if (progress != null)
		{
			progress->progress += 1f;
		}
	}

	private static int ClampIndex(int index, int count)
	{
		return Math.Min(Math.Max(index, 0), count - 1);
	}

	private static float Clamp01(float value)
	{
		return Math.Min(Math.Max(value, 0f), 1f);
	}

	/// <summary>
	/// Windowed-sinc (Lanczos) weights for resampling the span from start over length of a line to
	/// size samples: output i is the sum over k of weights[i * taps + k] times source sample
	/// first[i] + k, clamped into the line. Shrinking widens the kernel by the reduction, so that it
	/// also filters.
	/// </summary>
	private static float[] GetResamplingWeights(float start, float length, int size, out int[] first, out int taps)
	{
		double step = (double)length / size;
		double scale = Math.Max(1d, step);
		int reach = (int)Math.Ceiling(resamplingLobes * scale);
		taps = 2 * reach + 1;
		first = new int[size];
		float[] weights = new float[size * taps];
		for (int i = 0; i < size; i++)
		{
			double centre = start + (i + 0.5d) * step - 0.5d;
			first[i] = (int)Math.Floor(centre) - reach;
			double sum = 0d;
			for (int k = 0; k < taps; k++)
			{
				double x = (first[i] + k - centre) / scale;
				double weight = Math.Abs(x) < resamplingLobes ? sinc(Math.PI * x) * sinc(Math.PI * x / resamplingLobes) : 0d;
				weights[i * taps + k] = (float)weight;
				sum += weight;
			}
			for (int k = 0; k < taps; k++)
			{
				weights[i * taps + k] /= (float)sum;
			}
		}
		return weights;
	}

	/// <summary>
	/// The area of the source resampled to size, rows first and then columns.
	/// </summary>
	private static unsafe float[][] Resample(Bitmap source, RectangleF area, Size size)
	{
		int[] firstColumn, firstRow;
		int columnTaps, rowTaps;
		float[] columnWeights = GetResamplingWeights(area.X, area.Width, size.Width, out firstColumn, out columnTaps);
		float[] rowWeights = GetResamplingWeights(area.Y, area.Height, size.Height, out firstRow, out rowTaps);
		int top = ClampIndex(firstRow[0], source.Height);
		int rows = ClampIndex(firstRow[size.Height - 1] + rowTaps - 1, source.Height) + 1 - top;
		float[][] across = { new float[size.Width * rows], new float[size.Width * rows], new float[size.Width * rows] };
		lock (source)
		{
			BitmapData data = source.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			for (int y = 0; y < rows; y++)
			{
				byte* line = (byte*)data.Scan0 + (top + y) * data.Stride;
				for (int x = 0; x < size.Width; x++)
				{
					for (int k = 0; k < columnTaps; k++)
					{
						byte* pixel = line + 3 * ClampIndex(firstColumn[x] + k, source.Width);
						float weight = columnWeights[x * columnTaps + k] / 255f;
						for (int c = 0; c < 3; c++)
						{
							across[c][y * size.Width + x] += weight * pixel[c];
						}
					}
				}
			}
			source.UnlockBits(data);
		}
		float[][] planes = { new float[size.Width * size.Height], new float[size.Width * size.Height], new float[size.Width * size.Height] };
		for (int c = 0; c < 3; c++)
		{
			for (int y = 0; y < size.Height; y++)
			{
				for (int k = 0; k < rowTaps; k++)
				{
					int row = ClampIndex(firstRow[y] + k, source.Height) - top;
					float weight = rowWeights[y * rowTaps + k];
					for (int x = 0; x < size.Width; x++)
					{
						planes[c][y * size.Width + x] += weight * across[c][row * size.Width + x];
					}
				}
			}
			for (int i = 0; i < planes[c].Length; i++)
			{
				planes[c][i] = Clamp01(planes[c][i]);
			}
		}
		return planes;
	}

	/// <summary>
	/// The blur that super resolution removes, in source pixels, as a Gaussian deviation: the
	/// camera's diffraction at the f-number (the Airy disc's core, 0.42 wavelength times the
	/// f-number), the pixel's own width (1/sqrt(12) pixel) and a Gaussian of the panel's radius,
	/// combined in quadrature. The camera and f-number are those the panel shows (the EXIF's
	/// become the choice when an image becomes current); 0, for no super resolution, until both
	/// are known.
	/// </summary>
	private static unsafe float GetBlurRadius(XParameterModel* parameters)
	{
		byte* chosen = (byte*)&parameters->pixelSizeFromUserCameraSelection;
		float fNumber = *(float*)(chosen + 8);
		float pixelSize = *(float*)(chosen + 12);
		if (fNumber <= 0f || pixelSize <= 0f)
		{
			return 0f;
		}
		double diffraction = 0.42d * wavelength * fNumber / pixelSize;
		return (float)Math.Sqrt(diffraction * diffraction + 1d / 12d + parameters->superResolutionRadius * parameters->superResolutionRadius);
	}

	/// <summary>
	/// A normalised Gaussian of the deviation over -reach..reach, reach = ceil(3 deviation); a
	/// deviation of 0 gives the single weight 1.
	/// </summary>
	public static float[] GetGaussianKernel(float deviation)
	{
		int reach = (int)Math.Ceiling(3f * deviation);
		float[] kernel = new float[2 * reach + 1];
		float sum = 0f;
		for (int x = -reach; x <= reach; x++)
		{
			sum += kernel[x + reach] = x == 0 ? 1f : (float)Math.Exp(-0.5d * x * x / (deviation * deviation));
		}
		for (int i = 0; i < kernel.Length; i++)
		{
			kernel[i] /= sum;
		}
		return kernel;
	}

	private static int GetRingSize(int length)
	{
		int size = 1;
		while (size < length)
		{
			size *= 2;
		}
		return size;
	}

	/// <summary>
	/// Removes a Gaussian blur of the deviation (pixels) from planes in the frequency domain. With
	/// Y a plane's spectrum, H the blur's and W = conj(H) / (|H|² + threshold²) the Wiener filter,
	/// each iteration adds W (Y - H X) to the estimate X: one is the Wiener filter, and more come
	/// closer to undoing the blur wherever it leaves the detail above the threshold. A plane is
	/// extended by its edge values into a power-of-two ring, so that the transform's wrap-around
	/// joins edge to edge; the blur is centred on the ring's origin.
	/// </summary>
	public static unsafe void Deconvolve(float[][] planes, int width, int height, float deviation, float threshold, int iterations)
	{
		float[] kernel = GetGaussianKernel(deviation);
		int reach = kernel.Length / 2;
		XFFT.XRealRingStorage image, blur;
		XFFT.XComplexRingStorage imageSpectrum, blurSpectrum;
		image.width = blur.width = imageSpectrum.width = blurSpectrum.width = GetRingSize(width + 2 * reach);
		image.height = blur.height = imageSpectrum.height = blurSpectrum.height = GetRingSize(height + 2 * reach);
		int count = image.width * image.height;
		image.data = (float*)@new((uint)count * 4u);
		blur.data = (float*)@new((uint)count * 4u);
		imageSpectrum.data = (float*)@new((uint)count * 8u);
		blurSpectrum.data = (float*)@new((uint)count * 8u);
		XFFT.ast imageArray, blurArray;
		XFFT.asw imageSpectrumArray, blurSpectrumArray;
		imageArray.storage = &image;
		blurArray.storage = &blur;
		imageSpectrumArray.storage = &imageSpectrum;
		blurSpectrumArray.storage = &blurSpectrum;
		for (int y = -reach; y <= reach; y++)
		{
			for (int x = -reach; x <= reach; x++)
			{
				blur.data[GetIndex(&blur, x, y)] = kernel[y + reach] * kernel[x + reach];
			}
		}
		FourierTransform2DForward(null, blurArray, blurSpectrumArray);
		float regularisation = threshold * threshold;
		int left = (image.width - width) / 2;
		int top = (image.height - height) / 2;
		foreach (float[] plane in planes)
		{
			for (int y = -top; y < image.height - top; y++)
			{
				for (int x = -left; x < image.width - left; x++)
				{
					image.data[GetIndex(&image, x, y)] = plane[ClampIndex(y, height) * width + ClampIndex(x, width)];
				}
			}
			FourierTransform2DForward(null, imageArray, imageSpectrumArray);
			for (int i = 0; i < 2 * count; i += 2)
			{
				float blurredReal = imageSpectrum.data[i];
				float blurredImaginary = imageSpectrum.data[i + 1];
				float blurReal = blurSpectrum.data[i];
				float blurImaginary = blurSpectrum.data[i + 1];
				float power = blurReal * blurReal + blurImaginary * blurImaginary + regularisation;
				float filterReal = blurReal / power;
				float filterImaginary = -blurImaginary / power;
				float real = 0f;
				float imaginary = 0f;
				for (int iteration = 0; iteration < iterations; iteration++)
				{
					float residueReal = blurredReal - (blurReal * real - blurImaginary * imaginary);
					float residueImaginary = blurredImaginary - (blurReal * imaginary + blurImaginary * real);
					real += filterReal * residueReal - filterImaginary * residueImaginary;
					imaginary += filterReal * residueImaginary + filterImaginary * residueReal;
				}
				imageSpectrum.data[i] = real;
				imageSpectrum.data[i + 1] = imaginary;
			}
			FourierTransform2DInverse(null, imageSpectrumArray, imageArray);
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					plane[y * width + x] = Clamp01(image.data[GetIndex(&image, x, y)]);
				}
			}
		}
		delete(image.data);
		delete(blur.data);
		delete(imageSpectrum.data);
		delete(blurSpectrum.data);
	}

	/// <summary>
	/// The plane convolved with a symmetric kernel along rows and then columns, edges extended.
	/// </summary>
	public static float[] Convolve(float[] plane, int width, int height, float[] kernel)
	{
		int reach = kernel.Length / 2;
		float[] across = new float[plane.Length];
		float[] result = new float[plane.Length];
		for (int y = 0; y < height; y++)
		{
			for (int x = 0; x < width; x++)
			{
				for (int k = 0; k < kernel.Length; k++)
				{
					across[y * width + x] += kernel[k] * plane[y * width + ClampIndex(x + k - reach, width)];
				}
			}
		}
		for (int y = 0; y < height; y++)
		{
			for (int k = 0; k < kernel.Length; k++)
			{
				int row = ClampIndex(y + k - reach, height);
				for (int x = 0; x < width; x++)
				{
					result[y * width + x] += kernel[k] * across[row * width + x];
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Unsharp mask: where a value differs from its Gaussian-blurred neighbourhood (the radius
	/// as deviation, in pixels) by more than the threshold, amount times the difference is added.
	/// </summary>
	public static void UnsharpMask(float[] plane, int width, int height, float amount, float radius, float threshold)
	{
		float[] blurred = Convolve(plane, width, height, GetGaussianKernel(radius));
		for (int i = 0; i < plane.Length; i++)
		{
			float difference = plane[i] - blurred[i];
			if (Math.Abs(difference) > threshold)
			{
				plane[i] = Clamp01(plane[i] + amount * difference);
			}
		}
	}

	/// <summary>
	/// Where the contrast (maximum less minimum) of a value's 3x3 neighbourhood passes the
	/// threshold, the extrema filter pushes the value towards the nearer extreme.
	/// </summary>
	public static unsafe void EnhanceEdges(float[] plane, int width, int height, float threshold)
	{
		float[] source = (float[])plane.Clone();
		XExtremaKernelFilter filter;
		XExtremaKernelFilter.ans statistics;
		for (int y = 0; y < height; y++)
		{
			for (int x = 0; x < width; x++)
			{
				InitStatistics(&statistics);
				for (int dy = -1; dy <= 1; dy++)
				{
					for (int dx = -1; dx <= 1; dx++)
					{
						Accumulate(&statistics, source[ClampIndex(y + dy, height) * width + ClampIndex(x + dx, width)]);
					}
				}
				if (*FloatAt(&statistics, 4) - *FloatAt(&statistics, 0) > threshold)
				{
					plane[y * width + x] = ApplyExtremaFilter(&filter, &statistics, source[y * width + x]);
				}
			}
		}
	}

	private static unsafe Bitmap PlanesToBitmap(float[][] planes, Size size)
	{
		Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
		BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
		for (int y = 0; y < size.Height; y++)
		{
			byte* line = (byte*)data.Scan0 + y * data.Stride;
			for (int x = 0; x < size.Width; x++)
			{
				for (int c = 0; c < 3; c++)
				{
					line[3 * x + c] = (byte)(planes[c][y * size.Width + x] * 255f + 0.5f);
				}
			}
		}
		bitmap.UnlockBits(data);
		return bitmap;
	}

	/// <summary>
	/// Writes the planes as an uncompressed RGB TIFF of 8 or 16 bits per channel, in one strip.
	/// </summary>
	private static unsafe void WriteTiff(string path, float[][] planes, Size size, int bitDepth)
	{
		int count = size.Width * size.Height;
		float maximum = (1 << bitDepth) - 1;
		byte[] samples = new byte[count * 3 * bitDepth / 8];
		byte[] name = Encoding.Default.GetBytes(path + "\0");
		sbyte* mode = stackalloc sbyte[] { (sbyte)'w', 0 };
		fixed (byte* first = samples)
		fixed (byte* filename = name)
		{
			for (int i = 0; i < count; i++)
			{
				for (int c = 0; c < 3; c++)
				{
					int value = (int)(planes[2 - c][i] * maximum + 0.5f);
					if (bitDepth == 16)
					{
						((ushort*)first)[3 * i + c] = (ushort)value;
					}
					else
					{
						first[3 * i + c] = (byte)value;
					}
				}
			}
			tiff* file = TIFFOpen((sbyte*)filename, mode);
			if (file == null)
			{
				throw new IOException("Cannot write " + path);
			}
			TIFFSetField(file, TIFFTAG_IMAGEWIDTH, size.Width);
			TIFFSetField(file, TIFFTAG_IMAGELENGTH, size.Height);
			TIFFSetField(file, TIFFTAG_BITSPERSAMPLE, bitDepth);
			TIFFSetField(file, TIFFTAG_SAMPLESPERPIXEL, 3);
			TIFFSetField(file, TIFFTAG_PHOTOMETRIC, PHOTOMETRIC_RGB);
			TIFFSetField(file, TIFFTAG_PLANARCONFIG, PLANARCONFIG_CONTIG);
			TIFFSetField(file, TIFFTAG_COMPRESSION, COMPRESSION_NONE);
			TIFFSetField(file, TIFFTAG_ROWSPERSTRIP, size.Height);
			TIFFWriteEncodedStrip(file, 0u, first, samples.Length);
			TIFFClose(file);
		}
	}
}

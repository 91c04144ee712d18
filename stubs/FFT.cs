// Stand-in for IPP's 2-D Fourier transforms behind XFFT2D, handing on to MathNet.Numerics. As
// IPP's, the forward transform is unscaled and the inverse divides by the number of samples.
using MathNet.Numerics;
using MathNet.Numerics.IntegralTransforms;

internal partial class Module
{
	/// <summary>
	/// Transforms every row and then every column (MathNet's managed provider has no 2-D
	/// transform).
	/// </summary>
	private static void TransformRowsAndColumns(Complex32[] samples, int width, int height, bool inverse)
	{
		Complex32[] row = new Complex32[width];
		for (int y = 0; y < height; y++)
		{
			System.Array.Copy(samples, y * width, row, 0, width);
			if (inverse)
			{
				Fourier.Inverse(row, FourierOptions.Matlab);
			}
			else
			{
				Fourier.Forward(row, FourierOptions.Matlab);
			}
			System.Array.Copy(row, 0, samples, y * width, width);
		}
		Complex32[] column = new Complex32[height];
		for (int x = 0; x < width; x++)
		{
			for (int y = 0; y < height; y++)
			{
				column[y] = samples[y * width + x];
			}
			if (inverse)
			{
				Fourier.Inverse(column, FourierOptions.Matlab);
			}
			else
			{
				Fourier.Forward(column, FourierOptions.Matlab);
			}
			for (int y = 0; y < height; y++)
			{
				samples[y * width + x] = column[y];
			}
		}
	}

	/// <summary>
	/// The overloads here differ by the XFFT array types they accept. Each Forward pairs with the
	/// Inverse taking the same two types in reverse order.
	/// </summary>
	public static unsafe void FourierTransform2DForward(XFFT2D.WFourierTransform* p0, XFFT.ast p1, XFFT.asw p2)
	{
		XFFT.XRealRingStorage* real = p1.storage;
		Complex32[] samples = new Complex32[real->width * real->height];
		for (int i = 0; i < samples.Length; i++)
		{
			samples[i] = new Complex32(real->data[i], 0f);
		}
		TransformRowsAndColumns(samples, real->width, real->height, false);
		for (int i = 0; i < samples.Length; i++)
		{
			p2.storage->data[2 * i] = samples[i].Real;
			p2.storage->data[2 * i + 1] = samples[i].Imaginary;
		}
	}

	/// <summary>
	/// Keeps the real part of the inverse transform.
	/// </summary>
	public static unsafe void FourierTransform2DInverse(XFFT2D.WFourierTransform* p0, XFFT.asw p1, XFFT.ast p2)
	{
		XFFT.XComplexRingStorage* complex = p1.storage;
		Complex32[] samples = new Complex32[complex->width * complex->height];
		for (int i = 0; i < samples.Length; i++)
		{
			samples[i] = new Complex32(complex->data[2 * i], complex->data[2 * i + 1]);
		}
		TransformRowsAndColumns(samples, complex->width, complex->height, true);
		for (int i = 0; i < samples.Length; i++)
		{
			p2.storage->data[i] = samples[i].Real;
		}
	}
}

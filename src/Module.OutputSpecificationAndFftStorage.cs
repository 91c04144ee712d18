/*
 * Static helpers on a partial class for two jobs: reading and deriving sized output document
 * specifications, and turning 2D coordinates into positions in flat float buffers for FFT storage.
 * DeriveWithCentre and DeriveWithSize take the fields they keep from the source specification and
 * pass everything to Derive. Derive writes into a result the caller supplies and returns that same
 * pointer. The storage helpers wrap coordinates with masks of width-1 and height-1, which works as
 * a modulo only when both dimensions are powers of two. Complex storage interleaves real and
 * imaginary floats, so its index is doubled.
 */
using System;

internal partial class Module
{
	/// <summary>
	/// Uses the same 16 that GetMinimumEdgeLength returns, so an edge of exactly 16 passes.
	/// </summary>
	public static bool IsEdgeLongEnough(int edge)
	{
		return edge >= 16;
	}

	public static unsafe float GetWidth(XSizeFirstOutputDocumentSpecification* specification)
	{
		return specification->width;
	}

	public static unsafe float GetHeight(XSizeFirstOutputDocumentSpecification* specification)
	{
		return specification->height;
	}

	public static float GetMinimumEdgeLength()
	{
		return 16f;
	}

	public static unsafe void SetLowerBound(XParameterInterval* interval, float bound)
	{
		interval->lowerBound = bound;
	}

	public static unsafe void SetLowerIdentifier(XParameterInterval* interval, std.z* identifier)
	{
		rnv(&interval->lowerIdentifier, identifier, 0u, uint.MaxValue);
	}

	public static unsafe void SetUpperBound(XParameterInterval* interval, float bound)
	{
		interval->upperBound = bound;
	}

	public static unsafe void SetUpperIdentifier(XParameterInterval* interval, std.z* identifier)
	{
		rnv(&interval->upperIdentifier, identifier, 0u, uint.MaxValue);
	}

	public static unsafe boost.SpecificationPtr* CreateCopy(XSizeFirstOutputDocumentSpecification* specification, boost.SpecificationPtr* result)
	{
		abjj(result, (XOutputDocumentSpecification*)specification);
		return result;
	}

	public static unsafe boost.SizeFirstSpecificationPtr* DeriveWithCentre(XSizeFirstOutputDocumentSpecification* specification, boost.SizeFirstSpecificationPtr* result, XVector centre, float mag)
	{
		// Keeps the source width and height and replaces only the centre and magnification.
		Derive(specification, result, specification->width, specification->height, centre, mag);
		return result;
	}

	public static unsafe boost.SizeFirstSpecificationPtr* DeriveWithSize(XSizeFirstOutputDocumentSpecification* specification, boost.SizeFirstSpecificationPtr* result, float width, float height)
	{
		// Keeps the source centre and takes the magnification from ablr on the base-type view, so
		// only the size changes.
		Derive(specification, result, width, height, specification->centre, ablr((XOutputDocumentSpecification*)specification));
		return result;
	}

	public static unsafe boost.SizeFirstSpecificationPtr* Derive(XSizeFirstOutputDocumentSpecification* specification, boost.SizeFirstSpecificationPtr* result, float width, float height, XVector centre, float mag)
	{
		// The result storage belongs to the caller and is returned for chaining.
		abnt(result, (XOutputDocumentSpecification*)specification, width, height, centre, mag);
		return result;
	}

	public static unsafe float Sum(XVector* vector)
	{
		return vector->y + vector->x;
	}

	public static unsafe float Length(XVector* vector)
	{
		return (float)Math.Sqrt(abor(vector));
	}

	public static unsafe float Reduce(XVector* vector, std.plus* operation)
	{
		// Adds the two components just as Sum does, so (3, 4) gives 7.
		return vector->y + vector->x;
	}

	public static unsafe float GetMaximumPaperEdge(XSizeFixerHomePaperLimitPolicy* policy)
	{
		return 4422.8345f;
	}

	public static unsafe float GetMaximumPaperEdge(XSizeFixerSLRPaperLimitPolicy* policy)
	{
		return 10033.071f;
	}

	public static unsafe float GetMaximumPaperEdge(XSizeFixerXLPaperLimitPolicy* policy)
	{
		return 32767f;
	}

	public static unsafe void CheckParameter(XParameterLimits* limits, std.z* identifier, int inputValue, boost.VectorContextPtr* isThisWidthAsPartOfAVector)
	{
		// When the context has a counter, apnx is called on it; with a null counter the call does
		// nothing.
		if (isThisWidthAsPartOfAVector->counter != null) {
			apnx(isThisWidthAsPartOfAVector->counter);
		}
	}

	public static unsafe void CheckParameter(XParameterLimits* limits, std.z* identifier, float inputValue, boost.VectorContextPtr* isThisWidthAsPartOfAVector)
	{
		if (isThisWidthAsPartOfAVector->counter != null) {
			apnx(isThisWidthAsPartOfAVector->counter);
		}
	}

	public static unsafe void CheckParameter(XSizeFixerParameterLimits* limits, std.z* id, int inputValue, boost.VectorContextPtr* isThisWidthAsPartOfAVector)
	{
		if (isThisWidthAsPartOfAVector->counter != null) {
			apnx(isThisWidthAsPartOfAVector->counter);
		}
	}

	public static uint GetBitCount(uint x)
	{
		// Counts set bits by adding neighbouring fields of growing width. For 0b1011, this step
		// turns the pairs 10 and 11 into 01 and 10, the next step adds them to 3, and the later
		// steps keep 3.
		x = ((x >> 1) & 0x55555555u) + (x & 0x55555555u);
		x = ((x >> 2) & 0x33333333u) + (x & 0x33333333u);
		x = ((x >> 4) & 0x0F0F0F0Fu) + (x & 0x0F0F0F0Fu);
		x = ((x >> 8) & 0x00FF00FFu) + (x & 0x00FF00FFu);
		return (x >> 16) + (x & 0xFFFFu);
	}

	public static double sinc(double x)
	{
		// Gives the limit value 1 at zero instead of the NaN that 0/0 would produce.
		if (x == 0d) {
			return 1d;
		}
		return Math.Sin(x) / x;
	}

	public static bool IsPowerOf2(uint x)
	{
		// True only for exactly one set bit, so 0 gives false.
		return GetBitCount(x) == 1u;
	}

	public static unsafe float RealOf(XRealOfComplex* functor, std.complex* value)
	{
		return value->real;
	}

	public static unsafe XFFT.XRowIteratorForStoredRealRings* InitializeRowIterator(XFFT.XRowIteratorForStoredRealRings* iterator, float* data)
	{
		iterator->current = data;
		return iterator;
	}

	public static unsafe void Advance(XFFT.XRowIteratorForStoredRealRings* iterator)
	{
		// Moves two floats at a time, for example from data[4] to data[6].
		iterator->current += 2;
	}

	public static unsafe XFFT.XRowIteratorForStoredRealRings* GetRowIterator(XFFT.XRealRingStorage* storage, XFFT.XRowIteratorForStoredRealRings* iterator, int x, int y)
	{
		// Coordinates wrap through GetIndex, so with width 8 an x of -1 lands on column 7.
		iterator->current = storage->data + GetIndex(storage, x, y);
		return iterator;
	}

	public static unsafe XFFT.XRowIteratorForStoredRealRings* GetConstRowIterator(XFFT.XRealRingStorage* storage, XFFT.XRowIteratorForStoredRealRings* iterator, int x, int y)
	{
		iterator->current = storage->data + GetIndex(storage, x, y);
		return iterator;
	}

	public static unsafe int GetHalfWidth(XFFT.XRealRingStorage* storage)
	{
		return storage->width / 2;
	}

	public static unsafe uint GetIndex(XFFT.XRealRingStorage* storage, int x, int y)
	{
		int width = storage->width;
		// Example with width 8 and height 4: x=9, y=5 gives (3&5)=1 and (7&9)=1, so the index is
		// 1*8+1 = 9.
		return (uint)(((storage->height - 1) & y) * width + ((width - 1) & x));
	}

	public static unsafe XFFT.XComplexIterator* GetIterator(XFFT.XComplexRingStorage* storage, XFFT.XComplexIterator* iterator, int x, int y)
	{
		float* position = storage->data + GetIndex(storage, x, y);
		iterator->real = position;
		// The imaginary part sits in the float right after the real part.
		iterator->imaginary = position + 1;
		return iterator;
	}

	public static unsafe XFFT.XComplexIterator* GetConstIterator(XFFT.XComplexRingStorage* storage, XFFT.XComplexIterator* iterator, int x, int y)
	{
		float* position = storage->data + GetIndex(storage, x, y);
		iterator->real = position;
		iterator->imaginary = position + 1;
		return iterator;
	}

	public static unsafe int GetHalfWidth(XFFT.XComplexRingStorage* storage)
	{
		return storage->width / 2;
	}

	public static unsafe XFFT.XComplexIterator* GetIteratorAt(XFFT.XComplexRingStorage* storage, XFFT.XComplexIterator* iterator, int x, int y)
	{
		float* position = storage->data + GetIndex(storage, x, y);
		iterator->real = position;
		iterator->imaginary = position + 1;
		return iterator;
	}

	public static unsafe uint GetIndex(XFFT.XComplexRingStorage* storage, int x, int y)
	{
		int width = storage->width;
		// The shift doubles the cell index to count floats. The same example gives 18, with the
		// real part at 18 and the imaginary part at 19.
		return (uint)((((storage->height - 1) & y) * width + ((width - 1) & x)) << 1);
	}

	public static unsafe uint GetElementStride(XFFT.XComplexRingStorage* storage)
	{
		// Returns 1 for any storage.
		return 1u;
	}

	public static unsafe int GetHalfWidth(XFFT.XCellStorage* storage)
	{
		return storage->width / 2;
	}

	public static unsafe bool HasImaginaryPart(XFFT.XCellStorage.XCellDescriptor* cell)
	{
		// An offset of zero means the cell has no imaginary part, because a zero offset would
		// point back at the real value.
		return cell->imaginaryOffset != 0;
	}

	public static unsafe std.complex* GetValue(XFFT.XCellStorage.XCellDescriptor* cell, std.complex* result, float* data)
	{
		float imaginary;
		if (cell->imaginaryOffset != 0) {
			// The imaginary offset is relative to the real offset: realOffset 10 with
			// imaginaryOffset 1 reads data[11].
			imaginary = data[cell->realOffset + cell->imaginaryOffset];
		} else {
			// Cells without an imaginary part read as purely real values.
			imaginary = 0f;
		}
		result->real = data[cell->realOffset];
		result->imaginary = imaginary;
		return result;
	}
}

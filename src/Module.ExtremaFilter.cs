/*
 * Holds the low-level helpers behind an extrema filter. Per-window statistics records are 20
 * bytes: minimum, maximum, sum, sum of squares and count. InitStatistics sets a record up, the two
 * Accumulate overloads grow it one sample or one record at a time, and the filter functions read
 * it to move a source value toward the window's minimum or maximum or to shift it by the standard
 * deviation. Records live in a buffer described by three pointers at offsets 4, 8 and 12 (first,
 * last, end of storage), which the allocate, count, iterator and tidy helpers share. The rest
 * manages raw library layouts by fixed offsets: inline-or-heap strings whose capacity word decides
 * whether text is freed, string vectors and list nodes torn down by flag-driven destroy helpers,
 * and shared and weak handles made of an object word and a counter word.
 */
using System;

internal unsafe partial class Module
{
    /// <summary>
    /// Largest record count accepted: 214748364 × 20 bytes = 4294967280, so the byte count for any
    /// capacity up to this limit still fits in a uint.
    /// </summary>
    private const uint MaxStatisticsCount = 214748364u;

    /// <summary>
    /// Reinterprets the address target plus offset bytes; every offset in this file is a byte
    /// offset into a fixed record layout, not an element index.
    /// </summary>
    private static int* IntAt(void* target, int offset)
    {
        return (int*)((byte*)target + offset);
    }

    private static float* FloatAt(void* target, int offset)
    {
        return (float*)((byte*)target + offset);
    }

    private static void** PointerAt(void* target, int offset)
    {
        return (void**)((byte*)target + offset);
    }

    /// <summary>
    /// Puts a string record into its empty inline state: capacity word at 24 set to 15, length word
    /// at 20 zeroed and the first text byte at 4 terminated. It frees nothing, so a heap buffer
    /// (capacity 16 or more) must be freed first, as DestroyNodeValue does.
    /// </summary>
    private static void ResetShortString(void* text)
    {
        *IntAt(text, 24) = 15;
        *IntAt(text, 20) = 0;
        *(sbyte*)((byte*)text + 4) = 0;
    }

    /// <summary>
    /// Exchanges both words of two-word handles (object at 0, counter at 4) without calling any
    /// counter, so each side keeps the same number of references.
    /// </summary>
    private static void SwapTwoWords(void* left, void* right)
    {
        void* pointer = *PointerAt(left, 0);
        *PointerAt(left, 0) = *PointerAt(right, 0);
        *PointerAt(right, 0) = pointer;
        void* counter = *PointerAt(right, 4);
        *PointerAt(right, 4) = *PointerAt(left, 4);
        *PointerAt(left, 4) = counter;
    }

    /// <summary>
    /// Copies the object and counter words, then calls apno on a non-null counter so the new holder
    /// is counted. Target's previous counter is overwritten without release, so target should hold
    /// none on entry.
    /// </summary>
    private static void CopySharedWords(void* target, void* source)
    {
        *PointerAt(target, 0) = *PointerAt(source, 0);
        boost.detail.sp_counted_base* counter = (boost.detail.sp_counted_base*)*PointerAt(source, 4);
        *PointerAt(target, 4) = counter;
        if (counter != null)
        {
            apno(counter);
        }
    }

    /// <summary>
    /// Hands the counter back through apnx; the two words themselves are left as they were.
    /// </summary>
    private static void ReleaseCounter(void* sharedPointer)
    {
        boost.detail.sp_counted_base* counter = (boost.detail.sp_counted_base*)*PointerAt(sharedPointer, 4);
        if (counter != null)
        {
            apnx(counter);
        }
    }

    /// <summary>
    /// Weak counterpart of ReleaseCounter, using SpCountedBaseWeakRelease; a null counter means
    /// nothing to release.
    /// </summary>
    private static void ReleaseWeakCounter(void* weakPointer)
    {
        boost.detail.sp_counted_base* counter = (boost.detail.sp_counted_base*)*PointerAt(weakPointer, 4);
        if (counter != null)
        {
            SpCountedBaseWeakRelease(counter);
        }
    }

    /// <summary>
    /// Zeroes the first, last and end pointers at offsets 4, 8 and 12; offset 0 is untouched and no
    /// memory is freed, so the buffer must already be released.
    /// </summary>
    private static void ClearThreeWords(void* container)
    {
        *PointerAt(container, 4) = null;
        *PointerAt(container, 8) = null;
        *PointerAt(container, 12) = null;
    }

    /// <summary>
    /// Builds an int-and-string pair from an int-and-C-string pair, copying the text rather than
    /// the pointer.
    /// </summary>
    public static std.amq* ConstructPair(std.amq* pair, std.amp* _Right)
    {
        *IntAt(pair, 0) = *IntAt(_Right, 0);
        sbyte* text = (sbyte*)*PointerAt(_Right, 4);
        std.z* value = (std.z*)((byte*)pair + 4);
        // The destination must be a valid empty string before rnv writes into it, so the inline
        // empty state comes first.
        ResetShortString(value);
        // The copied length comes from the terminator in text and excludes it.
        uint length = strlen(text);
        rnv(value, text, length);
        return pair;
    }

    public static std.z* CopyStrings(std.z* _First, std.z* _Last, std.z* _Dest)
    {
        // The tag only selects the element-by-element overload below.
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return CopyStrings(_First, _Last, _Dest, category);
    }

    public static void SwapPointers(std.StringVector** _Left, std.StringVector** _Right)
    {
        std.StringVector* held = *_Left;
        *_Left = *_Right;
        *_Right = held;
    }

    /// <summary>
    /// The allocators carry no state, so rebinding hands back the target object and source is not
    /// read.
    /// </summary>
    public static std.ani* RebindAllocator(std.ani* allocator, std.amv* source)
    {
        return allocator;
    }

    /// <summary>
    /// Node pointers need no destruction, so this stays empty.
    /// </summary>
    public static void DestroyNodePointer(std.amy._Node** _Ptr)
    {
    }

    public static std.anl* RebindAllocator(std.anl* allocator, std.amz* source)
    {
        return allocator;
    }

    public static void DestroyNodePointer(std.anc._Node** _Ptr)
    {
    }

    public static std.anh* RebindAllocator(std.anh* allocator, std.amv* source)
    {
        return allocator;
    }

    /// <summary>
    /// Each node is 48 bytes and hint is ignored; for example, 3 nodes request 144 bytes.
    /// </summary>
    public static std.amy._Node* AllocateNodes(uint _Count, std.amy._Node* hint)
    {
        return (std.amy._Node*)@new(_Count * 48u);
    }

    /// <summary>
    /// Follows placement construction: a null destination is skipped rather than written through.
    /// </summary>
    public static void ConstructNodePointer(std.amy._Node** _Ptr, std.amy._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    public static std.ank* RebindAllocator(std.ank* allocator, std.amz* source)
    {
        return allocator;
    }

    public static std.anc._Node* AllocateNodes(uint _Count, std.anc._Node* hint)
    {
        return (std.anc._Node*)@new(_Count * 48u);
    }

    public static void ConstructNodePointer(std.anc._Node** _Ptr, std.anc._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    public static void DestroyNode(std.amy._Node* _Ptr)
    {
        DestroyNodeValue(_Ptr);
    }

    public static void DestroyNode(std.anc._Node* _Ptr)
    {
        DestroyNodeValue(_Ptr);
    }

    /// <summary>
    /// Destroys the node's string, then frees the node itself only when bit 0 of flags is set. With
    /// the bit clear the memory stays with the caller, and the node address is returned in both
    /// cases.
    /// </summary>
    public static void* DeleteNode(std.amy._Node* node, uint flags)
    {
        DestroyNodeValue(node);
        if ((flags & 1u) != 0u)
        {
            delete((void*)node);
        }
        return (void*)node;
    }

    public static void* DeleteNode(std.anc._Node* node, uint flags)
    {
        DestroyNodeValue(node);
        if ((flags & 1u) != 0u)
        {
            delete((void*)node);
        }
        return (void*)node;
    }

    /// <summary>
    /// The node's string starts at byte 16. A capacity of 16 or more means the text sits in a heap
    /// buffer whose pointer is at text+4, and that buffer is freed; smaller capacities keep the
    /// text inline. The reset afterwards means a second call frees nothing.
    /// </summary>
    public static void DestroyNodeValue(std.amy._Node* node)
    {
        byte* text = (byte*)node + 16;
        if (16u <= (uint)*IntAt(text, 24))
        {
            delete(*PointerAt(text, 4));
        }
        ResetShortString(text);
    }

    public static void DestroyNodeValue(std.anc._Node* node)
    {
        byte* text = (byte*)node + 16;
        if (16u <= (uint)*IntAt(text, 24))
        {
            delete(*PointerAt(text, 4));
        }
        ResetShortString(text);
    }

    public static void SwapSharedPointer(boost.la* pointer, boost.la* other)
    {
        SwapTwoWords(pointer, other);
    }

    public static void SwapSharedPointer(boost.le* pointer, boost.le* other)
    {
        SwapTwoWords(pointer, other);
    }

    public static void SwapSharedPointer(boost.lf* pointer, boost.lf* other)
    {
        SwapTwoWords(pointer, other);
    }

    /// <summary>
    /// Only the address of the C string is stored; its text is not copied.
    /// </summary>
    public static std.amk* ConstructPair(std.amk* pair, bool* _Val1, sbyte** _Val2)
    {
        *(byte*)pair = *(byte*)_Val1;
        *PointerAt(pair, 4) = *_Val2;
        return pair;
    }

    /// <summary>
    /// String elements are 28 bytes, so one step moves the raw pointer 28 bytes.
    /// </summary>
    public static std.StringVector.iterator* Advance(std.StringVector.iterator* iterator)
    {
        *(byte**)iterator = *(byte**)iterator + 28;
        return iterator;
    }

    public static std.aml* ConstructPair(std.aml* pair, int* _Val1, sbyte** _Val2)
    {
        *IntAt(pair, 0) = *_Val1;
        *PointerAt(pair, 4) = *_Val2;
        return pair;
    }

    public static std.amp* ConstructPair(std.amp* pair, int* _Val1, sbyte** _Val2)
    {
        *IntAt(pair, 0) = *_Val1;
        *PointerAt(pair, 4) = *_Val2;
        return pair;
    }

    /// <summary>
    /// Assigns each source string into an already constructed destination string 28 bytes apart,
    /// passing start 0 and uint.MaxValue as the count. Returns the destination end; with _First
    /// equal to _Last nothing is written and _Dest comes back unchanged.
    /// </summary>
    public static std.z* CopyStrings(std.z* _First, std.z* _Last, std.z* _Dest, std._Nonscalar_ptr_iterator_tag category)
    {
        while (_First != _Last)
        {
            rnv(_Dest, _First, 0u, uint.MaxValue);
            _Dest = (std.z*)((byte*)_Dest + 28);
            _First = (std.z*)((byte*)_First + 28);
        }
        return _Dest;
    }

    public static void SwapPointers(ca** _Left, ca** _Right)
    {
        ca* held = *_Left;
        *_Left = *_Right;
        *_Right = held;
    }

    public static void SwapIntPointers(int** _Left, int** _Right)
    {
        int* held = *_Left;
        *_Left = *_Right;
        *_Right = held;
    }

    public static void SwapIntBufferPointers(int** _Left, int** _Right)
    {
        int* held = *_Left;
        *_Left = *_Right;
        *_Right = held;
    }

    /// <summary>
    /// The owned object's pointer sits at offset 12 of the counter record. For this type it is a
    /// string vector torn down element by element, while the two types below free it with a plain
    /// delete.
    /// </summary>
    public static void DisposeCounted(boost.detail.anp* counted)
    {
        DeleteStringVector((std.StringVector*)*PointerAt(counted, 12));
    }

    /// <summary>
    /// No custom deleter is exposed, so every type query answers null.
    /// </summary>
    public static void* GetDeleter(boost.detail.anp* counted, type_info* type)
    {
        return null;
    }

    public static void DisposeCounted(boost.detail.anq* counted)
    {
        delete(*PointerAt(counted, 12));
    }

    public static void* GetDeleter(boost.detail.anq* counted, type_info* type)
    {
        return null;
    }

    public static void DisposeCounted(boost.detail.anr* counted)
    {
        delete(*PointerAt(counted, 12));
    }

    public static void* GetDeleter(boost.detail.anr* counted, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// A null vector is ignored. Otherwise suc destroys the elements in [first, last) before the
    /// buffer is freed, then the pointers are cleared and the vector record itself is freed.
    /// </summary>
    public static void DeleteStringVector(std.StringVector* x)
    {
        if (x != null)
        {
            std.z* first = (std.z*)*PointerAt(x, 4);
            if (first != null)
            {
                suc(first, (std.z*)*PointerAt(x, 8), (std.iy*)x, default(std._Nonscalar_ptr_iterator_tag));
                delete((void*)first);
            }
            ClearThreeWords(x);
            delete((void*)x);
        }
    }

    public static void DeleteInt(int* x)
    {
        delete((void*)x);
    }

    public static void DeleteIntBuffer(int* x)
    {
        delete((void*)x);
    }

    /// <summary>
    /// Performs the same teardown as DeleteStringVector, but needs a non-null vector and frees the
    /// record only when bit 0 of flags is set; the vector is left empty either way.
    /// </summary>
    public static void* DestroyStringVector(std.StringVector* vector, uint flags)
    {
        std.z* first = (std.z*)*PointerAt(vector, 4);
        if (first != null)
        {
            suc(first, (std.z*)*PointerAt(vector, 8), (std.iy*)vector, default(std._Nonscalar_ptr_iterator_tag));
            delete((void*)first);
        }
        ClearThreeWords(vector);
        if ((flags & 1u) != 0u)
        {
            delete((void*)vector);
        }
        return (void*)vector;
    }

    /// <summary>
    /// Computes in double and converts the result back to float.
    /// </summary>
    public static float sqrtf(float _X)
    {
        return (float)Math.Sqrt((double)_X);
    }

    public static float floor(float _X)
    {
        return (float)Math.Floor((double)_X);
    }

    /// <summary>
    /// The filter's active mapping is the push toward the nearer extreme; the other mapping
    /// functions are not reached from here.
    /// </summary>
    public static float ApplyExtremaFilter(XExtremaKernelFilter* filter, XExtremaKernelFilter.ans* statistics, float srcValue)
    {
        return PushTowardsNearestExtreme(filter, statistics, srcValue);
    }

    public static float ShiftByDeviation(XExtremaKernelFilter* filter, XExtremaKernelFilter.ans* statistics, float srcValue)
    {
        // Expects the count at offset 16 to be above zero; with zero the reciprocal is infinite.
        float reciprocal = 1f / *IntAt(statistics, 16);
        float mean = reciprocal * *FloatAt(statistics, 8);
        // The centre is the raw sum divided by the float at filter offset 8, not the mean computed
        // above.
        float centre = *FloatAt(statistics, 8) / *FloatAt(filter, 8);
        // Population deviation from the running sums: sqrt(sumSq / n − mean²).
        float deviation = (float)Math.Sqrt((double)(*FloatAt(statistics, 12) * reciprocal - mean * mean));
        float result;
        // Example with centre 0.3 and deviation 0.1: src 0.5 gives 0.4 and src 0.2 gives 0.2. A
        // centre of 0.95 above src would give 1.05, which is capped at 1.
        if (srcValue > centre)
        {
            result = deviation + centre;
            if (result > 1f)
            {
                result = 1f;
            }
        }
        else
        {
            result = centre - deviation;
            if (result < 0f)
            {
                result = 0f;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns whichever of the minimum (offset 0) and maximum (offset 4) is closer, and an exact
    /// tie keeps srcValue. Example: min 0.2, max 0.8, src 0.6 gives distances 0.4 below and 0.2
    /// above, so 0.8.
    /// </summary>
    public static float SnapToNearestExtreme(XExtremaKernelFilter* filter, XExtremaKernelFilter.ans* statistics, float srcValue)
    {
        float minimum = *FloatAt(statistics, 0);
        float maximum = *FloatAt(statistics, 4);
        float belowDistance = srcValue - minimum;
        float aboveDistance = maximum - srcValue;
        if (aboveDistance == belowDistance)
        {
            return srcValue;
        }
        return aboveDistance < belowDistance ? maximum : minimum;
    }

    /// <summary>
    /// Reaches the same extreme as SnapToNearestExtreme, but by adding or subtracting the distance,
    /// so the result can differ from the stored extreme by float rounding.
    /// </summary>
    public static float MoveToNearestExtreme(XExtremaKernelFilter* filter, XExtremaKernelFilter.ans* statistics, float srcValue)
    {
        float belowDistance = srcValue - *FloatAt(statistics, 0);
        float aboveDistance = *FloatAt(statistics, 4) - srcValue;
        if (aboveDistance == belowDistance)
        {
            return srcValue;
        }
        return aboveDistance < belowDistance ? aboveDistance + srcValue : srcValue - belowDistance;
    }

    /// <summary>
    /// Unlike the two functions above, there is no tie case: equal distances fall through to the
    /// minimum branch.
    /// </summary>
    public static float PushTowardsNearestExtreme(XExtremaKernelFilter* filter, XExtremaKernelFilter.ans* statistics, float srcValue)
    {
        float belowDistance = srcValue - *FloatAt(statistics, 0);
        float aboveDistance = *FloatAt(statistics, 4) - srcValue;
        if (aboveDistance < belowDistance)
        {
            // Within 0.2 of the nearer extreme the value lands on it; farther away it covers three
            // quarters of the gap. Example: min 0, max 1, src 0.7 gives 0.3 × 0.75 + 0.7 = 0.925,
            // while src 0.9 gives 1.0.
            return aboveDistance < 0.2f ? aboveDistance + srcValue : aboveDistance * 0.75f + srcValue;
        }
        // Example on the minimum side: min 0, src 0.4 gives 0.4 − 0.3 = 0.1, and src 0.1 gives 0.
        return belowDistance < 0.2f ? srcValue - belowDistance : srcValue - belowDistance * 0.75f;
    }

    /// <summary>
    /// The position record starts 4 bytes into the area and the size record at 12; const and
    /// non-const forms return the same address.
    /// </summary>
    public static ca* GetPosition(ant* area)
    {
        return (ca*)((byte*)area + 4);
    }

    public static ca* GetPositionConst(ant* area)
    {
        return (ca*)((byte*)area + 4);
    }

    public static ci* GetSize(ant* area)
    {
        return (ci*)((byte*)area + 12);
    }

    public static ci* GetSizeConst(ant* area)
    {
        return (ci*)((byte*)area + 12);
    }

    public static float* ValueAt(ant* area, ca* c)
    {
        return aajz(area, c);
    }

    /// <summary>
    /// Frees the buffer without per-record destruction, since records hold only floats and an int,
    /// then clears the pointers.
    /// </summary>
    public static void ReleaseStatisticsStorage(std.anu* vector)
    {
        void* first = *PointerAt(vector, 4);
        if (first != null)
        {
            delete(first);
        }
        ClearThreeWords(vector);
    }

    public static std.anu.const_iterator* Begin(std.anu* vector, std.anu.const_iterator* result)
    {
        *PointerAt(result, 0) = *PointerAt(vector, 4);
        return result;
    }

    public static std.anu.const_iterator* End(std.anu* vector, std.anu.const_iterator* result)
    {
        *PointerAt(result, 0) = *PointerAt(vector, 8);
        return result;
    }

    /// <summary>
    /// The count is the byte distance from first to last divided by the 20-byte record size; a null
    /// first means no buffer and yields 0. Example: pointers 60 bytes apart give 3.
    /// </summary>
    public static uint Count(std.anu* vector)
    {
        byte* first = (byte*)*PointerAt(vector, 4);
        if (first == null)
        {
            return 0u;
        }
        return (uint)(((byte*)*PointerAt(vector, 8) - first) / 20);
    }

    /// <summary>
    /// The minimum starts at float.MaxValue and the maximum at 1.1754944e-38f, the smallest
    /// positive normal float, so the first accumulated sample replaces them; sums and count start
    /// at zero.
    /// </summary>
    public static XExtremaKernelFilter.ans* InitStatistics(XExtremaKernelFilter.ans* statistics)
    {
        *FloatAt(statistics, 0) = float.MaxValue;
        *FloatAt(statistics, 4) = 1.1754944e-38f;
        *FloatAt(statistics, 8) = 0f;
        *FloatAt(statistics, 12) = 0f;
        *IntAt(statistics, 16) = 0;
        return statistics;
    }

    /// <summary>
    /// Example for samples 0.2 and 0.4: n = 2, sum 0.6, sumSq 0.2, mean 0.3, and 0.1 − 0.09 = 0.01
    /// gives 0.1. The count must be above zero.
    /// </summary>
    public static float StandardDeviation(XExtremaKernelFilter.ans* statistics)
    {
        float reciprocal = 1f / *IntAt(statistics, 16);
        float mean = *FloatAt(statistics, 8) * reciprocal;
        return (float)Math.Sqrt((double)(*FloatAt(statistics, 12) * reciprocal - mean * mean));
    }

    public static XExtremaKernelFilter.ans* Dereference(std.anu.const_iterator* iterator)
    {
        return (XExtremaKernelFilter.ans*)*PointerAt(iterator, 0);
    }

    public static bool NotEqual(std.anu.const_iterator* iterator, std.anu.const_iterator* _Right)
    {
        return *PointerAt(iterator, 0) != *PointerAt(_Right, 0);
    }

    public static std.anu.iterator* Begin(std.anu* vector, std.anu.iterator* result)
    {
        *PointerAt(result, 0) = *PointerAt(vector, 4);
        return result;
    }

    public static void TidyStatistics(std.anu* vector)
    {
        void* first = *PointerAt(vector, 4);
        if (first != null)
        {
            delete(first);
        }
        ClearThreeWords(vector);
    }

    public static std.anw* RebindAllocator(std.anw* allocator, std.anv* _Al)
    {
        return allocator;
    }

    public static std.anv* ConstructAllocator(std.anv* allocator)
    {
        return allocator;
    }

    public static std.anu.const_iterator* InitIterator(std.anu.const_iterator* iterator, XExtremaKernelFilter.ans* _Ptr)
    {
        *PointerAt(iterator, 0) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// Records are 20 bytes, so one step moves the raw pointer 20 bytes.
    /// </summary>
    public static std.anu.const_iterator* Increment(std.anu.const_iterator* iterator)
    {
        *(byte**)iterator = *(byte**)iterator + 20;
        return iterator;
    }

    public static bool Equal(std.anu.const_iterator* iterator, std.anu.const_iterator* _Right)
    {
        return *PointerAt(iterator, 0) == *PointerAt(_Right, 0);
    }

    public static XExtremaKernelFilter.ans* Dereference(std.anu.iterator* iterator)
    {
        return (XExtremaKernelFilter.ans*)*PointerAt(iterator, 0);
    }

    /// <summary>
    /// Clearing first means a zero capacity leaves an empty vector and returns false without
    /// allocating. Above MaxStatisticsCount, aakp is called and the code goes on after it. On
    /// success first and last share the new buffer, so the vector is empty, and end sits capacity ×
    /// 20 bytes on (capacity 4 gives 80 bytes).
    /// </summary>
    public static bool AllocateStatisticsStorage(std.anu* vector, uint _Capacity)
    {
        ClearThreeWords(vector);
        if (_Capacity == 0u)
        {
            return false;
        }
        if (MaxStatisticsCount < _Capacity)
        {
            aakp(vector);
        }
        uint byteCount = _Capacity * 20u;
        byte* storage = (byte*)@new(byteCount);
        *PointerAt(vector, 4) = storage;
        *PointerAt(vector, 8) = storage;
        *PointerAt(vector, 12) = storage + byteCount;
        return true;
    }

    /// <summary>
    /// Records need no destruction, so this and the other record destroy helpers do nothing.
    /// </summary>
    public static void DestroyRange(std.anu* vector, XExtremaKernelFilter.ans* _First, XExtremaKernelFilter.ans* _Last)
    {
    }

    /// <summary>
    /// Copies _Val into _Count uninitialised records through aalc and returns the address just past
    /// them, _Ptr plus _Count × 20 bytes.
    /// </summary>
    public static XExtremaKernelFilter.ans* FillStatistics(std.anu* vector, XExtremaKernelFilter.ans* _Ptr, uint _Count, XExtremaKernelFilter.ans* _Val)
    {
        aalc(_Ptr, _Count, _Val, (std.anv*)vector, default(std._Nonscalar_ptr_iterator_tag));
        return (XExtremaKernelFilter.ans*)((byte*)_Ptr + _Count * 20u);
    }

    public static std.anv* ConstructAllocator(std.anv* allocator, std.anv* source)
    {
        return allocator;
    }

    /// <summary>
    /// The record count is not needed to free the block.
    /// </summary>
    public static void Deallocate(std.anv* allocator, XExtremaKernelFilter.ans* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    public static std.anu.iterator* InitIterator(std.anu.iterator* iterator, XExtremaKernelFilter.ans* _Ptr)
    {
        *PointerAt(iterator, 0) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// The offset is in records and is scaled by 20 bytes, so a negative offset moves back.
    /// </summary>
    public static std.anu.iterator* Advance(std.anu.iterator* iterator, int _Off)
    {
        *(byte**)iterator = *(byte**)iterator + _Off * 20;
        return iterator;
    }

    public static uint MaxSize(std.anu* vector)
    {
        return MaxStatisticsCount;
    }

    public static XExtremaKernelFilter.ans* AllocateStatistics(std.anv* allocator, uint _Count)
    {
        return (XExtremaKernelFilter.ans*)@new(_Count * 20u);
    }

    public static uint MaxSize(std.anv* allocator)
    {
        return MaxStatisticsCount;
    }

    /// <summary>
    /// Tests whether r lies inside outer on both axes; each rectangle holds two low ints at 0 and 4
    /// and two high ints at 8 and 12. Each mask gets one bit per axis that passes, and both must
    /// equal 3. Equal edges pass, so a rectangle contains itself.
    /// </summary>
    public static bool Contains(cg* outer, cg* r)
    {
        uint upperMask = 0u;
        for (int index = 0; index < 2; index++)
        {
            if (*IntAt(outer, 8 + index * 4) >= *IntAt(r, 8 + index * 4))
            {
                upperMask |= 1u << index;
            }
        }
        uint lowerMask = 0u;
        for (int index = 0; index < 2; index++)
        {
            if (*IntAt(outer, index * 4) <= *IntAt(r, index * 4))
            {
                lowerMask |= 1u << index;
            }
        }
        return lowerMask == 3u && upperMask == 3u;
    }

    /// <summary>
    /// Merges whole records: extremes by comparison, and sums, sums of squares and counts by
    /// addition. Merged partial windows therefore give the same mean and deviation as accumulating
    /// every sample directly, up to float rounding.
    /// </summary>
    public static void Accumulate(XExtremaKernelFilter.ans* statistics, XExtremaKernelFilter.ans* x)
    {
        if (*FloatAt(x, 4) > *FloatAt(statistics, 4))
        {
            *FloatAt(statistics, 4) = *FloatAt(x, 4);
        }
        if (*FloatAt(x, 0) < *FloatAt(statistics, 0))
        {
            *FloatAt(statistics, 0) = *FloatAt(x, 0);
        }
        *FloatAt(statistics, 8) = *FloatAt(x, 8) + *FloatAt(statistics, 8);
        *FloatAt(statistics, 12) = *FloatAt(x, 12) + *FloatAt(statistics, 12);
        *IntAt(statistics, 16) = *IntAt(statistics, 16) + *IntAt(x, 16);
    }

    /// <summary>
    /// Example from a fresh record: sample 0.5 gives min 0.5, max 0.5, sum 0.5, sumSq 0.25 and
    /// count 1.
    /// </summary>
    public static void Accumulate(XExtremaKernelFilter.ans* statistics, float x)
    {
        if (x > *FloatAt(statistics, 4))
        {
            *FloatAt(statistics, 4) = x;
        }
        if (x < *FloatAt(statistics, 0))
        {
            *FloatAt(statistics, 0) = x;
        }
        *FloatAt(statistics, 8) = *FloatAt(statistics, 8) + x;
        *FloatAt(statistics, 12) = x * x + *FloatAt(statistics, 12);
        *IntAt(statistics, 16) = *IntAt(statistics, 16) + 1;
    }

    public static void DestroyStatisticsRange(XExtremaKernelFilter.ans* _First, XExtremaKernelFilter.ans* _Last, std.anv* _Al)
    {
    }

    public static void UninitializedFill(XExtremaKernelFilter.ans* _First, uint _Count, XExtremaKernelFilter.ans* _Val, std.anv* _Al)
    {
        aalc(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static XExtremaKernelFilter.ans* AllocateStatistics(uint _Count, XExtremaKernelFilter.ans* hint)
    {
        return (XExtremaKernelFilter.ans*)@new(_Count * 20u);
    }

    public static int SumCoordinates(ca* point)
    {
        return *IntAt(point, 4) + *IntAt(point, 0);
    }

    /// <summary>
    /// Works like Contains but stores the per-axis masks in c instead of combining them: lower at
    /// offset 0, upper at 4. Example: first (0,0)-(10,10) and second (2,-1)-(8,8) give lower 1,
    /// since only x passes, and upper 3.
    /// </summary>
    public static std.uc* CompareBounds(std.uc* c, cg* first, cg* second, std.vc* l, std.vd* r)
    {
        uint upperMask = 0u;
        for (int index = 0; index < 2; index++)
        {
            if (*IntAt(first, 8 + index * 4) >= *IntAt(second, 8 + index * 4))
            {
                upperMask |= 1u << index;
            }
        }
        uint lowerMask = 0u;
        for (int index = 0; index < 2; index++)
        {
            if (*IntAt(first, index * 4) <= *IntAt(second, index * 4))
            {
                lowerMask |= 1u << index;
            }
        }
        *IntAt(c, 0) = (int)lowerMask;
        *IntAt(c, 4) = (int)upperMask;
        return c;
    }

    public static std._Nonscalar_ptr_iterator_tag GetIteratorCategory(XExtremaKernelFilter.ans** first, XExtremaKernelFilter.ans** last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static void DestroyStatisticsRange(XExtremaKernelFilter.ans* _First, XExtremaKernelFilter.ans* _Last, std.anv* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
    }

    public static int SumCoordinates(ca* point, std.ui* f)
    {
        return *IntAt(point, 4) + *IntAt(point, 0);
    }

    public static void DestroyStatistics(std.anv* allocator, XExtremaKernelFilter.ans* _Ptr)
    {
    }

    public static void DestroyStatistics(XExtremaKernelFilter.ans* _Ptr)
    {
    }

    /// <summary>
    /// Always returns null; factory is not read.
    /// </summary>
    public static XColourModel* CreateColourModel(XReadingInterfaceFactory* factory)
    {
        return null;
    }

    public static void ReleaseSharedPointer(boost.anx* pointer)
    {
        ReleaseCounter(pointer);
    }

    public static void ReleaseSharedPointer(boost.no* pointer)
    {
        ReleaseCounter(pointer);
    }

    /// <summary>
    /// Writes the object word at image+16 unconditionally, but touches counters only when the
    /// counter changes. The new counter registers through apno before the old one is handed back
    /// through apnx, so an equal counter causes no count change.
    /// </summary>
    public static void SetSharedState(XImageThatExtremaFilters* image, boost.cx* src)
    {
        byte* field = (byte*)image + 16;
        *PointerAt(field, 0) = *PointerAt(src, 0);
        boost.detail.sp_counted_base* counter = (boost.detail.sp_counted_base*)*PointerAt(src, 4);
        if (counter != *PointerAt(field, 4))
        {
            if (counter != null)
            {
                apno(counter);
            }
            boost.detail.sp_counted_base* previous = (boost.detail.sp_counted_base*)*PointerAt(field, 4);
            if (previous != null)
            {
                apnx(previous);
            }
            *PointerAt(field, 4) = counter;
        }
    }

    public static void SetSize(XImageThatExtremaFilters* image, uint s)
    {
        *(uint*)((byte*)image + 24) = s;
    }

    public static void ReleaseSharedPointer(boost.anz* pointer)
    {
        ReleaseCounter(pointer);
    }

    public static boost.anz* CopySharedPointer(boost.anz* target, boost.anz* source)
    {
        CopySharedWords(target, source);
        return target;
    }

    public static boost.agu* CopySharedPointer(boost.agu* target, boost.agu* source)
    {
        CopySharedWords(target, source);
        return target;
    }

    public static void ReleaseSharedPointer(boost.aob* pointer)
    {
        ReleaseCounter(pointer);
    }

    public static void ReleaseSharedPointer(boost.aoa* pointer)
    {
        ReleaseCounter(pointer);
    }

    public static boost.aob* CopySharedPointer(boost.aob* target, boost.aob* source)
    {
        CopySharedWords(target, source);
        return target;
    }

    /// <summary>
    /// Zeroes both words without calling the counter, so any reference the handle held is not
    /// released here.
    /// </summary>
    public static boost.aoc* ResetPointer(boost.aoc* pointer)
    {
        *PointerAt(pointer, 0) = null;
        *PointerAt(pointer, 4) = null;
        return pointer;
    }

    public static void ReleaseWeakPointer(boost.aoc* pointer)
    {
        ReleaseWeakCounter(pointer);
    }

    public static boost.aob* ResetPointer(boost.aob* pointer)
    {
        *PointerAt(pointer, 0) = null;
        *PointerAt(pointer, 4) = null;
        return pointer;
    }

    public static void ReleaseWeakPointer(boost.aod* pointer)
    {
        ReleaseWeakCounter(pointer);
    }

    public static boost.aoa* CopySharedPointer(boost.aoa* target, boost.aoa* source)
    {
        CopySharedWords(target, source);
        return target;
    }

    public static boost.aod* ResetPointer(boost.aod* pointer)
    {
        *PointerAt(pointer, 0) = null;
        *PointerAt(pointer, 4) = null;
        return pointer;
    }

    /// <summary>
    /// Returns the raw object word without any counting.
    /// </summary>
    public static XImageThatWritesToRasterData* Get(boost.aoa* pointer)
    {
        return (XImageThatWritesToRasterData*)*PointerAt(pointer, 0);
    }

    public static void SwapSharedPointer(boost.aob* pointer, boost.aob* other)
    {
        SwapTwoWords(pointer, other);
    }

    /// <summary>
    /// Acts only when pe is non-null: it points the weak handle at px and moves it to pn's counter.
    /// As in AssignWeakPointer, apnp on the new counter comes before the weak release of the old
    /// one.
    /// </summary>
    public static void InitWeakThis(boost.detail.shared_count* pn, boost.aoc* pe, XImageThatExtremaFilters* px)
    {
        if (pe != null)
        {
            *PointerAt(pe, 0) = px;
            boost.detail.sp_counted_base* counter = *(boost.detail.sp_counted_base**)pn;
            if (counter != null)
            {
                apnp(counter);
            }
            boost.detail.sp_counted_base* previous = (boost.detail.sp_counted_base*)*PointerAt(pe, 4);
            if (previous != null)
            {
                SpCountedBaseWeakRelease(previous);
            }
            *PointerAt(pe, 4) = counter;
        }
    }

    public static void SwapPointers(XSpecificReadingInterface** _Left, XSpecificReadingInterface** _Right)
    {
        XSpecificReadingInterface* held = *_Left;
        *_Left = *_Right;
        *_Right = held;
    }

    /// <summary>
    /// There is no equality check here. apnp on the new counter runs before SpCountedBaseWeakRelease on the old, so
    /// when both are the same counter the first call always comes first.
    /// </summary>
    public static void AssignWeakPointer(boost.aod* pointer, XImageThatWritesToRasterData* px2, boost.detail.shared_count* pn2)
    {
        *PointerAt(pointer, 0) = px2;
        boost.detail.sp_counted_base* counter = *(boost.detail.sp_counted_base**)pn2;
        if (counter != null)
        {
            apnp(counter);
        }
        boost.detail.sp_counted_base* previous = (boost.detail.sp_counted_base*)*PointerAt(pointer, 4);
        if (previous != null)
        {
            SpCountedBaseWeakRelease(previous);
        }
        *PointerAt(pointer, 4) = counter;
    }

    public static void* GetDeleter(boost.detail.aof* counted, type_info* type)
    {
        return null;
    }

    public static void* GetDeleter(boost.detail.aog* counted, type_info* type)
    {
        return null;
    }

    public static float ceilf(float _X)
    {
        return (float)Math.Ceiling((double)_X);
    }

    public static float ceil(float _X)
    {
        return (float)Math.Ceiling((double)_X);
    }

    public static boost.om* CopySharedPointer(boost.om* target, boost.om* source)
    {
        CopySharedWords(target, source);
        return target;
    }

    public static boost.om* ResetPointer(boost.om* pointer)
    {
        *PointerAt(pointer, 0) = null;
        *PointerAt(pointer, 4) = null;
        return pointer;
    }

    /// <summary>
    /// The two factory calls differ only in the flag passed to aaov, true here and false below.
    /// </summary>
    public static boost.cx* CreateFlagged(aoh* factory, boost.cx* result)
    {
        aaov(factory, result, true);
        return result;
    }

    public static boost.cx* CreateUnflagged(aoh* factory, boost.cx* result)
    {
        aaov(factory, result, false);
        return result;
    }

    /// <summary>
    /// The object word is moved 20 bytes forward to the address the target type expects, and a null
    /// object stays null instead of becoming address 20. The counter is shared and registered with
    /// apno, so r keeps its own reference.
    /// </summary>
    public static boost.jk* ConvertSharedPointer(boost.jk* target, boost.om* r)
    {
        byte* filter = (byte*)*PointerAt(r, 0);
        *PointerAt(target, 0) = filter != null ? filter + 20 : null;
        boost.detail.sp_counted_base* counter = (boost.detail.sp_counted_base*)*PointerAt(r, 4);
        *PointerAt(target, 4) = counter;
        if (counter != null)
        {
            apno(counter);
        }
        return target;
    }

    /// <summary>
    /// Both handle types share the same layout, so this is a plain counted copy.
    /// </summary>
    public static boost.cx* ConvertSharedPointer(boost.cx* target, boost.anz* r)
    {
        CopySharedWords(target, r);
        return target;
    }

    public static void SwapSharedPointer(boost.om* pointer, boost.om* other)
    {
        SwapTwoWords(pointer, other);
    }

    public static void SwapPointers(XReactiveExtremaFilter** _Left, XReactiveExtremaFilter** _Right)
    {
        XReactiveExtremaFilter* held = *_Left;
        *_Left = *_Right;
        *_Right = held;
    }

    /// <summary>
    /// No custom deleter is exposed, so every query answers null.
    /// </summary>
    public static void* GetDeleter(boost.detail.aol* counted, type_info* type)
    {
        return null;
    }
}

/*
 * Helpers that work on raw memory laid out as Boost and standard C++ objects: shared pointer
 * counters, regex match results, growable arrays of 12-, 28- and 4-byte elements, string objects,
 * ordered map nodes, and GC handles that hold System.Drawing images. Each helper reaches fields
 * through fixed byte offsets and stores addresses as 32-bit ints, so the memory it is given must
 * match those layouts. The arrays share one shape: the words at offsets 4, 8 and 12 hold the block
 * start, the end of the used elements and the end of the block. VectorBuy fills those words,
 * VectorSize and VectorCapacity read them, and VectorTidy or VectorDestroy free the block and zero
 * them. Each helper that builds a new string first writes an empty state (15 at offset 24, 0 at
 * offset 20, a zero byte at offset 4) and then fills it through rnv.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Drawing;

internal partial class Module
{
    // Converts a hexadecimal digit to its value, or -1 for any other character.
    public static int HexDigitValue(sbyte digit)
    {
        // The checks run from the highest range down, so each later test only sees characters
        // below the previous bound. sbyte values above 127 are negative and fall through to -1.
        if (digit > 'f')
        {
            return -1;
        }
        if (digit >= 'a')
        {
            // 87 is 'a' minus 10, so 'c' (99) gives 12.
            return digit - 87;
        }
        if (digit > 'F')
        {
            return -1;
        }
        if (digit >= 'A')
        {
            // 55 is 'A' minus 10, so 'F' (70) gives 15.
            return digit - 55;
        }
        if (digit > '9')
        {
            return -1;
        }
        if (digit >= '0')
        {
            // 48 is '0', so '7' (55) gives 7.
            return digit - 48;
        }
        return -1;
    }

    public static unsafe float ProgressBarFraction(XProgressBar* self, XProgressBar* bar)
    {
        // Divides the float at offset 8 by the uint at offset 4; the divisor becomes a float, so a
        // zero divisor gives Infinity or NaN, not an exception. Example: 3.0 over 4 gives 0.75.
        return *(float*)((nint)bar + 8) / *(uint*)((nint)bar + 4);
    }

    public static unsafe float ProgressBarFraction(XProgressBar* bar)
    {
        // Same division as the two-argument overload, taking the bar directly.
        return *(float*)((nint)bar + 8) / *(uint*)((nint)bar + 4);
    }

    public static unsafe float ProgressBarRatio(XProgressBar* self, XProgressBar* bar)
    {
        // Same computation as ProgressBarFraction; the first argument is not read.
        return *(float*)((nint)bar + 8) / *(uint*)((nint)bar + 4);
    }

    public static unsafe void SharedPtrDestroy(boost.aak* pointer)
    {
        // Offset 4 holds the counter block as a 32-bit address; zero means no counter, so nothing
        // is passed to apnx.
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    [SpecialName]
    public static unsafe boost.aak* SharedPtrCopy(boost.aak* target, boost.aak* source)
    {
        *(int*)target = *(int*)source;
        // The pointer word is copied first, then the counter word. apno is called only when a
        // counter exists, and it runs after the target already holds it.
        int _Count = *(int*)((nint)source + 4);
        *(int*)((nint)target + 4) = _Count;
        if (_Count != 0)
        {
            apno((boost.detail.sp_counted_base*)_Count);
        }
        return target;
    }

    public static unsafe void* DynamicCast(boost.detail.aal* pointer, type_info* targetType)
    {
        // Always returns null, whatever target type is asked for.
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CharEquals(sbyte* _Left, sbyte* _Right)
    {
        // Compares only the first byte at each address, not whole strings.
        return *_Left == *_Right;
    }

    public static unsafe uint StringSize(std.z* text)
    {
        // Returns the word at offset 20, the same word each string builder here sets to 0 for an
        // empty string.
        return *(uint*)((nint)text + 20);
    }

    /// <summary>
    /// The result is treated as raw storage: its three words are overwritten with the empty state,
    /// so any block it held before is not released here.
    /// </summary>
    public static unsafe std.z* StringSubstring(std.z* source, std.z* result, uint _Off, uint _Count)
    {
        *(int*)((nint)result + 24) = 15;
        *(int*)((nint)result + 20) = 0;
        *(sbyte*)((nint)result + 4) = 0;
        // rnv takes the range starting at _Off with up to _Count characters from source into the
        // now-empty result.
        rnv(result, source, _Off, _Count);
        return result;
    }

    [SpecialName]
    public static unsafe std.aam* AllocatorConstruct(std.aam* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Releases the array inside a match-results object, which starts at offset 4 and uses the same
    /// three-word shape as the arrays below.
    /// </summary>
    public static unsafe void MatchResultsTidy(boost.cmatch* results)
    {
        uint _Count;
        boost.cmatch* buffer = (boost.cmatch*)((nint)results + 4);
        _Count = *(uint*)buffer;
        if (_Count != 0u)
        {
            // The block is freed only when its start is non-zero. All three words are then zeroed
            // so a second tidy finds an empty object and does nothing.
            delete((void*)_Count);
        }
        *(int*)buffer = 0;
        *(int*)((nint)results + 8) = 0;
        *(int*)((nint)results + 12) = 0;
    }

    [SpecialName]
    public static unsafe std.z* StringConstruct(std.z* text, std.z* _Right, uint _Roff, uint _Count)
    {
        *(int*)((nint)text + 24) = 15;
        *(int*)((nint)text + 20) = 0;
        *(sbyte*)((nint)text + 4) = 0;
        // Same steps as StringSubstring, but used as a constructor: the target is reset to empty,
        // then rnv copies from _Right starting at _Roff.
        rnv(text, _Right, _Roff, _Count);
        return text;
    }

    [SpecialName]
    public static unsafe std.CSubMatchVector* VectorConstruct(std.CSubMatchVector* vector, std.aam* _Al)
    {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        // Zero start, end and block end mean an empty array with no storage. VectorSize and
        // VectorTidy both treat a zero start as empty.
        return vector;
    }

    /// <summary>
    /// Frees the block if one exists and zeroes start, end and block end, leaving the same state
    /// VectorConstruct produces.
    /// </summary>
    public static unsafe void VectorTidy(std.CSubMatchVector* vector)
    {
        uint first = *(uint*)((nint)vector + 4);
        if (first != 0u)
        {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    public static unsafe uint VectorSize(std.CSubMatchVector* vector)
    {
        uint first = *(uint*)((nint)vector + 4);
        int size;
        if (first == 0u)
        {
            size = 0;
        }
        else
        {
            // Elements are 12 bytes, so 36 bytes between start and end gives 3.
            size = (*(int*)((nint)vector + 8) - (int)first) / 12;
        }
        return (uint)size;
    }

    [SpecialName]
    public static unsafe boost.csub_match* SubMatchConstruct(boost.csub_match* subMatch)
    {
        *(int*)subMatch = 0;
        *(int*)((nint)subMatch + 4) = 0;
        *(sbyte*)((nint)subMatch + 8) = 0;
        // Both pointer words and the byte at offset 8 are zeroed.
        return subMatch;
    }

    public static unsafe std.CSubMatchVector.const_iterator* VectorBegin(std.CSubMatchVector* vector, std.CSubMatchVector.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        // The begin iterator is just a copy of the start word at offset 4.
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool VectorBuy(std.CSubMatchVector* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        // A zero capacity allocates nothing and returns false.
        if (_Capacity == 0u)
        {
            return false;
        }
        // 357913941 is the largest count whose size in 12-byte elements fits in 32 bits (357913941
        // × 12 = 4294967292); larger requests go to wpe before the multiplication.
        if (357913941u < _Capacity)
        {
            wpe(vector);
        }
        // Example: capacity 5 gives 60 bytes. Start and end both point at the new block, so the
        // size is still 0, and block end is start plus 60.
        uint byteCount = _Capacity * 12u;
        int block = (int)@new(byteCount);
        *(int*)((nint)vector + 4) = block;
        *(int*)((nint)vector + 8) = block;
        *(int*)((nint)vector + 12) = (int)byteCount + block;
        return true;
    }

    public static unsafe void VectorDestroy(std.CSubMatchVector* vector)
    {
        uint first = *(uint*)((nint)vector + 4);
        if (first != 0u)
        {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    [SpecialName]
    public static unsafe std.aaq* VectorValConstruct(std.aaq* value, std.aam* _Al)
    {
        return value;
    }

    [SpecialName]
    public static unsafe std.aam* AllocatorConstruct(std.aam* allocator, std.aam* other)
    {
        return allocator;
    }

    [SpecialName]
    public static unsafe std.aar* RangeConstruct(std.aar* range)
    {
        *(int*)range = 0;
        *(int*)((nint)range + 4) = 0;
        return range;
    }

    public static unsafe boost.csub_match* IteratorDeref(std.CSubMatchVector.const_iterator* iterator)
    {
        // The iterator's one word is the element address.
        return (boost.csub_match*)(*(int*)iterator);
    }

    public static unsafe uint VectorMaxSize(std.CSubMatchVector* vector)
    {
        // Matches the limit VectorBuy checks against.
        return 357913941u;
    }

    /// <summary>
    /// Does nothing with the range; storage is released only when the whole block is freed.
    /// </summary>
    public static unsafe void VectorDestroyRange(std.CSubMatchVector* vector, boost.csub_match* _First, boost.csub_match* _Last)
    {
    }

    public static unsafe void AllocatorDeallocate(std.aam* allocator, boost.csub_match* _Ptr, uint count)
    {
        // The count is not used; the whole block is freed from its start address.
        delete((void*)_Ptr);
    }

    public static unsafe boost.csub_match* AllocatorAllocate(std.aam* allocator, uint _Count)
    {
        // Allocates _Count × 12 bytes without constructing elements.
        return (boost.csub_match*)@new(_Count * 12u);
    }

    [SpecialName]
    public static unsafe std.CSubMatchVector.const_iterator* IteratorConstruct(std.CSubMatchVector.const_iterator* iterator, boost.csub_match* _Ptr)
    {
        *(int*)iterator = (int)_Ptr;
        return iterator;
    }

    public static unsafe std.CSubMatchVector.const_iterator* IteratorAdvance(std.CSubMatchVector.const_iterator* iterator, int _Off)
    {
        *(int*)iterator = *(int*)iterator + _Off * 12;
        return iterator;
    }

    public static unsafe uint AllocatorMaxSize(std.aam* allocator)
    {
        return 357913941u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool RegexMatch(sbyte* str, boost.cmatch* m, boost.regex* e, int flags)
    {
        // strlen finds the terminating zero byte, so str must be zero-terminated.
        uint length = strlen(str);
        // The end pointer is str plus the length. wpn receives the range without its terminator,
        // along with the results object, the expression and the flags.
        return wpn(str, (sbyte*)((int)length + (nint)str), m, e, flags);
    }

    public static unsafe void DestroyRange(boost.csub_match* _First, boost.csub_match* _Last, std.aam* _Al)
    {
    }

    public static unsafe boost.csub_match* TemporaryAllocate(uint _Count, boost.csub_match* typeHint)
    {
        // Same as AllocatorAllocate: _Count × 12 bytes. The typeHint argument only selects this
        // overload.
        return (boost.csub_match*)@new(_Count * 12u);
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag IteratorCategory(boost.csub_match** first, boost.csub_match** last)
    {
        // Returns a default tag; the tag only chooses which overloads below are called.
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe void DestroyRange(boost.csub_match* _First, boost.csub_match* _Last, std.aam* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
    }

    public static unsafe void AllocatorDestroy(std.aam* allocator, boost.csub_match* _Ptr)
    {
    }

    public static unsafe void MatchResultsPtrDestroy(boost.aat* holder)
    {
        // The holder's first word is the match-results address; null means nothing is owned.
        boost.cmatch* results = (boost.cmatch*)(*(int*)holder);
        if (results != null)
        {
            // The inner array is tidied before the object itself is freed, because it lives in a
            // separate block.
            MatchResultsTidy(results);
            delete((void*)results);
        }
    }

    public static unsafe void DestroyElement(boost.csub_match* _Ptr)
    {
    }

    public static unsafe void CheckedDelete(boost.cmatch* x)
    {
        if (x != null)
        {
            // Same order as MatchResultsPtrDestroy: inner array first, then the object.
            MatchResultsTidy(x);
            delete((void*)x);
        }
    }

    public static unsafe void* MatchResultsDeletingDestroy(boost.cmatch* results, uint flags)
    {
        MatchResultsTidy(results);
        // Bit 1 of flags decides whether the object's own memory is freed. Either way the inner
        // array is tidied, and the same address is returned even after it is freed.
        if ((flags & 1u) != 0u)
        {
            delete((void*)results);
        }
        return (void*)results;
    }

    public static unsafe void PairDestroy(std.aav* pair)
    {
        // The string part of the pair starts at offset 4, after the int key.
        std.aav* text = (std.aav*)((nint)pair + 4);
        // A value of 16 or more at offset 24 means the text lives in a separate block whose
        // address is at offset 4. Below 16 nothing is freed.
        if (16u <= *(uint*)((nint)text + 24))
        {
            delete((void*)(*(int*)((nint)text + 4)));
        }
        *(int*)((nint)text + 24) = 15;
        *(int*)((nint)text + 20) = 0;
        *(sbyte*)((nint)text + 4) = 0;
    }

    public static unsafe std.hl.const_iterator* MapEnd(std.hl* map, std.hl.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)map + 4);
        return result;
    }

    public static unsafe std.ht* MapIteratorDeref(std.hl.const_iterator* iterator)
    {
        // The value part of a node starts 12 bytes in.
        return (std.ht*)(*(int*)iterator + 12);
    }

    public static unsafe int* MapNodeKey(std.hm._Node* _Pnode)
    {
        // The key is the first int of the value at offset 12, so MapNodeKey and MapNodeValue point
        // at the same address.
        return (int*)((nint)_Pnode + 12);
    }

    public static unsafe std.hl.iterator* MapLowerBound(std.hl* map, std.hl.iterator* result, int* _Keyval)
    {
        *(int*)result = (int)wqm(map, _Keyval);
        return result;
    }

    public static unsafe std.hl.const_iterator* MapLowerBound(std.hl* map, std.hl.const_iterator* result, int* _Keyval)
    {
        *(int*)result = (int)wqm(map, _Keyval);
        return result;
    }

    public static unsafe int* MapKeyOf(std.ht* _Val)
    {
        // The key is the first field of the value, so the value's address is the key's address.
        return (int*)_Val;
    }

    public static unsafe std.hl.iterator* MapIteratorIncrement(std.hl.iterator* iterator)
    {
        // The mutable iterator has the same one-word layout as the const iterator, so the same wqp
        // step serves both.
        wqp((std.hl.const_iterator*)iterator);
        return iterator;
    }

    public static unsafe std.ht* MapIteratorArrow(std.hl.const_iterator* iterator)
    {
        return (std.ht*)(*(int*)iterator + 12);
    }

    public static unsafe std.ht* MapNodeValue(std.hm._Node* _Pnode)
    {
        return (std.ht*)((nint)_Pnode + 12);
    }

    public static unsafe uint MapMaxSize(std.hl* map)
    {
        return 134217727u;
    }

    public static unsafe std.hl.const_iterator* MapIteratorIncrement(std.hl.const_iterator* iterator)
    {
        wqp(iterator);
        return iterator;
    }

    public static unsafe std.hm._Node** MapRoot(std.hl* map)
    {
        // The word at offset 4 of the map is the head node, and the root link is stored at offset
        // 4 inside that head.
        return (std.hm._Node**)(*(int*)((nint)map + 4) + 4);
    }

    public static unsafe uint AllocatorMaxSize(std.ao* allocator)
    {
        return 134217727u;
    }

    [SpecialName]
    public static unsafe std.ht* PairCopy(std.ht* target, std.ht* source)
    {
        *(int*)target = *(int*)source;
        // Copies the int key, then builds the string at offset 4 from empty, so the target is
        // treated as raw storage.
        std.ht* text = (std.ht*)((nint)target + 4);
        *(int*)((nint)text + 24) = 15;
        *(int*)((nint)text + 20) = 0;
        *(sbyte*)((nint)text + 4) = 0;
        // Start 0 with count uint.MaxValue asks rnv for the whole source string.
        rnv((std.z*)text, (std.z*)((nint)source + 4), 0u, uint.MaxValue);
        return target;
    }

    [SpecialName]
    public static unsafe std.ht* PairCopy(std.ht* target, std.aav* _Right)
    {
        *(int*)target = *(int*)_Right;
        std.ht* text = (std.ht*)((nint)target + 4);
        *(int*)((nint)text + 24) = 15;
        *(int*)((nint)text + 20) = 0;
        *(sbyte*)((nint)text + 4) = 0;
        // Same as the other PairCopy, but the source is a pair of the other layout with its string
        // also at offset 4.
        rnv((std.z*)text, (std.z*)((nint)_Right + 4), 0u, uint.MaxValue);
        return target;
    }

    [SpecialName]
    public static unsafe std.aav* PairConstruct(std.aav* pair, int* _Val1, std.z* _Val2)
    {
        *(int*)pair = *_Val1;
        std.aav* text = (std.aav*)((nint)pair + 4);
        *(int*)((nint)text + 24) = 15;
        *(int*)((nint)text + 20) = 0;
        *(sbyte*)((nint)text + 4) = 0;
        // The key comes from _Val1 and the whole of _Val2 is copied as the string.
        rnv((std.z*)text, _Val2, 0u, uint.MaxValue);
        return pair;
    }

    public static unsafe int ProductInfoId(XSizeFixerHomeProductInfo* info)
    {
        return 8;
    }

    public static unsafe uint ProductInfoEdition(XSizeFixerHomeProductInfo* info)
    {
        return 1u;
    }

    public static unsafe int ProductInfoCategory(XSizeFixerHomeProductInfo* info)
    {
        return 10;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ProductInfoIsRestricted(XSizeFixerHomeProductInfo* info)
    {
        return false;
    }

    public static unsafe void SharedPtrDestroy(boost.aax* pointer)
    {
        // Same pattern as the other SharedPtrDestroy overloads: a zero counter word means nothing
        // to pass to apnx.
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    [SpecialName]
    public static unsafe std.StringVector* VectorConstruct(std.StringVector* vector)
    {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        // The same empty three-word state as the 12-byte array, used here for the 28-byte element
        // array.
        return vector;
    }

    [SpecialName]
    public static unsafe std.aay* VectorConstruct(std.aay* vector)
    {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    public static unsafe void VectorDestroy(std.aay* vector)
    {
        uint first = *(uint*)((nint)vector + 4);
        if (first != 0u)
        {
            // Frees the 4-byte element block if present and zeroes all three words.
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    public static unsafe uint VectorCapacity(std.StringVector* vector)
    {
        uint first = *(uint*)((nint)vector + 4);
        int capacity;
        if (first == 0u)
        {
            capacity = 0;
        }
        else
        {
            // Capacity uses block end, not used end: 84 bytes of block at 28 bytes each gives 3.
            capacity = (*(int*)((nint)vector + 12) - (int)first) / 28;
        }
        return (uint)capacity;
    }

    public static unsafe std.StringVector.iterator* VectorEnd(std.StringVector* vector, std.StringVector.iterator* result)
    {
        *(int*)result = *(int*)((nint)vector + 8);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool VectorBuy(std.StringVector* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // 153391689 is the largest count of 28-byte elements whose byte size fits in 32 bits
        // (153391689 × 28 = 4294967292); larger counts go to wsj.
        if (153391689u < _Capacity)
        {
            wsj(vector);
        }
        // Example: capacity 2 gives 56 bytes; start and end equal the block, and block end is 56
        // bytes past it.
        uint byteCount = _Capacity * 28u;
        int block = (int)@new(byteCount);
        *(int*)((nint)vector + 4) = block;
        *(int*)((nint)vector + 8) = block;
        *(int*)((nint)vector + 12) = (int)byteCount + block;
        return true;
    }

    public static unsafe std.z* VectorUninitializedFill(std.StringVector* vector, std.z* _Ptr, uint _Count, std.z* _Val)
    {
        // wtt fills _Count slots starting at _Ptr with copies of _Val.
        wtt(_Ptr, _Count, _Val, (std.iy*)vector, default(std._Nonscalar_ptr_iterator_tag));
        // Returns one past the last filled element: 3 elements move the pointer 84 bytes.
        return (std.z*)((int)(_Count * 28u) + (nint)_Ptr);
    }

    [SpecialName]
    public static unsafe std.aba* VectorValConstruct(std.aba* value, std.iy* _Al)
    {
        return value;
    }

    [SpecialName]
    public static unsafe std.iy* AllocatorConstruct(std.iy* allocator)
    {
        return allocator;
    }

    [SpecialName]
    public static unsafe std.iy* AllocatorConstruct(std.iy* allocator, std.iy* other)
    {
        return allocator;
    }

    public static unsafe uint VectorCapacity(std.aay* vector)
    {
        uint first = *(uint*)((nint)vector + 4);
        int capacity;
        if (first == 0u)
        {
            capacity = 0;
        }
        else
        {
            // Elements here are 4 bytes, so the shift by 2 divides by 4: 20 bytes gives 5.
            capacity = (*(int*)((nint)vector + 12) - (int)first) >> 2;
        }
        return (uint)capacity;
    }

    public static unsafe std.aay.const_iterator* VectorBegin(std.aay* vector, std.aay.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }

    public static unsafe std.aay.iterator* VectorEnd(std.aay* vector, std.aay.iterator* result)
    {
        *(int*)result = *(int*)((nint)vector + 8);
        return result;
    }

    public static unsafe std.aay.const_iterator* VectorEnd(std.aay* vector, std.aay.const_iterator* result)
    {
        *(int*)result = *(int*)((nint)vector + 8);
        return result;
    }

    public static unsafe uint VectorSize(std.aay* vector)
    {
        uint first = *(uint*)((nint)vector + 4);
        int size;
        if (first == 0u)
        {
            size = 0;
        }
        else
        {
            // Same shift as VectorCapacity, but from start to used end: 12 bytes gives 3 elements.
            size = (*(int*)((nint)vector + 8) - (int)first) >> 2;
        }
        return (uint)size;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool VectorBuy(std.aay* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // 1073741823 is the largest count whose size in 4-byte elements fits in 32 bits; larger
        // counts go to wso.
        if (1073741823u < _Capacity)
        {
            wso(vector);
        }
        // Example: capacity 10 gives 40 bytes, and block end is start plus 40.
        uint byteCount = _Capacity * 4u;
        int block = (int)@new(byteCount);
        *(int*)((nint)vector + 4) = block;
        *(int*)((nint)vector + 8) = block;
        *(int*)((nint)vector + 12) = (int)byteCount + block;
        return true;
    }

    public static unsafe void VectorTidy(std.aay* vector)
    {
        // Same steps as VectorDestroy for this array type.
        uint first = *(uint*)((nint)vector + 4);
        if (first != 0u)
        {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    public static unsafe int* VectorUninitializedFill(std.aay* vector, int* _Ptr, uint _Count, int* _Val)
    {
        // wtv writes _Count copies of _Val, and the return value is one past the last: 3 ints add
        // 12 bytes.
        wtv(_Ptr, _Count, _Val, (std.aaz*)vector, default(std._Nonscalar_ptr_iterator_tag));
        return (int*)((int)(_Count * 4u) + (nint)_Ptr);
    }

    [SpecialName]
    public static unsafe std.abb* VectorValConstruct(std.abb* value, std.aaz* _Al)
    {
        return value;
    }

    [SpecialName]
    public static unsafe std.aaz* AllocatorConstruct(std.aaz* allocator)
    {
        return allocator;
    }

    [SpecialName]
    public static unsafe std.aaz* AllocatorConstruct(std.aaz* allocator, std.aaz* other)
    {
        return allocator;
    }

    public static unsafe uint VectorMaxSize(std.StringVector* vector)
    {
        return 153391689u;
    }

    public static unsafe std.z* AllocatorAllocate(std.iy* allocator, uint _Count)
    {
        // Allocates _Count × 28 bytes without constructing any element.
        return (std.z*)@new(_Count * 28u);
    }

    public static unsafe std.aay.iterator* VectorBegin(std.aay* vector, std.aay.iterator* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }

    public static unsafe uint VectorMaxSize(std.aay* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Does nothing; int elements need no per-element work.
    /// </summary>
    public static unsafe void VectorDestroyRange(std.aay* vector, int* _First, int* _Last)
    {
    }

    public static unsafe void AllocatorDeallocate(std.aaz* allocator, int* _Ptr, uint count)
    {
        // The count is not used; the block is freed from its start address.
        delete((void*)_Ptr);
    }

    public static unsafe int* AllocatorAllocate(std.aaz* allocator, uint _Count)
    {
        // Shifting by 2 multiplies by 4: 6 ints need 24 bytes.
        return (int*)@new(_Count << 2);
    }

    [SpecialName]
    public static unsafe std.aay.const_iterator* IteratorConstruct(std.aay.const_iterator* iterator, int* _Ptr)
    {
        *(int*)iterator = (int)_Ptr;
        return iterator;
    }

    [SpecialName]
    public static unsafe std.aay.iterator* IteratorConstruct(std.aay.iterator* iterator, int* _Ptr)
    {
        *(int*)iterator = (int)_Ptr;
        return iterator;
    }

    public static unsafe uint AllocatorMaxSize(std.iy* allocator)
    {
        return 153391689u;
    }

    public static unsafe uint AllocatorMaxSize(std.aaz* allocator)
    {
        return 1073741823u;
    }

    public static unsafe int IteratorDifference(std.StringVector.const_iterator* iterator, std.StringVector.const_iterator* _Right)
    {
        // Signed byte difference divided by 28: iterators 84 bytes apart give 3, and a negative
        // gap gives a negative count.
        return (*(int*)iterator - *(int*)_Right) / 28;
    }

    public static unsafe int IteratorDifference(std.aay.const_iterator* iterator, std.aay.const_iterator* _Right)
    {
        // Byte gap shifted right by 2: a 12-byte gap gives 3.
        return (*(int*)iterator - *(int*)_Right) >> 2;
    }

    public static unsafe std.aay.iterator* IteratorAdvance(std.aay.iterator* iterator, int _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }

    [SpecialName]
    public static unsafe boost.yy* SharedPtrCopy(boost.yy* target, boost.aax* r)
    {
        *(int*)target = *(int*)r;
        // Same copy order as the other SharedPtrCopy: pointer word, then counter word, then apno
        // if a counter exists.
        int _Count = *(int*)((nint)r + 4);
        *(int*)((nint)target + 4) = _Count;
        if (_Count != 0)
        {
            apno((boost.detail.sp_counted_base*)_Count);
        }
        return target;
    }

    public static unsafe std.z* VectorUninitializedCopy(std.StringVector* vector, std.StringVector.const_iterator _First, std.StringVector.const_iterator _Last, std.z* _Ptr)
    {
        // The array pointer doubles as its allocator argument for UninitializedCopy.
        return UninitializedCopy(_First, _Last, _Ptr, (std.iy*)vector);
    }

    public static unsafe int* VectorUninitializedCopy(std.aay* vector, std.aay.const_iterator _First, std.aay.const_iterator _Last, int* _Ptr)
    {
        return UninitializedCopy(_First, _Last, _Ptr, (std.aaz*)vector);
    }

    public static unsafe void UninitializedFill(std.z* _First, uint _Count, std.z* _Val, std.iy* _Al)
    {
        wtt(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe void UninitializedFill(int* _First, uint _Count, int* _Val, std.aaz* _Al)
    {
        wtv(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe std.z* VectorUninitializedMove(std.StringVector* vector, std.z* _First, std.z* _Last, std.z* _Ptr)
    {
        // wuo moves the range [_First, _Last) into raw storage at _Ptr and returns the end of the
        // new range.
        return wuo(_First, _Last, _Ptr, (std.iy*)vector, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe void FillRange(std.z* _First, std.z* _Last, std.z* _Val)
    {
        // Assigns rather than constructs: rnv copies the whole of _Val into each existing 28-byte
        // element from _First up to _Last.
        while ((nint)_First != (nint)_Last)
        {
            rnv(_First, _Val, 0u, uint.MaxValue);
            _First = (std.z*)((nint)_First + 28);
        }
    }

    public static unsafe std.z* CopyBackward(std.z* _First, std.z* _Last, std.z* _Dest)
    {
        // Forwards to the tagged overload, which does the element-by-element work.
        return CopyBackward(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe std.z* TemporaryAllocate(uint _Count, std.z* typeHint)
    {
        // Allocates _Count × 28 bytes without constructing any element.
        return (std.z*)@new(_Count * 28u);
    }

    public static unsafe void DestroyRange(int* _First, int* _Last, std.aaz* _Al)
    {
    }

    public static unsafe int* VectorUninitializedMove(std.aay* vector, int* _First, int* _Last, int* _Ptr)
    {
        // wup does the int move into raw storage at _Ptr and returns the end of the moved range.
        return wup(_First, _Last, _Ptr, (std.aaz*)vector, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe void FillRange(int* _First, int* _Last, int* _Val)
    {
        // Writes *_Val into each int slot from _First up to _Last; an empty range writes nothing.
        while ((nint)_First != (nint)_Last)
        {
            *_First = *_Val;
            _First = (int*)((nint)_First + 4);
        }
    }

    public static unsafe int* CopyBackward(int* _First, int* _Last, int* _Dest)
    {
        return CopyBackward(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe int* TemporaryAllocate(uint _Count, int* typeHint)
    {
        return (int*)@new(_Count << 2);
    }

    public static unsafe std.z* UninitializedCopy(std.StringVector.const_iterator _First, std.StringVector.const_iterator _Last, std.z* _Dest, std.iy* _Al)
    {
        return wul(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe int* UninitializedCopy(std.aay.const_iterator _First, std.aay.const_iterator _Last, int* _Dest, std.aaz* _Al)
    {
        return wun(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag IteratorCategory(int** first, int** last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe std.z* UninitializedMove(std.z* _First, std.z* _Last, std.z* _Dest, std.iy* _Al)
    {
        return wuo(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static unsafe std.z* CopyBackward(std.z* _First, std.z* _Last, std.z* _Dest, std._Nonscalar_ptr_iterator_tag category)
    {
        // Walks from the back so a destination that overlaps the source from above is read before
        // it is overwritten.
        while ((nint)_First != (nint)_Last)
        {
            // Example: two elements at A and A+28 copied to end D go first from A+28 to D−28, then
            // from A to D−56; D−56 is returned as the new first element.
            _Last = (std.z*)((nint)_Last - 28);
            _Dest = (std.z*)((nint)_Dest - 28);
            // The destination already holds a string, so it is not reset to empty before rnv
            // copies into it.
            rnv(_Dest, _Last, 0u, uint.MaxValue);
        }
        return _Dest;
    }

    public static unsafe void DestroyRange(int* _First, int* _Last, std.aaz* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
    }

    public static unsafe int* UninitializedMove(int* _First, int* _Last, int* _Dest, std.aaz* _Al)
    {
        return wup(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Same backward walk for ints: each step moves both pointers back 4 bytes before copying.
    /// </summary>
    public static unsafe int* CopyBackward(int* _First, int* _Last, int* _Dest, std._Nonscalar_ptr_iterator_tag category)
    {
        while ((nint)_First != (nint)_Last)
        {
            _Last = (int*)((nint)_Last - 4);
            _Dest = (int*)((nint)_Dest - 4);
            *_Dest = *_Last;
        }
        return _Dest;
    }

    public static unsafe void AllocatorConstructElement(std.iy* allocator, std.z* _Ptr, std.z* _Val)
    {
        ConstructElement(_Ptr, _Val);
    }

    public static unsafe void AllocatorConstructElement(std.aaz* allocator, int* _Ptr, int* _Val)
    {
        // A null slot is skipped, so nothing is written.
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    public static unsafe void AllocatorDestroy(std.aaz* allocator, int* _Ptr)
    {
    }

    public static unsafe void* DynamicCast(boost.detail.abc* pointer, type_info* targetType)
    {
        return null;
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag IteratorCategory(std.StringVector.const_iterator* first, std.z** last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag IteratorCategory(std.aay.const_iterator* first, int** last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe void ConstructElement(std.z* _Ptr, std.z* _Val)
    {
        // place keeps the original address for the cleanup call in finally.
        std.z* place = _Ptr;
        bool constructed = false;
        try
        {
            // A null target skips construction but still counts as success, so no cleanup runs.
            if (_Ptr != null)
            {
                *(int*)((nint)_Ptr + 24) = 15;
                *(int*)((nint)_Ptr + 20) = 0;
                *(sbyte*)((nint)_Ptr + 4) = 0;
                rnv(_Ptr, _Val, 0u, uint.MaxValue);
            }
            // Set only after rnv returns. If rnv throws, the flag stays false and the finally
            // block runs the two-argument delete on the slot.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    public static unsafe void ConstructElement(int* _Ptr, int* _Val)
    {
        // The int version has nothing to undo on failure, so it needs only the null check.
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    public static unsafe void DestroyElement(int* _Ptr)
    {
    }

    public static unsafe int* IteratorDeref(std.aay.const_iterator* iterator)
    {
        return (int*)(*(int*)iterator);
    }

    public static unsafe std.aay.const_iterator* IteratorIncrement(std.aay.const_iterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IteratorNotEquals(std.aay.const_iterator* iterator, std.aay.const_iterator* _Right)
    {
        // Iterators compare by address only.
        return *(int*)iterator != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IteratorEquals(std.aay.const_iterator* iterator, std.aay.const_iterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    public static unsafe void SharedPtrDestroy(boost.ce* pointer)
    {
        // A zero counter word means nothing to pass to apnx.
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    public static unsafe void BatchedImageForward(WBatchedImageImplementation* image)
    {
        // The image pointer is recast to the other implementation type and handed to wvb
        // unchanged.
        wvb((XBatchedImageImplementation*)image);
    }

    public static unsafe void SharedPtrDestroy(boost.abe* pointer)
    {
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    public static unsafe void SharedPtrDestroy(boost.abf* pointer)
    {
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    public static unsafe void SharedPtrDestroy(boost.abg* pointer)
    {
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    public static unsafe void SharedPtrDestroy(boost.abh* pointer)
    {
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    public static unsafe void SharedPtrDestroy(boost.cx* pointer)
    {
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    public static unsafe void SharedPtrDestroy(boost.abj* pointer)
    {
        uint _Count = *(uint*)((nint)pointer + 4);
        if (_Count != 0u)
        {
            apnx((boost.detail.sp_counted_base*)_Count);
        }
    }

    // Copies the image referenced by the source handle into the target handle.
    public static unsafe ImageRoot* GcRootAssign(ImageRoot* target, ImageRoot* r)
    {
        // The first word of each root holds a GCHandle as an int. This reads the object behind the
        // source handle; a zero word would make the IntPtr-to-GCHandle conversion throw
        // InvalidOperationException.
        System.Drawing.Image image = (System.Drawing.Image)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)r)).Target;
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)target);
        // The target keeps its own handle and is pointed at the same Image object, so both roots
        // share one object rather than separate pixel copies.
        handle.Target = image;
        return target;
    }

    [SpecialName]
    public static unsafe BitmapRoot* GcRootConstruct(BitmapRoot* root)
    {
        *(int*)root = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt32();
        // A new handle is allocated with no target, so the root holds a live handle whose Target
        // is null until something is assigned.
        return root;
    }

    [SpecialName]
    public static unsafe BitmapRoot* GcRootConstruct(BitmapRoot* root, BitmapRoot* r)
    {
        // Allocates a second, separate handle to the same object. Each root owns its own handle,
        // and each must be freed on its own.
        System.Runtime.InteropServices.GCHandle source = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)r);
        *(int*)root = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(source.Target)).ToInt32();
        return root;
    }

    /// <summary>
    /// Frees the handle and zeroes the word. Calling this again on the zeroed word would make the
    /// conversion throw InvalidOperationException, so each root is destroyed only once.
    /// </summary>
    public static unsafe void GcRootDestroy(BitmapRoot* root)
    {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)root)).Free();
        *(int*)root = 0;
    }
}

/*
 * Reads and writes 32-bit native memory layouts directly by byte offset: strings with a small
 * inline buffer, red-black tree maps, vectors of 4-byte pointers and vectors of 56-byte entries,
 * plus a license status check. Each iterator is one 32-bit word holding a node or element address,
 * so constructing, comparing, dereferencing and advancing one just reads, writes or offsets that
 * word. Vectors keep their first, last and end addresses at offsets 4, 8 and 12. Buy fills these
 * in, Size and Capacity divide their differences by the element size, and Tidy or Destroy frees
 * the buffer and zeroes all three. Map nodes are 72 bytes, with left, parent and right links at
 * offsets 0, 4 and 8, the value starting at 12, and color and nil flag bytes at 68 and 69.
 */
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using std;
using boost;

internal partial class Module
{
	/// <summary>
	/// Both aoeq and aomi are always called before any branch. The result is true when the status
	/// is 0 or 1 and the serial is not flagged, or when the status is -30 or -29 and it is flagged.
	/// For example, status 1 unflagged gives true, status -30 unflagged gives false, and status 0
	/// flagged gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsLicenseValid(XESellerateModule* module, z* serialNumber, z* name)
	{
		int num = Module.aoeq(module, serialNumber, name);
		bool flagged = Module.aomi(serialNumber);
		bool result;
		if ((num == 0 || num == 1) && !flagged)
		{
			result = true;
		}
		else
		{
			// The statuses -30 and -29 count as valid only together with the aomi flag. Any other
			// status falls through to false.
			if (num == -30 || num == -29)
			{
				if (flagged)
				{
					result = true;
					return result;
				}
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// The capacity word sits at offset 24. At 16 or more the characters live in a heap buffer
	/// whose address is stored at offset 4; below that they sit inline starting at offset 4. For
	/// example, capacity 15 selects str+4, and capacity 31 selects the stored address. _Off is
	/// added to the chosen base.
	/// </summary>
	public unsafe static sbyte* StringPointerAt(z* str, uint _Off)
	{
		sbyte* value;
		if (16u <= *(uint*)((sbyte*)str + 24))
		{
			value = (sbyte*)(*(int*)((sbyte*)str + 4));
		}
		else
		{
			value = (sbyte*)str + 4;
		}
		return value + (int)_Off;
	}

	/// <summary>
	/// The end iterator is the head node address kept at offset 4 of the map. The head is a
	/// sentinel, not an element.
	/// </summary>
	public unsafe static cgu.iterator* MapEnd(cgu* map, cgu.iterator* result)
	{
		*(int*)result = *(int*)((sbyte*)map + 4);
		return result;
	}

	public unsafe static cgu.const_iterator* MapEnd(cgu* map, cgu.const_iterator* result)
	{
		*(int*)result = *(int*)((sbyte*)map + 4);
		return result;
	}

	/// <summary>
	/// The first word being zero is the only test made.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool IsEmpty(cd* function)
	{
		return *(int*)function == 0;
	}

	/// <summary>
	/// The result is inverted from what the name suggests. It starts at -1 (all bits set) and stays
	/// there when the held word is zero. When the word is non-zero it becomes ~(-1) = 0.
	/// </summary>
	public unsafe static XDataHolder** HolderPtrIsNull(cfy* holder)
	{
		int num = -1;
		if (*(int*)holder != 0)
		{
			num = ~num;
		}
		return (XDataHolder**)num;
	}

	/// <summary>
	/// Only the buffer is freed: the elements are raw pointers, so nothing is destroyed per
	/// element. The three words are then zeroed, so Buy and Size afterwards see an empty vector.
	/// </summary>
	public unsafe static void PointerVectorTidy(cgo* vector)
	{
		uint num = (uint)(*(int*)((sbyte*)vector + 4));
		if (num != 0u)
		{
			Module.delete((void*)num);
		}
		*(int*)((sbyte*)vector + 4) = 0;
		*(int*)((sbyte*)vector + 8) = 0;
		*(int*)((sbyte*)vector + 12) = 0;
	}

	/// <summary>
	/// The node value starts 12 bytes in, after the three link words.
	/// </summary>
	public unsafe static cgt* MapIteratorArrow(cgu.iterator* it)
	{
		return (cgt*)(*(int*)it + 12);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool MapConstIteratorNotEqual(cgu.const_iterator* it, cgu.const_iterator* _Right)
	{
		int value;
		if (*(int*)it == *(int*)_Right)
		{
			value = 0;
		}
		else
		{
			value = 1;
		}
		return value != 0;
	}

	/// <summary>
	/// Each 56-byte entry in [first, last) is destroyed before the buffer is freed. Zeroing happens
	/// even when the vector was already empty.
	/// </summary>
	public unsafe static void EntryVectorTidy(cgy* vector)
	{
		uint num = (uint)(*(int*)((sbyte*)vector + 4));
		if (num != 0u)
		{
			Module.DestroyEntryRange((cgs*)num, (cgs*)(*(int*)((sbyte*)vector + 8)), (chj*)vector, default(_Nonscalar_ptr_iterator_tag));
			Module.delete((void*)(*(int*)((sbyte*)vector + 4)));
		}
		*(int*)((sbyte*)vector + 4) = 0;
		*(int*)((sbyte*)vector + 8) = 0;
		*(int*)((sbyte*)vector + 12) = 0;
	}

	/// <summary>
	/// With first at offset 4 and last at offset 8, a 168-byte span gives 168 / 56 = 3. A null
	/// first gives 0 without reading last.
	/// </summary>
	public unsafe static uint EntryVectorSize(cgy* vector)
	{
		uint num = (uint)(*(int*)((sbyte*)vector + 4));
		int result;
		if (num == 0u)
		{
			result = 0;
		}
		else
		{
			result = (*(int*)((sbyte*)vector + 8) - (int)num) / 56;
		}
		return (uint)result;
	}

	/// <summary>
	/// Nothing is written; the caller's slot is returned unchanged, since the allocator has no
	/// state here.
	/// </summary>
	public unsafe static cha* MapGetAllocator(cgu* map, cha* result)
	{
		return result;
	}

	public unsafe static aiw* MapKeyComp(cgu* map, aiw* result)
	{
		return result;
	}

	/// <summary>
	/// aohi's result is stored as the iterator's node address; the upper-bound overloads below use
	/// aohp the same way.
	/// </summary>
	public unsafe static cgu.iterator* MapLowerBound(cgu* map, cgu.iterator* result, z* _Keyval)
	{
		*(int*)result = Module.aohi(map, _Keyval);
		return result;
	}

	public unsafe static cgu.const_iterator* MapLowerBound(cgu* map, cgu.const_iterator* result, z* _Keyval)
	{
		*(int*)result = Module.aohi(map, _Keyval);
		return result;
	}

	public unsafe static cgu.iterator* MapUpperBound(cgu* map, cgu.iterator* result, z* _Keyval)
	{
		*(int*)result = Module.aohp(map, _Keyval);
		return result;
	}

	public unsafe static cgu.const_iterator* MapUpperBound(cgu* map, cgu.const_iterator* result, z* _Keyval)
	{
		*(int*)result = Module.aohp(map, _Keyval);
		return result;
	}

	/// <summary>
	/// This returns the head sentinel address itself, read from offset 4, not a slot containing it.
	/// </summary>
	public unsafe static chd._Node** MapHeadNode(cgu* map)
	{
		return (chd._Node**)(*(int*)((sbyte*)map + 4));
	}

	public unsafe static chd._Node** MapHeadNodeConst(cgu* map)
	{
		return (chd._Node**)(*(int*)((sbyte*)map + 4));
	}

	/// <summary>
	/// This is a no-op construction that returns the storage it was given. The other SpecialName
	/// constructors taking only allocators or comparers behave the same way.
	/// </summary>
	[SpecialName]
	public unsafe static che* ConstructTreeValue(che* value, aiw* _Parg, cha* _Al)
	{
		return value;
	}

	[SpecialName]
	public unsafe static cha* ConstructAllocator(cha* allocator)
	{
		return allocator;
	}

	public unsafe static cgo.iterator* PointerVectorBegin(cgo* vector, cgo.iterator* result)
	{
		*(int*)result = *(int*)((sbyte*)vector + 4);
		return result;
	}

	/// <summary>
	/// Identical to PointerVectorTidy: the buffer is freed and the three words are zeroed.
	/// </summary>
	public unsafe static void PointerVectorDestroy(cgo* vector)
	{
		uint num = (uint)(*(int*)((sbyte*)vector + 4));
		if (num != 0u)
		{
			Module.delete((void*)num);
		}
		*(int*)((sbyte*)vector + 4) = 0;
		*(int*)((sbyte*)vector + 8) = 0;
		*(int*)((sbyte*)vector + 12) = 0;
	}

	[SpecialName]
	public unsafe static chf* ConstructPointerVectorValue(chf* value, chc* _Al)
	{
		return value;
	}

	[SpecialName]
	public unsafe static chc* ConstructPointerAllocator(chc* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// The iterator is just the node address.
	/// </summary>
	[SpecialName]
	public unsafe static cgu.iterator* ConstructMapIterator(cgu.iterator* it, chd._Node* _Pnode)
	{
		*(int*)it = (int)_Pnode;
		return it;
	}

	public unsafe static cgt* MapIteratorDereference(cgu.iterator* it)
	{
		return (cgt*)(*(int*)it + 12);
	}

	[SpecialName]
	public unsafe static cgu.const_iterator* ConstructMapConstIterator(cgu.const_iterator* it, chd._Node* _Pnode)
	{
		*(int*)it = (int)_Pnode;
		return it;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool MapConstIteratorEquals(cgu.const_iterator* it, cgu.const_iterator* _Right)
	{
		return *(int*)it == *(int*)_Right;
	}

	public unsafe static cgy.iterator* EntryVectorBegin(cgy* vector, cgy.iterator* result)
	{
		*(int*)result = *(int*)((sbyte*)vector + 4);
		return result;
	}

	public unsafe static void EntryVectorDestroy(cgy* vector)
	{
		uint num = (uint)(*(int*)((sbyte*)vector + 4));
		if (num != 0u)
		{
			Module.DestroyEntryRange((cgs*)num, (cgs*)(*(int*)((sbyte*)vector + 8)), (chj*)vector, default(_Nonscalar_ptr_iterator_tag));
			Module.delete((void*)(*(int*)((sbyte*)vector + 4)));
		}
		*(int*)((sbyte*)vector + 4) = 0;
		*(int*)((sbyte*)vector + 8) = 0;
		*(int*)((sbyte*)vector + 12) = 0;
	}

	public unsafe static sbyte** PointerIteratorDereference(cgo.iterator* it)
	{
		return (sbyte**)(*(int*)it);
	}

	public unsafe static cgs* EntryIteratorDereference(cgy.iterator* it)
	{
		return (cgs*)(*(int*)it);
	}

	/// <summary>
	/// Each node is 72 bytes, as NodeAllocatorAllocate shows, so the color byte at 68 and the nil
	/// byte at 69 lie inside it.
	/// </summary>
	public unsafe static sbyte* NodeColor(chd._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 68;
	}

	public unsafe static sbyte* NodeIsNil(chd._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 69;
	}

	/// <summary>
	/// The key shares offset 12 with NodeValue, so the key is the first member of the stored value.
	/// </summary>
	public unsafe static z* NodeKey(chd._Node* _Pnode)
	{
		return (z*)((sbyte*)_Pnode + 12);
	}

	public unsafe static chd._Node** NodeLeft(chd._Node* _Pnode)
	{
		return (chd._Node**)_Pnode;
	}

	public unsafe static chd._Node** NodeParent(chd._Node* _Pnode)
	{
		return (chd._Node**)((sbyte*)_Pnode + 4);
	}

	public unsafe static chd._Node** NodeRight(chd._Node* _Pnode)
	{
		return (chd._Node**)((sbyte*)_Pnode + 8);
	}

	/// <summary>
	/// The element count is kept at offset 8 of the map.
	/// </summary>
	public unsafe static uint MapSize(cgu* map)
	{
		return (uint)(*(int*)((sbyte*)map + 8));
	}

	/// <summary>
	/// The right subtree is erased by recursion, and the walk then moves left in a loop, so
	/// recursion depth follows only the right branches. The loop stops at any node whose nil byte
	/// (offset 69) is set, which leaves the sentinel unfreed. Passing a nil node erases nothing.
	/// </summary>
	public unsafe static void MapEraseSubtree(cgu* map, chd._Node* _Rootnode)
	{
		chd._Node* node = _Rootnode;
		if (*((sbyte*)_Rootnode + 69) == 0)
		{
			do
			{
				Module.MapEraseSubtree(map, (chd._Node*)(*(int*)((sbyte*)node + 8)));
				// The left link must be read before the node is destroyed and freed; reading it
				// afterwards would touch released memory.
				node = (chd._Node*)(*(int*)node);
				Module.DestroyNodeValue(_Rootnode);
				Module.delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*((sbyte*)node + 69) == 0);
		}
	}

	/// <summary>
	/// The head sentinel's right link (offset 8) holds the rightmost node, and its parent link
	/// (offset 4) holds the root.
	/// </summary>
	public unsafe static chd._Node** MapRightmost(cgu* map)
	{
		return (chd._Node**)(*(int*)((sbyte*)map + 4) + 8);
	}

	public unsafe static chd._Node** MapRoot(cgu* map)
	{
		return (chd._Node**)(*(int*)((sbyte*)map + 4) + 4);
	}

	public unsafe static chd._Node** MapRootConst(cgu* map)
	{
		return (chd._Node**)(*(int*)((sbyte*)map + 4) + 4);
	}

	[SpecialName]
	public unsafe static chg* ConstructTreeNodes(chg* nodes, aiw* _Parg, cha* _Al)
	{
		return nodes;
	}

	public unsafe static z* MapValueKey(cgt* _Val)
	{
		return (z*)_Val;
	}

	[SpecialName]
	public unsafe static cha* ConstructAllocator(cha* allocator, cha* source)
	{
		return allocator;
	}

	/// <summary>
	/// count is ignored; one delete releases the whole block.
	/// </summary>
	public unsafe static void NodeAllocatorDeallocate(chh* allocator, chd._Node* _Ptr, uint count)
	{
		Module.delete((void*)_Ptr);
	}

	public unsafe static void NodeAllocatorDestroy(chh* allocator, chd._Node* _Ptr)
	{
		Module.DestroyNodeValue(_Ptr);
	}

	/// <summary>
	/// This is empty because node pointers need no destruction.
	/// </summary>
	public unsafe static void NodePointerAllocatorDestroy(chi* allocator, chd._Node** _Ptr)
	{
	}

	/// <summary>
	/// The three words are zeroed first, so capacity 0 returns false and leaves a valid empty
	/// vector. 1073741823 is the largest count whose byte size, count × 4, still fits in 32 bits.
	/// For example, capacity 10 gives 40 bytes, with first = last = buffer and end = buffer + 40.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool PointerVectorBuy(cgo* vector, uint _Capacity)
	{
		*(int*)((sbyte*)vector + 4) = 0;
		*(int*)((sbyte*)vector + 8) = 0;
		*(int*)((sbyte*)vector + 12) = 0;
		bool result;
		if (_Capacity == 0u)
		{
			result = false;
		}
		else
		{
			if (1073741823u < _Capacity)
			{
				// aoit is called for any capacity above the limit, before the multiply.
				Module.aoit(vector);
			}
			int num;
			uint num2 = _Capacity * 4u;
			num = (int)(Module.@new(num2));
			*(int*)((sbyte*)vector + 4) = num;
			*(int*)((sbyte*)vector + 8) = num;
			*(int*)((sbyte*)vector + 12) = (int)num2 + num;
			result = true;
		}
		return result;
	}

	public unsafe static void PointerVectorDestroyRange(cgo* vector, sbyte** _First, sbyte** _Last)
	{
	}

	/// <summary>
	/// Returns one past the last written slot. For example, count 3 writes three slots and returns
	/// _Ptr plus 12 bytes.
	/// </summary>
	public unsafe static sbyte** PointerVectorUninitializedFill(cgo* vector, sbyte** _Ptr, uint _Count, sbyte** _Val)
	{
		Module.FillPointers(_Ptr, _Count, _Val, (chc*)vector, default(_Scalar_ptr_iterator_tag));
		return (sbyte**)((sbyte*)_Ptr + (int)(_Count * 4u));
	}

	[SpecialName]
	public unsafe static chc* ConstructPointerAllocator(chc* allocator, chc* source)
	{
		return allocator;
	}

	public unsafe static void PointerAllocatorDeallocate(chc* allocator, sbyte** _Ptr, uint count)
	{
		Module.delete((void*)_Ptr);
	}

	/// <summary>
	/// A mutable iterator is cast to the const form because both are the same single address word.
	/// aojd then moves it to the next node.
	/// </summary>
	public unsafe static cgu.iterator* MapIteratorIncrement(cgu.iterator* it)
	{
		Module.aojd((cgu.const_iterator*)it);
		return it;
	}

	public unsafe static cgu.iterator* MapIteratorDecrement(cgu.iterator* it)
	{
		Module.aojc((cgu.const_iterator*)it);
		return it;
	}

	public unsafe static cgt* MapConstIteratorDereference(cgu.const_iterator* it)
	{
		return (cgt*)(*(int*)it + 12);
	}

	public unsafe static chd._Node* MapConstIteratorNode(cgu.const_iterator* it)
	{
		return (chd._Node*)(*(int*)it);
	}

	public unsafe static void EntryVectorDestroyRange(cgy* vector, cgs* _First, cgs* _Last)
	{
		Module.DestroyEntryRange(_First, _Last, (chj*)vector, default(_Nonscalar_ptr_iterator_tag));
	}

	public unsafe static void EntryAllocatorDeallocate(chj* allocator, cgs* _Ptr, uint count)
	{
		Module.delete((void*)_Ptr);
	}

	[SpecialName]
	public unsafe static cgo.iterator* ConstructPointerIterator(cgo.iterator* it, sbyte** _Ptr)
	{
		*(int*)it = (int)_Ptr;
		return it;
	}

	/// <summary>
	/// _Off is counted in 4-byte pointers, so a negative value moves backward.
	/// </summary>
	public unsafe static cgo.iterator* PointerIteratorAdvance(cgo.iterator* it, int _Off)
	{
		*(int*)it = *(int*)it + (_Off << 2);
		return it;
	}

	public unsafe static sbyte** PointerConstIteratorPointer(cgo.const_iterator* it)
	{
		return (sbyte**)(*(int*)it);
	}

	/// <summary>
	/// The elements of StringVector are 28 bytes, matching the string layout whose last word sits
	/// at offset 24.
	/// </summary>
	public unsafe static std.StringVector.const_iterator* ElementConstIteratorAdvance(std.StringVector.const_iterator* it, int _Off)
	{
		*(int*)it = *(int*)it + _Off * 28;
		return it;
	}

	[SpecialName]
	public unsafe static cgy.iterator* ConstructEntryIterator(cgy.iterator* it, cgs* _Ptr)
	{
		*(int*)it = (int)_Ptr;
		return it;
	}

	/// <summary>
	/// Each entry is 56 bytes, and CopyEntriesBackward treats it as two 28-byte halves at offsets 0
	/// and 28.
	/// </summary>
	public unsafe static cgy.iterator* EntryIteratorAdvance(cgy.iterator* it, int _Off)
	{
		*(int*)it = *(int*)it + _Off * 56;
		return it;
	}

	public unsafe static cgs* EntryConstIteratorPointer(cgy.const_iterator* it)
	{
		return (cgs*)(*(int*)it);
	}

	public unsafe static cgt* NodeValue(chd._Node* _Pnode)
	{
		return (cgt*)((sbyte*)_Pnode + 12);
	}

	/// <summary>
	/// This returns the same limit that EntryVectorBuy checks.
	/// </summary>
	public unsafe static uint MapMaxSize(cgu* map)
	{
		return 76695844u;
	}

	[SpecialName]
	public unsafe static chd* ConstructTree(chd* tree, aiw* _Parg, cha* _Al)
	{
		return tree;
	}

	/// <summary>
	/// Allocates 72 bytes per node with no construction; values are built separately.
	/// </summary>
	public unsafe static chd._Node* NodeAllocatorAllocate(chh* allocator, uint _Count)
	{
		return (chd._Node*)Module.@new(_Count * 72u);
	}

	/// <summary>
	/// Writes only when the destination slot is non-null.
	/// </summary>
	public unsafe static void NodePointerAllocatorConstruct(chi* allocator, chd._Node** _Ptr, chd._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	public unsafe static uint PointerVectorMaxSize(cgo* vector)
	{
		return 1073741823u;
	}

	public unsafe static sbyte** PointerAllocatorAllocate(chc* allocator, uint _Count)
	{
		return (sbyte**)Module.@new(_Count << 2);
	}

	public unsafe static cgu.const_iterator* MapConstIteratorIncrement(cgu.const_iterator* it)
	{
		Module.aojd(it);
		return it;
	}

	public unsafe static cgu.const_iterator* MapConstIteratorDecrement(cgu.const_iterator* it)
	{
		Module.aojc(it);
		return it;
	}

	[SpecialName]
	public unsafe static cgo.const_iterator* ConstructPointerConstIterator(cgo.const_iterator* it, sbyte** _Ptr)
	{
		*(int*)it = (int)_Ptr;
		return it;
	}

	[SpecialName]
	public unsafe static cgy.const_iterator* ConstructEntryConstIterator(cgy.const_iterator* it, cgs* _Ptr)
	{
		*(int*)it = (int)_Ptr;
		return it;
	}

	[SpecialName]
	public unsafe static chk* ConstructKeyCompare(chk* compare, aiw _Parg)
	{
		return compare;
	}

	public unsafe static uint AllocatorMaxSize(cha* allocator)
	{
		return 76695844u;
	}

	public unsafe static uint PointerAllocatorMaxSize(chc* allocator)
	{
		return 1073741823u;
	}

	/// <summary>
	/// True only when both 32-bit words match; the second word sits at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool PairEquals(cgw* _Left, cgw* _Right)
	{
		int value;
		if (*(int*)_Left == *(int*)_Right && *(int*)((sbyte*)_Left + 4) == *(int*)((sbyte*)_Right + 4))
		{
			value = 1;
		}
		else
		{
			value = 0;
		}
		return (byte)value != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool ConstPairEquals(cgx* _Left, cgx* _Right)
	{
		int value;
		if (*(int*)_Left == *(int*)_Right && *(int*)((sbyte*)_Left + 4) == *(int*)((sbyte*)_Right + 4))
		{
			value = 1;
		}
		else
		{
			value = 0;
		}
		return (byte)value != 0;
	}

	/// <summary>
	/// The work is forwarded to aokf, with the input-iterator tag selecting its overload.
	/// </summary>
	[SpecialName]
	public unsafe static cgy* ConstructEntryVectorFromRange(cgy* vector, cgu.iterator _First, cgu.iterator _Last)
	{
		Module.aokf(vector, _First, _Last, default(input_iterator_tag));
		return vector;
	}

	[SpecialName]
	public unsafe static chi* ConstructNodePointerAllocator(chi* allocator, cha* source)
	{
		return allocator;
	}

	public unsafe static void DestroyNode(chd._Node* _Ptr)
	{
		Module.DestroyNodeValue(_Ptr);
	}

	public unsafe static void DestroyNodePointer(chd._Node** _Ptr)
	{
	}

	public unsafe static void DestroyPointerRange(sbyte** _First, sbyte** _Last, chc* _Al)
	{
	}

	public unsafe static void UninitializedFillPointers(sbyte** _First, uint _Count, sbyte** _Val, chc* _Al)
	{
		Module.FillPointers(_First, _Count, _Val, _Al, default(_Scalar_ptr_iterator_tag));
	}

	public unsafe static void DestroyEntryRange(cgs* _First, cgs* _Last, chj* _Al)
	{
		Module.DestroyEntryRange(_First, _Last, _Al, default(_Nonscalar_ptr_iterator_tag));
	}

	[SpecialName]
	public unsafe static chh* ConstructNodeAllocator(chh* allocator, cha* source)
	{
		return allocator;
	}

	/// <summary>
	/// hint is not used.
	/// </summary>
	public unsafe static chd._Node* AllocateNodes(uint _Count, chd._Node* hint)
	{
		return (chd._Node*)Module.@new(_Count * 72u);
	}

	public unsafe static void ConstructNodePointer(chd._Node** _Ptr, chd._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	public unsafe static sbyte** AllocatePointers(uint _Count, sbyte** hint)
	{
		return (sbyte**)Module.@new(_Count << 2);
	}

	/// <summary>
	/// The value is always destroyed. The memory is freed only when bit 0 of flags is set, and the
	/// address is returned in both cases.
	/// </summary>
	public unsafe static void* NodeDeletingDestructor(chd._Node* node, uint flags)
	{
		Module.DestroyNodeValue(node);
		if ((flags & 1u) != 0u)
		{
			Module.delete((void*)node);
		}
		return (void*)node;
	}

	/// <summary>
	/// Only the value at offset 12 is destroyed by aoeh; the links and flags are left as they are.
	/// </summary>
	public unsafe static void DestroyNodeValue(chd._Node* node)
	{
		Module.aoeh((cgt*)((sbyte*)node + 12));
	}

	[SpecialName]
	public unsafe static chl* ConstructEntryVectorValue(chl* value, chj* _Al)
	{
		return value;
	}

	[SpecialName]
	public unsafe static chj* ConstructEntryAllocator(chj* allocator)
	{
		return allocator;
	}

	[SpecialName]
	public unsafe static chj* ConstructEntryAllocator(chj* allocator, chj* source)
	{
		return allocator;
	}

	public unsafe static bidirectional_iterator_tag* MapIteratorCategory(bidirectional_iterator_tag* category, cgu.iterator* it)
	{
		return category;
	}

	public unsafe static _Scalar_ptr_iterator_tag PointerIteratorCategory(sbyte** first, sbyte** second)
	{
		return default(_Scalar_ptr_iterator_tag);
	}

	public unsafe static void DestroyPointerRange(sbyte** _First, sbyte** _Last, chc* _Al, _Scalar_ptr_iterator_tag category)
	{
	}

	/// <summary>
	/// The same word read from _Val is written into each of the _Count slots. A count of 0 writes
	/// nothing.
	/// </summary>
	public unsafe static void FillPointers(sbyte** _First, uint _Count, sbyte** _Val, chc* allocator, _Scalar_ptr_iterator_tag category)
	{
		sbyte** ptr = _First;
		if (0u < _Count)
		{
			uint num = _Count;
			do
			{
				*(int*)ptr = *(int*)_Val;
				ptr = (sbyte**)((sbyte*)ptr + 4);
				num -= 1u;
			}
			while (num > 0u);
		}
	}

	public unsafe static _Nonscalar_ptr_iterator_tag EntryIteratorCategory(cgs** first, cgs** second)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Each entry is destroyed through aoeg, stepping 56 bytes at a time. _Last must be reachable
	/// from _First in whole entry steps, or the loop never meets it.
	/// </summary>
	public unsafe static void DestroyEntryRange(cgs* _First, cgs* _Last, chj* _Al, _Nonscalar_ptr_iterator_tag category)
	{
		if (_First != _Last)
		{
			do
			{
				Module.aoeg(_First);
				_First = (cgs*)((sbyte*)_First + 56);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// The limit is 76695844 because 76695844 × 56 = 4294967264 still fits in 32 bits, while one
	/// more entry would not. As in PointerVectorBuy, the words are zeroed first and capacity 0
	/// returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool EntryVectorBuy(cgy* vector, uint _Capacity)
	{
		*(int*)((sbyte*)vector + 4) = 0;
		*(int*)((sbyte*)vector + 8) = 0;
		*(int*)((sbyte*)vector + 12) = 0;
		bool result;
		if (_Capacity == 0u)
		{
			result = false;
		}
		else
		{
			if (76695844u < _Capacity)
			{
				Module.aokm(vector);
			}
			int num;
			uint num2 = _Capacity * 56u;
			num = (int)(Module.@new(num2));
			*(int*)((sbyte*)vector + 4) = num;
			*(int*)((sbyte*)vector + 8) = num;
			*(int*)((sbyte*)vector + 12) = (int)num2 + num;
			result = true;
		}
		return result;
	}

	public unsafe static void EntryAllocatorDestroy(chj* allocator, cgs* _Ptr)
	{
		Module.aoeg(_Ptr);
	}

	public unsafe static uint EntryVectorMaxSize(cgy* vector)
	{
		return 76695844u;
	}

	public unsafe static cgs* EntryAllocatorAllocate(chj* allocator, uint _Count)
	{
		return (cgs*)Module.@new(_Count * 56u);
	}

	public unsafe static uint EntryAllocatorMaxSize(chj* allocator)
	{
		return 76695844u;
	}

	/// <summary>
	/// The insertion is forwarded to aokz with the forward-iterator tag.
	/// </summary>
	public unsafe static void EntryVectorInsertRange(cgy* vector, cgy.iterator _Where, cgu.iterator _First, cgu.iterator _Last)
	{
		Module.aokz(vector, _Where, _First, _Last, default(forward_iterator_tag));
	}

	/// <summary>
	/// This is the same fill as FillPointers, without an allocator or tag.
	/// </summary>
	public unsafe static void FillPointerRange(sbyte** _First, uint _Count, sbyte** _Val)
	{
		if (0u < _Count)
		{
			uint num = _Count;
			do
			{
				*(int*)_First = *(int*)_Val;
				_First = (sbyte**)((sbyte*)_First + 4);
				num -= 1u;
			}
			while (num > 0u);
		}
	}

	public unsafe static void DestroyEntry(cgs* _Ptr)
	{
		Module.aoeg(_Ptr);
	}

	public unsafe static cgs* AllocateEntries(uint _Count, cgs* hint)
	{
		return (cgs*)Module.@new(_Count * 56u);
	}

	/// <summary>
	/// The entry is destroyed through aoeg. It is freed only when bit 0 of flags is set.
	/// </summary>
	public unsafe static void* EntryDeletingDestructor(cgs* entry, uint flags)
	{
		Module.aoeg(entry);
		if ((flags & 1u) != 0u)
		{
			Module.delete((void*)entry);
		}
		return (void*)entry;
	}

	/// <summary>
	/// Returns null for every type asked about.
	/// </summary>
	public unsafe static void* GetDeleter(boost.detail.chm* counter, type_info* type)
	{
		return null;
	}

	/// <summary>
	/// Capacity uses end (offset 12), where size uses last (offset 8). For example, 560 bytes
	/// reserved gives 10.
	/// </summary>
	public unsafe static uint EntryVectorCapacity(cgy* vector)
	{
		uint num = (uint)(*(int*)((sbyte*)vector + 4));
		int result;
		if (num == 0u)
		{
			result = 0;
		}
		else
		{
			result = (*(int*)((sbyte*)vector + 12) - (int)num) / 56;
		}
		return (uint)result;
	}

	public unsafe static cgy.iterator* EntryVectorEnd(cgy* vector, cgy.iterator* result)
	{
		*(int*)result = *(int*)((sbyte*)vector + 8);
		return result;
	}

	/// <summary>
	/// The result is positive when it lies after _Right.
	/// </summary>
	public unsafe static int EntryIteratorDistance(cgy.const_iterator* it, cgy.const_iterator* _Right)
	{
		return (*(int*)it - *(int*)_Right) / 56;
	}

	public unsafe static void MapIteratorDistance(cgu.iterator _First, cgu.iterator _Last, uint* _Off)
	{
		Module.aolk(_First, _Last, _Off, default(bidirectional_iterator_tag));
	}

	public unsafe static cgs* EntryVectorUninitializedMove(cgy* vector, cgs* _First, cgs* _Last, cgs* _Ptr)
	{
		return Module.aols(_First, _Last, _Ptr, (chj*)vector, default(_Nonscalar_ptr_iterator_tag));
	}

	public unsafe static cgs* EntryVectorUninitializedCopy(cgy* vector, cgu.iterator _First, cgu.iterator _Last, cgs* _Ptr)
	{
		return Module.UninitializedCopyFromMap(_First, _Last, _Ptr, (chj*)vector);
	}

	public unsafe static void AdvanceMapIterator(cgu.iterator* _Where, int _Off)
	{
		Module.AdvanceMapIterator(_Where, _Off, default(bidirectional_iterator_tag));
	}

	public unsafe static cgs* CopyMapRangeToEntries(cgu.iterator _First, cgu.iterator _Last, cgs* _Dest)
	{
		return Module.aolp(_First, _Last, _Dest, default(_Nonscalar_ptr_iterator_tag));
	}

	public unsafe static cgs* CopyEntriesBackward(cgs* _First, cgs* _Last, cgs* _Dest)
	{
		return Module.CopyEntriesBackward(_First, _Last, _Dest, default(_Nonscalar_ptr_iterator_tag));
	}

	public unsafe static cgs* UninitializedCopyEntries(cgs* _First, cgs* _Last, cgs* _Dest, chj* _Al)
	{
		return Module.aols(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
	}

	public unsafe static cgs* UninitializedCopyFromMap(cgu.iterator _First, cgu.iterator _Last, cgs* _Dest, chj* _Al)
	{
		return Module.aolt(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Moves one node per call: aojd forward _Off times, or aojc backward -_Off times. For example,
	/// -3 makes three aojc calls, and 0 leaves the iterator where it is.
	/// </summary>
	public unsafe static void AdvanceMapIterator(cgu.iterator* _Where, int _Off, bidirectional_iterator_tag category)
	{
		if (0 < _Off)
		{
			uint num = (uint)_Off;
			do
			{
				Module.aojd((cgu.const_iterator*)_Where);
				num -= 1u;
			}
			while (num > 0u);
		}
		else if (_Off < 0)
		{
			uint num2 = (uint)(-_Off);
			do
			{
				Module.aojc((cgu.const_iterator*)_Where);
				num2 -= 1u;
			}
			while (num2 > 0u);
		}
	}

	public unsafe static _Nonscalar_ptr_iterator_tag MapToEntryIteratorCategory(cgu.iterator* it, cgs** destination)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Walks from _Last back to _First, stepping both pointers down 56 bytes before each step. rnv
	/// is applied to the first and second 28-byte halves, destination before source, with 0 and
	/// uint.MaxValue as the other arguments. Going backward lets the destination overlap the source
	/// at higher addresses without clobbering entries not yet read. The return value is the new
	/// start of the destination.
	/// </summary>
	public unsafe static cgs* CopyEntriesBackward(cgs* _First, cgs* _Last, cgs* _Dest, _Nonscalar_ptr_iterator_tag category)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (cgs*)((sbyte*)_Last - 56);
				_Dest = (cgs*)((sbyte*)_Dest - 56);
				Module.rnv((z*)_Dest, (z*)_Last, 0u, uint.MaxValue);
				Module.rnv((z*)((sbyte*)_Dest + 28), (z*)((sbyte*)_Last + 28), 0u, uint.MaxValue);
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	/// <summary>
	/// rnv is applied to both 28-byte halves in the same way as one step of CopyEntriesBackward.
	/// </summary>
	public unsafe static cgs* AssignEntry(cgs* target, cgs* source)
	{
		Module.rnv((z*)target, (z*)source, 0u, uint.MaxValue);
		Module.rnv((z*)((sbyte*)target + 28), (z*)((sbyte*)source + 28), 0u, uint.MaxValue);
		return target;
	}

	public unsafe static void EntryAllocatorConstruct(chj* allocator, cgs* _Ptr, cgs* _Val)
	{
		Module.ConstructEntry(_Ptr, _Val);
	}

	/// <summary>
	/// A null _Ptr does nothing. If aokb throws before flag is set, the finally block calls the
	/// two-argument delete on the storage, and then the exception propagates.
	/// </summary>
	public unsafe static void ConstructEntry(cgs* _Ptr, cgs* _Val)
	{
		cgs* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				Module.aokb(_Ptr, _Val);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module.delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// A code of 0 never matches, even when aoma also returns 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool SerialMatchesCode(z* serial, int code)
	{
		int value;
		if (Module.aoma(serial) == code && code != 0)
		{
			value = 1;
		}
		else
		{
			value = 0;
		}
		return (byte)value != 0;
	}

	/// <summary>
	/// The capacity is read before it is reset, so a heap buffer (capacity 16 or more) is freed
	/// exactly once. Afterwards the string is empty and inline: capacity 15, length 0 at offset 20,
	/// and a zero first character.
	/// </summary>
	public unsafe static void StringTidy(chw* str)
	{
		sbyte* ptr = (sbyte*)str;
		sbyte* ptr2 = ptr + 24;
		if (16u <= *(uint*)ptr2)
		{
			Module.delete((void*)(*(int*)((sbyte*)str + 4)));
		}
		*(int*)ptr2 = 15;
		*(int*)((sbyte*)str + 20) = 0;
		*((sbyte*)str + 4) = 0;
	}

	/// <summary>
	/// Same reset as StringTidy, applied to the key string type.
	/// </summary>
	public unsafe static void KeyStringTidy(chx* str)
	{
		sbyte* ptr = (sbyte*)str;
		sbyte* ptr2 = ptr + 24;
		if (16u <= *(uint*)ptr2)
		{
			Module.delete((void*)(*(int*)((sbyte*)str + 4)));
		}
		*(int*)ptr2 = 15;
		*(int*)((sbyte*)str + 20) = 0;
		*((sbyte*)str + 4) = 0;
	}

	/// <summary>
	/// The scoped holder is a single pointer word.
	/// </summary>
	[SpecialName]
	public unsafe static chz* ConstructScopedPtr(chz* scoped, chv* p)
	{
		*(int*)scoped = (int)p;
		return scoped;
	}

	/// <summary>
	/// A non-null target is passed to aopp and then deleted. The held word is not cleared
	/// afterwards.
	/// </summary>
	public unsafe static void DestroyScopedPtr(chz* scoped)
	{
		chv* ptr = (chv*)(*(int*)scoped);
		if (ptr != null)
		{
			Module.aopp(ptr);
			Module.delete((void*)ptr);
		}
	}

	/// <summary>
	/// Same inverted encoding as HolderPtrIsNull: -1 when the held word is zero, 0 otherwise.
	/// </summary>
	public unsafe static chv** ScopedPtrIsNull(chz* scoped)
	{
		int num = -1;
		if (*(int*)scoped != 0)
		{
			num = ~num;
		}
		return (chv**)num;
	}

	public unsafe static chu.const_iterator* LookupMapEnd(chu* map, chu.const_iterator* result)
	{
		*(int*)result = *(int*)((sbyte*)map + 4);
		return result;
	}

	public unsafe static chx* LookupConstIteratorArrow(chu.const_iterator* it)
	{
		return (chx*)(*(int*)it + 12);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool LookupConstIteratorEquals(chu.const_iterator* it, chu.const_iterator* _Right)
	{
		return *(int*)it == *(int*)_Right;
	}

	/// <summary>
	/// Only the two address words are exchanged; neither target is destroyed.
	/// </summary>
	public unsafe static void SwapScopedPtr(chz* first, chz* second)
	{
		chv* ptr = (chv*)(*(int*)second);
		*(int*)second = *(int*)first;
		*(int*)first = (int)ptr;
	}

	/// <summary>
	/// Lookup nodes keep their nil flag at offset 45, unlike the main map's 69, while the key still
	/// starts at 12.
	/// </summary>
	public unsafe static sbyte* LookupNodeIsNil(cie._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 45;
	}

	public unsafe static z* LookupNodeKey(cie._Node* _Pnode)
	{
		return (z*)((sbyte*)_Pnode + 12);
	}

	public unsafe static cie._Node** LookupNodeLeft(cie._Node* _Pnode)
	{
		return (cie._Node**)_Pnode;
	}

	public unsafe static cie._Node** LookupNodeRight(cie._Node* _Pnode)
	{
		return (cie._Node**)((sbyte*)_Pnode + 8);
	}

	/// <summary>
	/// aooa's result becomes the iterator's node address.
	/// </summary>
	public unsafe static chu.const_iterator* LookupMapLowerBound(chu* map, chu.const_iterator* result, z* _Keyval)
	{
		*(int*)result = Module.aooa(map, _Keyval);
		return result;
	}

	public unsafe static cie._Node** LookupMapRoot(chu* map)
	{
		return (cie._Node**)(*(int*)((sbyte*)map + 4) + 4);
	}

	public unsafe static z* LookupValueKey(chx* _Val)
	{
		return (z*)_Val;
	}

	[SpecialName]
	public unsafe static cid* ConstructLookupTree(cid* tree)
	{
		return tree;
	}

	[SpecialName]
	public unsafe static chu.const_iterator* ConstructLookupConstIterator(chu.const_iterator* it, cie._Node* _Pnode)
	{
		*(int*)it = (int)_Pnode;
		return it;
	}

	public unsafe static chx* LookupConstIteratorDereference(chu.const_iterator* it)
	{
		return (chx*)(*(int*)it + 12);
	}

	public unsafe static cie._Node* LookupConstIteratorNode(chu.const_iterator* it)
	{
		return (cie._Node*)(*(int*)it);
	}

	[SpecialName]
	public unsafe static chu.iterator* ConstructLookupIterator(chu.iterator* it, cie._Node* _Pnode)
	{
		*(int*)it = (int)_Pnode;
		return it;
	}

	/// <summary>
	/// The cast to the const form works because both share the single address word. aoop performs
	/// the step.
	/// </summary>
	public unsafe static chu.iterator* LookupIteratorIncrement(chu.iterator* it)
	{
		Module.aoop((chu.const_iterator*)it);
		return it;
	}
}

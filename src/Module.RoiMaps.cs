/*
 * Reads and writes fields of native-layout structures at fixed byte offsets. It covers ROI
 * records, two int-keyed red-black-tree maps (RoiMap and the tg tree), an int vector, a doubly
 * linked list of shared-pointer pairs, and small two-element vector and rectangle math. Iterators
 * hold nothing but a node address in one 4-byte field, and pointers throughout are stored as
 * 4-byte ints, so every offset assumes 4-byte pointers. Tree and list nodes are allocated with
 * @new in fixed-size blocks and freed with delete. Shared-pointer copies call apno on a non-null
 * counter, and value releases call apnx, so copies and releases have to stay paired.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal partial class Module
{
    /// <summary>
    /// The scale is the float 16 bytes into the ROI record. CopyRoi reads the same slot, so
    /// SetRoiScale, GetRoiScale and CopyRoi must all agree on this offset.
    /// </summary>
    public static unsafe float GetRoiScale(XROIsModel.XROI* roi)
    {
        return *(float*)((byte*)roi + 16);
    }

    public static unsafe void SetRoiScale(XROIsModel.XROI* roi, float scale)
    {
        *(float*)((byte*)roi + 16) = scale;
    }

    /// <summary>
    /// The flag is the byte at offset 20. Any nonzero byte reads as true, so a byte set to 2 by
    /// native code still counts as set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool GetRoiFlag(XROIsModel.XROI* roi)
    {
        return *((byte*)roi + 20) != 0;
    }

    /// <summary>
    /// Writes a C# bool into the same byte at offset 20, so true is stored as a nonzero byte that
    /// GetRoiFlag reads back as true.
    /// </summary>
    public static unsafe void SetRoiFlag(XROIsModel.XROI* roi, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        *(bool*)((byte*)roi + 20) = flag;
    }

    /// <summary>
    /// Reinterprets both maps as RoiMap and hands the copy to utd. It returns target so the call
    /// can be chained like an assignment.
    /// </summary>
    public static unsafe std.sy* AssignRoiMap(std.sy* target, std.sy* source)
    {
        utd((std.RoiMap*)target, (std.RoiMap*)source);
        return target;
    }

    /// <summary>
    /// The model argument is not read. Ids come from the single static lastRoiId shared by every
    /// model, so ids increase across all models rather than per model. Example: with lastRoiId at
    /// 5, the call stores 6 and returns 6.
    /// </summary>
    public static unsafe int NextRoiId(XROIsModel* model)
    {
        lastRoiId = lastRoiId + 1;
        return lastRoiId;
    }

    /// <summary>
    /// Same pattern as AssignRoiMap, but for the tj/to map, whose copy is done by utx.
    /// </summary>
    public static unsafe std.tj* AssignTgMap(std.tj* target, std.tj* source)
    {
        utx((std.to*)target, (std.to*)source);
        return target;
    }

    /// <summary>
    /// usx fills result from the model, the ROI id and the scaling factor. The same pointer is
    /// returned so a caller can pass a local buffer and use the result inline.
    /// </summary>
    public static unsafe cg* GetRoiBounds(XROIsModel* model, cg* result, int* roiId, cb* scalingFactor)
    {
        usx(model, result, roiId, scalingFactor);
        return result;
    }

    public static unsafe XROIsModel.XROI* CopyRoi(XROIsModel* model, XROIsModel.XROI* target, XROIsModel.XROI* source)
    {
        // Splits source by offset before calling usy: the cb part at 0, the ca part at 8, the
        // scale float at 16 and the flag byte at 20. These offsets match the accessors above.
        usy(model, target, (cb*)source, (ca*)((byte*)source + 8), *(float*)((byte*)source + 16), *((byte*)source + 20) != 0);
        return target;
    }

    /// <summary>
    /// The model is not read. The size written into result is the rounded output pixel size from
    /// the application controller's UI-specific parameter model.
    /// </summary>
    public static unsafe ca* GetModelSize(XROIsModel* model, ca* result)
    {
        GetRoundedOutputPixelSize(GetUISpecificParameterModel(GetApplicationController()), result);
        return result;
    }

    /// <summary>
    /// A map keeps its header node pointer at offset 4. The end iterator is that header's address,
    /// in both this overload and the const one below.
    /// </summary>
    public static unsafe std.RoiMap.iterator* End(std.RoiMap* map, std.RoiMap.iterator* result)
    {
        *(int*)result = *(int*)((byte*)map + 4);
        return result;
    }

    public static unsafe std.RoiMap.const_iterator* End(std.RoiMap* map, std.RoiMap.const_iterator* result)
    {
        *(int*)result = *(int*)((byte*)map + 4);
        return result;
    }

    /// <summary>
    /// The element count is the int at offset 8. It is read as stored, not recomputed by walking
    /// the tree.
    /// </summary>
    public static unsafe uint Size(std.RoiMap* map)
    {
        return (uint)*(int*)((byte*)map + 8);
    }

    /// <summary>
    /// Skips the 12-byte link area (left, parent, right) of the node the iterator points at. The
    /// result is the stored value, whose first int is the key, as KeyOf shows.
    /// </summary>
    public static unsafe std.tc* ConstIteratorValue(std.RoiMap.const_iterator* iterator)
    {
        return (std.tc*)(*(int*)iterator + 12);
    }

    public static unsafe std.tc* ConstIteratorPointer(std.RoiMap.const_iterator* iterator)
    {
        return (std.tc*)(*(int*)iterator + 12);
    }

    /// <summary>
    /// Iterators compare by node address alone, so two iterators are equal exactly when they name
    /// the same node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool NotEqualConst(std.RoiMap.const_iterator* left, std.RoiMap.const_iterator* right)
    {
        return *(int*)left != *(int*)right;
    }

    public static unsafe std.tc* IteratorValue(std.RoiMap.iterator* iterator)
    {
        return (std.tc*)(*(int*)iterator + 12);
    }

    /// <summary>
    /// RoiMap node layout: left child at 0, parent at 4, right child at 8, value from 12, color
    /// byte at 40 and nil marker byte at 41. This gives the 44-byte blocks that AllocateNodes
    /// requests.
    /// </summary>
    public static unsafe sbyte* NodeColor(std.RoiMapTree._Node* node)
    {
        return (sbyte*)((byte*)node + 40);
    }

    /// <summary>
    /// EraseSubtree stops at any node whose byte here is nonzero, so nil nodes need a nonzero
    /// marker and real nodes a zero one.
    /// </summary>
    public static unsafe sbyte* NodeIsNil(std.RoiMapTree._Node* node)
    {
        return (sbyte*)((byte*)node + 41);
    }

    public static unsafe int* NodeKey(std.RoiMapTree._Node* node)
    {
        return (int*)((byte*)node + 12);
    }

    public static unsafe std.RoiMapTree._Node** NodeLeft(std.RoiMapTree._Node* node)
    {
        return (std.RoiMapTree._Node**)node;
    }

    public static unsafe std.RoiMapTree._Node** NodeParent(std.RoiMapTree._Node* node)
    {
        return (std.RoiMapTree._Node**)((byte*)node + 4);
    }

    public static unsafe std.RoiMapTree._Node** NodeRight(std.RoiMapTree._Node* node)
    {
        return (std.RoiMapTree._Node**)((byte*)node + 8);
    }

    public static unsafe std.tc* NodeValue(std.RoiMapTree._Node* node)
    {
        return (std.tc*)((byte*)node + 12);
    }

    /// <summary>
    /// Writes nothing into result and ignores map; the caller gets back its own buffer. KeyComp
    /// behaves the same way.
    /// </summary>
    public static unsafe std.tk* GetAllocator(std.RoiMap* map, std.tk* result)
    {
        return result;
    }

    public static unsafe std.hk* KeyComp(std.RoiMap* map, std.hk* result)
    {
        return result;
    }

    /// <summary>
    /// Stores the node address returned by uwg for the given key into the iterator's single field.
    /// </summary>
    public static unsafe std.RoiMap.iterator* LowerBound(std.RoiMap* map, std.RoiMap.iterator* result, int* key)
    {
        *(int*)result = uwg(map, key);
        return result;
    }

    public static unsafe std.RoiMap.const_iterator* LowerBound(std.RoiMap* map, std.RoiMap.const_iterator* result, int* key)
    {
        *(int*)result = uwg(map, key);
        return result;
    }

    /// <summary>
    /// Returns the address of the header node's left slot (offset 0), not the node held there. Root
    /// and RightMost return the header's parent slot (offset 4) and right slot (offset 8).
    /// </summary>
    public static unsafe std.RoiMapTree._Node** LeftMost(std.RoiMap* map)
    {
        return (std.RoiMapTree._Node**)*(int*)((byte*)map + 4);
    }

    public static unsafe std.RoiMapTree._Node** LeftMostConst(std.RoiMap* map)
    {
        return (std.RoiMapTree._Node**)*(int*)((byte*)map + 4);
    }

    public static unsafe std.RoiMapTree._Node** RightMost(std.RoiMap* map)
    {
        return (std.RoiMapTree._Node**)(*(int*)((byte*)map + 4) + 8);
    }

    public static unsafe std.RoiMapTree._Node** Root(std.RoiMap* map)
    {
        return (std.RoiMapTree._Node**)(*(int*)((byte*)map + 4) + 4);
    }

    /// <summary>
    /// Like the other Init helpers in this file, it performs no initialization and returns its
    /// first argument.
    /// </summary>
    public static unsafe std.tq* InitTreeValue(std.tq* value, std.hk* comparer, std.tk* allocator)
    {
        return value;
    }

    /// <summary>
    /// The key is the first int of the stored value. That is why NodeKey and NodeValue both resolve
    /// to node offset 12.
    /// </summary>
    public static unsafe int* KeyOf(std.tc* value)
    {
        return (int*)value;
    }

    public static unsafe std.tk* InitAllocator(std.tk* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Plain int less-than; the comparer object is ignored, so the tree is ordered by ascending int
    /// key.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool KeyLess(std.hk* comparer, int* left, int* right)
    {
        return *left < *right;
    }

    /// <summary>
    /// count is ignored, and the whole block is released with one delete. DestroyNode below does
    /// nothing, so freeing memory happens only here.
    /// </summary>
    public static unsafe void DeallocateNode(std.tr* allocator, std.RoiMapTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    public static unsafe void DestroyNode(std.tr* allocator, std.RoiMapTree._Node* node)
    {
    }

    /// <summary>
    /// The node address becomes the iterator's whole state, held in its single 4-byte field.
    /// </summary>
    public static unsafe std.RoiMap.const_iterator* InitConstIterator(std.RoiMap.const_iterator* iterator, std.RoiMapTree._Node* node)
    {
        *(int*)iterator = (int)node;
        return iterator;
    }

    /// <summary>
    /// Advancing is delegated to uwl and retreating to uwk. The non-const Increment and Decrement
    /// cast to the const iterator and call the same functions, so both kinds move identically.
    /// </summary>
    public static unsafe std.RoiMap.const_iterator* IncrementConst(std.RoiMap.const_iterator* iterator)
    {
        uwl(iterator);
        return iterator;
    }

    public static unsafe std.RoiMap.const_iterator* DecrementConst(std.RoiMap.const_iterator* iterator)
    {
        uwk(iterator);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool EqualConst(std.RoiMap.const_iterator* left, std.RoiMap.const_iterator* right)
    {
        return *(int*)left == *(int*)right;
    }

    /// <summary>
    /// Returns the node address stored in the iterator. For the end iterator this is the header
    /// node.
    /// </summary>
    public static unsafe std.RoiMapTree._Node* ConstIteratorNode(std.RoiMap.const_iterator* iterator)
    {
        return (std.RoiMapTree._Node*)*(int*)iterator;
    }

    public static unsafe std.RoiMap.iterator* InitIterator(std.RoiMap.iterator* iterator, std.RoiMapTree._Node* node)
    {
        *(int*)iterator = (int)node;
        return iterator;
    }

    public static unsafe std.tc* IteratorPointer(std.RoiMap.iterator* iterator)
    {
        return (std.tc*)(*(int*)iterator + 12);
    }

    public static unsafe std.RoiMap.iterator* Increment(std.RoiMap.iterator* iterator)
    {
        uwl((std.RoiMap.const_iterator*)iterator);
        return iterator;
    }

    public static unsafe std.RoiMap.iterator* Decrement(std.RoiMap.iterator* iterator)
    {
        uwk((std.RoiMap.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// A vector keeps its first-element pointer at offset 4 and its end pointer at offset 8.
    /// VectorBegin and VectorEnd copy those words into the iterator.
    /// </summary>
    public static unsafe std.ek.const_iterator* VectorBegin(std.ek* vector, std.ek.const_iterator* result)
    {
        *(int*)result = *(int*)((byte*)vector + 4);
        return result;
    }

    public static unsafe std.ek.const_iterator* VectorEnd(std.ek* vector, std.ek.const_iterator* result)
    {
        *(int*)result = *(int*)((byte*)vector + 8);
        return result;
    }

    /// <summary>
    /// Tg tree node layout: links and key at the same offsets as RoiMap nodes, but color at 32 and
    /// nil marker at 33. This matches the 36-byte blocks from AllocateTgNodes.
    /// </summary>
    public static unsafe sbyte* TgNodeIsNil(std.tp._Node* node)
    {
        return (sbyte*)((byte*)node + 33);
    }

    public static unsafe int* TgNodeKey(std.tp._Node* node)
    {
        return (int*)((byte*)node + 12);
    }

    public static unsafe std.tp._Node** TgNodeLeft(std.tp._Node* node)
    {
        return (std.tp._Node**)node;
    }

    public static unsafe std.tp._Node** TgNodeRight(std.tp._Node* node)
    {
        return (std.tp._Node**)((byte*)node + 8);
    }

    public static unsafe std.tn* TgGetAllocator(std.to* map, std.tn* result)
    {
        return result;
    }

    public static unsafe std.hk* TgKeyComp(std.to* map, std.hk* result)
    {
        return result;
    }

    /// <summary>
    /// The tg map also keeps its header at offset 4. TgRoot, TgLeftMost and TgRightMost return that
    /// header's parent, left and right slots, just as the RoiMap versions do.
    /// </summary>
    public static unsafe std.tp._Node** TgRoot(std.to* map)
    {
        return (std.tp._Node**)(*(int*)((byte*)map + 4) + 4);
    }

    public static unsafe std.ts* InitTgTreeValue(std.ts* value, std.hk* comparer, std.tn* allocator)
    {
        return value;
    }

    public static unsafe int* TgKeyOf(std.tg* value)
    {
        return (int*)value;
    }

    public static unsafe std.tn* InitTgAllocator(std.tn* allocator)
    {
        return allocator;
    }

    public static unsafe std.to.iterator* InitTgIterator(std.to.iterator* iterator, std.tp._Node* node)
    {
        *(int*)iterator = (int)node;
        return iterator;
    }

    /// <summary>
    /// Casts to the const iterator and uses uxt, the same function IncrementTgConst calls.
    /// </summary>
    public static unsafe std.to.iterator* IncrementTg(std.to.iterator* iterator)
    {
        uxt((std.to.const_iterator*)iterator);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool TgEqualConst(std.to.const_iterator* left, std.to.const_iterator* right)
    {
        return *(int*)left == *(int*)right;
    }

    public static unsafe std.tp._Node* TgConstIteratorNode(std.to.const_iterator* iterator)
    {
        return (std.tp._Node*)*(int*)iterator;
    }

    /// <summary>
    /// A fixed limit that does not depend on map or its contents. It is the same value
    /// AllocatorMaxSize returns.
    /// </summary>
    public static unsafe uint MaxSize(std.RoiMap* map)
    {
        return 153391689u;
    }

    public static unsafe std.RoiMapTree._Node** RootConst(std.RoiMap* map)
    {
        return (std.RoiMapTree._Node**)(*(int*)((byte*)map + 4) + 4);
    }

    public static unsafe std.tt* InitTreeNodes(std.tt* nodes, std.hk* comparer, std.tk* allocator)
    {
        return nodes;
    }

    public static unsafe std.tk* InitAllocator(std.tk* allocator, std.tk* other)
    {
        return allocator;
    }

    /// <summary>
    /// Does nothing; node pointers need no teardown here. The other empty Destroy helpers below
    /// behave the same way.
    /// </summary>
    public static unsafe void DestroyNodePointer(std.tu* allocator, std.RoiMapTree._Node** pointer)
    {
    }

    public static unsafe sbyte* TgNodeColor(std.tp._Node* node)
    {
        return (sbyte*)((byte*)node + 32);
    }

    public static unsafe std.tp._Node** TgNodeParent(std.tp._Node* node)
    {
        return (std.tp._Node**)((byte*)node + 4);
    }

    public static unsafe std.tg* TgNodeValue(std.tp._Node* node)
    {
        return (std.tg*)((byte*)node + 12);
    }

    public static unsafe std.to.iterator* TgEnd(std.to* map, std.to.iterator* result)
    {
        *(int*)result = *(int*)((byte*)map + 4);
        return result;
    }

    public static unsafe uint TgSize(std.to* map)
    {
        return (uint)*(int*)((byte*)map + 8);
    }

    /// <summary>
    /// A fixed limit equal to TgAllocatorMaxSize, independent of the map.
    /// </summary>
    public static unsafe uint TgMaxSize(std.to* map)
    {
        return 214748364u;
    }

    public static unsafe std.tp._Node** TgLeftMost(std.to* map)
    {
        return (std.tp._Node**)*(int*)((byte*)map + 4);
    }

    public static unsafe std.tp._Node** TgRightMost(std.to* map)
    {
        return (std.tp._Node**)(*(int*)((byte*)map + 4) + 8);
    }

    public static unsafe std.tp._Node** TgRootConst(std.to* map)
    {
        return (std.tp._Node**)(*(int*)((byte*)map + 4) + 4);
    }

    public static unsafe std.tv* InitTgTreeNodes(std.tv* nodes, std.hk* comparer, std.tn* allocator)
    {
        return nodes;
    }

    public static unsafe std.tn* InitTgAllocator(std.tn* allocator, std.tn* other)
    {
        return allocator;
    }

    public static unsafe void DeallocateTgNode(std.tw* allocator, std.tp._Node* node, uint count)
    {
        delete((void*)node);
    }

    public static unsafe void DestroyTgNodePointer(std.tx* allocator, std.tp._Node** pointer)
    {
    }

    public static unsafe std.to.const_iterator* InitTgConstIterator(std.to.const_iterator* iterator, std.tp._Node* node)
    {
        *(int*)iterator = (int)node;
        return iterator;
    }

    public static unsafe std.to.const_iterator* IncrementTgConst(std.to.const_iterator* iterator)
    {
        uxt(iterator);
        return iterator;
    }

    /// <summary>
    /// Frees every node of a subtree. Each pass recurses into the right child, reads the left
    /// child, deletes the current node and continues with that left child, so only right links add
    /// recursion depth. The walk ends at a node whose nil byte (offset 41) is nonzero, and that
    /// node is not deleted. map is not read or updated, so the size at offset 8 and the header
    /// links keep their old values. Example: root A with children B and C. C's subtree is erased, A
    /// is deleted, then B's right side is erased, B is deleted, and B's nil left child ends the
    /// walk.
    /// </summary>
    public static unsafe void EraseSubtree(std.RoiMap* map, std.RoiMapTree._Node* rootNode)
    {
        std.RoiMapTree._Node* node = rootNode;
        while (*((sbyte*)node + 41) == 0)
        {
            EraseSubtree(map, (std.RoiMapTree._Node*)*(int*)((byte*)node + 8));
            node = (std.RoiMapTree._Node*)*(int*)node;
            // rootNode here is the node just processed. It is deleted only after both of its child
            // links have been read, since they cannot be read once its memory is freed.
            delete((void*)rootNode);
            rootNode = node;
        }
    }

    public static unsafe std.RoiMapTree* InitTree(std.RoiMapTree* tree, std.hk* comparer, std.tk* allocator)
    {
        return tree;
    }

    public static unsafe uint AllocatorMaxSize(std.tk* allocator)
    {
        return 153391689u;
    }

    /// <summary>
    /// Requests count times 44 bytes, one RoiMap node each; count 2 gives an 88-byte block.
    /// AllocateNodesRaw computes the same size and ignores its hint.
    /// </summary>
    public static unsafe std.RoiMapTree._Node* AllocateNodes(std.tr* allocator, uint count)
    {
        return (std.RoiMapTree._Node*)@new(count * 44u);
    }

    /// <summary>
    /// A null destination skips the write instead of failing. Otherwise the 4-byte node address in
    /// value is copied.
    /// </summary>
    public static unsafe void ConstructNodePointer(std.tu* allocator, std.RoiMapTree._Node** pointer, std.RoiMapTree._Node** value)
    {
        if (pointer != null)
        {
            *(int*)pointer = *(int*)value;
        }
    }

    /// <summary>
    /// Same walk as EraseSubtree for the tg tree: recurse right, step left, delete, and stop at a
    /// node whose nil byte at offset 33 is nonzero.
    /// </summary>
    public static unsafe void EraseTgSubtree(std.to* map, std.tp._Node* rootNode)
    {
        std.tp._Node* node = rootNode;
        while (*((sbyte*)node + 33) == 0)
        {
            EraseTgSubtree(map, (std.tp._Node*)*(int*)((byte*)node + 8));
            node = (std.tp._Node*)*(int*)node;
            delete((void*)rootNode);
            rootNode = node;
        }
    }

    public static unsafe std.tp* InitTgTree(std.tp* tree, std.hk* comparer, std.tn* allocator)
    {
        return tree;
    }

    public static unsafe uint TgAllocatorMaxSize(std.tn* allocator)
    {
        return 214748364u;
    }

    /// <summary>
    /// Requests count times 36 bytes, one tg node each; count 2 gives a 72-byte block.
    /// </summary>
    public static unsafe std.tp._Node* AllocateTgNodes(std.tw* allocator, uint count)
    {
        return (std.tp._Node*)@new(count * 36u);
    }

    public static unsafe void ConstructTgNodePointer(std.tx* allocator, std.tp._Node** pointer, std.tp._Node** value)
    {
        if (pointer != null)
        {
            *(int*)pointer = *(int*)value;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool TgNotEqualConst(std.to.const_iterator* left, std.to.const_iterator* right)
    {
        return *(int*)left != *(int*)right;
    }

    /// <summary>
    /// The comparer arrives by value and is discarded; traits is returned unchanged.
    /// </summary>
    public static unsafe std.ty* InitTreeTraits(std.ty* traits, std.hk comparer)
    {
        return traits;
    }

    public static unsafe std.tz* InitTgTreeTraits(std.tz* traits, std.hk comparer)
    {
        return traits;
    }

    public static unsafe void DestroyTgNode(std.tw* allocator, std.tp._Node* node)
    {
    }

    public static unsafe std.to.iterator* DecrementTg(std.to.iterator* iterator)
    {
        uya((std.to.const_iterator*)iterator);
        return iterator;
    }

    public static unsafe std.to.const_iterator* DecrementTgConst(std.to.const_iterator* iterator)
    {
        uya(iterator);
        return iterator;
    }

    /// <summary>
    /// te values compare by their first 4-byte word only. TeEqual and TeEqualMember use the same
    /// word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool TeNotEqual(std.te* left, std.te* right)
    {
        return *(int*)left != *(int*)right;
    }

    /// <summary>
    /// Truncates each of the two floats toward zero, as C# float-to-int casts do; (2.9, -2.9)
    /// becomes (2, -2). ConvertFloatToInt does the same without returning the vector.
    /// </summary>
    public static unsafe ca* InitIntVectorFromFloat(ca* vector, cb* source)
    {
        for (int i = 0; i < 2; i++)
        {
            ((int*)vector)[i] = (int)((float*)source)[i];
        }
        return vector;
    }

    /// <summary>
    /// Reinterprets the vector itself as the allocator argument and forwards the element range to
    /// UninitializedCopy.
    /// </summary>
    public static unsafe int* VectorUninitializedCopy(std.ek* vector, std.ek.const_iterator first, std.ek.const_iterator last, int* destination)
    {
        return UninitializedCopy(first, last, destination, (std.et*)vector);
    }

    public static unsafe void DestroyTreeNode(std.RoiMapTree._Node* node)
    {
    }

    public static unsafe std.tu* InitNodePointerAllocator(std.tu* allocator, std.tk* other)
    {
        return allocator;
    }

    public static unsafe void DestroyTreeNodePointer(std.RoiMapTree._Node** pointer)
    {
    }

    public static unsafe std.tx* InitTgNodePointerAllocator(std.tx* allocator, std.tn* other)
    {
        return allocator;
    }

    public static unsafe void DestroyTgTreeNodePointer(std.tp._Node** pointer)
    {
    }

    public static unsafe std.tr* InitNodeAllocator(std.tr* allocator, std.tk* other)
    {
        return allocator;
    }

    public static unsafe std.RoiMapTree._Node* AllocateNodesRaw(uint count, std.RoiMapTree._Node* hint)
    {
        return (std.RoiMapTree._Node*)@new(count * 44u);
    }

    public static unsafe void ConstructNodePointerRaw(std.RoiMapTree._Node** pointer, std.RoiMapTree._Node** value)
    {
        if (pointer != null)
        {
            *(int*)pointer = *(int*)value;
        }
    }

    public static unsafe std.tw* InitTgNodeAllocator(std.tw* allocator, std.tn* other)
    {
        return allocator;
    }

    public static unsafe std.tp._Node* AllocateTgNodesRaw(uint count, std.tp._Node* hint)
    {
        return (std.tp._Node*)@new(count * 36u);
    }

    public static unsafe void ConstructTgNodePointerRaw(std.tp._Node** pointer, std.tp._Node** value)
    {
        if (pointer != null)
        {
            *(int*)pointer = *(int*)value;
        }
    }

    public static unsafe void DestroyTgTreeNode(std.tp._Node* node)
    {
    }

    /// <summary>
    /// Integer rectangle layout: minimum corner at 0 and maximum corner at 8, each a ca of two
    /// ints. FloatRectMin and FloatRectMax use the same offsets for the float rectangle cf.
    /// </summary>
    public static unsafe ca* RectMin(cg* rect)
    {
        return (ca*)rect;
    }

    public static unsafe ca* RectMax(cg* rect)
    {
        return (ca*)((byte*)rect + 8);
    }

    public static unsafe cf* InitFloatRect(cf* rect)
    {
        return rect;
    }

    /// <summary>
    /// Writes value into both ints; FillIntVector with 0 yields (0, 0).
    /// </summary>
    public static unsafe ca* FillIntVector(ca* vector, int value)
    {
        for (int i = 0; i < 2; i++)
        {
            ((int*)vector)[i] = value;
        }
        return vector;
    }

    /// <summary>
    /// The first result word has bit i set when min[i] &lt;= point[i], and the second when max[i]
    /// &gt;= point[i]. Example: min (0,0), max (10,5), point (3,7) gives 3 and 1, because y fails
    /// the max check. Only when both words equal 3 does the point lie inside or on the rectangle.
    /// </summary>
    public static unsafe std.uc* ContainmentMasks(std.uc* result, cf* rect, cb* point, std.ua* lessEqual, std.ub* greaterEqual)
    {
        uint maxMask = GreaterEqualMask((cb*)((byte*)rect + 8), point, greaterEqual);
        *(int*)result = (int)LessEqualMask((cb*)rect, point, lessEqual);
        *(int*)((byte*)result + 4) = (int)maxMask;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool TeEqual(std.te* left, std.te* right)
    {
        return *(int*)left == *(int*)right;
    }

    public static unsafe void ConvertFloatToInt(cb* src, ca* dst)
    {
        for (int i = 0; i < 2; i++)
        {
            ((int*)dst)[i] = (int)((float*)src)[i];
        }
    }

    /// <summary>
    /// Passes a default _Nonscalar_ptr_iterator_tag to vbt, the same tag PtrCategory returns.
    /// </summary>
    public static unsafe int* UninitializedCopy(std.ek.const_iterator first, std.ek.const_iterator last, int* destination, std.et* allocator)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return vbt(first, last, destination, allocator, category);
    }

    public static unsafe cb* FloatRectMin(cf* rect)
    {
        return (cb*)rect;
    }

    public static unsafe cb* FloatRectMax(cf* rect)
    {
        return (cb*)((byte*)rect + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool TeEqualMember(std.te* left, std.te* right)
    {
        return *(int*)left == *(int*)right;
    }

    /// <summary>
    /// These arithmetic helpers ignore their op object and work on the values pointed to. In an
    /// unchecked context, int results wrap on overflow.
    /// </summary>
    public static unsafe float AddFloats(std.ud* op, float* left, float* right)
    {
        return *left + *right;
    }

    public static unsafe float DivideFloats(std.dy* op, float* left, float* right)
    {
        // Float division never throws. A zero divisor gives an infinity or NaN, e.g. 1/0 is
        // positive infinity and 0/0 is NaN.
        return *left / *right;
    }

    /// <summary>
    /// On a tie y is returned, which has the same value. Example: x=4, y=9 gives 4.
    /// </summary>
    public static unsafe int MinInt(ue* op, int* x, int* y)
    {
        return *x < *y ? *x : *y;
    }

    public static unsafe float SubtractFloats(std.uf* op, float* left, float* right)
    {
        return *left - *right;
    }

    /// <summary>
    /// Bit i of the mask is set when left[i] &lt;= right[i]. Example: left (1,5), right (3,4) sets
    /// bit 0 only, giving 1. A NaN in either operand leaves that bit clear.
    /// </summary>
    public static unsafe uint LessEqualMask(cb* left, cb* right, std.ua* op)
    {
        uint mask = 0u;
        for (int i = 0; i < 2; i++)
        {
            if (((float*)left)[i] <= ((float*)right)[i])
            {
                mask |= 1u << i;
            }
        }
        return mask;
    }

    /// <summary>
    /// Mirror of LessEqualMask using &gt;=. Example: left (1,5), right (3,4) sets bit 1 only,
    /// giving 2.
    /// </summary>
    public static unsafe uint GreaterEqualMask(cb* left, cb* right, std.ub* op)
    {
        uint mask = 0u;
        for (int i = 0; i < 2; i++)
        {
            if (((float*)left)[i] >= ((float*)right)[i])
            {
                mask |= 1u << i;
            }
        }
        return mask;
    }

    /// <summary>
    /// Packs two masks into consecutive 4-byte words, first at 0 and second at 4, the same layout
    /// ContainmentMasks writes.
    /// </summary>
    public static unsafe std.uc* InitMaskPair(std.uc* pair, uint first, uint second)
    {
        *(int*)pair = (int)first;
        *(int*)((byte*)pair + 4) = (int)second;
        return pair;
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag PtrCategory(std.ek.const_iterator* first, int** destination)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe void ConstructInt(std.et* allocator, int* pointer, int* value)
    {
        if (pointer != null)
        {
            *pointer = *value;
        }
    }

    public static unsafe void DestroyInt(std.et* allocator, int* pointer)
    {
    }

    /// <summary>
    /// Advances the raw address by 4 bytes, which is one int element.
    /// </summary>
    public static unsafe std.ek.const_iterator* IncrementVectorIterator(std.ek.const_iterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool LessEqual(std.ua* op, float* left, float* right)
    {
        return *left <= *right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool GreaterEqual(std.ub* op, float* left, float* right)
    {
        return *left >= *right;
    }

    public static unsafe std.uc* InitMaskPairFromRefs(std.uc* pair, uint* first, uint* second)
    {
        *(int*)pair = *(int*)first;
        *(int*)((byte*)pair + 4) = *(int*)second;
        return pair;
    }

    /// <summary>
    /// Integer division truncates toward zero, so -7 / 2 gives -3. A zero right operand throws
    /// DivideByZeroException.
    /// </summary>
    public static unsafe int DivideInts(std.ug* op, int* left, int* right)
    {
        return *left / *right;
    }

    public static unsafe int SubtractInts(std.uh* op, int* left, int* right)
    {
        return *left - *right;
    }

    public static unsafe int AddInts(std.ui* op, int* left, int* right)
    {
        return *left + *right;
    }

    public static unsafe int MaxInt(uj* op, int* x, int* y)
    {
        return *x > *y ? *x : *y;
    }

    /// <summary>
    /// When the comparison is false, including any NaN operand, y is returned. MinFloat(NaN, 1)
    /// gives 1, but MinFloat(1, NaN) gives NaN. MaxFloat behaves the same way.
    /// </summary>
    public static unsafe float MinFloat(uk* op, float* x, float* y)
    {
        return *x < *y ? *x : *y;
    }

    /// <summary>
    /// Returns null whatever type is asked for. The six overloads below do the same for their
    /// counter types.
    /// </summary>
    public static unsafe void* GetDeleter(boost.detail.ul* counter, type_info* type)
    {
        return null;
    }

    public static unsafe void* GetDeleter(boost.detail.um* counter, type_info* type)
    {
        return null;
    }

    public static unsafe void* GetDeleter(boost.detail.un* counter, type_info* type)
    {
        return null;
    }

    public static unsafe void* GetDeleter(boost.detail.uo* counter, type_info* type)
    {
        return null;
    }

    public static unsafe void* GetDeleter(boost.detail.up* counter, type_info* type)
    {
        return null;
    }

    public static unsafe void* GetDeleter(boost.detail.uq* counter, type_info* type)
    {
        return null;
    }

    public static unsafe void* GetDeleter(boost.detail.us* counter, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// Same null-tolerant copy as ConstructInt, without the allocator argument.
    /// </summary>
    public static unsafe void ConstructIntRaw(int* pointer, int* value)
    {
        if (pointer != null)
        {
            *pointer = *value;
        }
    }

    public static unsafe void DestroyIntRaw(int* pointer)
    {
    }

    public static unsafe float MaxFloat(ur* op, float* x, float* y)
    {
        return *x > *y ? *x : *y;
    }

    /// <summary>
    /// The picture box root is stored at offset 24 of the controller. GcRootConstruct copies it
    /// into result, which is returned.
    /// </summary>
    public static unsafe PictureBoxRoot* GetPictureBoxRoot(SizeFixer.WNavigatorController* controller, PictureBoxRoot* result)
    {
        GcRootConstruct(result, (PictureBoxRoot*)((byte*)controller + 24));
        return result;
    }

    public static unsafe Image GetImage(ImageRoot* root)
    {
        // The GC handle is stored as a 4-byte int at the root. GCHandle.FromIntPtr throws
        // InvalidOperationException for a zero handle, and the cast throws InvalidCastException if
        // the target is not an Image. GetImageConst and GetPictureBox resolve their handles the
        // same way.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
        return (Image)handle.Target;
    }

    public static unsafe Image GetImageConst(ImageRoot* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
        return (Image)handle.Target;
    }

    public static unsafe PictureBox GetPictureBox(PictureBoxRoot* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
        return (PictureBox)handle.Target;
    }

    /// <summary>
    /// The message list is embedded at offset 4 of the queue. Its address is returned, not a copy.
    /// </summary>
    public static unsafe std.uu* GetMessageList(XMessageQueue* queue)
    {
        return (std.uu*)((byte*)queue + 4);
    }

    /// <summary>
    /// A shared pointer is two words: the object pointer at 0 and the counter pointer at 4. Both
    /// are copied, and apno is called only when the counter is non-null, so copying an empty shared
    /// pointer touches no counter. Each such copy is later undone by apnx in ReleaseSharedCount or
    /// DestroyListNodeValue.
    /// </summary>
    public static unsafe boost.fp* CopySharedPtr(boost.fp* target, boost.fp* source)
    {
        *(int*)target = *(int*)source;
        int counter = *(int*)((byte*)source + 4);
        *(int*)((byte*)target + 4) = counter;
        if (counter != 0)
        {
            apno((boost.detail.sp_counted_base*)counter);
        }
        return target;
    }

    /// <summary>
    /// As with the maps, the list's end iterator is the header node whose address is stored at
    /// offset 4.
    /// </summary>
    public static unsafe std.uu.iterator* ListEnd(std.uu* list, std.uu.iterator* result)
    {
        *(int*)result = *(int*)((byte*)list + 4);
        return result;
    }

    /// <summary>
    /// List node layout: next at 0, prev at 4 and the shared-pointer value at 8 (object at 8,
    /// counter at 12). This gives the 16-byte blocks from AllocateListNodes.
    /// </summary>
    public static unsafe boost.fp* ListIteratorValue(std.uu.iterator* iterator)
    {
        return (boost.fp*)(*(int*)iterator + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ListEqualConst(std.uu.const_iterator* left, std.uu.const_iterator* right)
    {
        return *(int*)left == *(int*)right;
    }

    public static unsafe std.uv._Node** ListNodeNext(std.uv._Node* node)
    {
        return (std.uv._Node**)node;
    }

    public static unsafe std.uu.iterator* InitListIterator(std.uu.iterator* iterator, std.uv._Node* node)
    {
        *(int*)iterator = (int)node;
        return iterator;
    }

    public static unsafe boost.fp* ListConstIteratorValue(std.uu.const_iterator* iterator)
    {
        return (boost.fp*)(*(int*)iterator + 8);
    }

    public static unsafe std.uv._Node** ListNodePrev(std.uv._Node* node)
    {
        return (std.uv._Node**)((byte*)node + 4);
    }

    public static unsafe boost.fp* ListNodeValue(std.uv._Node* node)
    {
        return (boost.fp*)((byte*)node + 8);
    }

    /// <summary>
    /// count is ignored and the memory is freed without releasing the value. DestroyListNode does
    /// the opposite, and DeleteListNode can do both.
    /// </summary>
    public static unsafe void DeallocateListNode(std.uw* allocator, std.uv._Node* node, uint count)
    {
        delete((void*)node);
    }

    public static unsafe void DestroyListNode(std.uw* allocator, std.uv._Node* node)
    {
        DestroyListNodeValue(node);
    }

    public static unsafe std.uu.const_iterator* InitListConstIterator(std.uu.const_iterator* iterator, std.uv._Node* node)
    {
        *(int*)iterator = (int)node;
        return iterator;
    }

    public static unsafe std.uv._Node* ListConstIteratorNode(std.uu.const_iterator* iterator)
    {
        return (std.uv._Node*)*(int*)iterator;
    }

    /// <summary>
    /// A fixed limit equal to ListAllocatorMaxSize, independent of the list.
    /// </summary>
    public static unsafe uint ListMaxSize(std.uu* list)
    {
        return 536870911u;
    }

    public static unsafe std.uv._Node* AllocateListNodes(std.uw* allocator, uint count)
    {
        return (std.uv._Node*)@new(count * 16u);
    }

    /// <summary>
    /// Links next and prev, then copies the shared pointer exactly as CopySharedPtr does. The node
    /// therefore holds its own counted reference, later released through DestroyListNodeValue.
    /// </summary>
    public static unsafe std.uv._Node* InitListNode(std.uv._Node* node, std.uv._Node* next, std.uv._Node* prev, boost.fp* value)
    {
        *(int*)node = (int)next;
        *(int*)((byte*)node + 4) = (int)prev;
        byte* stored = (byte*)node + 8;
        *(int*)stored = *(int*)value;
        int counter = *(int*)((byte*)value + 4);
        *(int*)(stored + 4) = counter;
        if (counter != 0)
        {
            apno((boost.detail.sp_counted_base*)counter);
        }
        return node;
    }

    public static unsafe uint ListAllocatorMaxSize(std.ux* allocator)
    {
        return 536870911u;
    }

    public static unsafe void DestroyListNodeRaw(std.uv._Node* node)
    {
        DestroyListNodeValue(node);
    }

    public static unsafe std.uv._Node* AllocateListNodesRaw(uint count, std.uv._Node* hint)
    {
        return (std.uv._Node*)@new(count * 16u);
    }

    /// <summary>
    /// Always releases the value. The block is freed only when bit 0 of flags is set: flags 1
    /// releases and frees, flags 0 only releases. The node address is returned in both cases.
    /// </summary>
    public static unsafe void* DeleteListNode(std.uv._Node* node, uint flags)
    {
        DestroyListNodeValue(node);
        if ((flags & 1u) != 0u)
        {
            delete((void*)node);
        }
        return (void*)node;
    }

    public static unsafe void DestroyListNodeValue(std.uv._Node* node)
    {
        // The counter pointer at node offset 12 is the second word of the shared-pointer value at
        // offset 8. A null counter means there is nothing to release.
        int counter = *(int*)((byte*)node + 12);
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe int GetActiveRoiId(XROIsModel* model)
    {
        // The active ROI id is the int at offset 20 of the model.
        return *(int*)((byte*)model + 20);
    }

    /// <summary>
    /// Forwards the model, handle and previous handler unchanged to utc.
    /// </summary>
    public static unsafe void HandleMessage(XROIsModel* model, int* handle, XMessageHandler* originalHandler)
    {
        utc(model, handle, originalHandler);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IsButtonPressed(XMouseStatus* status)
    {
        // The button state is the byte at offset 8; any nonzero value counts as pressed.
        return *((byte*)status + 8) != 0;
    }

    public static unsafe void ReleaseSharedCount(boost.cj* sharedCount)
    {
        // Calls apnx on the counter at offset 4 when it is non-null. Neither word is cleared
        // afterwards, so each shared count should be released exactly once.
        int counter = *(int*)((byte*)sharedCount + 4);
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe int GetInitiatingRoiId(SizeFixer.XNavigatorController.XMouseMovementCapturerThatRemembersAnInitiatingROI* capturer)
    {
        // The initiating ROI id is the int at offset 24 of the capturer.
        return *(int*)((byte*)capturer + 24);
    }
}

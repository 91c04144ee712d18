/*
 * Low-level helpers that read and write raw 32-bit layouts at fixed byte offsets. They cover two
 * binary-tree containers, one with 16-byte nodes keyed by a single byte and one with 24-byte nodes
 * holding a type_info pointer and an int, plus a vector of 28-byte string records with copy
 * assignment, swap and clear. Range, iterator and splitting objects get their size, dereference
 * and comparison by forwarding to other members of Module. Node constructors clear a flag byte,
 * and teardown walks links until it reaches a node whose flag is set, so every leaf link must end
 * at such a flagged node. The offsets used here must agree with those used by the allocation,
 * construction and traversal members.
 */
using static Module;

internal unsafe partial class Module
{
    /// <summary>
    /// Copies the pointer stored at offset 4 of the tree into the iterator; the other members in
    /// this file treat that pointer as the head node, so the result marks the end of a traversal.
    /// </summary>
    public static std.cjw.iterator* apeh(std.cjw* a, std.cjw.iterator* b)
    {
        *(int*)(b) = *(int*)(((byte*)a + 4));
        return b;
    }
    /// <summary>
    /// Frees a node obtained from apfy; the count is ignored because delete needs no size.
    /// </summary>
    public static void apej(std.cjy* a, std.cjx._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }
    /// <summary>
    /// Empty body: the slot holds only a pointer, so nothing needs destroying.
    /// </summary>
    public static void apek(std.cjz* a, std.cjx._Node** _Ptr)
    {
    }
    /// <summary>
    /// Reinterprets the head pointer itself as a link slot, so writing through the result changes
    /// the head's link at offset 0.
    /// </summary>
    public static std.cjx._Node** apem(std.cjw* a)
    {
        return (std.cjx._Node**)(*(int*)(((byte*)a + 4)));
    }
    /// <summary>
    /// The iterator's only field is the node address, written into its first 4 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cjw.iterator* apen(std.cjw.iterator* a, std.cjx._Node* _Pnode)
    {
        *(int*)(a) = (int)_Pnode;
        return a;
    }
    /// <summary>
    /// Two iterators are equal only when they hold the same node address; no node contents are
    /// read.
    /// </summary>
    public static bool apep(std.cjw.const_iterator* a, std.cjw.const_iterator* _Right)
    {
        return *(int*)(a) == *(int*)(_Right);
    }
    public static bool apeq(std.cjw.const_iterator* a, std.cjw.const_iterator* _Right)
    {
        return *(int*)(a) != *(int*)(_Right);
    }
    /// <summary>
    /// Byte 13 holds the value apgb stores from _Carg.
    /// </summary>
    public static sbyte* aper(std.cjx._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 13);
    }
    /// <summary>
    /// Byte 14 is the flag that apgb clears and apet tests; a nonzero value stops the teardown walk
    /// at that node.
    /// </summary>
    public static sbyte* apes(std.cjx._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 14);
    }
    /// <summary>
    /// Frees every node below _Rootnode by recursing into the link at offset 8 and looping along
    /// the link at offset 0. Trace for a root with two leaf children: the recursion frees the right
    /// leaf, the loop then frees the root and moves to the left leaf, frees it, and stops at the
    /// flagged node reached through that leaf's link.
    /// </summary>
    public static void apet(std.cjw* a, std.cjx._Node* _Rootnode)
    {
        var _Node = _Rootnode;
        // A subtree that is only the flagged node frees nothing.
        if (*((byte*)_Rootnode + 14) == 0)
        {
            do {
                apet(a, *(std.cjx._Node**)((byte*)_Node + 8));
                // The link at offset 0 must be read before delete, because the node's memory is
                // released on the next line.
                _Node = *(std.cjx._Node**)(_Node);
                delete(_Rootnode);
                _Rootnode = _Node;
            } while (*((byte*)_Node + 14) == 0);
        }
    }
    /// <summary>
    /// Address of the head's link at offset 8.
    /// </summary>
    public static std.cjx._Node** apex(std.cjw* a)
    {
        return (std.cjx._Node**)(*(int*)(((byte*)a + 4)) + 8);
    }
    /// <summary>
    /// Address of the head's link at offset 4; aqdt returns the same address.
    /// </summary>
    public static std.cjx._Node** apey(std.cjw* a)
    {
        return (std.cjx._Node**)(*(int*)(((byte*)a + 4)) + 4);
    }
    /// <summary>
    /// Empty body: storage is released only by apej, not here.
    /// </summary>
    public static void apfa(std.cjy* a, std.cjx._Node* _Ptr)
    {
    }
    /// <summary>
    /// Applies apfe to the iterator's storage in place and returns the same pointer, so calls can
    /// be chained.
    /// </summary>
    public static std.cjw.iterator* apeo(std.cjw.iterator* a)
    {
        apfe((std.cjw.const_iterator*)(a));
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cjw.const_iterator* apfb(std.cjw.const_iterator* a, std.cjx._Node* _Pnode)
    {
        *(int*)(a) = (int)_Pnode;
        return a;
    }
    /// <summary>
    /// Returns the node address the iterator holds.
    /// </summary>
    public static std.cjx._Node* apfc(std.cjw.const_iterator* a)
    {
        return *(std.cjx._Node**)(a);
    }
    public static std.cjw.const_iterator* apfd(std.cjw.const_iterator* a)
    {
        apfe(a);
        return a;
    }
    /// <summary>
    /// Returns the address of s's terminating zero; for "abc" at address p the result is p + 3.
    /// </summary>
    public static sbyte* apff(sbyte* s)
    {
        return (sbyte*)((int)strlen(s) + s);
    }
    public static void apfi(std.cjx._Node** _Ptr)
    {
    }
    public static void apfj(std.cjx._Node* _Ptr)
    {
    }
    /// <summary>
    /// Copy-assigns b into a through apfn, viewing both as trees, and returns a for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.algorithm.detail.cjt* apfk(boost.algorithm.detail.cjt* a, boost.algorithm.detail.cjt* b)
    {
        apfn((std.cjw*)(a), (std.cjw*)(b));
        return a;
    }
    /// <summary>
    /// Tears the object down through apdw by way of its std.cjv view.
    /// </summary>
    public static void apfl(boost.algorithm.detail.cka* a)
    {
        apdw((std.cjv*)(a));
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cjv* apfm(std.cjv* a, std.cjv* b)
    {
        apfn((std.cjw*)(a), (std.cjw*)(b));
        return a;
    }
    /// <summary>
    /// Returns b unchanged; neither argument is read. apfp does the same.
    /// </summary>
    public static std.ad* apfo(std.cjw* a, std.ad* b)
    {
        return b;
    }
    public static std.ckb* apfp(std.cjw* a, std.ckb* b)
    {
        return b;
    }
    /// <summary>
    /// Constructor-shaped members like this one write nothing to a and only return it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.ckc* apfs(std.ckc* a, std.ckb* _Parg, std.ad* _Al)
    {
        return a;
    }
    /// <summary>
    /// The element count is the 32-bit field at offset 8 of the tree.
    /// </summary>
    public static uint apft(std.cjw* a)
    {
        return (uint)(*(int*)(((byte*)a + 8)));
    }
    public static std.cjx._Node** aqdt(std.cjw* a)
    {
        return (std.cjx._Node**)(*(int*)(((byte*)a + 4)) + 4);
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.ckd* apfv(std.ckd* a, std.ckb* _Parg, std.ad* _Al)
    {
        return a;
    }
    /// <summary>
    /// Byte 12 holds the node's one-byte value; aphn returns the same address.
    /// </summary>
    public static sbyte* apfw(std.cjx._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 12);
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cjx* apfx(std.cjx* a, std.ckb* _Parg, std.ad* _Al)
    {
        return a;
    }
    /// <summary>
    /// Allocates raw storage for _Count nodes of 16 bytes each, matching the layout apgb fills
    /// (links at 0 to 11 and bytes at 12 to 14); a count of 1 gives 16 bytes.
    /// </summary>
    public static std.cjx._Node* apfy(std.cjy* a, uint _Count)
    {
        return (std.cjx._Node*)(@new(_Count * 16));
    }
    /// <summary>
    /// Stores the pointer *_Val into the slot only when the slot address is non-null; a null slot
    /// is skipped.
    /// </summary>
    public static void apfz(std.cjz* a, std.cjx._Node** _Ptr, std.cjx._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)(_Ptr) = *(int*)(_Val);
        }
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cke* apga(std.cke* a, std.ckb _Parg)
    {
        return a;
    }
    /// <summary>
    /// Fills raw node storage: links at offsets 0, 4 and 8, one byte copied from _Val at 12, _Carg
    /// at 13, and flag 14 cleared so apet treats the node as one to free.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cjx._Node* apgb(std.cjx._Node* a, std.cjx._Node* _Larg, std.cjx._Node* _Parg, std.cjx._Node* _Rarg, sbyte* _Val, sbyte _Carg)
    {
        *(int*)(a) = (int)_Larg;
        *(int*)(((byte*)a + 4)) = (int)_Parg;
        *(int*)(((byte*)a + 8)) = (int)_Rarg;
        *((sbyte*)a + 12) = *(_Val);
        *((sbyte*)a + 13) = _Carg;
        *((byte*)a + 14) = 0;
        return a;
    }
    /// <summary>
    /// Treats the zero-terminated text at Range as the half-open range [Range, Range + strlen) and
    /// passes both ends to aphd; an empty string gives an empty range.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.algorithm.detail.cjt* apgc(boost.algorithm.detail.cjt* a, aq* Range)
    {
        var end = (sbyte*)((int)strlen((sbyte*)(Range)) + (sbyte*)(Range));
        aphd((std.cjv*)(a), (sbyte*)(Range), end);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cjz* apgf(std.cjz* a, std.ad* __unnamed000)
    {
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cjy* apgg(std.cjy* a, std.ad* __unnamed000)
    {
        return a;
    }
    /// <summary>
    /// Same 16-bytes-per-node allocation as apfy, without an allocator object.
    /// </summary>
    public static std.cjx._Node* apgh(uint _Count, std.cjx._Node* __unnamed001)
    {
        return (std.cjx._Node*)(@new(_Count * 16));
    }
    public static void apgi(std.cjx._Node** _Ptr, std.cjx._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)(_Ptr) = *(int*)(_Val);
        }
    }
    /// <summary>
    /// Tears down through apgn on the boost.ckj view.
    /// </summary>
    public static void apgl(boost.cki* a)
    {
        apgn((boost.ckj*)(a));
    }
    /// <summary>
    /// Copies through apgr, viewing both objects as boost.algorithm.ckg.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.cki* apgm(boost.cki* a, boost.cki* b)
    {
        apgr((boost.algorithm.ckg*)(a), (boost.algorithm.ckg*)(b));
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.ckj* apgo(boost.ckj* a, boost.ckj* b)
    {
        apgr((boost.algorithm.ckg*)(a), (boost.algorithm.ckg*)(b));
        return a;
    }
    /// <summary>
    /// Swaps the three storage pointers at offsets 4, 8 and 12 (which apgt uses as first, last and
    /// end of storage) between a and _Right. No element is copied or freed, so each buffer's
    /// ownership moves with its pointers.
    /// </summary>
    public static void apgp(std.StringVector* a, std.StringVector* _Right)
    {
        std.z* _Tmem;
        std.z* _Myend;
        std.z* _Mylast;
        _Tmem = (std.z*)(*(int*)(((byte*)a + 4)));
        *(int*)(((byte*)a + 4)) = *(int*)(((byte*)_Right + 4));
        *(int*)(((byte*)_Right + 4)) = (int)_Tmem;
        _Mylast = (std.z*)(*(int*)(((byte*)a + 8)));
        *(int*)(((byte*)a + 8)) = *(int*)(((byte*)_Right + 8));
        *(int*)(((byte*)_Right + 8)) = (int)_Mylast;
        _Myend = (std.z*)(*(int*)(((byte*)a + 12)));
        *(int*)(((byte*)a + 12)) = *(int*)(((byte*)_Right + 12));
        *(int*)(((byte*)_Right + 12)) = (int)_Myend;
    }
    /// <summary>
    /// Copy-assigns _Right's 28-byte elements into a. It reuses a's live elements, its spare
    /// capacity or a new buffer, depending on how the incoming count compares with a's size and
    /// capacity.
    /// </summary>
    public static std.StringVector* apgt(std.StringVector* a, std.StringVector* _Right)
    {
        // Self-assignment changes nothing.
        if (a != _Right)
        {
            var _Rightfirst = (std.z*)(*(int*)(((byte*)_Right + 4)));
            // Count is the byte distance from first to last divided by 28; for example, 84 bytes
            // gives 3. A null first pointer means zero.
            int _Count = _Rightfirst == null ? 0 : ((*(int*)(((byte*)_Right + 8))) - (int)_Rightfirst) / 28;
            if (_Count == 0)
            {
                apgx(a);
            }
            else
            {
                var _Myfirst = (std.z*)(*(int*)(((byte*)a + 4)));
                int _Size = _Myfirst == null ? 0 : ((*(int*)(((byte*)a + 8))) - (int)_Myfirst) / 28;
                // Enough live elements: aaid assigns over the first _Count, suc destroys from the
                // returned end to the old last, and last moves back. For size 5 and count 3, three
                // are assigned, two destroyed, and last becomes first + 84.
                if ((uint)_Count <= (uint)_Size)
                {
                    var _Ptr = aaid(_Rightfirst, (std.z*)(*(int*)(((byte*)_Right + 8))), _Myfirst, default(std._Nonscalar_ptr_iterator_tag));
                    suc(_Ptr, (std.z*)(*(int*)(((byte*)a + 8))), (std.iy*)(a), default(std._Nonscalar_ptr_iterator_tag));
                    *(int*)(((byte*)a + 8)) = _Count * 28 + *(int*)(((byte*)a + 4));
                }
                else
                {
                    int _Mycap = _Myfirst == null ? 0 : ((*(int*)(((byte*)a + 12))) - (int)_Myfirst) / 28;
                    // Fits the capacity: aaid assigns over the siw(a) live elements, then wuo
                    // constructs the rest from _Mid into the space after last, and its returned
                    // end becomes the new last. For size 2, capacity 4 and count 3, two are
                    // assigned and one is constructed.
                    if ((uint)_Count <= (uint)_Mycap)
                    {
                        var _Mid = (std.z*)((byte*)_Rightfirst + siw(a) * 28);
                        aaid(_Rightfirst, _Mid, _Myfirst, default(std._Nonscalar_ptr_iterator_tag));
                        *(int*)(((byte*)a + 8)) = (int)wuo(_Mid, (std.z*)(*(int*)(((byte*)_Right + 8))), (std.z*)(*(int*)(((byte*)a + 8))), (std.iy*)(a), default(std._Nonscalar_ptr_iterator_tag));
                    }
                    else
                    {
                        // Too large: the old elements are destroyed and the buffer freed, then wrt
                        // requests room for siw(_Right) elements, and elements are constructed
                        // only when it returns true.
                        if (_Myfirst != null)
                        {
                            suc(_Myfirst, (std.z*)(*(int*)(((byte*)a + 8))), (std.iy*)(a), default(std._Nonscalar_ptr_iterator_tag));
                            delete((void*)(*(int*)(((byte*)a + 4))));
                        }
                        if (wrt(a, siw(_Right)))
                        {
                            *(int*)(((byte*)a + 8)) = (int)wuo((std.z*)(*(int*)(((byte*)_Right + 4))), (std.z*)(*(int*)(((byte*)_Right + 8))), (std.z*)(*(int*)(((byte*)a + 4))), (std.iy*)(a), default(std._Nonscalar_ptr_iterator_tag));
                        }
                    }
                }
            }
        }
        return a;
    }
    /// <summary>
    /// Zeroes both iterator fields and sets the flag at offset 8 to 1; apkj and its twins report
    /// length 0 while that flag stays set.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.ckf* apgu(boost.ckf* a)
    {
        *(int*)(a) = 0;
        *(int*)(((byte*)a + 4)) = 0;
        *((byte*)a + 8) = 1;
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.algorithm.detail.ckk* apgv(boost.algorithm.detail.ckk* a)
    {
        *(int*)(a) = 0;
        *(int*)(((byte*)a + 4)) = 0;
        *(int*)(((byte*)a + 8)) = 0;
        return a;
    }
    /// <summary>
    /// Destroys the live elements [first, last) through suc, frees the buffer, then zeroes all
    /// three pointers; on a vector with a null first pointer it only rewrites zeros.
    /// </summary>
    public static void apgx(std.StringVector* a)
    {
        var _Myfirstb = (std.z*)(*(int*)(((byte*)a + 4)));
        if (_Myfirstb != null)
        {
            suc(_Myfirstb, (std.z*)(*(int*)(((byte*)a + 8))), (std.iy*)(a), default(std._Nonscalar_ptr_iterator_tag));
            delete((void*)(*(int*)(((byte*)a + 4))));
        }
        *(int*)(((byte*)a + 4)) = 0;
        *(int*)(((byte*)a + 8)) = 0;
        *(int*)(((byte*)a + 12)) = 0;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.ckl* apgy(boost.ckl* a)
    {
        *(int*)(a) = 0;
        *(int*)(((byte*)a + 4)) = 0;
        *(int*)(((byte*)a + 8)) = 0;
        return a;
    }
    public static sbyte* aphb(aq* r)
    {
        return (sbyte*)(r);
    }
    public static sbyte* aphc(aq* r)
    {
        return (sbyte*)((int)strlen((sbyte*)(r)) + (sbyte*)(r));
    }
    public static void aphe(boost.mpl.cks* __unnamed000)
    {
    }
    /// <summary>
    /// End of a 28-byte string record: with capacity at offset 24 of 16 or more the characters sit
    /// behind the pointer at offset 4, otherwise in the inline buffer starting at offset 4; the
    /// length at offset 20 is then added. Length 5 with capacity 15 gives r + 9.
    /// </summary>
    public static std.z.const_iterator* aphf(std.z.const_iterator* a, std.z* r)
    {
        int _Temp;
        int _Ptr;
        _Temp = (16 <= (uint)(*(int*)(((byte*)r + 24))) ? *(int*)(((byte*)r + 4)) : ((int)r + 4));
        _Ptr = ((*(int*)(((byte*)r + 20))) + _Temp);
        *(int*)(a) = _Ptr;
        return a;
    }
    /// <summary>
    /// Same buffer choice as aphf, without adding the length, so the result is the first character.
    /// </summary>
    public static std.z.const_iterator* aphg(std.z.const_iterator* a, std.z* r)
    {
        int _Temp;
        int _Ptr;
        _Temp = (16 <= (uint)(*(int*)(((byte*)r + 24))) ? *(int*)(((byte*)r + 4)) : ((int)r + 4));
        _Ptr = _Temp;
        *(int*)(a) = _Ptr;
        return a;
    }
    /// <summary>
    /// Always reports the two allocators equal, whatever they are.
    /// </summary>
    public static bool aphk(std.iy* __unnamed000, std.iy* __unnamed001)
    {
        return true;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.cki* apgm(boost.cki* a, boost.algorithm.ckg* x, boost.algorithm.detail.ckh f)
    {
        apgr((boost.algorithm.ckg*)(a), x);
        return a;
    }
    public static sbyte* aphn(std.cjx._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 12);
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    public static sbyte* aphp(sbyte* _Val)
    {
        return (sbyte*)(_Val);
    }
    /// <summary>
    /// Compares keys as signed bytes: 'a' (97) &lt; 'b' (98) is true, and byte 0x80 reads as -128,
    /// so it orders before 'a'.
    /// </summary>
    public static bool aphq(std.ckb* a, sbyte* _Left, sbyte* _Right)
    {
        return *(_Left) < *(_Right);
    }
    public static std.cjw.iterator* aphr(std.cjw.iterator* a)
    {
        aphz((std.cjw.const_iterator*)(a));
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static boost.ckj* apgo(boost.ckj* a, boost.algorithm.ckg* iter)
    {
        apgr((boost.algorithm.ckg*)(a), iter);
        return a;
    }
    /// <summary>
    /// A zero first field selects the empty result: b becomes the range End..End instead of
    /// whatever apig computes over Begin..End.
    /// </summary>
    public static boost.ckf* aphv(boost.algorithm.detail.ckk* a, boost.ckf* b, std.z.const_iterator Begin, std.z.const_iterator End)
    {
        if (*(int*)(a) != 0)
        {
            apig((boost.ckl*)(a), b, Begin, End);
            return b;
        }
        else
        {
            apid(b, End, End);
            return b;
        }
    }
    /// <summary>
    /// Returns a fixed element-count limit for this tree.
    /// </summary>
    public static uint aphx(std.cjw* a)
    {
        return 0xFFFFFFFFu;
    }
    public static std.cjw.const_iterator* aphy(std.cjw.const_iterator* a)
    {
        aphz(a);
        return a;
    }
    /// <summary>
    /// Same computation as aphf, and apib matches aphg.
    /// </summary>
    public static std.z.const_iterator* apia(std.z.const_iterator* a, std.z* c)
    {
        int _Temp;
        int _Ptr;
        _Temp = (16 <= (uint)(*(int*)(((byte*)c + 24))) ? *(int*)(((byte*)c + 4)) : ((int)c + 4));
        _Ptr = ((*(int*)(((byte*)c + 20))) + _Temp);
        *(int*)(a) = _Ptr;
        return a;
    }
    public static std.z.const_iterator* apib(std.z.const_iterator* a, std.z* c)
    {
        int _Temp;
        int _Ptr;
        _Temp = (16 <= (uint)(*(int*)(((byte*)c + 24))) ? *(int*)(((byte*)c + 4)) : ((int)c + 4));
        _Ptr = _Temp;
        *(int*)(a) = _Ptr;
        return a;
    }
    /// <summary>
    /// Writes the current piece into b as a string along the path apiq, apis, apiz, apjm, which
    /// builds it from the range at offset 12 using the ckh object at offset 36.
    /// </summary>
    public static std.z* apim(boost.cko* a, std.z* b)
    {
        apiq(b, (boost.cki*)(a));
        return b;
    }
    /// <summary>
    /// Applies aphm to the object in place and returns it; apio and aqdu only reinterpret the
    /// pointer.
    /// </summary>
    public static boost.cki* apin(boost.cko* a)
    {
        aphm((boost.algorithm.ckg*)(a));
        return (boost.cki*)(a);
    }
    public static boost.cki* apio(boost.cko* a)
    {
        return (boost.cki*)(a);
    }
    public static boost.cki* aqdu(boost.cko* a)
    {
        return (boost.cki*)(a);
    }
    /// <summary>
    /// Inequality is the negation of apji, which reaches apke through apkd; apjs and apka use the
    /// same path for equality.
    /// </summary>
    public static bool apip(boost.cko* lhs, boost.cko* rhs)
    {
        boost.mpl.ckq _t_Pred = default(boost.mpl.ckq);
        return !(apji((boost.cki*)(lhs), (boost.cki*)(rhs), _t_Pred));
    }
    public static std.z* apiq(std.z* a, boost.cki* f)
    {
        apis(f, a);
        return a;
    }
    public static void apir(boost.cki* f)
    {
        aphm((boost.algorithm.ckg*)(f));
    }
    public static std.z* apis(boost.cki* a, std.z* b)
    {
        apiz((boost.algorithm.detail.ckh*)((byte*)a + 36), b, (boost.ckf*)((byte*)a + 12));
        return b;
    }
    public static void apit(boost.ckj* a)
    {
        aphm((boost.algorithm.ckg*)(a));
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.ckp* apiw(std.ckp* a)
    {
        return a;
    }
    /// <summary>
    /// Allocates 16 bytes per element, with no construction.
    /// </summary>
    public static boost.algorithm.detail.cka* apix(std.ckp* a, uint _Count)
    {
        return (boost.algorithm.detail.cka*)(@new(_Count * 16));
    }
    /// <summary>
    /// Constructs the element at _Ptr from _Val through apjl.
    /// </summary>
    public static void apiy(std.ckp* a, boost.algorithm.detail.cka* _Ptr, boost.algorithm.detail.cka* _Val)
    {
        apjl(_Ptr, _Val);
    }
    public static std.z* apiz(boost.algorithm.detail.ckh* a, std.z* b, boost.ckf* Range)
    {
        apjm(b, Range);
        return b;
    }
    public static boost.algorithm.ckg* apja(boost.ckj* a)
    {
        return (boost.algorithm.ckg*)(a);
    }
    public static boost.ckf* apjb(boost.ckr* a)
    {
        return (boost.ckf*)((byte*)a + 12);
    }
    public static boost.algorithm.ckg* apjc(boost.ckr* a)
    {
        aphm((boost.algorithm.ckg*)(a));
        return (boost.algorithm.ckg*)(a);
    }
    public static boost.algorithm.ckg* apje(boost.ckr* a)
    {
        return (boost.algorithm.ckg*)(a);
    }
    public static boost.algorithm.ckg* aqdv(boost.ckr* a)
    {
        return (boost.algorithm.ckg*)(a);
    }
    /// <summary>
    /// Frees storage without running apfl; apjg and apjp are the destroying counterparts.
    /// </summary>
    public static void apjf(std.ckp* a, boost.algorithm.detail.cka* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }
    public static void apjg(std.ckp* a, boost.algorithm.detail.cka* _Ptr)
    {
        apfl(_Ptr);
    }
    public static boost.algorithm.detail.cka* apjh(boost.algorithm.detail.cka* v)
    {
        return v;
    }
    public static bool apji(boost.cki* f1, boost.cki* f2, boost.mpl.ckq __unnamed002)
    {
        boost.mpl.ckq _t_Pred = default(boost.mpl.ckq);
        return apkd((boost.algorithm.ckg*)(f1), (boost.algorithm.ckg*)(f2), _t_Pred);
    }
    public static boost.algorithm.detail.cka* apjk(uint _Count, boost.algorithm.detail.cka* __unnamed001)
    {
        return (boost.algorithm.detail.cka*)(@new(_Count * 16));
    }
    public static boost.ckf* apjn(boost.algorithm.ckg* f)
    {
        return (boost.ckf*)((byte*)f + 12);
    }
    public static void apjo(boost.algorithm.ckg* f)
    {
        aphm(f);
    }
    public static void apjp(boost.algorithm.detail.cka* _Ptr)
    {
        apfl(_Ptr);
    }
    /// <summary>
    /// Always destroys a through apfl, and frees its memory only when bit 0 of b is set: b = 1
    /// frees, b = 0 does not. The same address is returned either way.
    /// </summary>
    public static void* apjq(boost.algorithm.detail.cka* a, uint b)
    {
        apfl(a);
        if ((uint)((b) & (1)) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static boost.ckf* apjr(boost.algorithm.ckg* a)
    {
        return (boost.ckf*)((byte*)a + 12);
    }
    public static bool apjs(boost.ckj* a, boost.ckj* x)
    {
        boost.mpl.ckq _t_Pred = default(boost.mpl.ckq);
        return apkd((boost.algorithm.ckg*)(a), (boost.algorithm.ckg*)(x), _t_Pred);
    }
    public static std.cjw.const_iterator* apeh(std.cjw* a, std.cjw.const_iterator* b)
    {
        *(int*)(b) = *(int*)(((byte*)a + 4));
        return b;
    }
    /// <summary>
    /// Wraps the node that apjz returns for _Keyval as a const iterator.
    /// </summary>
    public static std.cjw.const_iterator* apjy(std.cjw* a, std.cjw.const_iterator* b, sbyte* _Keyval)
    {
        *(int*)(b) = (int)apjz(a, _Keyval);
        return b;
    }
    public static bool apka(boost.ckr* lhs, boost.ckr* rhs)
    {
        boost.mpl.ckq _t_Pred = default(boost.mpl.ckq);
        return apkd((boost.algorithm.ckg*)(lhs), (boost.algorithm.ckg*)(rhs), _t_Pred);
    }
    public static bool apkd(boost.algorithm.ckg* f1, boost.algorithm.ckg* f2, boost.mpl.ckq __unnamed002)
    {
        return apke(f1, f2);
    }
    /// <summary>
    /// True when the first field is zero or the byte at offset 32 is nonzero; either condition
    /// alone is enough.
    /// </summary>
    public static bool apkf(boost.algorithm.ckg* a)
    {
        return (*(int*)(a) == 0 || *((byte*)a + 32) != 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Tests only the first field, the same field aphv checks.
    /// </summary>
    public static bool apkg(boost.algorithm.detail.ckk* a)
    {
        return *(int*)(a) == 0;
    }
    /// <summary>
    /// Range length: 0 when the flag at offset 8 is set, without reading the iterators, otherwise
    /// wkw of begin and end. apkl and apkn repeat this computation.
    /// </summary>
    public static uint apkj(boost.ckf* r)
    {
        return (uint)((*((byte*)r + 8) != 0 ? 0 : wkw(*(std.z.const_iterator*)(r), *(std.z.const_iterator*)((byte*)r + 4))));
    }
    public static uint apkl(boost.ckf* c)
    {
        return (uint)((*((byte*)c + 8) != 0 ? 0 : wkw(*(std.z.const_iterator*)(c), *(std.z.const_iterator*)((byte*)c + 4))));
    }
    public static uint apkn(boost.ckf* a)
    {
        return (uint)(*((byte*)a + 8) != 0 ? 0 : wkw(*(std.z.const_iterator*)(a), *(std.z.const_iterator*)((byte*)a + 4)));
    }
    public static void apkp(XTypeNameMap* a)
    {
        apkq((std.ckt*)(a));
    }
    /// <summary>
    /// apku and apkv both pass the result of apko() first, so they query the same object, one by
    /// boost.any and one by type_info.
    /// </summary>
    public static int apku(boost.any* a)
    {
        return apks(apko(), a);
    }
    public static int apkv(type_info* i)
    {
        return apkt(apko(), i);
    }
    /// <summary>
    /// Builds an 8-byte pair, type_info pointer at 0 and int at 4; apmz copies such a pair into a
    /// std.ckv.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cku* apkz(std.cku* a, type_info** _Val1, int* _Val2)
    {
        *(int*)(a) = *(int*)(_Val1);
        *(int*)(((byte*)a + 4)) = *(int*)(_Val2);
        return a;
    }
    /// <summary>
    /// Nodes of this second tree are 24 bytes: links at 0, 4 and 8 (aplc, apls, apld), an 8-byte
    /// pair at 12, and bytes at 20 and 21. Byte 21 plays the role that byte 14 plays in the first
    /// tree.
    /// </summary>
    public static sbyte* apla(std.cla._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 21);
    }
    public static type_info** aplb(std.cla._Node* _Pnode)
    {
        return (type_info**)((byte*)_Pnode + 12);
    }
    public static std.cla._Node** aplc(std.cla._Node* _Pnode)
    {
        return (std.cla._Node**)(_Pnode);
    }
    public static std.cla._Node** apld(std.cla._Node* _Pnode)
    {
        return (std.cla._Node**)((byte*)_Pnode + 8);
    }
    public static std.cla._Node** aplh(std.ckz* a)
    {
        return (std.cla._Node**)(*(int*)(((byte*)a + 4)) + 4);
    }
    public static type_info** aplj(std.ckv* _Val)
    {
        return (type_info**)(_Val);
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.ckx* aplk(std.ckx* a)
    {
        return a;
    }
    /// <summary>
    /// Orders keys by type_info address as unsigned integers, not by type name; an object at 0x1000
    /// sorts before one at 0x2000.
    /// </summary>
    public static bool apll(std.cky* a, type_info** _Left, type_info** _Right)
    {
        return (uint)(*(int*)(_Left)) < (uint)(*(int*)(_Right));
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.ckz.iterator* apln(std.ckz.iterator* a, std.cla._Node* _Pnode)
    {
        *(int*)(a) = (int)_Pnode;
        return a;
    }
    public static std.ckz.iterator* aplo(std.ckz.iterator* a)
    {
        apmo((std.ckz.const_iterator*)(a));
        return a;
    }
    public static bool aplp(std.ckz.const_iterator* a, std.ckz.const_iterator* _Right)
    {
        return *(int*)(a) == *(int*)(_Right);
    }
    public static std.cla._Node* aplq(std.ckz.const_iterator* a)
    {
        return *(std.cla._Node**)(a);
    }
    public static sbyte* aplr(std.cla._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 20);
    }
    public static std.cla._Node** apls(std.cla._Node* _Pnode)
    {
        return (std.cla._Node**)((byte*)_Pnode + 4);
    }
    public static std.ckv* aplt(std.cla._Node* _Pnode)
    {
        return (std.ckv*)((byte*)_Pnode + 12);
    }
    public static std.ckz.iterator* aplu(std.ckz* a, std.ckz.iterator* b)
    {
        *(int*)(b) = *(int*)(((byte*)a + 4));
        return b;
    }
    /// <summary>
    /// Returns a fixed element-count limit, also used by apmk.
    /// </summary>
    public static uint aplv(std.ckz* a)
    {
        return 0x1FFFFFFFu;
    }
    public static std.cla._Node** aply(std.ckz* a)
    {
        return (std.cla._Node**)(*(int*)(((byte*)a + 4)));
    }
    public static std.cla._Node** apma(std.ckz* a)
    {
        return (std.cla._Node**)(*(int*)(((byte*)a + 4)) + 8);
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.clb* apmd(std.clb* a, std.cky* _Parg, std.ckx* _Al)
    {
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.ckx* aplk(std.ckx* a, std.ckx* __unnamed000)
    {
        return a;
    }
    public static void apme(std.clc* a, std.cla._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }
    public static void apmf(std.cld* a, std.cla._Node** _Ptr)
    {
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.ckz.const_iterator* apmg(std.ckz.const_iterator* a, std.cla._Node* _Pnode)
    {
        *(int*)(a) = (int)_Pnode;
        return a;
    }
    public static std.ckz.const_iterator* apmh(std.ckz.const_iterator* a)
    {
        apmo(a);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cle* apmj(std.cle* a, std.cky* _Parg, std.ckx* _Al)
    {
        return a;
    }
    public static uint apmk(std.ckx* a)
    {
        return 0x1FFFFFFFu;
    }
    /// <summary>
    /// Allocates 24 bytes per node, so a count of 2 gives 48 bytes.
    /// </summary>
    public static std.cla._Node* apml(std.clc* a, uint _Count)
    {
        return (std.cla._Node*)(@new(_Count * 24));
    }
    public static bool apmn(std.ckz.const_iterator* a, std.ckz.const_iterator* _Right)
    {
        return *(int*)(a) != *(int*)(_Right);
    }
    /// <summary>
    /// Same teardown as apet, stopping at nodes whose byte 21 is nonzero.
    /// </summary>
    public static void apmq(std.ckz* a, std.cla._Node* _Rootnode)
    {
        var _Node = _Rootnode;
        if (*((byte*)_Rootnode + 21) == 0)
        {
            do {
                apmq(a, *(std.cla._Node**)((byte*)_Node + 8));
                _Node = *(std.cla._Node**)(_Node);
                delete(_Rootnode);
                _Rootnode = _Node;
            } while (*((byte*)_Node + 21) == 0);
        }
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cla* apmt(std.cla* a, std.cky* _Parg, std.ckx* _Al)
    {
        return a;
    }
    public static void apmu(std.clc* a, std.cla._Node* _Ptr)
    {
    }
    /// <summary>
    /// Same null-checked pointer store as apfz.
    /// </summary>
    public static void apmv(std.cld* a, std.cla._Node** _Ptr, std.cla._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)(_Ptr) = *(int*)(_Val);
        }
    }
    public static std.ckz.iterator* apmm(std.ckz.iterator* a)
    {
        apmy((std.ckz.const_iterator*)(a));
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.clf* apmw(std.clf* a, std.cky _Parg)
    {
        return a;
    }
    public static std.ckz.const_iterator* apmx(std.ckz.const_iterator* a)
    {
        apmy(a);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.ckv* apmz(std.ckv* a, std.cku* _Right)
    {
        *(int*)(a) = *(int*)(_Right);
        *(int*)(((byte*)a + 4)) = *(int*)(((byte*)_Right + 4));
        return a;
    }
    /// <summary>
    /// Empty body: the slot holds only a pointer, so nothing needs destroying.
    /// </summary>
    public static void apna(std.cla._Node** _Ptr)
    {
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.cld* apnb(std.cld* a, std.ckx* __unnamed000)
    {
        return a;
    }
    public static std.cla._Node* apnc(uint _Count, std.cla._Node* __unnamed001)
    {
        return (std.cla._Node*)(@new(_Count * 24));
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static std.clc* apnd(std.clc* a, std.ckx* __unnamed000)
    {
        return a;
    }
    public static void apne(std.cla._Node* _Ptr)
    {
    }
    public static void apnf(std.cla._Node** _Ptr, std.cla._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)(_Ptr) = *(int*)(_Val);
        }
    }
    /// <summary>
    /// Ignores a and returns aoev's result for trimmedNum.
    /// </summary>
    public static bool apnh(XSizeFixerRegModule* a, std.z* trimmedNum)
    {
        return aoev(trimmedNum);
    }
}

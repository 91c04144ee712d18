/*
 * Helpers that read and write native objects through raw 32-bit offsets, with every pointer held
 * as a 4-byte int. Several object layouts recur. Character buffers keep a capacity word at offset
 * 24, a length word at 20, and data at offset 4: inline below capacity 16, behind a pointer from
 * 16 up. Two-word pointer pairs carry a counter block at offset 4. List nodes are 16 bytes with
 * their payload at offset 8. Sub-match vectors hold begin, end and limit words at offsets 4, 8 and
 * 12 over 12-byte elements. No state is shared beyond the memory callers pass in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
    /// <summary>
    /// The body is native. It takes the pattern as a [first, last) range, so the text needs no
    /// terminator; the three-argument overload below computes the end with strlen.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe boost.regex* wig(boost.regex* target, sbyte* first, sbyte* last, uint flags);

    /// <summary>
    /// The separator char is narrowed to sbyte. Both '/' and '\\' fit in 7 bits, so the cast loses
    /// nothing on either platform.
    /// </summary>
    public static sbyte wcu()
    {
        return (sbyte)System.IO.Path.DirectorySeparatorChar;
    }

    public static unsafe void wcw(XPathRepresentation* value)
    {
        // vzl runs only when vzj reports true for the same pointer; otherwise the call does
        // nothing.
        if (vzj(value))
        {
            vzl(value);
        }
    }

    public static unsafe void wcw(std.z* value)
    {
        if (vzj(value))
        {
            vzl(value);
        }
    }

    /// <summary>
    /// Resets the object to an empty inline state before rnv fills it. A capacity of 15 stays below
    /// the 16 threshold that wcz, sqv and wla test, so readers use the bytes at offset 4 directly.
    /// A length of 0 and a leading zero byte make it empty until rnv runs.
    /// </summary>
    public static unsafe std.z* rns(std.z* str, uint _Count, sbyte _Ch)
    {
        *(int*)((nint)str + 24) = 15;
        *(int*)((nint)str + 20) = 0;
        *(sbyte*)((nint)str + 4) = 0;
        rnv(str, _Count, _Ch);
        return str;
    }

    public static unsafe sbyte* wcz(std.z* str, uint _Off)
    {
        nint buffer;
        // From capacity 16 up, the word at offset 4 is a pointer to the characters; below 16, the
        // characters sit in place at offset 4. For example, with capacity 15 and _Off 3, the
        // result is str + 7.
        if (16 <= (uint)(*(int*)((nint)str + 24)))
        {
            buffer = (nint)(*(int*)((nint)str + 4));
        }
        else
        {
            buffer = (nint)(((nint)str + 4));
        }
        return (sbyte*)(buffer + (nint)(int)_Off);
    }

    public static unsafe std.z* GetSubstitutedString(std.z* result, std.z* @string)
    {
        // The why() result goes to wib as its first argument; result is returned so calls can
        // chain.
        wib(why(), result, @string);
        return result;
    }

    public static float wdc()
    {
        return 2.54f;
    }

    /// <summary>
    /// Scales by the same factor wdc returns. For example, 10 gives 25.4.
    /// </summary>
    public static float wdd(float value)
    {
        return value * 2.54f;
    }

    public static unsafe std.z* wde(std.z* result, cb* size)
    {
        // The two floats at offsets 0 and 4 are multiplied. For example, 3 and 4 give 12, which
        // wdk writes into result.
        float area = *(float*)size;
        area = *(float*)((nint)size + 4) * area;
        wdk(result, area);
        return result;
    }

    public static unsafe std.z* wdf(std.z* result, cb* size, uint channels, uint bitdepth)
    {
        float area = *(float*)size;
        area = *(float*)((nint)size + 4) * area;
        // Bit depth is shifted right by 3, so only whole bytes count: 8 gives 1, 16 gives 2, 12
        // gives 1, and below 8 gives 0, which makes the product 0. For example, 640 x 480 with 3
        // channels at 8 bits gives 921600. Results above 2^24 lose integer precision in float.
        float bytes = (float)(double)channels * area * (float)(double)(bitdepth >> 3);
        wdl(result, bytes);
        return result;
    }

    public static unsafe float wdm(cb* size)
    {
        float area = *(float*)size;
        area = *(float*)((nint)size + 4) * area;
        return area;
    }

    /// <summary>
    /// f is not read; the result is the same area that wdm computes.
    /// </summary>
    public static unsafe float wdp(cb* size, std.md* f)
    {
        float area = *(float*)size;
        area = *(float*)((nint)size + 4) * area;
        return area;
    }

    public static unsafe sbyte* wdq(XMemoryLock* memoryLock)
    {
        // Returns the word at offset 8, reinterpreted as a character pointer.
        return (sbyte*)(*(int*)((nint)memoryLock + 8));
    }

    public static unsafe void wdv(XThreadStartingPoint* startingPoint)
    {
    }

    public static unsafe void wdw(XThreadStartingPoint* startingPoint)
    {
    }

    /// <summary>
    /// Always returns false; the argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool wdx(XThreadStartingPoint* startingPoint)
    {
        return false;
    }

    public static unsafe void wee(yo* self)
    {
        wej((nr*)self);
    }

    public static unsafe void wei(boost.yp* pointer)
    {
        // The counter block sits in the second word. A zero word means no block, so apnx is never
        // handed null. The same pattern repeats in wek, whz, wid, wif, wim and win.
        uint counter = (uint)(*(int*)((nint)pointer + 4));
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe void wek(boost.yq* pointer)
    {
        uint counter = (uint)(*(int*)((nint)pointer + 4));
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe void wel(XMakeSureIDontDeleteThisInMyThread* holder)
    {
        ankc((XServiceWithItsOwnThread*)holder);
    }

    public static unsafe void wem(XMakeSureIDontDeleteThisInMyThread* holder)
    {
        // holder is treated as lying 8 bytes into the object that weo receives.
        XMakeSureIDontDeleteThisInMyThread* owner = (XMakeSureIDontDeleteThisInMyThread*)((nint)holder - 8);
        // There is no exit condition. weo runs on owner about every tenth of a second until the
        // thread ends or weo does not return.
        while (true)
        {
            yvi(0.1f);
            weo(owner);
        }
    }

    public static unsafe void wen(XMakeSureIDontDeleteThisInMyThread* holder)
    {
        yvi(0.1f);
    }

    public static unsafe boost.qb* wep(boost.qb* target, boost.qb* source)
    {
        *(int*)target = *(int*)source;
        // Copies the object word first. apno receives the incoming counter before apnx receives
        // the outgoing one. When both words already hold the same block, neither call is made, so
        // self-assignment leaves the counts untouched.
        boost.detail.sp_counted_base* counter = (boost.detail.sp_counted_base*)(*(int*)((nint)source + 4));
        if ((nint)counter != *(int*)((nint)target + 4))
        {
            if (counter != null)
            {
                apno(counter);
            }
            uint previous = (uint)(*(int*)((nint)target + 4));
            if (previous != 0)
            {
                apnx((boost.detail.sp_counted_base*)previous);
            }
            *(int*)((nint)target + 4) = (int)counter;
        }
        return target;
    }

    /// <summary>
    /// Zeroing both words gives an empty pair, and the releasing helpers skip a zero counter. uav,
    /// wih, wiq and wja do the same for their types.
    /// </summary>
    public static unsafe boost.yp* wer(boost.yp* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    public static unsafe boost.qb* uav(boost.qb* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool weu(std.pg* list)
    {
        // True when the word at offset 8 is zero; wft clears that same word.
        return *(int*)((nint)list + 8) == 0;
    }

    public static unsafe std.pg* wex(boost.yq* pointer)
    {
        return (std.pg*)(*(int*)pointer);
    }

    /// <summary>
    /// Swaps the object word and the counter word between the two pairs. No counter call is made,
    /// because each block still has the same number of holders. wju does the same for its type.
    /// </summary>
    public static unsafe void wey(boost.qb* self, boost.qb* other)
    {
        boost.detail.sp_counted_base* counter;
        XMakeSureIDontDeleteThisInMyThread.XThingHolder* held = (XMakeSureIDontDeleteThisInMyThread.XThingHolder*)(*(int*)self);
        *(int*)self = *(int*)other;
        *(int*)other = (int)held;
        counter = (boost.detail.sp_counted_base*)(*(int*)((nint)other + 4));
        *(int*)((nint)other + 4) = *(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = (int)counter;
    }

    public static unsafe boost.qb* wfb(std.pg.iterator* iterator)
    {
        // Node payloads start at offset 8, after the two link words that wfc (offset 0) and wfd
        // (offset 4) return. wfi and wfk use the same offset.
        return (boost.qb*)(*(int*)iterator + 8);
    }

    public static unsafe std.pz._Node** wfc(std.pz._Node* _Pnode)
    {
        return (std.pz._Node**)((nint)_Pnode);
    }

    public static unsafe std.pz._Node** wfd(std.pz._Node* _Pnode)
    {
        return (std.pz._Node**)((nint)_Pnode + 4);
    }

    public static unsafe void wfe(std.yr* allocator, std.pz._Node* _Ptr, uint count)
    {
        // count is ignored; the whole block is freed as one allocation.
        delete((void*)_Ptr);
    }

    public static unsafe void wff(std.yr* allocator, std.pz._Node* _Ptr)
    {
        wfr(_Ptr);
    }

    public static unsafe std.pg.iterator* wfg(std.pg.iterator* iterator, std.pz._Node* _Pnode)
    {
        *(int*)iterator = (int)_Pnode;
        return iterator;
    }

    public static unsafe boost.qb* wfi(std.pg.const_iterator* iterator)
    {
        return (boost.qb*)(*(int*)iterator + 8);
    }

    public static unsafe std.pz._Node* wfj(std.pg.const_iterator* iterator)
    {
        return (std.pz._Node*)(*(int*)iterator);
    }

    public static unsafe boost.qb* wfk(std.pz._Node* _Pnode)
    {
        return (boost.qb*)((nint)_Pnode + 8);
    }

    public static unsafe std.pg.const_iterator* wfl(std.pg.const_iterator* iterator, std.pz._Node* _Pnode)
    {
        *(int*)iterator = (int)_Pnode;
        return iterator;
    }

    public static unsafe void wfo(XMakeSureIDontDeleteThisInMyThread.XThingHolder** _Left, XMakeSureIDontDeleteThisInMyThread.XThingHolder** _Right)
    {
        XMakeSureIDontDeleteThisInMyThread.XThingHolder* held = (XMakeSureIDontDeleteThisInMyThread.XThingHolder*)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)held;
    }

    public static unsafe void wfp(std.pz._Node* _Ptr)
    {
        wfr(_Ptr);
    }

    /// <summary>
    /// Runs wfr on the payload first. Bit 0 of flags then decides whether the node memory is freed
    /// as well. The pointer is returned either way, so after a freed call it must not be
    /// dereferenced. wgn, wlr and wmk follow the same flag rule.
    /// </summary>
    public static unsafe void* wfq(std.pz._Node* node, uint flags)
    {
        wfr(node);
        if ((flags & 1U) != 0)
        {
            delete((void*)node);
        }
        return (void*)node;
    }

    public static unsafe void wfr(std.pz._Node* node)
    {
        // The payload starts at node + 8 and its counter word sits 4 bytes further, at node + 12.
        // The node memory itself is not freed here.
        std.pz._Node* value = (std.pz._Node*)((nint)node + 8);
        uint counter = (uint)(*(int*)((nint)value + 4));
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe void wfs(nr* self)
    {
        nint handleValue;
        WmObjectForMutex mutexObject = new WmObjectForMutex();
        // The word at offset 8 must already be an allocated GCHandle value; converting a zero
        // value to GCHandle throws. Setting Target swaps in the new object without freeing the
        // handle.
        handleValue = new IntPtr(*(int*)((nint)self + 8));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(handleValue);
        handle.Target = mutexObject;
    }

    /// <summary>
    /// The word at offset 4 takes the value ual returns, and the word at offset 8 is cleared, so
    /// weu reports true right after this call.
    /// </summary>
    public static unsafe std.pg* wft(std.pg* list)
    {
        *(int*)((nint)list + 4) = (int)ual(list);
        *(int*)((nint)list + 8) = 0;
        return list;
    }

    /// <summary>
    /// Nothing is initialised; _Al is ignored. scn, wfv, wfz, wgb, wgf, wjm and wkh are identities
    /// of the same kind.
    /// </summary>
    public static unsafe std.ys* wfu(std.ys* self, std.dz* _Al)
    {
        return self;
    }

    public static unsafe std.dz* scn(std.dz* self)
    {
        return self;
    }

    public static unsafe std.yt* wfv(std.yt* self, std.dz* _Al)
    {
        return self;
    }

    public static unsafe std.pz._Node* wfw(std.yr* allocator, uint _Count)
    {
        // Each element is 16 bytes: two link words plus the 8-byte pair at offset 8. For example,
        // _Count 2 asks for 32 bytes. wgc computes the same size and ignores hint.
        return (std.pz._Node*)@new(_Count * 16);
    }

    public static unsafe void wfx(std.yu* self, std.pz._Node** _Ptr, std.pz._Node** _Val)
    {
        // A null target skips the store; no other check is made. wgd behaves the same way.
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    public static unsafe void wfy(std.yu* self, std.pz._Node** _Ptr)
    {
    }

    public static unsafe std.pz* wfz(std.pz* self, std.dz* _Al)
    {
        return self;
    }

    public static unsafe std.yu* wgb(std.yu* self, std.dz* allocator)
    {
        return self;
    }

    public static unsafe std.pz._Node* wgc(uint _Count, std.pz._Node* hint)
    {
        return (std.pz._Node*)@new(_Count * 16);
    }

    public static unsafe void wgd(std.pz._Node** _Ptr, std.pz._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    public static unsafe void wge(std.pz._Node** _Ptr)
    {
    }

    public static unsafe std.yr* wgf(std.yr* self, std.dz* allocator)
    {
        return self;
    }

    public static unsafe void wgi(boost.detail.yv* deleter)
    {
        // The owned object pointer sits at offset 12 of the deleter; a null pointer does nothing.
        // In order: wgq runs on the object, the block at its offset 4 is freed, that word is
        // zeroed so no stale pointer stays, and then the object itself is freed. wgm, wgn, wgo and
        // wgp repeat these steps with different ends.
        std.pg* list = (std.pg*)(*(int*)((nint)deleter + 12));
        if (list != null)
        {
            wgq(list);
            delete((void*)(*(int*)((nint)list + 4)));
            *(int*)((nint)list + 4) = 0;
            delete((void*)list);
        }
    }

    public static unsafe void* wgj(boost.detail.yv* deleter, type_info* type)
    {
        // Returns null whatever type is passed.
        return (void*)(0);
    }

    public static unsafe void wgm(std.pg* x)
    {
        if (x != null)
        {
            wgq(x);
            delete((void*)(*(int*)((nint)x + 4)));
            *(int*)((nint)x + 4) = 0;
            delete((void*)x);
        }
    }

    public static unsafe void* wgn(std.pg* list, uint flags)
    {
        wgq(list);
        delete((void*)(*(int*)((nint)list + 4)));
        *(int*)((nint)list + 4) = 0;
        if ((flags & 1U) != 0)
        {
            delete((void*)list);
        }
        return (void*)list;
    }

    public static unsafe void wgo(std.pg* list)
    {
        wgq(list);
        delete((void*)(*(int*)((nint)list + 4)));
        *(int*)((nint)list + 4) = 0;
    }

    public static unsafe void wgp(std.pg* list)
    {
        wgq(list);
        delete((void*)(*(int*)((nint)list + 4)));
        *(int*)((nint)list + 4) = 0;
    }

    public static unsafe cg** whb(boost.cj* pointer)
    {
        // ~(-1) is 0. The result is a null pointer when the first word is nonzero, and a pointer
        // with all bits set when the first word is zero.
        int result = -1;
        if (*(int*)pointer != 0)
        {
            result = ~result;
        }
        return (cg**)(result);
    }

    public static unsafe int whd(std.yw* self, int* _Left, int* _Right)
    {
        return *_Left * *_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool whe(XMouseCapturerForMovement* capturer)
    {
        // Bit 0 of the flags word at offset 20. whf, whg and whh test bits 1, 2 and 3 of the same
        // word. For example, flags 0b1010 make whf and whh true, and whe and whg false.
        return (byte)(*(int*)((nint)capturer + 20) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool whf(XMouseCapturerForMovement* capturer)
    {
        return (byte)(*(int*)((nint)capturer + 20) >> 1 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool whg(XMouseCapturerForMovement* capturer)
    {
        return (byte)(*(int*)((nint)capturer + 20) >> 2 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool whh(XMouseCapturerForMovement* capturer)
    {
        return (byte)(*(int*)((nint)capturer + 20) >> 3 & 1) != 0;
    }

    public static unsafe sbyte whu(boost.re_detail.yx* traits, sbyte c)
    {
        // Casting c to byte maps negative chars to 128..255, so the lookup covers a 256-byte table
        // starting at offset 260. For example, c = -1 reads offset 515.
        return *(sbyte*)((nint)traits + (byte)c + 260);
    }

    public static int whv(int m1, int m2)
    {
        return m1 & m2;
    }

    public static int whw(int m1, int m2)
    {
        return m1 | m2;
    }

    /// <summary>
    /// ORs m2 into the target in place and returns the same pointer.
    /// </summary>
    public static unsafe int* whx(int* m1, int m2)
    {
        *m1 = *m1 | m2;
        return m1;
    }

    public static unsafe void whz(boost.yy* pointer)
    {
        uint counter = (uint)(*(int*)((nint)pointer + 4));
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe void wid(boost.regex* pointer)
    {
        uint counter = (uint)(*(int*)((nint)pointer + 4));
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe void wif(boost.zc* pointer)
    {
        uint counter = (uint)(*(int*)((nint)pointer + 4));
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe boost.regex* wig(boost.regex* result, sbyte* p, uint f)
    {
        // For "abc", length is 3, so the end pointer is p + 3 and the terminator lies outside the
        // range.
        uint length = strlen(p);
        return wig(result, p, (sbyte*)((int)length + (nint)p), f);
    }

    public static unsafe boost.zc* wih(boost.zc* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    public static unsafe uint wii(sbyte* p)
    {
        return strlen(p);
    }

    public static unsafe std.z.const_iterator* sqv(std.z* str, std.z.const_iterator* iterator)
    {
        int begin;
        // Uses the same inline-or-pointer test as wcz to find the first character.
        if (16 <= (uint)(*(int*)((nint)str + 24)))
        {
            begin = (int)(*(int*)((nint)str + 4));
        }
        else
        {
            begin = (int)((nint)str + 4);
        }
        *(int*)iterator = begin;
        return iterator;
    }

    public static unsafe std.z.const_iterator* sqw(std.z* str, std.z.const_iterator* iterator)
    {
        int begin;
        if (16 <= (uint)(*(int*)((nint)str + 24)))
        {
            begin = (int)(*(int*)((nint)str + 4));
        }
        else
        {
            begin = (int)((nint)str + 4);
        }
        *(int*)iterator = *(int*)((nint)str + 20) + begin;
        return iterator;
    }

    public static unsafe boost.re_detail.string_out_iterator* wik(boost.re_detail.string_out_iterator* output, std.z* s)
    {
        *(int*)output = (int)s;
        return output;
    }

    public static unsafe void wim(boost.ze* pointer)
    {
        uint counter = (uint)(*(int*)((nint)pointer + 4));
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe void win(boost.zf* pointer)
    {
        uint counter = (uint)(*(int*)((nint)pointer + 4));
        if (counter != 0)
        {
            apnx((boost.detail.sp_counted_base*)counter);
        }
    }

    public static unsafe boost.ssub_match* wip(boost.smatch* results)
    {
        uint first = (uint)(*(int*)((nint)results + 4));
        int match;
        // Elements are 12 bytes between the begin word (offset 4) and the end word (offset 8).
        // With more than one element, the second one is returned; otherwise the address at results
        // + 20 is returned. For example, begin 1000 and end 1036 hold 3 elements, giving 1012.
        if (first != 0 && 1 < (*(int*)((nint)results + 8) - (int)first) / 12)
        {
            match = ((int)first + 12);
        }
        else
        {
            match = (int)((nint)results + 20);
        }
        return (boost.ssub_match*)match;
    }

    public static unsafe boost.ze* wiq(boost.ze* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool wis(boost.ze* self, boost.ze* that)
    {
        // wjg decides only when both words are nonzero. Otherwise the raw words are compared, so
        // two nulls are equal and null never equals non-null. wit returns the negation of every
        // case.
        int left = *(int*)self;
        if (left != 0)
        {
            int right = *(int*)that;
            if (right != 0)
            {
                return wjg(left, right);
            }
        }
        return left == *(int*)that;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool wit(boost.ze* self, boost.ze* that)
    {
        int left = *(int*)self;
        if (left != 0)
        {
            int right = *(int*)that;
            if (right != 0)
            {
                return !wjg(left, right);
            }
        }
        return !(left == *(int*)that);
    }

    public static unsafe uint wix(std.SubMatchVector* vector)
    {
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        // A null begin word means 0 elements; otherwise the count is (end - begin) / 12. For
        // example, 48 bytes give 4.
        if (first == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((nint)vector + 8) - (int)first) / 12;
        }
        return (uint)(count);
    }

    public static unsafe boost.zf* wja(boost.zf* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        return pointer;
    }

    public static unsafe boost.zh* wjd(boost.zf* pointer)
    {
        return (boost.zh*)(*(int*)pointer);
    }

    public static unsafe boost.smatch* wjh(boost.zh* holder)
    {
        return (boost.smatch*)holder;
    }

    public static unsafe boost.regex* wic(boost.regex* self, boost.regex* that)
    {
        *(int*)self = *(int*)that;
        nint counterSlot = ((nint)self + 4);
        int counter = *(int*)((nint)that + 4);
        *(int*)counterSlot = counter;
        if (counter != 0)
        {
            apno((boost.detail.sp_counted_base*)(counter));
        }
        return self;
    }

    public static unsafe std.SubMatchVector.const_iterator* wjl(std.SubMatchVector* vector, std.SubMatchVector.const_iterator* iterator)
    {
        *(int*)iterator = *(int*)((nint)vector + 4);
        return iterator;
    }

    public static unsafe std.zk* wjm(std.zk* self)
    {
        return self;
    }

    public static unsafe std.z.const_iterator* sqy(std.z.const_iterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    public static unsafe boost.ssub_match* wjn(std.SubMatchVector.const_iterator* iterator)
    {
        return (boost.ssub_match*)(*(int*)iterator);
    }

    public static unsafe void wjq(boost.smatch* results)
    {
        // The buffer is freed only when present. All three words are then zeroed, so the wix count
        // reads 0 and a second call frees nothing. wjy applies the same steps to a vector.
        boost.smatch* firstSlot = (boost.smatch*)((nint)results + 4);
        uint first = (uint)(*(int*)firstSlot);
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)firstSlot = 0;
        *(int*)((nint)results + 8) = 0;
        *(int*)((nint)results + 12) = 0;
    }

    public static unsafe void wju(boost.zf* self, boost.zf* other)
    {
        boost.detail.sp_counted_base* counter;
        boost.zh* held = (boost.zh*)(*(int*)self);
        *(int*)self = *(int*)other;
        *(int*)other = (int)held;
        counter = (boost.detail.sp_counted_base*)(*(int*)((nint)other + 4));
        *(int*)((nint)other + 4) = *(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = (int)counter;
    }

    public static unsafe boost.zc* wih(boost.zc* self, boost.zc* other)
    {
        *(int*)self = *(int*)other;
        nint counterSlot = ((nint)self + 4);
        int counter = *(int*)((nint)other + 4);
        *(int*)counterSlot = counter;
        if (counter != 0)
        {
            apno((boost.detail.sp_counted_base*)(counter));
        }
        return self;
    }

    public static unsafe boost.re_detail.zp* wjw(boost.zc* pointer)
    {
        return (boost.re_detail.zp*)(*(int*)pointer);
    }

    public static unsafe std.SubMatchVector* wjx(std.SubMatchVector* vector, std.zk* _Al)
    {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        return vector;
    }

    public static unsafe void wjy(std.SubMatchVector* vector)
    {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0)
        {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }

    /// <summary>
    /// Clears the two words and the byte at offset 8, which make up one 12-byte element.
    /// </summary>
    public static unsafe boost.ssub_match* wjz(boost.ssub_match* pointer)
    {
        *(int*)pointer = 0;
        *(int*)((nint)pointer + 4) = 0;
        *(sbyte*)((nint)pointer + 8) = 0;
        return pointer;
    }

    public static unsafe std.SubMatchVector.const_iterator* wkb(std.SubMatchVector.const_iterator* iterator, boost.ssub_match* _Ptr)
    {
        *(int*)iterator = (int)_Ptr;
        return iterator;
    }

    public static unsafe std.SubMatchVector.const_iterator* wkc(std.SubMatchVector.const_iterator* iterator, int _Off)
    {
        *(int*)iterator = *(int*)iterator + _Off * 12;
        return iterator;
    }

    public static unsafe boost.re_detail.aai* wkd(boost.re_detail.zp* match)
    {
        return (boost.re_detail.aai*)match;
    }

    public static unsafe std.SubMatchVector.const_iterator* wke(std.SubMatchVector* vector, std.SubMatchVector.const_iterator* iterator)
    {
        *(int*)iterator = *(int*)((nint)vector + 8);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool wkf(std.SubMatchVector* vector, uint _Capacity)
    {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        // The vector is emptied first, so a zero capacity leaves it valid and empty and returns
        // false with no allocation.
        if (_Capacity == 0)
        {
            return false;
        }
        // 357913941 is the largest count whose 12-byte total, 4294967292, fits in 32 bits. wkl
        // runs for larger counts before the allocation step; wkj and wko report the same limit.
        if (357913941 < _Capacity)
        {
            wkl(vector);
        }
        int buffer;
        uint size = _Capacity * 12;
        buffer = (int)@new(size);
        *(int*)((nint)vector + 4) = buffer;
        *(int*)((nint)vector + 8) = buffer;
        *(int*)((nint)vector + 12) = ((int)size + buffer);
        return true;
    }

    public static unsafe void wkg(std.SubMatchVector* vector)
    {
        wjy((std.SubMatchVector*)vector);
    }

    public static unsafe std.zq* wkh(std.zq* self, std.zk* _Al)
    {
        return self;
    }

    public static unsafe std.zk* wjm(std.zk* self, std.zk* other)
    {
        return self;
    }

    public static unsafe std.zr* wki(std.zr* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    public static unsafe uint wkj(std.SubMatchVector* vector)
    {
        return 357913941;
    }

    public static unsafe void wkk(std.SubMatchVector* vector, boost.ssub_match* _First, boost.ssub_match* _Last)
    {
    }

    public static unsafe void wkm(std.zk* allocator, boost.ssub_match* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    public static unsafe boost.ssub_match* wkn(std.zk* allocator, uint _Count)
    {
        // Each element is 12 bytes; wky computes the same size and ignores hint.
        return (boost.ssub_match*)@new(_Count * 12);
    }

    public static unsafe uint wko(std.zk* allocator)
    {
        return 357913941;
    }

    public static unsafe boost.re_detail.string_out_iterator* wkp(boost.re_detail.string_out_iterator* output, std.z.const_iterator _First, std.z.const_iterator _Last, boost.re_detail.string_out_iterator _Dest)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // The default tag selects the wlj overload; wme and wlm hand off to wmr and wmi in the
        // same way.
        wlj(output, _First, _Last, _Dest, tag);
        return output;
    }

    public static unsafe boost.re_detail.string_out_iterator* wkq(boost.smatch* results, boost.re_detail.string_out_iterator* output, boost.re_detail.string_out_iterator @out, std.z* fmt, int flags, boost.regex* re)
    {
        std.z* buffer;
        int first, data;
        // Both branches give the same start pointer for the characters; length comes from offset
        // 20. For example, a start of 700 and length 3 make wlk receive the range 700..703. wlk
        // also gets wlc's result for re.
        uint capacity = (uint)(*(int*)((nint)fmt + 24));
        if (16 <= capacity)
        {
            buffer = (std.z*)((nint)fmt + 4);
            data = *(int*)buffer;
        }
        else
        {
            buffer = (std.z*)((nint)fmt + 4);
            data = (int)buffer;
        }
        uint length = (uint)(*(int*)((nint)fmt + 20));
        if (16 <= capacity)
        {
            first = *(int*)buffer;
        }
        else
        {
            first = (int)buffer;
        }
        wlk(output, @out, results, first, data + (int)length, flags, wlc(re));
        return output;
    }

    public static unsafe void wku(boost.zh** _Left, boost.zh** _Right)
    {
        boost.zh* held = (boost.zh*)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)held;
    }

    public static unsafe boost.ssub_match* wkv(std.SubMatchVector* vector, std.SubMatchVector.const_iterator _First, std.SubMatchVector.const_iterator _Last, boost.ssub_match* _Ptr)
    {
        // The vector pointer itself is passed where wlm expects the allocator.
        return wlm(_First, _Last, _Ptr, (std.zk*)vector);
    }

    public static unsafe void wkx(boost.ssub_match* _First, boost.ssub_match* _Last, std.zk* _Al)
    {
    }

    public static unsafe boost.ssub_match* wky(uint _Count, boost.ssub_match* hint)
    {
        return (boost.ssub_match*)@new(_Count * 12);
    }

    public static unsafe sbyte* wla(std.z* str)
    {
        nint buffer;
        if (16 <= (uint)(*(int*)((nint)str + 24)))
        {
            buffer = (nint)(*(int*)((nint)str + 4));
        }
        else
        {
            buffer = (nint)(((nint)str + 4));
        }
        return (sbyte*)(buffer);
    }

    public static unsafe void wld(boost.zv* holder)
    {
        // The first word is the owned results object. When it is present, wjq frees its element
        // buffer before the object itself is freed; wlq does the same from a direct pointer.
        boost.smatch* results = (boost.smatch*)(*(int*)holder);
        if (results != null)
        {
            wjq(results);
            delete((void*)results);
        }
    }

    public static unsafe uint wlf(boost.re_detail.zp* match)
    {
        // Returns the word at offset 8, reinterpreted as unsigned.
        return (uint)(*(int*)((nint)match + 8));
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag wli(std.z.const_iterator* first, boost.re_detail.string_out_iterator* dest)
    {
        // Returns an empty tag value whatever the arguments; wlp, wmh and wmq do the same.
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe boost.ssub_match* wlm(std.SubMatchVector.const_iterator _First, std.SubMatchVector.const_iterator _Last, boost.ssub_match* _Dest, std.zk* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return wmi(_First, _Last, _Dest, _Al, tag);
    }

    public static unsafe std.random_access_iterator_tag* wln(std.random_access_iterator_tag* tag, std.z.const_iterator* iterator)
    {
        return tag;
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag wlp(boost.ssub_match** first, boost.ssub_match** dest)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe void wkx(boost.ssub_match* _First, boost.ssub_match* _Last, std.zk* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    public static unsafe void wlq(boost.smatch* x)
    {
        if (x != null)
        {
            wjq(x);
            delete((void*)x);
        }
    }

    public static unsafe void* wlr(boost.smatch* results, uint flags)
    {
        wjq(results);
        if ((flags & 1U) != 0)
        {
            delete((void*)results);
        }
        return (void*)results;
    }

    public static unsafe void wls(std.zk* allocator, boost.ssub_match* _Ptr)
    {
    }

    public static unsafe std.z.const_iterator* wlt(std.z.const_iterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 1;
        return iterator;
    }

    public static unsafe int wlu(std.z.const_iterator* iterator, std.z.const_iterator* _Right)
    {
        return *(int*)iterator - *(int*)_Right;
    }

    public static unsafe boost.re_detail.string_out_iterator* wlv(boost.re_detail.string_out_iterator* output)
    {
        return output;
    }

    public static unsafe boost.re_detail.string_out_iterator* wlw(boost.re_detail.string_out_iterator* output)
    {
        return output;
    }

    public static unsafe boost.re_detail.string_out_iterator* wlx(boost.re_detail.string_out_iterator* output, sbyte v)
    {
        // The first word of output holds the target object; rtx receives it with count 1 and the
        // char v.
        rtx((std.z*)(*(int*)output), 1u, v);
        return output;
    }

    public static unsafe void wma(boost.detail.aaa* deleter)
    {
        // Same teardown as wgi: the object at offset 12 goes through wml and is then freed. wmg
        // repeats it without the deleter.
        boost.zh* holder = (boost.zh*)(*(int*)((nint)deleter + 12));
        if (holder != null)
        {
            wml(holder);
            delete((void*)holder);
        }
    }

    public static unsafe void* wmb(boost.detail.aaa* deleter, type_info* type)
    {
        return (void*)(0);
    }

    public static unsafe boost.re_detail.string_out_iterator* wme(boost.re_detail.string_out_iterator* output, sbyte* _First, sbyte* _Last, boost.re_detail.string_out_iterator _Dest)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        wmr(output, _First, _Last, _Dest, tag);
        return output;
    }

    public static unsafe void wmg(boost.zh* x)
    {
        if (x != null)
        {
            wml(x);
            delete((void*)x);
        }
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag wmh(std.SubMatchVector.const_iterator* first, boost.ssub_match** dest)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe void wmj(boost.ssub_match* _Ptr)
    {
    }

    public static unsafe void* wmk(boost.zh* holder, uint flags)
    {
        wml(holder);
        if ((flags & 1U) != 0)
        {
            delete((void*)holder);
        }
        return (void*)holder;
    }

    public static unsafe void wmm(std.zk* allocator, boost.ssub_match* _Ptr, boost.ssub_match* _Val)
    {
        wmt(_Ptr, _Val);
    }

    public static unsafe std.SubMatchVector.const_iterator* wmn(std.SubMatchVector.const_iterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 12;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool wmo(std.SubMatchVector.const_iterator* iterator, std.SubMatchVector.const_iterator* _Right)
    {
        int differs;
        // True when the two stored element pointers differ; wmp returns the opposite.
        if (*(int*)iterator == *(int*)_Right)
        {
            differs = 0;
        }
        else
        {
            differs = 1;
        }
        return differs != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool wmp(std.SubMatchVector.const_iterator* iterator, std.SubMatchVector.const_iterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    public static unsafe std._Nonscalar_ptr_iterator_tag wmq(sbyte** first, boost.re_detail.string_out_iterator* dest)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe int wnb(boost.aaf* traits, sbyte** p1, sbyte* p2, int radix)
    {
        // Forwards the same arguments with traits moved to the last position.
        return wng(p1, p2, radix, traits);
    }

    public static unsafe boost.ssub_match* wnc(boost.smatch* results)
    {
        uint first = (uint)(*(int*)((nint)results + 4));
        int match;
        // With at least one element, the first element is returned; otherwise the address at
        // results + 20 is returned, the same fallback wip uses.
        if (first != 0 && 0 < (*(int*)((nint)results + 8) - (int)first) / 12)
        {
            match = ((int)first);
        }
        else
        {
            match = (int)((nint)results + 20);
        }
        return (boost.ssub_match*)match;
    }

    public static unsafe int* wnf(int* _Left, int* _Right)
    {
        int* smaller;
        // Returns the pointer, not the value. A tie keeps _Left; for example, 3 and 3 return
        // _Left.
        if (*_Right < *_Left)
        {
            smaller = _Right;
        }
        else
        {
            smaller = _Left;
        }
        return smaller;
    }

    public static unsafe int wnh(boost.aaf* traits, sbyte c, int radix)
    {
        int digit = wnk(c);
        int result;
        // A digit at or above the radix becomes -1. For example, radix 10 and digit 12 give -1,
        // while radix 16 keeps 12.
        if (digit < radix)
        {
            result = digit;
        }
        else
        {
            result = -1;
        }
        return result;
    }

    public static unsafe std.random_access_iterator_tag* wni(std.random_access_iterator_tag* tag, sbyte** iterator)
    {
        return tag;
    }

    /// <summary>
    /// Adds the byte distance to *_Off. For example, pointers 10 apart with *_Off at 5 leave 15;
    /// tag is not read.
    /// </summary>
    public static unsafe void wnj(sbyte* _First, sbyte* _Last, int* _Off, std.random_access_iterator_tag tag)
    {
        *_Off = (int)(*_Off + ((nint)_Last - (nint)_First));
    }
}

/*
 * Manages reference-counted handles of two 32-bit words, laid out like boost shared pointers: the
 * object address at offset 0 and the sp_counted_base control block at offset 4. Copy constructors
 * copy both words and call apno on a non-zero block. Assignment helpers call apno on the new block
 * and apnx on the old one. Release helpers call apnx, or SpCountedBaseWeakRelease for weak
 * handles, only when the block word is non-zero. Swaps exchange words without touching any count.
 * Alongside these are offset-based accessors for tree and list nodes, their one-word iterators,
 * node allocation, and control-block deleters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using kx = Module.mto;
using ky = Module.mtu;
using po = xparser.Node;
using jv = xparser.XValueChangedMessage;
using pd = xparser.XUpdateValueWMFocusMessage;

internal partial class Module
{
  /// <summary>
  /// Releases the handle at a. The control block is the second word, at offset 4, and apnx is
  /// called on it only when it is non-zero, so an empty handle such as one zeroed by tur releases
  /// nothing. The object word at offset 0 is neither read nor cleared.
  /// </summary>
  public static unsafe void tui(boost.om* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// Same release as tui, for a different handle type with the same two-word layout.
  /// </summary>
  public static unsafe void tuk(boost.oo* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  public static unsafe void tul(boost.oq* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  public static unsafe void tum(boost.os* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// Same release as tui; tvs takes this type as a source, so a handle copied from it is released
  /// here or through its own type's helper.
  /// </summary>
  public static unsafe void tuo(boost.ow* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  public static unsafe void tup(boost.ou* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  public static unsafe void tuq(boost.ov* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// Builds an empty handle. Both words are set to 0, and every copy and release helper here treats
  /// that state as holding nothing.
  /// </summary>
  [SpecialName]
  public static unsafe boost.nk* tur(boost.nk* a)
  {
    *(int*)a = 0;
    *(int*)((nint)a + 4) = 0;
    return a;
  }

  [SpecialName]
  public static unsafe boost.oj* tuz(boost.oj* a)
  {
    *(int*)a = 0;
    *(int*)((nint)a + 4) = 0;
    return a;
  }

  /// <summary>
  /// Copy-constructs a from b. The object word is copied, then the count word. apno is called on a
  /// non-zero block so the copy holds its own reference, which a later release helper balances with
  /// one apnx. a is treated as uninitialized, so nothing it held before is released; use tyt or ubl
  /// to assign over a live handle.
  /// </summary>
  [SpecialName]
  public static unsafe boost.pc* tvc(boost.pc* a, boost.pc* b)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)b;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)b + 4);
    *(int*)countSlot = counter;
    // A zero count word means b was empty. a then ends up empty as well, and no call is made.
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Overload of the zeroing tur that takes a source; it copies exactly like tvc.
  /// </summary>
  [SpecialName]
  public static unsafe boost.nk* tur(boost.nk* a, boost.nk* b)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)b;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)b + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// txc(a, index) is evaluated first, and its result is passed with valueInput to txz on the same
  /// a.
  /// </summary>
  public static unsafe void tvf(oz* a, [MarshalAs(UnmanagedType.U1)] bool index, boost.nt* valueInput)
  {
    txz(a, txc(a, index), valueInput);
  }

  /// <summary>
  /// Converting copy from a different handle type with the same two-word layout. Both words are
  /// copied unchanged, with no adjustment of the object pointer (compare typ, which adds 20).
  /// </summary>
  [SpecialName]
  public static unsafe boost.nt* tvg(boost.nt* a, boost.pb* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvh(boost.nt* a, boost.nx* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.ns* tvi(boost.ns* a, boost.cv* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvj(boost.nt* a, boost.ny* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvk(boost.nt* a, boost.nz* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvl(boost.nt* a, boost.ob* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvm(boost.nt* a, boost.oc* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nu* tvq(boost.nu* a, boost.of* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvr(boost.nt* a, boost.oe* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Same converting copy as tvg; twl does the same from ou into ct.
  /// </summary>
  [SpecialName]
  public static unsafe boost.ct* tvs(boost.ct* a, boost.ow* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.og* tvt(boost.og* a, boost.pk* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvu(boost.nt* a, boost.oh* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvv(boost.nt* a, boost.oi* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvw(boost.nt* a, boost.oj* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.ok* tvx(boost.ok* a, boost.fb* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvy(boost.nt* a, boost.ol* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nt* tvz(boost.nt* a, boost.om* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.ns* twa(boost.ns* a, boost.oo* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Same converting copy as tvg, here from cz into oq.
  /// </summary>
  [SpecialName]
  public static unsafe boost.oq* twb(boost.oq* a, boost.cz* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.oa* twc(boost.oa* a, boost.os* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Calls tyl with true and returns b so the call can be chained; twh differs only in passing
  /// false.
  /// </summary>
  public static unsafe boost.cc* twg(pm* a, boost.cc* b)
  {
    tyl(a, b, true);
    return b;
  }

  public static unsafe boost.cc* twh(pm* a, boost.cc* b)
  {
    tyl(a, b, false);
    return b;
  }

  [SpecialName]
  public static unsafe boost.ct* twl(boost.ct* a, boost.ou* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.oa* twm(boost.oa* a, boost.ov* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.nu* twn(boost.nu* a, boost.nu* b)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)b;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)b + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Same release as tui, for ph handles.
  /// </summary>
  public static unsafe void two(boost.ph* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// Forwards to twx after reinterpreting a as pj*, so pp must begin with pj's layout; twu does the
  /// same from pq to pl for twz.
  /// </summary>
  public static unsafe void twr(pp* a)
  {
    twx((pj*)a);
  }

  public static unsafe void twu(pq* a)
  {
    twz((pl*)a);
  }

  /// <summary>
  /// Plain copy between two ou handles, the same steps as tvc.
  /// </summary>
  [SpecialName]
  public static unsafe boost.ou* twv(boost.ou* a, boost.ou* b)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)b;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)b + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  public static unsafe void txa(boost.pr* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  public static unsafe void txb(boost.ps* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// Zeroing overload of twv, the same as tur; it leaves a empty for release helpers such as
  /// tum-style calls.
  /// </summary>
  [SpecialName]
  public static unsafe boost.ou* twv(boost.ou* a)
  {
    *(int*)a = 0;
    *(int*)((nint)a + 4) = 0;
    return a;
  }

  [SpecialName]
  public static unsafe boost.nv* txj(boost.nv* a, boost.nv* b)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)b;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)b + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Node layout read by the helpers below: link slots at offsets 0, 4 and 8, the value at 12,
  /// single bytes at 24 and 25, and 28 bytes in all, as uaq allocates. txk returns the value's
  /// first int, the key that txl compares.
  /// </summary>
  public static unsafe int* txk(std.pw._Node* _Pnode)
  {
    return (int*)((nint)_Pnode + 12);
  }

  /// <summary>
  /// Strict less-than on the two ints; a is not read. Keys 3 and 5 give true, while equal keys give
  /// false in both orders, which lets a caller find equal keys by testing both directions.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static unsafe bool txl(std.py* a, int* _Left, int* _Right)
  {
    return *_Left < *_Right;
  }

  /// <summary>
  /// An iterator is a single word holding a node address: txp stores it, txr reads it back and txq
  /// compares two of them.
  /// </summary>
  [SpecialName]
  public static unsafe std.pi.const_iterator* txp(std.pi.const_iterator* a, std.pw._Node* _Pnode)
  {
    *(int*)a = (int)_Pnode;
    return a;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public static unsafe bool txq(std.pi.const_iterator* a, std.pi.const_iterator* _Right)
  {
    return *(int*)a == *(int*)_Right;
  }

  public static unsafe std.pw._Node* txr(std.pi.const_iterator* a)
  {
    return (std.pw._Node*)(*(int*)a);
  }

  /// <summary>
  /// Copying this type stores nothing, because it has no state; the source is ignored and a is
  /// returned.
  /// </summary>
  [SpecialName]
  public static unsafe std.pv* txs(std.pv* a, std.pv* __unnamed000)
  {
    return a;
  }

  /// <summary>
  /// The value at offset 12 is a qa pair: an int at 0 and a handle at 4 (object) and 8 (count).
  /// That ends at node offset 24, where the bytes read by uae and txv begin.
  /// </summary>
  public static unsafe std.qa* txt(std.pw._Node* _Pnode)
  {
    return (std.qa*)((nint)_Pnode + 12);
  }

  public static unsafe int* txu(std.qa* _Val)
  {
    return (int*)_Val;
  }

  /// <summary>
  /// Byte at offset 25, one past the byte that uae returns at offset 24.
  /// </summary>
  public static unsafe sbyte* txv(std.pw._Node* _Pnode)
  {
    return (sbyte*)((nint)_Pnode + 25);
  }

  /// <summary>
  /// Link slot at offset 0; txy returns the slot at 4 and txx the slot at 8.
  /// </summary>
  public static unsafe std.pw._Node** txw(std.pw._Node* _Pnode)
  {
    return (std.pw._Node**)_Pnode;
  }

  public static unsafe std.pw._Node** txx(std.pw._Node* _Pnode)
  {
    return (std.pw._Node**)((nint)_Pnode + 8);
  }

  public static unsafe std.pw._Node** txy(std.pw._Node* _Pnode)
  {
    return (std.pw._Node**)((nint)_Pnode + 4);
  }

  /// <summary>
  /// Converting copy that moves the object pointer 20 bytes forward, so a points at a part lying 20
  /// bytes into r's object. The count word is shared as in tvc.
  /// </summary>
  [SpecialName]
  public static unsafe boost.jk* typ(boost.jk* a, boost.ou* r)
  {
    int counter;
    int target;
    uint node;
    nint countSlot;

    node = (uint)(*(int*)r);
    // A null pointer must stay 0 rather than become 20. For example, an object at 0x1000 gives
    // 0x1014, while 0 gives 0.
    if (node != 0U)
    {
      target = (int)node + 20;
    }
    else
    {
      target = 0;
    }

    *(int*)a = target;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  public static unsafe void tyq(boost.qb* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// The pair's second member starts at offset 4, and its count word sits at offset 4 inside that
  /// member, so offset 8 of the pair is read. The int at offset 0 needs no cleanup; tys does the
  /// same for qa.
  /// </summary>
  public static unsafe void tyr(std.qc* a)
  {
    uint counter;
    std.qc* second;

    second = (std.qc*)((nint)a + 4);
    counter = (uint)(*(int*)((nint)second + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  public static unsafe void tys(std.qa* a)
  {
    uint counter;
    std.qa* second;

    second = (std.qa*)((nint)a + 4);
    counter = (uint)(*(int*)((nint)second + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// Assignment over a live handle, not construction, so the reference that a already holds must be
  /// dropped. The object word is copied first. The count words are touched only when the two blocks
  /// differ, so assigning from a handle that shares a's block makes no count calls at all.
  /// </summary>
  public static unsafe boost.cc* tyt(boost.cc* a, boost.cc* b)
  {
    boost.detail.sp_counted_base* newCount;
    uint oldCount;

    *(int*)a = *(int*)b;
    newCount = (boost.detail.sp_counted_base*)(*(int*)((nint)b + 4));
    if ((nint)newCount != *(int*)((nint)a + 4))
    {
      // The new block gets apno before the old one gets apnx, so the new block is held before
      // anything owned through the old one is let go. Example: a holds block A and b holds block
      // B; apno(B) runs, then apnx(A), then a's count word becomes B.
      if (newCount != null)
      {
        apno(newCount);
      }

      oldCount = (uint)(*(int*)((nint)a + 4));
      if (oldCount != 0U)
      {
        apnx((boost.detail.sp_counted_base*)oldCount);
      }

      *(int*)((nint)a + 4) = (int)newCount;
    }

    return a;
  }

  /// <summary>
  /// Puts a new WmObjectForMutex into the GCHandle whose value is stored at offset 8 of a. That
  /// handle must already be allocated, since GCHandle.Target throws InvalidOperationException
  /// otherwise. The object the handle referred to before is replaced, not disposed; tze does the
  /// same for pl.
  /// </summary>
  public static unsafe void tzc(pj* a)
  {
    WmObjectForMutex mutexObject = new WmObjectForMutex();

    GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)((nint)a + 8));
    gcHandle.Target = mutexObject;
  }

  /// <summary>
  /// Passes b and the address of a's field at offset 8 to rti, then returns b; tzf and ubm follow
  /// the same pattern for their types.
  /// </summary>
  public static unsafe bb* tzd(pj* a, bb* b)
  {
    rti(b, (bb*)((nint)a + 8));
    return b;
  }

  public static unsafe void tze(pl* a)
  {
    WmObjectForMutex mutexObject = new WmObjectForMutex();

    GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)((nint)a + 8));
    gcHandle.Target = mutexObject;
  }

  public static unsafe bb* tzf(pl* a, bb* b)
  {
    rti(b, (bb*)((nint)a + 8));
    return b;
  }

  /// <summary>
  /// Swaps both words of two handles in place. No apno or apnx call is made, because each block
  /// keeps the same number of references.
  /// </summary>
  public static unsafe void tzg(boost.ou* a, boost.ou* other)
  {
    boost.detail.sp_counted_base* otherCount;
    po* node;

    node = (po*)(*(int*)a);
    *(int*)a = *(int*)other;
    *(int*)other = (int)node;
    otherCount = (boost.detail.sp_counted_base*)(*(int*)((nint)other + 4));
    *(int*)((nint)other + 4) = *(int*)((nint)a + 4);
    *(int*)((nint)a + 4) = (int)otherCount;
  }

  /// <summary>
  /// Answers a type_info query on this control block with null, whatever type is asked for; tzo,
  /// ucc, ucf, uci, uck, ucn, udm and udv do the same.
  /// </summary>
  public static unsafe void* tzk(boost.detail.qe* a, type_info* __unnamed000)
  {
    return null;
  }

  /// <summary>
  /// Empty-handle constructor for jt, zeroing both words like tur.
  /// </summary>
  [SpecialName]
  public static unsafe boost.jt* tcj(boost.jt* a)
  {
    *(int*)a = 0;
    *(int*)((nint)a + 4) = 0;
    return a;
  }

  public static unsafe void* tzo(boost.detail.qf* a, type_info* __unnamed000)
  {
    return null;
  }

  /// <summary>
  /// a holds the head node's address at offset 4. tzz returns the head's offset-4 link slot, uag
  /// its offset-0 slot and uai its offset-8 slot.
  /// </summary>
  public static unsafe std.pw._Node** tzz(std.pi* a)
  {
    return (std.pw._Node**)(*(int*)((nint)a + 4) + 4);
  }

  [SpecialName]
  public static unsafe std.pi.iterator* uac(std.pi.iterator* a, std.pw._Node* _Pnode)
  {
    *(int*)a = (int)_Pnode;
    return a;
  }

  /// <summary>
  /// Advances through uar by reinterpreting the iterator as a const_iterator; both are one
  /// node-address word.
  /// </summary>
  public static unsafe std.pi.iterator* uad(std.pi.iterator* a)
  {
    uar((std.pi.const_iterator*)a);
    return a;
  }

  public static unsafe sbyte* uae(std.pw._Node* _Pnode)
  {
    return (sbyte*)((nint)_Pnode + 24);
  }

  /// <summary>
  /// Returns the same fixed value for any a, as uao does.
  /// </summary>
  public static unsafe uint uaf(std.pi* a)
  {
    return 357913941U;
  }

  public static unsafe std.pw._Node** uag(std.pi* a)
  {
    return (std.pw._Node**)(*(int*)((nint)a + 4));
  }

  public static unsafe std.pw._Node** uai(std.pi* a)
  {
    return (std.pw._Node**)(*(int*)((nint)a + 4) + 8);
  }

  public static unsafe std.pi.const_iterator* uan(std.pi.const_iterator* a)
  {
    uar(a);
    return a;
  }

  public static unsafe uint uao(std.qj* a)
  {
    return 357913941U;
  }

  /// <summary>
  /// Frees one node allocation with delete. The count argument is ignored, so each call must free
  /// exactly what one uaq or ubk call returned.
  /// </summary>
  public static unsafe void uap(std.qk* a, std.pw._Node* _Ptr, uint __unnamed001)
  {
    delete((void*)_Ptr);
  }

  public static unsafe std.pw._Node* uaq(std.qk* a, uint _Count)
  {
    return (std.pw._Node*)@new(_Count * 28U);
  }

  /// <summary>
  /// Copy of a three-word pair: an int at offset 0, then a handle with its object word at 4 and its
  /// count word at 8. Only the count word needs apno; uau does the same for qa.
  /// </summary>
  [SpecialName]
  public static unsafe std.pu* uat(std.pu* a, std.pu* b)
  {
    int counter;
    std.pu* second;
    nint countSlot;

    *(int*)a = *(int*)b;
    second = (std.pu*)((nint)a + 4);
    *(int*)second = *(int*)((nint)b + 4);
    countSlot = (nint)second + 4;
    counter = *(int*)((nint)b + 4 + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe std.qa* uau(std.qa* a, std.qa* b)
  {
    int counter;
    std.qa* second;
    nint countSlot;

    *(int*)a = *(int*)b;
    second = (std.qa*)((nint)a + 4);
    *(int*)second = *(int*)((nint)b + 4);
    countSlot = (nint)second + 4;
    counter = *(int*)((nint)b + 4 + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  [SpecialName]
  public static unsafe boost.qb* uav(boost.qb* a, boost.qb* b)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)b;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)b + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Converting pair copy from qc into qa. Both share the int-then-handle layout, so the words are
  /// copied one to one.
  /// </summary>
  [SpecialName]
  public static unsafe std.qa* uba(std.qa* a, std.qc* _Right)
  {
    int counter;
    std.qa* second;
    nint countSlot;

    *(int*)a = *(int*)_Right;
    second = (std.qa*)((nint)a + 4);
    *(int*)second = *(int*)((nint)_Right + 4);
    countSlot = (nint)second + 4;
    counter = *(int*)((nint)_Right + 4 + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Converting copy from jt into fp, the same steps as tvg; udb does the same from qm.
  /// </summary>
  [SpecialName]
  public static unsafe boost.fp* ubf(boost.fp* a, boost.jt* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Swaps two raw node pointers; the count words are not involved.
  /// </summary>
  public static unsafe void ubj(po** _Left, po** _Right)
  {
    po* left;

    left = (po*)(*(int*)_Left);
    *(int*)_Left = *(int*)_Right;
    *(int*)_Right = (int)left;
  }

  /// <summary>
  /// Same 28-bytes-per-node sizing as uaq; the second argument is not read.
  /// </summary>
  public static unsafe std.pw._Node* ubk(uint _Count, std.pw._Node* __unnamed001)
  {
    return (std.pw._Node*)@new(_Count * 28U);
  }

  /// <summary>
  /// Assignment for nk with the same steps as tyt: apno on the new block, then apnx on the old one,
  /// skipped when the blocks match.
  /// </summary>
  public static unsafe boost.nk* ubl(boost.nk* a, boost.nk* b)
  {
    boost.detail.sp_counted_base* newCount;
    uint oldCount;

    *(int*)a = *(int*)b;
    newCount = (boost.detail.sp_counted_base*)(*(int*)((nint)b + 4));
    if ((nint)newCount != *(int*)((nint)a + 4))
    {
      if (newCount != null)
      {
        apno(newCount);
      }

      oldCount = (uint)(*(int*)((nint)a + 4));
      if (oldCount != 0U)
      {
        apnx((boost.detail.sp_counted_base*)oldCount);
      }

      *(int*)((nint)a + 4) = (int)newCount;
    }

    return a;
  }

  public static unsafe bb* ubm(nr* a, bb* b)
  {
    rti(b, (bb*)((nint)a + 8));
    return b;
  }

  /// <summary>
  /// Builds a qc pair from an int and an nt handle. The handle's words land at offsets 4 and 8, and
  /// apno is called on a non-zero block.
  /// </summary>
  [SpecialName]
  public static unsafe std.qc* ubn(std.qc* a, int* _Val1, boost.nt* _Val2)
  {
    int counter;
    std.qc* second;
    nint countSlot;

    *(int*)a = *_Val1;
    second = (std.qc*)((nint)a + 4);
    *(int*)second = *(int*)_Val2;
    countSlot = (nint)second + 4;
    counter = *(int*)((nint)_Val2 + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Swaps two jt handles word by word without touching any count; udj does the same for qm.
  /// </summary>
  public static unsafe void ubo(boost.jt* a, boost.jt* other)
  {
    boost.detail.sp_counted_base* otherCount;
    jv.XValueChangedMessage* message;

    message = (jv.XValueChangedMessage*)(*(int*)a);
    *(int*)a = *(int*)other;
    *(int*)other = (int)message;
    otherCount = (boost.detail.sp_counted_base*)(*(int*)((nint)other + 4));
    *(int*)((nint)other + 4) = *(int*)((nint)a + 4);
    *(int*)((nint)a + 4) = (int)otherCount;
  }

  /// <summary>
  /// Raw swap of two message pointers, with no count handling; udr does the same for the pd message
  /// type.
  /// </summary>
  public static unsafe void ubw(jv.XValueChangedMessage** _Left, jv.XValueChangedMessage** _Right)
  {
    jv.XValueChangedMessage* left;

    left = (jv.XValueChangedMessage*)(*(int*)_Left);
    *(int*)_Left = *(int*)_Right;
    *(int*)_Right = (int)left;
  }

  /// <summary>
  /// Same release as tui, for qm handles that are built empty by uby.
  /// </summary>
  public static unsafe void ubx(boost.qm* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  [SpecialName]
  public static unsafe boost.qm* uby(boost.qm* a)
  {
    *(int*)a = 0;
    *(int*)((nint)a + 4) = 0;
    return a;
  }

  /// <summary>
  /// This control block's deleter frees the pointer held at offset 12 with delete, running no
  /// cleanup on it first (contrast uce and uch).
  /// </summary>
  public static unsafe void ucb(boost.detail.qn* a)
  {
    delete((void*)(*(int*)((nint)a + 12)));
  }

  public static unsafe void* ucc(boost.detail.qn* a, type_info* __unnamed000)
  {
    return null;
  }

  /// <summary>
  /// Runs tsv, then frees the object held at offset 12. A null pointer skips both calls. udd does
  /// the same for a pointer passed in directly.
  /// </summary>
  public static unsafe void uce(boost.detail.qo* a)
  {
    boost.nk* handler;

    handler = (boost.nk*)(*(int*)((nint)a + 12));
    if (handler != null)
    {
      tsv(handler);
      delete((void*)handler);
    }
  }

  public static unsafe void* ucf(boost.detail.qo* a, type_info* __unnamed000)
  {
    return null;
  }

  /// <summary>
  /// Like uce, but the cleanup call before freeing is sjh; udf is the direct-pointer form.
  /// </summary>
  public static unsafe void uch(boost.detail.qp* a)
  {
    boost.cc* handler;

    handler = (boost.cc*)(*(int*)((nint)a + 12));
    if (handler != null)
    {
      sjh(handler);
      delete((void*)handler);
    }
  }

  public static unsafe void* uci(boost.detail.qp* a, type_info* __unnamed000)
  {
    return null;
  }

  public static unsafe void* uck(boost.detail.qq* a, type_info* __unnamed000)
  {
    return null;
  }

  public static unsafe void* ucn(boost.detail.qr* a, type_info* __unnamed000)
  {
    return null;
  }

  [SpecialName]
  public static unsafe boost.fp* udb(boost.fp* a, boost.qm* r)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)r;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)r + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Frees the memory at x with delete and runs nothing on it first.
  /// </summary>
  public static unsafe void udc(uint* x)
  {
    delete((void*)x);
  }

  public static unsafe void udd(boost.nk* x)
  {
    if (x != null)
    {
      tsv(x);
      delete((void*)x);
    }
  }

  public static unsafe void udf(boost.cc* x)
  {
    if (x != null)
    {
      sjh(x);
      delete((void*)x);
    }
  }

  /// <summary>
  /// Runs tsv on a, then frees the memory only when bit 0 of b is set: b = 1 cleans up and frees,
  /// while b = 0 cleans up in place. The address is returned either way and must not be
  /// dereferenced after a free.
  /// </summary>
  public static unsafe void* udh(boost.nk* a, uint b)
  {
    tsv(a);
    if ((b & 1U) != 0U)
    {
      delete((void*)a);
    }

    return (void*)a;
  }

  /// <summary>
  /// Same as udh, with sjh as the cleanup call.
  /// </summary>
  public static unsafe void* udi(boost.cc* a, uint b)
  {
    sjh(a);
    if ((b & 1U) != 0U)
    {
      delete((void*)a);
    }

    return (void*)a;
  }

  public static unsafe void udj(boost.qm* a, boost.qm* other)
  {
    boost.detail.sp_counted_base* otherCount;
    pd.XValueChangedMessage* message;

    message = (pd.XValueChangedMessage*)(*(int*)a);
    *(int*)a = *(int*)other;
    *(int*)other = (int)message;
    otherCount = (boost.detail.sp_counted_base*)(*(int*)((nint)other + 4));
    *(int*)((nint)other + 4) = *(int*)((nint)a + 4);
    *(int*)((nint)a + 4) = (int)otherCount;
  }

  public static unsafe void* udm(boost.detail.qs* a, type_info* __unnamed000)
  {
    return null;
  }

  public static unsafe void udr(pd.XValueChangedMessage** _Left, pd.XValueChangedMessage** _Right)
  {
    pd.XValueChangedMessage* left;

    left = (pd.XValueChangedMessage*)(*(int*)_Left);
    *(int*)_Left = *(int*)_Right;
    *(int*)_Right = (int)left;
  }

  public static unsafe void* udv(boost.detail.qt* a, type_info* __unnamed000)
  {
    return null;
  }

  /// <summary>
  /// Seconds elapsed since the time stored in timerStart, on whatever clock ambu reads. Both must use the
  /// same clock for the difference to mean anything.
  /// </summary>
  public static double ueb()
  {
    return ambu() - timerStart;
  }

  /// <summary>
  /// Computes the same difference as ueb, reading only ambu and timerStart.
  /// </summary>
  public static double uec()
  {
    return ambu() - timerStart;
  }

  /// <summary>
  /// Weak handle made from a strong count: the same control block is stored and passed to apnp,
  /// whose matching release is SpCountedBaseWeakRelease in uee.
  /// </summary>
  [SpecialName]
  public static unsafe boost.detail.weak_count* rne(boost.detail.weak_count* a, boost.detail.shared_count* r)
  {
    int counter;

    counter = *(int*)r;
    *(int*)a = counter;
    if (counter != 0)
    {
      apnp((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Releases a weak handle whose control block is its first word, at offset 0, as rne stores it,
  /// unlike uej, which reads offset 4. A zero word makes no call.
  /// </summary>
  public static unsafe void uee(boost.detail.weak_count* a)
  {
    uint counter;

    counter = (uint)(*(int*)a);
    if (counter != 0U)
    {
      SpCountedBaseWeakRelease((boost.detail.sp_counted_base*)counter);
    }
  }

  public static unsafe void ueh(XMessageBroadcaster.XConnection* a, boost.fp* m)
  {
    uew(a, m);
  }

  /// <summary>
  /// Weak handle with its control block at offset 4. It is released through SpCountedBaseWeakRelease, the weak-side
  /// call, not apnx.
  /// </summary>
  public static unsafe void uej(boost.qu* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      SpCountedBaseWeakRelease((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// Same release as tui for qv handles; ueo does the same for qw.
  /// </summary>
  public static unsafe void uem(boost.qv* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  public static unsafe void ueo(boost.qw* a)
  {
    uint counter;

    counter = (uint)(*(int*)((nint)a + 4));
    if (counter != 0U)
    {
      apnx((boost.detail.sp_counted_base*)counter);
    }
  }

  /// <summary>
  /// Plain copy between qw handles, the same steps as tvc.
  /// </summary>
  [SpecialName]
  public static unsafe boost.qw* uep(boost.qw* a, boost.qw* b)
  {
    int counter;
    nint countSlot;

    *(int*)a = *(int*)b;
    countSlot = (nint)a + 4;
    counter = *(int*)((nint)b + 4);
    *(int*)countSlot = counter;
    if (counter != 0)
    {
      apno((boost.detail.sp_counted_base*)counter);
    }

    return a;
  }

  /// <summary>
  /// Reinterprets a as ky, hands it with obj to ugq, and returns a for chaining.
  /// </summary>
  [SpecialName]
  public static unsafe kx* uey(kx* a, boost.qv* obj)
  {
    ugq((ky*)a, obj);
    return a;
  }

  /// <summary>
  /// result starts at -1 and becomes 0 through ~ when the first word is non-zero. So a zero stored
  /// pointer returns all bits set, and a non-zero one returns 0.
  /// </summary>
  public static unsafe XMessageHandler** ufa(boost.jj* a)
  {
    int result;

    result = -1;
    if (*(int*)a != 0)
    {
      result = ~result;
    }

    return (XMessageHandler**)result;
  }

  /// <summary>
  /// True exactly when the first word of a is zero.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static unsafe bool ufb(boost.jj* a)
  {
    return *(int*)a == 0;
  }

  /// <summary>
  /// Sets up the list: the node returned by ufs(a) is stored at offset 4, where ufg reads it as the
  /// starting iterator, and the word at offset 8 is zeroed. Offset 0 is not written.
  /// </summary>
  [SpecialName]
  public static unsafe std.qx* ufe(std.qx* a)
  {
    *(int*)((nint)a + 4) = (int)ufs(a);
    *(int*)((nint)a + 8) = 0;
    return a;
  }

  public static unsafe std.qx.iterator* ufg(std.qx* a, std.qx.iterator* b)
  {
    *(int*)b = *(int*)((nint)a + 4);
    return b;
  }

  /// <summary>
  /// A list node stores its element at offset 8, after the two link words that ufp and ufq address
  /// at offsets 0 and 4; ufy computes the same address.
  /// </summary>
  public static unsafe boost.qu* ufj(std.qx.iterator* a)
  {
    return (boost.qu*)(*(int*)a + 8);
  }

  /// <summary>
  /// Inequality test: true when the two iterators hold different node addresses. ufz is the
  /// opposite test.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static unsafe bool ufl(std.qx.const_iterator* a, std.qx.const_iterator* _Right)
  {
    int result;

    if (*(int*)a == *(int*)_Right)
    {
      result = 0;
    }
    else
    {
      result = 1;
    }

    return result != 0;
  }

  /// <summary>
  /// Empty-handle constructor for jj; after it, ufb returns true.
  /// </summary>
  [SpecialName]
  public static unsafe boost.jj* ufo(boost.jj* a)
  {
    *(int*)a = 0;
    *(int*)((nint)a + 4) = 0;
    return a;
  }

  public static unsafe std.ra._Node** ufp(std.ra._Node* _Pnode)
  {
    return (std.ra._Node**)_Pnode;
  }

  public static unsafe std.ra._Node** ufq(std.ra._Node* _Pnode)
  {
    return (std.ra._Node**)((nint)_Pnode + 4);
  }

  /// <summary>
  /// These allocator types hold no state, so construction only returns a.
  /// </summary>
  [SpecialName]
  public static unsafe std.rf* uft(std.rf* a, std.qz* _Al)
  {
    return a;
  }

  [SpecialName]
  public static unsafe std.qz* ufu(std.qz* a)
  {
    return a;
  }

  /// <summary>
  /// Frees the node with delete and ignores the count, like uap.
  /// </summary>
  public static unsafe void ufv(std.rg* a, std.ra._Node* _Ptr, uint __unnamed001)
  {
    delete((void*)_Ptr);
  }

  /// <summary>
  /// Hands the node to uhg and frees nothing itself, unlike ufv.
  /// </summary>
  public static unsafe void ufw(std.rg* a, std.ra._Node* _Ptr)
  {
    uhg(_Ptr);
  }

  [SpecialName]
  public static unsafe std.qx.iterator* ufx(std.qx.iterator* a, std.ra._Node* _Pnode)
  {
    *(int*)a = (int)_Pnode;
    return a;
  }

  public static unsafe boost.qu* ufy(std.qx.iterator* a)
  {
    return (boost.qu*)(*(int*)a + 8);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public static unsafe bool ufz(std.qx.const_iterator* a, std.qx.const_iterator* _Right)
  {
    return *(int*)a == *(int*)_Right;
  }
}

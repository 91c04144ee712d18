/*
 * Supplies small per-type helpers, as overloads in one static partial class, for a family of XFFT
 * structs handled only through raw pointers. Pointer casts give identity construction and upcasts
 * from each derived struct to its base. Empty Prepare hooks and GetMaxBlockSize overloads describe
 * each struct: GetMaxBlockSize halves int fields read at fixed byte offsets, takes the smallest
 * and often caps it at MaxBlockSize. Transform and Sweep overloads forward to separate routines,
 * and Transform picks among three by the width and sign of a bounds record. The remaining helpers
 * release objects held by boost counters and read or write single int, float or pointer fields; no
 * state is shared beyond the constant.
 */
using System;

internal unsafe partial class Module
{
    /// <summary>
    /// Upper cap, 2^16, applied by many GetMaxBlockSize overloads; the atn, aud and aur overloads
    /// return it outright without reading the item at all.
    /// </summary>
    private const int MaxBlockSize = 65536;

    /// <summary>
    /// Reads the 32-bit int at byte offset `offset` from item and halves it with C# integer
    /// division, which truncates toward zero: 7 gives 3 and -7 gives -3. Nothing checks that the
    /// offset lies inside the struct, so each caller's offsets must match that struct's layout.
    /// </summary>
    private static int HalfField(void* item, int offset)
    {
        return *(int*)((byte*)item + offset) / 2;
    }

    /// <summary>
    /// Every Construct overload returns its argument unchanged and writes nothing, so the
    /// pointed-to memory keeps whatever it held before; the SpecialName attribute only sets a
    /// metadata flag on the method.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axm* Construct(XFFT.axm* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axn* Construct(XFFT.axn* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axo* Construct(XFFT.axo* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axp* Construct(XFFT.axp* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axq* Construct(XFFT.axq* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axr* Construct(XFFT.axr* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axs* Construct(XFFT.axs* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axt* Construct(XFFT.axt* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axu* Construct(XFFT.axu* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axv* Construct(XFFT.axv* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axw* Construct(XFFT.axw* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axx* Construct(XFFT.axx* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axy* Construct(XFFT.axy* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.axz* Construct(XFFT.axz* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.aya* Construct(XFFT.aya* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayb* Construct(XFFT.ayb* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayc* Construct(XFFT.ayc* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayf* Construct(XFFT.ayf* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayg* Construct(XFFT.ayg* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayk* Construct(XFFT.ayk* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayl* Construct(XFFT.ayl* item)
    {
        return item;
    }

    /// <summary>
    /// The pair is read as two packed 4-byte floats: PairFirst takes the one at offset 0 and
    /// PairSecond the one at byte offset 4.
    /// </summary>
    public static float PairFirst(std.aso* pair)
    {
        return *(float*)pair;
    }

    public static float PairSecond(std.aso* pair)
    {
        return *(float*)((byte*)pair + 4);
    }

    /// <summary>
    /// Each Sweep overload picks its routine only by the pointer type of rw (ayp to adag, ayq to
    /// adah, ayr to adam, ays to adan) and passes all three arguments through untouched.
    /// </summary>
    public static void Sweep(XFFT.ayp* rw, ci* sweepBounds, ca* extents)
    {
        adag(rw, sweepBounds, extents);
    }

    public static void Sweep(XFFT.ayq* rw, ci* sweepBounds, ca* extents)
    {
        adah(rw, sweepBounds, extents);
    }

    public static void Sweep(XFFT.ayr* rw, ci* sweepBounds, ca* extents)
    {
        adam(rw, sweepBounds, extents);
    }

    public static void Sweep(XFFT.ays* rw, ci* sweepBounds, ca* extents)
    {
        adan(rw, sweepBounds, extents);
    }

    /// <summary>
    /// Plain pointer reinterpretation with no check; the result addresses the same bytes as item.
    /// </summary>
    public static XSharedLockableMemory* AsSharedMemory(atc* item)
    {
        return (XSharedLockableMemory*)item;
    }

    /// <summary>
    /// Prepare has an empty body in every overload here, so calling it before Transform or
    /// GetMaxBlockSize changes nothing, and its range argument is never read.
    /// </summary>
    public static void Prepare(XFFT.avo* item, ci* range)
    {
    }

    /// <summary>
    /// Each AsBase overload reinterprets the derived pointer as its base type without adjusting the
    /// address, which holds only while the base struct sits at offset zero of the derived one.
    /// </summary>
    public static XFFT.avo* AsBase(XFFT.axl* item)
    {
        return (XFFT.avo*)item;
    }

    public static void Prepare(XFFT.avr* item, ci* range)
    {
    }

    public static XFFT.avr* AsBase(XFFT.axm* item)
    {
        return (XFFT.avr*)item;
    }

    public static void Prepare(XFFT.avt* item, ci* range)
    {
    }

    /// <summary>
    /// Half the int at byte offset 4, then capped: a field of 200000 gives 100000 and then 65536,
    /// while a field of 1000 gives 500.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.avt* item)
    {
        return Math.Min(HalfField(item, 4), MaxBlockSize);
    }

    public static XFFT.avt* AsBase(XFFT.axn* item)
    {
        return (XFFT.avt*)item;
    }

    public static void Prepare(XFFT.avu* item, ci* range)
    {
    }

    /// <summary>
    /// No cap here, so the result can exceed MaxBlockSize: fields of 1024 at offset 0 and 512 at
    /// offset 16 give min(512, 256) = 256, while 400000 and 300000 give 150000.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.avu* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 16));
    }

    public static XFFT.avu* AsBase(XFFT.axo* item)
    {
        return (XFFT.avu*)item;
    }

    public static void Prepare(XFFT.avw* item, ci* range)
    {
    }

    /// <summary>
    /// Same shape as the avu overload, but the second field is read at byte offset 12 instead of
    /// 16.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.avw* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 12));
    }

    public static XFFT.avw* AsBase(XFFT.axp* item)
    {
        return (XFFT.avw*)item;
    }

    public static void Prepare(XFFT.avx* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.avx* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 16));
    }

    public static XFFT.avx* AsBase(XFFT.axq* item)
    {
        return (XFFT.avx*)item;
    }

    public static void Prepare(XFFT.awa* item, ci* range)
    {
    }

    /// <summary>
    /// Three fields at offsets 0, 12 and 28 are halved and the smallest wins; nothing clamps from
    /// below, so a negative field makes the result negative.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.awa* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), HalfField(item, 12)), HalfField(item, 28));
    }

    public static XFFT.awa* AsBase(XFFT.axr* item)
    {
        return (XFFT.awa*)item;
    }

    public static void Prepare(XFFT.awc* item, ci* range)
    {
    }

    /// <summary>
    /// Capping field 0 before comparing with field 20 gives the same value as capping the final
    /// minimum, because min is associative: fields of 200000 and 90000 give min(100000, 65536,
    /// 45000) = 45000.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.awc* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), MaxBlockSize), HalfField(item, 20));
    }

    public static XFFT.awc* AsBase(XFFT.axs* item)
    {
        return (XFFT.awc*)item;
    }

    public static void Prepare(XFFT.awe* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.awe* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), HalfField(item, 12)), HalfField(item, 28));
    }

    public static XFFT.awe* AsBase(XFFT.axt* item)
    {
        return (XFFT.awe*)item;
    }

    public static void Prepare(XFFT.awg* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.awg* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 12));
    }

    public static XFFT.awg* AsBase(XFFT.axu* item)
    {
        return (XFFT.awg*)item;
    }

    public static void Prepare(XFFT.awi* item, ci* range)
    {
    }

    /// <summary>
    /// Only field 16 is capped by name, yet because Math.Min is associative the result equals the
    /// minimum of the three halves and MaxBlockSize: fields 0 = 100000, 16 = 300000 and 36 = 140000
    /// give 50000, min(150000, 65536) = 65536 and 70000, so 50000.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.awi* item)
    {
        int capped = Math.Min(HalfField(item, 16), MaxBlockSize);
        return Math.Min(Math.Min(HalfField(item, 0), capped), HalfField(item, 36));
    }

    public static XFFT.awi* AsBase(XFFT.axv* item)
    {
        return (XFFT.awi*)item;
    }

    public static void Prepare(XFFT.awl* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.awl* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), HalfField(item, 12)), HalfField(item, 28));
    }

    public static XFFT.awl* AsBase(XFFT.axw* item)
    {
        return (XFFT.awl*)item;
    }

    public static void Prepare(XFFT.awo* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.awo* item)
    {
        // Same as the awc form, except that the last field is read at offset 24 rather than 20.
        return Math.Min(Math.Min(HalfField(item, 0), MaxBlockSize), HalfField(item, 24));
    }

    public static XFFT.awo* AsBase(XFFT.axx* item)
    {
        return (XFFT.awo*)item;
    }

    public static void Prepare(XFFT.awq* item, ci* range)
    {
    }

    public static XFFT.awq* AsBase(XFFT.axy* item)
    {
        return (XFFT.awq*)item;
    }

    public static void Prepare(XFFT.awr* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.awr* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), MaxBlockSize), HalfField(item, 20));
    }

    public static XFFT.awr* AsBase(XFFT.axz* item)
    {
        return (XFFT.awr*)item;
    }

    public static void Prepare(XFFT.awt* item, ci* range)
    {
    }

    public static XFFT.awt* AsBase(XFFT.aya* item)
    {
        return (XFFT.awt*)item;
    }

    public static void Prepare(XFFT.awu* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.awu* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), MaxBlockSize), HalfField(item, 20));
    }

    public static XFFT.awu* AsBase(XFFT.ayb* item)
    {
        return (XFFT.awu*)item;
    }

    public static void Prepare(XFFT.awz* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.awz* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), MaxBlockSize), HalfField(item, 20));
    }

    public static XFFT.awz* AsBase(XFFT.ayf* item)
    {
        return (XFFT.awz*)item;
    }

    public static void Prepare(XFFT.axc* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.axc* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), MaxBlockSize), HalfField(item, 24));
    }

    public static XFFT.axc* AsBase(XFFT.ayg* item)
    {
        return (XFFT.axc*)item;
    }

    public static void Prepare(XFFT.axi* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.axi* item)
    {
        // For axi the single field sits at byte offset 8; it is halved and then capped.
        return Math.Min(HalfField(item, 8), MaxBlockSize);
    }

    public static XFFT.axi* AsBase(XFFT.ayk* item)
    {
        return (XFFT.axi*)item;
    }

    public static void Prepare(XFFT.axk* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.axk* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 12));
    }

    public static XFFT.axk* AsBase(XFFT.ayl* item)
    {
        return (XFFT.axk*)item;
    }

    /// <summary>
    /// The owned object pointer is read from byte offset 12 of the counter. When it is non-null,
    /// acct runs on it before delete frees it, the same sequence DeleteChecked(auo) uses; a null
    /// slot leaves everything untouched.
    /// </summary>
    public static void DisposeOwned(boost.detail.aym* counter)
    {
        boost.auo* owned = *(boost.auo**)((byte*)counter + 12);
        if (owned != null)
        {
            acct(owned);
            delete(owned);
        }
    }

    /// <summary>
    /// Every GetDeleter overload here ignores both arguments and returns null, whatever type is
    /// asked for.
    /// </summary>
    public static void* GetDeleter(boost.detail.aym* counter, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// Same pattern as the aym form, but the object at offset 12 is an aup and accw runs before
    /// delete.
    /// </summary>
    public static void DisposeOwned(boost.detail.ayn* counter)
    {
        boost.aup* owned = *(boost.aup**)((byte*)counter + 12);
        if (owned != null)
        {
            accw(owned);
            delete(owned);
        }
    }

    public static void* GetDeleter(boost.detail.ayn* counter, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// The ayo form holds an auq at offset 12, and acdb runs on it before delete.
    /// </summary>
    public static void DisposeOwned(boost.detail.ayo* counter)
    {
        boost.auq* owned = *(boost.auq**)((byte*)counter + 12);
        if (owned != null)
        {
            acdb(owned);
            delete(owned);
        }
    }

    public static void* GetDeleter(boost.detail.ayo* counter, type_info* type)
    {
        return null;
    }

    public static void* GetDeleter(boost.detail.ayt* counter, type_info* type)
    {
        return null;
    }

    public static void* GetDeleter(boost.detail.ayu* counter, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// The asq value is a single int at offset 0; the overload that takes a format pointer returns
    /// the same int and ignores the format.
    /// </summary>
    public static int GetValue(asq* item)
    {
        return *(int*)item;
    }

    public static void Prepare(XFFT.auy* item, ci* range)
    {
    }

    public static void Prepare(XFFT.atm* item, ci* range)
    {
    }

    /// <summary>
    /// Returns the cap without reading the item, so every atn reports 65536.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.atn* item)
    {
        return MaxBlockSize;
    }

    public static void Prepare(XFFT.atn* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.ato* item)
    {
        return Math.Min(HalfField(item, 0), MaxBlockSize);
    }

    public static void Prepare(XFFT.ato* item, ci* range)
    {
    }

    /// <summary>
    /// Uncapped: an atq whose first field is 300000 reports 150000, which is above MaxBlockSize.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.atq* item)
    {
        return HalfField(item, 0);
    }

    public static void Prepare(XFFT.atq* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.atu* item)
    {
        return HalfField(item, 0);
    }

    public static void Prepare(XFFT.atu* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.atv* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 12));
    }

    public static void Prepare(XFFT.atv* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.atw* item)
    {
        return Math.Min(HalfField(item, 0), MaxBlockSize);
    }

    public static void Prepare(XFFT.atw* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.atx* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 12));
    }

    public static void Prepare(XFFT.atx* item, ci* range)
    {
    }

    /// <summary>
    /// Field 16 is capped, then compared with half of field 0: with 50000 at offset 0 and 200000 at
    /// offset 16 this gives min(25000, 65536) = 25000.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.atz* item)
    {
        int capped = Math.Min(HalfField(item, 16), MaxBlockSize);
        return Math.Min(HalfField(item, 0), capped);
    }

    public static void Prepare(XFFT.atz* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.aua* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 12));
    }

    public static void Prepare(XFFT.aua* item, ci* range)
    {
    }

    /// <summary>
    /// Like atn, every aud reports the cap no matter what it holds.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.aud* item)
    {
        return MaxBlockSize;
    }

    public static void Prepare(XFFT.aud* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.aue* item)
    {
        return Math.Min(HalfField(item, 0), MaxBlockSize);
    }

    public static void Prepare(XFFT.aue* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.auf* item)
    {
        return Math.Min(HalfField(item, 0), MaxBlockSize);
    }

    public static void Prepare(XFFT.auf* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.aug* item)
    {
        return Math.Min(HalfField(item, 0), MaxBlockSize);
    }

    public static void Prepare(XFFT.aug* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.auk* item)
    {
        return Math.Min(HalfField(item, 0), MaxBlockSize);
    }

    public static void Prepare(XFFT.auk* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.aus* item)
    {
        return Math.Min(HalfField(item, 0), MaxBlockSize);
    }

    public static void Prepare(XFFT.aus* item, ci* range)
    {
    }

    /// <summary>
    /// This second identity group covers ayp through ays, the same types Sweep accepts; like the
    /// first group, it returns the pointer untouched.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayp* Construct(XFFT.ayp* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayq* Construct(XFFT.ayq* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ayr* Construct(XFFT.ayr* item)
    {
        return item;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static XFFT.ays* Construct(XFFT.ays* item)
    {
        return item;
    }

    /// <summary>
    /// aty follows the avt rule: the field at offset 4, halved and capped.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.aty* item)
    {
        return Math.Min(HalfField(item, 4), MaxBlockSize);
    }

    public static void Prepare(XFFT.aty* item, ci* range)
    {
    }

    /// <summary>
    /// aur also reports the fixed cap without reading the item.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.aur* item)
    {
        return MaxBlockSize;
    }

    public static void Prepare(XFFT.aur* item, ci* range)
    {
    }

    /// <summary>
    /// Null-tolerant release: a null item is skipped; otherwise acct runs before delete, so it sees
    /// the object while it is still allocated.
    /// </summary>
    public static void DeleteChecked(boost.auo* item)
    {
        if (item != null)
        {
            acct(item);
            delete(item);
        }
    }

    public static void DeleteChecked(boost.aup* item)
    {
        if (item != null)
        {
            accw(item);
            delete(item);
        }
    }

    public static void DeleteChecked(boost.auq* item)
    {
        if (item != null)
        {
            acdb(item);
            delete(item);
        }
    }

    public static int GetValue(asq* item, std.yw* format)
    {
        return *(int*)item;
    }

    /// <summary>
    /// acct runs unconditionally and with no null check, and delete follows only when bit 0 of
    /// flags is set: flags of 1 or 3 free the object, while 0 or 2 leave it allocated. The same
    /// pointer comes back in both cases, so after a freeing call it no longer refers to live
    /// memory.
    /// </summary>
    public static void* Destroy(boost.auo* item, uint flags)
    {
        acct(item);
        if ((flags & 1u) != 0u)
        {
            delete(item);
        }
        return item;
    }

    /// <summary>
    /// Same flag rule as the auo form, with accw as the step before the optional delete.
    /// </summary>
    public static void* Destroy(boost.aup* item, uint flags)
    {
        accw(item);
        if ((flags & 1u) != 0u)
        {
            delete(item);
        }
        return item;
    }

    /// <summary>
    /// Same flag rule again, with acdb run first.
    /// </summary>
    public static void* Destroy(boost.auq* item, uint flags)
    {
        acdb(item);
        if ((flags & 1u) != 0u)
        {
            delete(item);
        }
        return item;
    }

    /// <summary>
    /// Indices below 16 read entries[index] directly; from 16 up the index is moved down by 14, so
    /// 16 reads entries[2] and 20 reads entries[6], and both 2 and 16 land on the same int. Neither
    /// branch checks the index range.
    /// </summary>
    public static int GetEntry(cg* table, int index)
    {
        int* entries = (int*)table;
        if (index < 16)
        {
            return entries[index];
        }
        return entries[index - 14];
    }

    public static asq* AsBase(asp* item)
    {
        return (asq*)item;
    }

    /// <summary>
    /// Stores the float pointer into the first pointer-sized slot of holder, overwriting what was
    /// there.
    /// </summary>
    public static void SetPointer(ant* holder, float* pointer)
    {
        *(float**)holder = pointer;
    }

    public static void Prepare(XFFT.aww* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.aww* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 12));
    }

    public static XFFT.aww* AsBase(XFFT.ayc* item)
    {
        return (XFFT.aww*)item;
    }

    /// <summary>
    /// Initialize and Assign both store value in the int at offset 0 and return item, so they
    /// behave identically and their results can be chained.
    /// </summary>
    public static asq* Initialize(asq* item, int value)
    {
        *(int*)item = value;
        return item;
    }

    public static asq* Assign(asq* item, int value)
    {
        *(int*)item = value;
        return item;
    }

    /// <summary>
    /// Reads the ints at index 0 and 2 of the range, leaving index 1 unread, and tests the width
    /// first. A range from 0 to 2 has width 2 and goes to adbt, as does -4 to -2 despite its
    /// negative start; -1 to 10 goes to adgn; 0 to 5 goes to adgo. Every Transform overload below
    /// repeats this three-way test with its own routines.
    /// </summary>
    public static void Transform(XFFT.avo* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adbt(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adgn(ring, range);
        }
        else
        {
            adgo(ring, range);
        }
    }

    public static void Transform(XFFT.avr* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adbv(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adgp(ring, range);
        }
        else
        {
            adgq(ring, range);
        }
    }

    public static void Transform(XFFT.avt* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adbx(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adgr(ring, range);
        }
        else
        {
            adgs(ring, range);
        }
    }

    public static void Transform(XFFT.avu* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adbz(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adgt(ring, range);
        }
        else
        {
            adgu(ring, range);
        }
    }

    public static void Transform(XFFT.avw* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcb(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adgv(ring, range);
        }
        else
        {
            adgw(ring, range);
        }
    }

    public static void Transform(XFFT.avx* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcd(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adgx(ring, range);
        }
        else
        {
            adgy(ring, range);
        }
    }

    /// <summary>
    /// For awa, a width below 3 reaches adcf, a negative start with a wider range reaches adgz, and
    /// anything else reaches adha.
    /// </summary>
    public static void Transform(XFFT.awa* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcf(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adgz(ring, range);
        }
        else
        {
            adha(ring, range);
        }
    }

    public static void Transform(XFFT.awc* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adch(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhb(ring, range);
        }
        else
        {
            adhc(ring, range);
        }
    }

    public static void Transform(XFFT.awe* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcj(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhd(ring, range);
        }
        else
        {
            adhe(ring, range);
        }
    }

    public static void Transform(XFFT.awg* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcl(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhf(ring, range);
        }
        else
        {
            adhg(ring, range);
        }
    }

    public static void Transform(XFFT.awi* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcn(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhh(ring, range);
        }
        else
        {
            adhi(ring, range);
        }
    }

    public static void Transform(XFFT.awl* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcp(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhj(ring, range);
        }
        else
        {
            adhk(ring, range);
        }
    }

    public static void Transform(XFFT.awo* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcr(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhl(ring, range);
        }
        else
        {
            adhm(ring, range);
        }
    }

    /// <summary>
    /// The awq routines follow the same test: adct for narrow ranges, adhn for a negative start,
    /// and adho otherwise.
    /// </summary>
    public static void Transform(XFFT.awq* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adct(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhn(ring, range);
        }
        else
        {
            adho(ring, range);
        }
    }

    public static void Transform(XFFT.awr* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcv(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhp(ring, range);
        }
        else
        {
            adhq(ring, range);
        }
    }

    public static void Transform(XFFT.awt* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcx(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adhr(ring, range);
        }
        else
        {
            adhs(ring, range);
        }
    }

    public static void Transform(XFFT.awu* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adcz(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adht(ring, range);
        }
        else
        {
            adhu(ring, range);
        }
    }

    /// <summary>
    /// Same order of tests for awz; a width of exactly 3 already skips addi and is decided by the
    /// sign of the start.
    /// </summary>
    public static void Transform(XFFT.awz* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            addi(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adic(ring, range);
        }
        else
        {
            adid(ring, range);
        }
    }

    public static void Transform(XFFT.axc* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            addk(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adie(ring, range);
        }
        else
        {
            adif(ring, range);
        }
    }

    public static void Transform(XFFT.axi* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            addq(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adim(ring, range);
        }
        else
        {
            adin(ring, range);
        }
    }

    /// <summary>
    /// For axk, adds handles widths below 3, adio a negative start, and adip the rest.
    /// </summary>
    public static void Transform(XFFT.axk* ring, ci* range)
    {
        int* bounds = (int*)range;
        if (bounds[2] - bounds[0] < 3)
        {
            adds(ring, range);
        }
        else if (bounds[0] < 0)
        {
            adio(ring, range);
        }
        else
        {
            adip(ring, range);
        }
    }

    public static void Prepare(XFFT.ayd* item, ci* range)
    {
    }

    /// <summary>
    /// ayd is reached from ayp through AsBase and uses the three-field rule at offsets 0, 12 and 28
    /// with no cap.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.ayd* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), HalfField(item, 12)), HalfField(item, 28));
    }

    public static XFFT.ayd* AsBase(XFFT.ayp* item)
    {
        return (XFFT.ayd*)item;
    }

    public static void Prepare(XFFT.aye* item, ci* range)
    {
    }

    /// <summary>
    /// Field 0 is capped and then compared with field 20: fields of 150000 and 100000 give
    /// min(75000, 65536, 50000) = 50000.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.aye* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), MaxBlockSize), HalfField(item, 20));
    }

    public static XFFT.aye* AsBase(XFFT.ayq* item)
    {
        return (XFFT.aye*)item;
    }

    public static void Prepare(XFFT.ayi* item, ci* range)
    {
    }

    public static int GetMaxBlockSize(XFFT.ayi* item)
    {
        return Math.Min(Math.Min(HalfField(item, 0), MaxBlockSize), HalfField(item, 24));
    }

    public static XFFT.ayi* AsBase(XFFT.ayr* item)
    {
        return (XFFT.ayi*)item;
    }

    public static void Prepare(XFFT.ayj* item, ci* range)
    {
    }

    /// <summary>
    /// The halves of fields 0 and 12 are compared first, then the cap and field 40 are applied:
    /// fields of 80000, 60000 and 200000 give 30000, which stays 30000 after the cap and after the
    /// comparison with 100000.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.ayj* item)
    {
        int smaller = Math.Min(HalfField(item, 0), HalfField(item, 12));
        return Math.Min(Math.Min(smaller, MaxBlockSize), HalfField(item, 40));
    }

    public static XFFT.ayj* AsBase(XFFT.ays* item)
    {
        return (XFFT.ayj*)item;
    }

    /// <summary>
    /// row and column are never used, so every call returns the start of item as a float pointer.
    /// </summary>
    public static float* GetData(XFFT.atn* item, int row, int column)
    {
        return (float*)item;
    }

    /// <summary>
    /// auh takes the smaller half of the fields at offsets 0 and 12, with no cap.
    /// </summary>
    public static int GetMaxBlockSize(XFFT.auh* item)
    {
        return Math.Min(HalfField(item, 0), HalfField(item, 12));
    }

    public static void Prepare(XFFT.auh* item, ci* range)
    {
    }
}

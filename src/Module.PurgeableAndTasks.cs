/*
 * Helpers that work on native object layouts by reading and writing raw ints at fixed byte
 * offsets, with pointers stored and read as 32-bit ints. They cover five areas: ordering
 * predicates and a polling loop for purgeable objects; link, iterator and node helpers for a list
 * whose 16-byte nodes hold a counted reference; matching helpers for two containers of 20-byte
 * three-link nodes that hold XShutDownTask and XStartUpTask pointers; and forwarders that pass
 * text and visibility queries to a WinForms form through GCHandles. A value copied into a list
 * node by aniu takes a reference through apno, which anjc later releases through apnx, so these
 * two calls must stay paired. anmh and anoy free whole node subtrees, stopping at nodes whose byte
 * at offset 17 is nonzero.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    /// <summary>
    /// Orders two XPurgeable objects by the int at offset 8 using strict less-than, so equal values
    /// give false both ways. For example, 3 and 5 give true, and 5 and 5 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool anha(XPurgeable* self, XPurgeable* other)
    {
        return (*(int*)((byte*)self + 8)) < (*(int*)((byte*)other + 8));
    }

    /// <summary>
    /// Orders two XPurgeable objects by the float at offset 4 using strict less-than. A NaN on
    /// either side makes the result false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool anhb(XPurgeable* self, XPurgeable* other)
    {
        return *(float*)((byte*)self + 4) < *(float*)((byte*)other + 4);
    }

    /// <summary>
    /// Forwards to ankc through the XServiceWithItsOwnThread view of the same pointer, so the
    /// manager must share that layout at offset 8.
    /// </summary>
    public static void anhd(XPurgeableManager* self)
    {
        ankc((XServiceWithItsOwnThread*)self);
    }

    /// <summary>
    /// Never returns. Whenever wao() reports more than 157286400, it calls anhg repeatedly until
    /// the value drops to or below that limit, then calls yvi(0.5F) before the next check.
    /// </summary>
    public static void anhf(XPurgeableManager* self)
    {
        while (true)
        {
            if (wao() > 157286400)
            {
                // Rechecking after each anhg call means several calls can run back to back. If
                // anhg never lowers what wao() reports, this inner loop does not exit.
                do
                {
                    anhg(self);
                } while (wao() > 157286400);
            }

            yvi(0.5F);
        }
    }

    /// <summary>
    /// Only calls yvi(0.5F), the same call anhf makes between its checks. It does not read self.
    /// </summary>
    public static void anhh(XPurgeableManager* self)
    {
        yvi(0.5F);
    }

    /// <summary>
    /// Uses the same test and threshold as anhf, so it is true exactly when anhf would start
    /// calling anhg.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool anhl()
    {
        return wao() > 157286400;
    }

    /// <summary>
    /// Returns the limit that anhf and anhl hard-code. Changing one of the three without the others
    /// makes them disagree.
    /// </summary>
    public static uint anhm()
    {
        return 157286400;
    }

    /// <summary>
    /// Copies the int at offset 4 of the list into the iterator and returns the caller's buffer.
    /// The caller owns result.
    /// </summary>
    public static std.cea.iterator* anhp(std.cea* self, std.cea.iterator* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Reads the int at offset 8 as the count. anjd sets it to 0.
    /// </summary>
    public static uint anhq(std.cea* self)
    {
        return (uint)(*(int*)((byte*)self + 8));
    }

    public static XPurgeable** anhw(boost.brz* self)
    {
        int result = -1;
        if (*(int*)(self) != 0)
        {
            result = ~result;
        }

        return (XPurgeable**)(result);
    }

    /// <summary>
    /// Returns the value area of the node the iterator points at, which starts 8 bytes in, after
    /// the two link ints. anin and anik compute the same address.
    /// </summary>
    public static boost.brz* anhz(std.cea.iterator* self)
    {
        return (boost.brz*)(*(int*)self + 8);
    }

    /// <summary>
    /// Compares the node addresses the two iterators hold. anil is the exact negation of this.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool anib(std.cea.const_iterator* self,
                            std.cea.const_iterator* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// anic returns the slot at offset 0 and anid the slot at offset 4. These are the two link ints
    /// that aniu fills from _Nextarg and _Prevarg.
    /// </summary>
    public static std.ceb._Node** anic(std.ceb._Node* _Pnode)
    {
        return (std.ceb._Node**)(_Pnode);
    }

    public static std.ceb._Node** anid(std.ceb._Node* _Pnode)
    {
        return (std.ceb._Node**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// Frees the node storage only. The count argument is ignored, and the value's reference is not
    /// released, so anjc must run first if the node holds a value.
    /// </summary>
    public static void anif(std.cec* self, std.ceb._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Releases the node's value reference through anjc without freeing the node memory.
    /// </summary>
    public static void anig(std.cec* self, std.ceb._Node* _Ptr)
    {
        anjc(_Ptr);
    }

    /// <summary>
    /// Treats the first int of self as the list pointer.
    /// </summary>
    public static std.cea* anii(boost.cdz* self)
    {
        return (std.cea*)(*(int*)(self));
    }

    /// <summary>
    /// Stores the node address as the iterator's only field and returns the iterator so calls can
    /// be chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static std.cea.iterator* anij(std.cea.iterator* self,
                                         std.ceb._Node* _Pnode)
    {
        *(int*)self = (int)(_Pnode);
        return self;
    }

    public static boost.brz* anik(std.cea.const_iterator* self)
    {
        return (boost.brz*)(*(int*)self + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool anil(std.cea.const_iterator* self,
                            std.cea.const_iterator* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    public static std.ceb._Node* anim(std.cea.const_iterator* self)
    {
        return (std.ceb._Node*)(*(int*)(self));
    }

    public static boost.brz* anin(std.ceb._Node* _Pnode)
    {
        return (boost.brz*)((byte*)_Pnode + 8);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cea.const_iterator* aniq(std.cea.const_iterator* self,
                                           std.ceb._Node* _Pnode)
    {
        *(int*)self = (int)(_Pnode);
        return self;
    }

    /// <summary>
    /// Returns a fixed constant that does not depend on self.
    /// </summary>
    public static uint anis(std.cea* self)
    {
        return 536870911u;
    }

    /// <summary>
    /// Allocates raw storage for _Count nodes of 16 bytes each without constructing them. For
    /// example, _Count = 2 requests 32 bytes. The multiplication is unsigned and is not checked for
    /// wraparound.
    /// </summary>
    public static std.ceb._Node* anit(std.cec* self, uint _Count)
    {
        return (std.ceb._Node*)(@new(_Count * 16u));
    }

    /// <summary>
    /// Builds a node in place: the next link goes at offset 0, the previous link at 4, and a copy
    /// of the two-int value at 8 and 12. The second value int is a counted-reference pointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static std.ceb._Node* aniu(std.ceb._Node* self,
                                std.ceb._Node* _Nextarg,
                                std.ceb._Node* _Prevarg,
                                boost.brz* _Myvalarg)
    {
        *(int*)(self) = (int)(_Nextarg);
        *(int*)((byte*)self + 4) = (int)(_Prevarg);
        int counter;
        std.ceb._Node* value = (std.ceb._Node*)((byte*)self + 8);
        *(int*)value = *(int*)_Myvalarg;
        nint counterSlot = (nint)((byte*)value + 4);
        counter = *(int*)((byte*)_Myvalarg + 4);
        *(int*)counterSlot = counter;
        // A zero second int means no counted object, so the apno call that adds a reference is
        // skipped. Every nonzero copy is matched by the apnx call in anjc.
        if (counter != 0)
        {
            apno((boost.detail.sp_counted_base*)(counter));
        }

        return self;
    }

    public static uint aniv(std.hb* self)
    {
        return 536870911u;
    }

    public static void aniz(std.ceb._Node* _Ptr)
    {
        anjc(_Ptr);
    }

    /// <summary>
    /// Same allocation rule as anit, 16 bytes per node, without a container argument.
    /// </summary>
    public static std.ceb._Node* anja(uint _Count, std.ceb._Node* __unnamed001)
    {
        return (std.ceb._Node*)(@new(_Count * 16u));
    }

    /// <summary>
    /// Releases the value's reference, then frees the node only when bit 0 of flags is set. It
    /// returns self either way, so with bit 0 set the returned pointer refers to freed memory.
    /// </summary>
    public static void* anjb(std.ceb._Node* self, uint flags)
    {
        anjc(self);
        if ((flags & 1) != 0)
        {
            delete((void*)self);
        }

        return self;
    }

    /// <summary>
    /// Releases the counted reference held in the node's value at offset 12, skipping the call when
    /// that int is zero. The node itself stays allocated.
    /// </summary>
    public static void anjc(std.ceb._Node* self)
    {
        std.ceb._Node* value = (std.ceb._Node*)((byte*)self + 8);
        { uint counter; counter = (uint)(*(int*)((byte*)value + 4)); if (counter != 0) apnx((boost.detail.sp_counted_base*)(counter)); }
    }

    /// <summary>
    /// Initializes the list: offset 4 gets the node address from anio, and the count at offset 8
    /// starts at zero.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static std.cea* anjd(std.cea* self)
    {
        *(int*)((byte*)self + 4) = anio(self);
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Creates a new WmObjectForMutex and makes the existing GCHandle stored at offset 8 refer to
    /// it. Any object the handle referred to before is no longer reached through it.
    /// </summary>
    public static void anje(cdy* self)
    {
        WmObjectForMutex mutexObject = new WmObjectForMutex();
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr( *(int*)((byte*)self + 8) );
        handle.Target = mutexObject;
    }

    /// <summary>
    /// Fills the caller's result by calling rti with the bb that starts at offset 8 of self, then
    /// returns result.
    /// </summary>
    public static bb* anjf(cdy* self, bb* result)
    {
        uint initialized = 0;
        rti(result, (bb*)((byte*)self + 8));
        initialized = 1;
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cee* anjg(std.cee* self, std.hb* _Al)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.hb* sma(std.hb* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cef* anjh(std.cef* self, std.hb* _Al)
    {
        return self;
    }

    /// <summary>
    /// Stores the link only when the destination slot exists. A null slot makes the call a no-op.
    /// anjn, anmm, anmt, anpd and anpk follow the same rule.
    /// </summary>
    public static void anji(std.ceg* self, 
                            std.ceb._Node** _Ptr,
                            std.ceb._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    public static void anjj(std.ceg* self, std.ceb._Node** _Ptr)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.ceb* anjk(std.ceb* self, std.hb* _Al)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.ceg* anjm(std.ceg* self, std.hb* __unnamed000)
    {
        return self;
    }

    public static void anjn(std.ceb._Node** _Ptr, std.ceb._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    public static void anjo(std.ceb._Node** _Ptr)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cec* anjp(std.cec* self, std.hb* __unnamed000)
    {
        return self;
    }

    /// <summary>
    /// Tears down the list whose pointer sits at offset 12. anht runs first, then the block at the
    /// list's offset 4 is freed and the field is zeroed, and finally the list object itself is
    /// freed. A null pointer does nothing.
    /// </summary>
    public static void anjs(boost.detail.ceh* self)
    {
        std.cea* list = (std.cea*)(*(int*)((byte*)self + 12));
        if (list != null)
        {
            anht(list);
            // The block must be freed after anht, because anht receives the list with offset 4
            // still set. Zeroing the field keeps later readers from seeing a freed address.
            delete((void*)(*(int*)((byte*)list + 4)));
            *(int*)((byte*)list + 4) = 0;
            delete((void*)list);
        }
    }

    /// <summary>
    /// Always returns null, whatever type_info is passed.
    /// </summary>
    public static void* anjt(boost.detail.ceh* self, type_info* __unnamed000)
    {
        return null;
    }

    /// <summary>
    /// Same teardown as anjs for a list passed directly. The caller's pointer is left dangling
    /// afterwards.
    /// </summary>
    public static void anjw(std.cea* list)
    {
        if (list != null)
        {
            anht(list);
            delete((void*)(*(int*)((byte*)list + 4)));
            *(int*)((byte*)list + 4) = 0;
            delete((void*)list);
        }
    }

    /// <summary>
    /// Same teardown as anjw, but it frees the list object only when bit 0 of flags is set, and
    /// returns self either way.
    /// </summary>
    public static void* anjx(std.cea* self, uint flags)
    {
        anht(self);
        delete((void*)(*(int*)((byte*)self + 4)));
        *(int*)((byte*)self + 4) = 0;
        if ((flags & 1) != 0)
        {
            delete((void*)self);
        }

        return self;
    }

    /// <summary>
    /// anjy and anjz both clear the list and free its block at offset 4 while keeping the list
    /// object, which stays usable only after offset 4 is set again.
    /// </summary>
    public static void anjy(std.cea* self)
    {
        anht(self);
        delete((void*)(*(int*)((byte*)self + 4)));
        *(int*)((byte*)self + 4) = 0;
    }

    public static void anjz(std.cea* self)
    {
        anht(self);
        delete((void*)(*(int*)((byte*)self + 4)));
        *(int*)((byte*)self + 4) = 0;
    }

    /// <summary>
    /// Passes the boost.yp member at offset 8 to alyx.
    /// </summary>
    public static void ankc(XServiceWithItsOwnThread* self)
    {
        alyx((boost.yp*)((byte*)self + 8));
    }

    /// <summary>
    /// Hands self to ankj together with whatever ankh returns. anmv does the same for start-up
    /// tasks with anmy and anna.
    /// </summary>
    public static void anke(XShutDownTask* self)
    {
        ankj(ankh(), self);
    }

    /// <summary>
    /// Reinterprets the registry as its std.cei container and passes it to ankg.
    /// </summary>
    public static void anki(XShutDownTaskRegistry* self)
    {
        ankg((std.cei*)(self));
    }

    /// <summary>
    /// Copies the int at offset 4 of the container into the iterator, mirroring anhp.
    /// </summary>
    public static std.cek.iterator* anko(std.cek* self, std.cek.iterator* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Returns the task pointer slot at offset 12 of the current node, where anmg writes *_Val.
    /// </summary>
    public static XShutDownTask** ankq(std.cek.iterator* self)
    {
        return (XShutDownTask**)(*(int*)self + 12);
    }

    /// <summary>
    /// Steps the iterator by calling anmf on its const view and returns the same iterator. anlg
    /// steps it through anme instead.
    /// </summary>
    public static std.cek.iterator* ankr(std.cek.iterator* self)
    {
        anmf((std.cek.const_iterator*)(self));
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool anks(std.cek.const_iterator* self,
                            std.cek.const_iterator* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// Byte at offset 17: anmg clears it for each node it builds, and anmh stops descending at any
    /// node where it is nonzero.
    /// </summary>
    public static sbyte* ankt(std.cem._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 17);
    }

    public static XShutDownTask** anku(std.cem._Node* _Pnode)
    {
        return (XShutDownTask**)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// ankv gives the slot at offset 0, anll the slot at 4 and ankw the slot at 8. These hold
    /// _Larg, _Parg and _Rarg from anmg.
    /// </summary>
    public static std.cem._Node** ankv(std.cem._Node* _Pnode)
    {
        return (std.cem._Node**)(_Pnode);
    }

    public static std.cem._Node** ankw(std.cem._Node* _Pnode)
    {
        return (std.cem._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// ankz, anla and anlr treat the node stored at offset 4 of the container as a base and return
    /// its slots at offsets 0, 4 and 8.
    /// </summary>
    public static std.cem._Node** ankz(std.cek* self)
    {
        return (std.cem._Node**)(*(int*)((byte*)self + 4));
    }

    public static std.cem._Node** anla(std.cek* self)
    {
        return (std.cem._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    public static XShutDownTask** anlc(XShutDownTask** _Val)
    {
        return _Val;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.ha* slw(std.ha* self)
    {
        return self;
    }

    /// <summary>
    /// Orders task pointers by their numeric address compared as unsigned ints, so ordering follows
    /// where each task lies in memory, not its contents.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool anld(std.cel* self,
                            XShutDownTask** _Left,
                            XShutDownTask** _Right)
    {
        return *(uint*)(_Left) < *(uint*)(_Right);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cek.iterator* anlf(std.cek.iterator* self,
                                         std.cem._Node* _Pnode)
    {
        *(int*)self = (int)(_Pnode);
        return self;
    }

    public static std.cek.iterator* anlg(std.cek.iterator* self)
    {
        anme((std.cek.const_iterator*)(self));
        return self;
    }

    public static XShutDownTask** anlh(std.cek.const_iterator* self)
    {
        return (XShutDownTask**)(*(int*)self + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool anli(std.cek.const_iterator* self,
                            std.cek.const_iterator* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    public static std.cem._Node* anlj(std.cek.const_iterator* self)
    {
        return (std.cem._Node*)(*(int*)(self));
    }

    /// <summary>
    /// Byte at offset 16, which anmg sets from _Carg.
    /// </summary>
    public static sbyte* anlk(std.cem._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 16);
    }

    public static std.cem._Node** anll(std.cem._Node* _Pnode)
    {
        return (std.cem._Node**)((byte*)_Pnode + 4);
    }

    public static XShutDownTask** anlm(std.cem._Node* _Pnode)
    {
        return (XShutDownTask**)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Returns a fixed constant that does not depend on self. anmc, anoe and anot return the same
    /// value.
    /// </summary>
    public static uint anln(std.cek* self)
    {
        return 1073741823u;
    }

    public static std.cem._Node** anlr(std.cek* self)
    {
        return (std.cem._Node**)(*(int*)((byte*)self + 4) + 8);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cen* anlu(std.cen* self,
                                std.cel* _Parg,
                                std.ha* _Al)
    {
        return self;
    }

    public static void anlv(std.ceo* self, std.cem._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    public static void anlw(std.cep* self, std.cem._Node** _Ptr)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cek.const_iterator* anlx(std.cek.const_iterator* self,
                                           std.cem._Node* _Pnode)
    {
        *(int*)self = (int)(_Pnode);
        return self;
    }

    public static std.cek.const_iterator* anly(std.cek.const_iterator* self)
    {
        anmf(self);
        return self;
    }

    public static std.cek.const_iterator* anlz(std.cek.const_iterator* self)
    {
        anme(self);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.ceq* anmb(std.ceq* self,
                                std.cel* _Parg,
                                std.ha* _Al)
    {
        return self;
    }

    public static uint anmc(std.ha* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Allocates raw storage for _Count nodes of 20 bytes each. The layout uses 18 bytes: three
    /// links, the task pointer and two bytes. For example, _Count = 3 requests 60 bytes.
    /// </summary>
    public static std.cem._Node* anmd(std.ceo* self, uint _Count)
    {
        return (std.cem._Node*)(@new(_Count * 20u));
    }

    /// <summary>
    /// Writes every field of a new node, including clearing the byte at offset 17. A node built any
    /// other way must also clear that byte, or anmh will treat it as a stop point.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static std.cem._Node* anmg(std.cem._Node* self,
                                std.cem._Node* _Larg,
                                std.cem._Node* _Parg,
                                std.cem._Node* _Rarg,
                                XShutDownTask** _Val,
                                sbyte _Carg)
    {
        *(int*)(self) = (int)(_Larg);
        *(int*)((byte*)self + 4) = (int)(_Parg);
        *(int*)((byte*)self + 8) = (int)(_Rarg);
        *(int*)((byte*)self + 12) = *(int*)_Val;
        *(sbyte*)((byte*)self + 16) = _Carg;
        *(sbyte*)((byte*)self + 17) = 0;
        return self;
    }

    /// <summary>
    /// Frees the subtree below _Rootnode. It recurses into the link at offset 8, then walks
    /// iteratively along the link at offset 0, freeing each node after reading its links. Stored
    /// task objects are not freed.
    /// </summary>
    public static void anmh(std.cek* self, std.cem._Node* _Rootnode)
    {
        std.cem._Node* node = _Rootnode; 
        // A start node whose byte at 17 is nonzero is left untouched, which also ends each
        // recursive call.
        if (*(sbyte*)((byte*)_Rootnode + 17) == 0)
        {
            do
            {
                anmh(self, (std.cem._Node*)(*(int*)((byte*)node + 8)));
                node = (std.cem._Node*)(*(int*)(node));
                // The node is freed only after its offset 0 link has been copied into node,
                // because reading it after delete would touch freed memory.
                delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((byte*)node + 17) == 0);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cem* anmk(std.cem* self,
                                std.cel* _Parg,
                                std.ha* _Al)
    {
        return self;
    }

    public static void anml(std.ceo* self, std.cem._Node* _Ptr)
    {
    }

    public static void anmm(std.cep* self,
                            std.cem._Node** _Ptr, 
                            std.cem._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cer* anmn(std.cer* self, std.cel _Parg)
    {
        return self;
    }

    public static void anmo(std.cem._Node** _Ptr)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cep* anmp(std.cep* self, std.ha* __unnamed000)
    {
        return self;
    }

    /// <summary>
    /// Same 20-byte allocation rule as anmd, without a container argument.
    /// </summary>
    public static std.cem._Node* anmq(uint _Count,
                                std.cem._Node* __unnamed001)
    {
        return (std.cem._Node*)(@new(_Count * 20u));
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.ceo* anmr(std.ceo* self, std.ha* __unnamed000)
    {
        return self;
    }

    public static void anms(std.cem._Node* _Ptr)
    {
    }

    public static void anmt(std.cem._Node** _Ptr,
                            std.cem._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    public static void anmv(XStartUpTask* self)
    {
        anna(anmy(), self);
    }

    /// <summary>
    /// Reinterprets the start-up registry as its std.ces container and passes it to anmx.
    /// </summary>
    public static void anmz(XStartUpTaskRegistry* self)
    {
        anmx((std.ces*)(self));
    }

    /// <summary>
    /// The start-up task helpers from here down mirror the shut-down ones: the same offsets, the
    /// 20-byte node layout and the same stop byte at 17.
    /// </summary>
    public static std.ceu.iterator* annf(std.ceu* self, std.ceu.iterator* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    public static XStartUpTask** annh(std.ceu.iterator* self)
    {
        return (XStartUpTask**)(*(int*)self + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool annj(std.ceu.const_iterator* self,
                            std.ceu.const_iterator* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    public static sbyte* annk(std.cew._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 17);
    }

    public static XStartUpTask** annl(std.cew._Node* _Pnode)
    {
        return (XStartUpTask**)((byte*)_Pnode + 12);
    }

    public static std.cew._Node** annm(std.cew._Node* _Pnode)
    {
        return (std.cew._Node**)(_Pnode);
    }

    public static std.cew._Node** annn(std.cew._Node* _Pnode)
    {
        return (std.cew._Node**)((byte*)_Pnode + 8);
    }

    public static std.cew._Node** annq(std.ceu* self)
    {
        return (std.cew._Node**)(*(int*)((byte*)self + 4));
    }

    public static std.cew._Node** annr(std.ceu* self)
    {
        return (std.cew._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    public static XStartUpTask** annt(XStartUpTask** _Val)
    {
        return _Val;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.gz* slv(std.gz* self)
    {
        return self;
    }

    /// <summary>
    /// Like anld, orders start-up task pointers by unsigned address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool annu(std.cev* self,
                            XStartUpTask** _Left,
                            XStartUpTask** _Right)
    {
        return *(uint*)(_Left) < *(uint*)(_Right);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.ceu.iterator* annw(std.ceu.iterator* self,
                                         std.cew._Node* _Pnode)
    {
        *(int*)self = (int)(_Pnode);
        return self;
    }

    public static std.ceu.iterator* anni(std.ceu.iterator* self)
    {
        anow((std.ceu.const_iterator*)(self));
        return self;
    }

    public static std.ceu.iterator* annx(std.ceu.iterator* self)
    {
        anov((std.ceu.const_iterator*)(self));
        return self;
    }

    public static XStartUpTask** anny(std.ceu.const_iterator* self)
    {
        return (XStartUpTask**)(*(int*)self + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool annz(std.ceu.const_iterator* self,
                            std.ceu.const_iterator* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    public static std.cew._Node* anoa(std.ceu.const_iterator* self)
    {
        return (std.cew._Node*)(*(int*)(self));
    }

    public static sbyte* anob(std.cew._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 16);
    }

    public static std.cew._Node** anoc(std.cew._Node* _Pnode)
    {
        return (std.cew._Node**)((byte*)_Pnode + 4);
    }

    public static XStartUpTask** anod(std.cew._Node* _Pnode)
    {
        return (XStartUpTask**)((byte*)_Pnode + 12);
    }

    public static uint anoe(std.ceu* self)
    {
        return 1073741823u;
    }

    public static std.cew._Node** anoi(std.ceu* self)
    {
        return (std.cew._Node**)(*(int*)((byte*)self + 4) + 8);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cex* anol(std.cex* self,
                                std.cev* _Parg,
                                std.gz* _Al)
    {
        return self;
    }

    public static void anom(std.cey* self, std.cew._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    public static void anon(std.cez* self, std.cew._Node** _Ptr)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.ceu.const_iterator* anoo(std.ceu.const_iterator* self,
                                           std.cew._Node* _Pnode)
    {
        *(int*)self = (int)(_Pnode);
        return self;
    }

    public static std.ceu.const_iterator* anop(std.ceu.const_iterator* self)
    {
        anow(self);
        return self;
    }

    public static std.ceu.const_iterator* anoq(std.ceu.const_iterator* self)
    {
        anov(self);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cfa* anos(std.cfa* self,
                                std.cev* _Parg,
                                std.gz* _Al)
    {
        return self;
    }

    public static uint anot(std.gz* self)
    {
        return 1073741823u;
    }

    public static std.cew._Node* anou(std.cey* self, uint _Count)
    {
        return (std.cew._Node*)(@new(_Count * 20u));
    }

    /// <summary>
    /// Same field layout as anmg: links at 0, 4 and 8, the task at 12, _Carg at 16, and 0 at 17.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static std.cew._Node* anox(std.cew._Node* self,
                                std.cew._Node* _Larg,
                                std.cew._Node* _Parg,
                                std.cew._Node* _Rarg,
                                XStartUpTask** _Val,
                                sbyte _Carg)
    {
        *(int*)(self) = (int)(_Larg);
        *(int*)((byte*)self + 4) = (int)(_Parg);
        *(int*)((byte*)self + 8) = (int)(_Rarg);
        *(int*)((byte*)self + 12) = *(int*)_Val;
        *(sbyte*)((byte*)self + 16) = _Carg;
        *(sbyte*)((byte*)self + 17) = 0;
        return self;
    }

    /// <summary>
    /// Same subtree release as anmh for start-up task nodes. It recurses into offset 8, iterates
    /// along offset 0, and stops at a nonzero byte 17.
    /// </summary>
    public static void anoy(std.ceu* self, std.cew._Node* _Rootnode)
    {
        std.cew._Node* node = _Rootnode; 
        if (*(sbyte*)((byte*)_Rootnode + 17) == 0)
        {
            do
            {
                anoy(self, (std.cew._Node*)(*(int*)((byte*)node + 8)));
                node = (std.cew._Node*)(*(int*)(node));
                delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((byte*)node + 17) == 0);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cew* anpb(std.cew* self,
                                std.cev* _Parg,
                                std.gz* _Al)
    {
        return self;
    }

    public static void anpc(std.cey* self, std.cew._Node* _Ptr)
    {
    }

    public static void anpd(std.cez* self,
                            std.cew._Node** _Ptr, 
                            std.cew._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cfb* anpe(std.cfb* self, std.cev _Parg)
    {
        return self;
    }

    public static void anpf(std.cew._Node** _Ptr)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cez* anpg(std.cez* self, std.gz* __unnamed000)
    {
        return self;
    }

    public static std.cew._Node* anph(uint _Count,
                                std.cew._Node* __unnamed001)
    {
        return (std.cew._Node*)(@new(_Count * 20u));
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static std.cey* anpi(std.cey* self, std.gz* __unnamed000)
    {
        return self;
    }

    public static void anpj(std.cew._Node* _Ptr)
    {
    }

    public static void anpk(std.cew._Node** _Ptr,
                            std.cew._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Unwraps the GCHandle stored at offset 16 and reads the control's Visible property. The cast
    /// throws if the handle's target is not a Control.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsOriginalImageInformationVisible(WOriginalImageInformationController* self)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr( *(int*)((byte*)self + 16) );
        return ((System.Windows.Forms.Control)handle.Target).Visible;
    }

    /// <summary>
    /// Each setter converts the native string with DotNetStringFromSTLString and passes the copy to
    /// the matching method on the form behind formRoot. The form never sees the native buffer.
    /// </summary>
    public static void SetFilenameText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetFilenameText(DotNetStringFromSTLString(s));
    }

    public static void SetCameraInformationText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetCameraInformationText(DotNetStringFromSTLString(s));
    }

    public static void SetCameraInformationFNumber(WOriginalImageInformationController* self,
                            std.z* a_sFnumber)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetCameraInformationFNumber(DotNetStringFromSTLString(a_sFnumber));
    }

    public static void SetPixelWidthText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetPixelWidthText(DotNetStringFromSTLString(s));
    }

    public static void SetPixelHeightText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetPixelHeightText(DotNetStringFromSTLString(s));
    }

    public static void SetInchesSizeText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetInchesSizeText(DotNetStringFromSTLString(s));
    }

    public static void SetCmSizeText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetCmSizeText(DotNetStringFromSTLString(s));
    }

    public static void SetResolutionText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetResolutionText(DotNetStringFromSTLString(s));
    }

    public static void SetMegaPixelSizeText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetMegaPixelSizeText(DotNetStringFromSTLString(s));
    }

    public static void SetColourSpaceText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetColourSpaceText(DotNetStringFromSTLString(s));
    }

    public static void SetICCProfileText(WOriginalImageInformationController* self,
                            std.z* s)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).SetICCProfileText(DotNetStringFromSTLString(s));
    }

    /// <summary>
    /// Unlike the setters, it takes no text and calls the form's ClearAllTextFields directly.
    /// </summary>
    public static void ClearAllTextFields(WOriginalImageInformationController* self)
    {
        GcRootTarget((OriginalImageInformationFormRoot*)&self->formRoot).ClearAllTextFields();
    }

    /// <summary>
    /// Reads the handle from offset 0 of OriginalImageInformationFormRoot, unlike the controller methods, which read it from
    /// offset 16.
    /// </summary>
    public static SizeFixer.WmOriginalImageInformationForm GcRootTarget(OriginalImageInformationFormRoot* self)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr( *(int*)(self) );
        return (SizeFixer.WmOriginalImageInformationForm)handle.Target;
    }

    /// <summary>
    /// Clears the bits of _Mask in the int at offset 16 and leaves the other bits unchanged. For
    /// example, 0x0F with _Mask 0x03 becomes 0x0C.
    /// </summary>
    public static void anqa(std.ios_base* self, int _Mask)
    {
        *(int*)((byte*)self + 16) = *(int*)((byte*)self + 16) & ~_Mask;
    }

    /// <summary>
    /// Swaps in the new value at offset 20 and returns the old one, so a caller can restore it
    /// later by calling anqb again with the returned value.
    /// </summary>
    public static int anqb(std.ios_base* self, int _Newprecision)
    {
        int previous = *(int*)((byte*)self + 20);
        *(int*)((byte*)self + 20) = _Newprecision;
        return previous;
    }

    /// <summary>
    /// Both calls act on the handler, which starts at self (offset 16 holds the form's handle),
    /// and rxu runs before rxm.
    /// </summary>
    public static void anqi(XOriginalImageInformationController* self)
    {
        XOriginalImageInformationController* handler = self;
        rxu(handler);
        rxm((XSpecificMessagesHandler*)(handler));
    }

    /// <summary>
    /// Calls eleven helpers, anql through anqv, in this fixed order, each with the same controller.
    /// </summary>
    public static void anqk(XOriginalImageInformationController* self)
    {
        anql(self);
        anqm(self);
        anqn(self);
        anqo(self);
        anqp(self);
        anqq(self);
        anqr(self);
        anqs(self);
        anqt(self);
        anqu(self);
        anqv(self);
    }

    /// <summary>
    /// Fills the caller's result by passing the std.bl at offset 12 to ruh, then returns result.
    /// </summary>
    public static std.z* anrb(std.cav* self, std.z* result)
    {
        uint initialized = 0;
        ruh((std.bl*)((byte*)self + 12), result);
        initialized = 1;
        return result;
    }
}

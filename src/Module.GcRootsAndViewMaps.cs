internal partial class Module {
    /// <summary>
    /// Reads the handle held in the slot at a and points it at t, so the slot keeps its handle and
    /// only the referenced image changes. The slot must already hold a handle that has been
    /// allocated and not yet freed.
    /// </summary>
    public static unsafe ImageRoot* GcRootAssign(ImageRoot* a,System.Drawing.Image t) {
        // Each root slot stores its GCHandle as a 32-bit int, and the handle is rebuilt from that
        // int on every access. Changing Target through this struct copy also changes the stored
        // handle, because both refer to the same handle.
        System.Runtime.InteropServices.GCHandle c = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a);
        c.Target = t;
        return a;
    }
    /// <summary>
    /// Returns the raw 32-bit value at offset 8 as a pointer, without dereferencing it.
    /// </summary>
    public static unsafe void* akle(bwk* a) {
        return (void*)*(int*)((nint)a + 8);
    }
    /// <summary>
    /// Copies the root that sits at offset 8 of a into b through sso, then returns b so the call
    /// can be chained.
    /// </summary>
    public static unsafe ImageRoot* akli(bwl* a,ImageRoot* b) {
        sso(b,(ImageRoot*)((nint)a + 8));
        return b;
    }
    /// <summary>
    /// True when the 32-bit value at offset 8 is nonzero. This tests only the value itself, not
    /// anything it might refer to.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool aklp(bwk* a) {
        return *(int*)((nint)a + 8) != 0;
    }
    /// <summary>
    /// Rebuilds the GCHandle stored at offset 8 and reports whether its target is non-null. The
    /// slot must hold a live handle, because a zero slot cannot be turned back into a handle.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool aklr(bwl* a) {
        return ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((nint)a + 8))).Target != null;
    }
    /// <summary>
    /// Ignores the type_info argument and always returns null.
    /// </summary>
    public static unsafe void* aklx(boost.detail.bwm* a,type_info* __unnamed000) {
        return null;
    }
    public static unsafe void* akma(boost.detail.bwn* a,type_info* __unnamed000) {
        return null;
    }
    /// <summary>
    /// Fills b from the root at offset 16 of the raster data through aknn. That offset is where
    /// aknk reads the bitmap from.
    /// </summary>
    public static unsafe ci* akml(WImageOnBitmap.WRasterDataOnBitmap* a,ci* b) {
        aknn(b,(std.bwo*)((nint)a + 16));
        return b;
    }
    /// <summary>
    /// Mirrors a channel index within 0..2. For example, 0 becomes 2, 1 stays 1 and 2 becomes 0.
    /// The result is unsigned, so channel 3 wraps around to 4294967295.
    /// </summary>
    public static uint akmm(uint channel) {
        return 2u - channel;
    }
    /// <summary>
    /// Frees the handle and then zeroes the slot, so later code can tell that the slot is empty. A
    /// slot must not be freed twice.
    /// </summary>
    public static unsafe void GcRootDestroy(std.bwo* a) {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Free();
        *(int*)a = 0;
    }
    /// <summary>
    /// Copies the bitmap root at offset 28 into b through wwa.
    /// </summary>
    public static unsafe BitmapRoot* akms(WImageOnBitmap* a,BitmapRoot* b) {
        wwa(b,(BitmapRoot*)((nint)a + 28));
        return b;
    }
    /// <summary>
    /// Here a points 4 bytes into a WImageOnBitmap, so stepping back 4 bytes gives akmy the start
    /// of the object. As a result, the info handle is read from offset 20 of the pointer passed in.
    /// </summary>
    public static unsafe XColourModel* akmw(WImageOnBitmap* a) {
        return akmy((WImageOnBitmap*)((nint)a - 4));
    }
    /// <summary>
    /// Reads the handle at offset 24. Its target must be a WmImageInfoWrapper, or the
    /// casts throw. Pixel format and image flags go to vyo together.
    /// </summary>
    public static unsafe int akmx(WImageOnBitmap* a) {
        WmImageInfoWrapper info = (WmImageInfoWrapper)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((nint)a + 24))).Target;
        return vyo(info.initiatingPixelFormat, info.initiatingImageFlags);
    }
    /// <summary>
    /// Takes the colour model from the same wrapper that akmx reads, so the format and flags the
    /// two return always agree. A handle whose target is not a WmImageInfoWrapper makes the cast
    /// throw.
    /// </summary>
    public static unsafe XColourModel* akmy(WImageOnBitmap* a) {
        WmImageInfoWrapper info = (WmImageInfoWrapper)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((nint)a + 24))).Target;
        return GetColourModelFromFormatAndFlags(info.initiatingPixelFormat, info.initiatingImageFlags);
    }
    /// <summary>
    /// Uses the count pointer at offset 4. When the pointer is null, nothing is released; otherwise
    /// the count goes to apnx.
    /// </summary>
    public static unsafe void akna(boost.bwp* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0u) {
            apnx((boost.detail.sp_counted_base*)(b));
        }
    }
    /// <summary>
    /// Works like akmx, but for the raster data, where the info handle is at offset 12 instead of
    /// 24.
    /// </summary>
    public static unsafe int akng(WImageOnBitmap.WRasterDataOnBitmap* a) {
        WmImageInfoWrapper info = (WmImageInfoWrapper)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((nint)a + 12))).Target;
        return vyo(info.initiatingPixelFormat, info.initiatingImageFlags);
    }
    public static unsafe XColourModel* aknh(WImageOnBitmap.WRasterDataOnBitmap* a) {
        WmImageInfoWrapper info = (WmImageInfoWrapper)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((nint)a + 12))).Target;
        return GetColourModelFromFormatAndFlags(info.initiatingPixelFormat, info.initiatingImageFlags);
    }
    /// <summary>
    /// Undoes a LockBits call. The BitmapData handle is at offset 28 and the Bitmap handle is at
    /// offset 16.
    /// </summary>
    public static unsafe void aknk(WImageOnBitmap.WRasterDataOnBitmap* a) {
        System.Runtime.InteropServices.GCHandle data = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((nint)a + 28));
        // A null target means nothing is locked, so calling this again, or before any lock, does
        // nothing.
        if (data.Target != null) {
            ((System.Drawing.Bitmap)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((nint)a + 16))).Target).UnlockBits((System.Drawing.Imaging.BitmapData)data.Target);
            // Clearing the target after UnlockBits stops a second call from unlocking the same
            // data twice. The handle itself stays allocated.
            data.Target = null;
        }
    }
    /// <summary>
    /// Sets both the object pointer and the count pointer to zero, which leaves the pair empty.
    /// aknq treats a zero count pointer as nothing to release.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe boost.bnm* aknp(boost.bnm* a) {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }
    /// <summary>
    /// Releases the weak count at offset 4 when there is one. The object pointer at offset 0 is
    /// left as it is.
    /// </summary>
    public static unsafe void aknq(boost.bnm* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0u) {
            SpCountedBaseWeakRelease((boost.detail.sp_counted_base*)(b));
        }
    }
    /// <summary>
    /// Allocates a handle that keeps t reachable and stores it as a 32-bit int. This handle must
    /// later be freed exactly once by the matching GcRootDestroy.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe ImageInfoRoot* GcRootConstruct(ImageInfoRoot* a,WmImageInfoWrapper t) {
        *(int*)a = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t)).ToInt32();
        return a;
    }
    /// <summary>
    /// Frees the handle allocated by GcRootConstruct and zeroes the slot. Each allocation needs exactly one
    /// free. Converting a zero slot back to a GCHandle throws, so the getters must not run after
    /// this.
    /// </summary>
    public static unsafe void GcRootDestroy(ImageInfoRoot* a) {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Free();
        *(int*)a = 0;
    }
    /// <summary>
    /// Casts the handle's target to WmImageInfoWrapper. A target of another type throws, while a
    /// null target is returned as null.
    /// </summary>
    public static unsafe WmImageInfoWrapper GcRootTarget(ImageInfoRoot* a) {
        return (WmImageInfoWrapper)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Target;
    }
    /// <summary>
    /// Allocates a handle whose target is null, so a later assign can fill it without allocating
    /// again.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bwo* GcRootConstruct(std.bwo* a) {
        *(int*)a = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt32();
        return a;
    }
    /// <summary>
    /// Copies only the target of r into the handle of a. The two slots keep separate handles, so
    /// each still needs its own destroy.
    /// </summary>
    public static unsafe BitmapRoot* GcRootAssign(BitmapRoot* a,BitmapRoot* r) {
        System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a);
        // The cast throws if the target of r is not a Bitmap; a null target is copied as null.
        target.Target = (System.Drawing.Bitmap)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)r)).Target;
        return a;
    }
    /// <summary>
    /// Returns the Bitmap the handle points to, or null when nothing has been assigned yet.
    /// </summary>
    public static unsafe System.Drawing.Bitmap GcRootTarget(BitmapRoot* a) {
        return (System.Drawing.Bitmap)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Target;
    }
    /// <summary>
    /// Starts with a null target. aknk relies on that null to mean that no bits are locked.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe BitmapDataRoot* GcRootConstruct(BitmapDataRoot* a) {
        *(int*)a = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt32();
        return a;
    }
    public static unsafe void GcRootDestroy(BitmapDataRoot* a) {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Free();
        *(int*)a = 0;
    }
    /// <summary>
    /// Stores t as the target of the existing handle. Passing null clears it, which is the same
    /// thing aknk does after an unlock.
    /// </summary>
    public static unsafe BitmapDataRoot* GcRootAssign(BitmapDataRoot* a,System.Drawing.Imaging.BitmapData t) {
        System.Runtime.InteropServices.GCHandle c = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a);
        c.Target = t;
        return a;
    }
    public static unsafe System.Drawing.Imaging.BitmapData GcRootTarget(BitmapDataRoot* a) {
        return (System.Drawing.Imaging.BitmapData)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Target;
    }
    /// <summary>
    /// Keeps t reachable until GcRootDestroy frees the handle. Nothing here calls Dispose on the
    /// Graphics object.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe GraphicsRoot* GcRootConstruct(GraphicsRoot* a,System.Drawing.Graphics t) {
        *(int*)a = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t)).ToInt32();
        return a;
    }
    public static unsafe void GcRootDestroy(GraphicsRoot* a) {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Free();
        *(int*)a = 0;
    }
    public static unsafe System.Drawing.Graphics GcRootTarget(GraphicsRoot* a) {
        return (System.Drawing.Graphics)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Target;
    }
    /// <summary>
    /// Works like aknq: it releases the weak count at offset 4 only when that pointer is nonzero.
    /// </summary>
    public static unsafe void akod(boost.bnn* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0u) {
            SpCountedBaseWeakRelease((boost.detail.sp_counted_base*)(b));
        }
    }
    /// <summary>
    /// Empties the pair by setting both the object pointer and the count pointer to zero.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe boost.bnn* akoe(boost.bnn* a) {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }
    /// <summary>
    /// Copies both the object pointer and the count pointer from r into a, and adds a reference
    /// through apno, so a and r hold the count as equals.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe boost.nl* akoi(boost.nl* a,boost.bwp* r) {
        *(int*)a = *(int*)r;
        nint c = (nint)a + 4;
        int b = *(int*)((nint)r + 4);
        *(int*)c = b;
        // An empty source has no count, so no reference is added.
        if (b != 0) {
            apno((boost.detail.sp_counted_base*)(b));
        }
        return a;
    }
    /// <summary>
    /// Passes a, p and the field at offset 12 of a on to akoo; akon does the same for 16-bit data
    /// through akop.
    /// </summary>
    public static unsafe void akom(ahi* a, byte* p) {
        akoo(a,p,(ca*)((nint)a + 12));
    }
    public static unsafe void akon(ahl* a,ushort* p) {
        akop(a,p,(ca*)((nint)a + 12));
    }
    /// <summary>
    /// Makes pe share px and pn's count. The incoming count goes to apnp before pe's previous count
    /// goes to SpCountedBaseWeakRelease. Keep this order, since both may be the same count. A null pe leaves everything
    /// unchanged.
    /// </summary>
    public static unsafe void akor(boost.detail.shared_count* pn,boost.bnm* pe,WImageOnBitmap* px) {
        if (pe != null) {
            *(int*)pe = (int)px;
            boost.detail.sp_counted_base* a = (boost.detail.sp_counted_base*)*(int*)pn;
            if (a != null) {
                apnp(a);
            }
            uint b = (uint)(*(int*)((nint)pe + 4));
            if (b != 0u) {
                SpCountedBaseWeakRelease((boost.detail.sp_counted_base*)(b));
            }
            *(int*)((nint)pe + 4) = (int)a;
        }
    }
    /// <summary>
    /// Follows the same steps and the same order as akor, but for raster data. The incoming count
    /// is taken through apnp before the old one is released, which keeps a shared count from
    /// dropping to zero between the two steps.
    /// </summary>
    public static unsafe void akou(boost.detail.shared_count* pn,boost.ahb* pe,WImageOnBitmap.WRasterDataOnBitmap* px) {
        if (pe != null) {
            *(int*)pe = (int)px;
            boost.detail.sp_counted_base* a = (boost.detail.sp_counted_base*)*(int*)pn;
            if (a != null) {
                apnp(a);
            }
            uint b = (uint)(*(int*)((nint)pe + 4));
            if (b != 0u) {
                SpCountedBaseWeakRelease((boost.detail.sp_counted_base*)(b));
            }
            *(int*)((nint)pe + 4) = (int)a;
        }
    }
    /// <summary>
    /// Has the same acquire-then-release order as akor, but with no null check on a, so a must
    /// point to a valid pair.
    /// </summary>
    public static unsafe void akov(boost.bnn* a,XImageThatGivesVeryOwnCopy* px2,boost.detail.shared_count* pn2) {
        *(int*)a = (int)px2;
        boost.detail.sp_counted_base* b = (boost.detail.sp_counted_base*)*(int*)pn2;
        if (b != null) {
            apnp(b);
        }
        uint c = (uint)(*(int*)((nint)a + 4));
        if (c != 0u) {
            SpCountedBaseWeakRelease((boost.detail.sp_counted_base*)(c));
        }
        *(int*)((nint)a + 4) = (int)b;
    }
    /// <summary>
    /// Each of these three ignores its arguments and returns null.
    /// </summary>
    public static unsafe void* akoy(boost.detail.bwt* a,type_info* __unnamed000) {
        return null;
    }
    public static unsafe void* akpb(boost.detail.bwu* a,type_info* __unnamed000) {
        return null;
    }
    public static unsafe void* akpe(boost.detail.bwv* a,type_info* __unnamed000) {
        return null;
    }
    public static unsafe void akpr(SizeFixer.XImageViewCollectionController* a) { }
    public static unsafe void akps(SizeFixer.XImageViewCollectionController* a) { }
    public static unsafe void akpt(SizeFixer.XImageViewCollectionController* a,int* h) { }
    public static unsafe void akpu(SizeFixer.XImageViewCollectionController* a,int* h) { }
    /// <summary>
    /// Releases the count at offset 4 through apnx when it is nonzero.
    /// </summary>
    public static unsafe void akpw(boost.bww* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0u) {
            apnx((boost.detail.sp_counted_base*)(b));
        }
    }
    /// <summary>
    /// The controller argument is not used; the result is yfz(r) converted to int.
    /// </summary>
    public static unsafe int akpx(SizeFixer.WImageViewCollectionController* a,cg* r) {
        return (int)yfz(r);
    }
    /// <summary>
    /// The handle sits at offset 4, not offset 0. It is freed and that slot is then zeroed.
    /// </summary>
    public static unsafe void akqg(std.bwz* a) {
        std.bwz* b = (std.bwz*)((nint)a + 4);
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)b)).Free();
        *(int*)b = 0;
    }
    /// <summary>
    /// Same as akqg for the other element type: it frees the handle at offset 4 and zeroes it.
    /// </summary>
    public static unsafe void akqh(std.bxa* a) {
        std.bxa* b = (std.bxa*)((nint)a + 4);
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)b)).Free();
        *(int*)b = 0;
    }
    /// <summary>
    /// Returns the pointer stored at offset 0 without checking it.
    /// </summary>
    public static unsafe XImageViewParentPaneMessageHandler* akqr(boost.bww* a) {
        return (XImageViewParentPaneMessageHandler*)*(int*)a;
    }
    /// <summary>
    /// Sets the iterator to the node stored at offset 4 of the container, not to a node found by a
    /// search.
    /// </summary>
    public static unsafe std.bwy.iterator* akqv(std.bwy* a,std.bwy.iterator* b) {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }
    /// <summary>
    /// Returns the 32-bit count stored at offset 8.
    /// </summary>
    public static unsafe uint akqw(std.bwy* a) {
        return (uint)(*(int*)((nint)a + 8));
    }
    /// <summary>
    /// A node keeps its value 12 bytes from its start, so the value is reached from the iterator's
    /// node pointer plus 12.
    /// </summary>
    public static unsafe std.bxa* akrb(std.bwy.iterator* a) {
        return (std.bxa*)(*(int*)a + 12);
    }
    public static unsafe std.bxa* akrd(std.bwy.const_iterator* a) {
        return (std.bxa*)(*(int*)a + 12);
    }
    /// <summary>
    /// Iterators are unequal exactly when their node pointers differ; akss is the equality test.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool akrf(std.bwy.const_iterator* a,std.bwy.const_iterator* _Right) {
        return *(int*)a != *(int*)_Right;
    }
    /// <summary>
    /// Casts the handle's target to the form type, and throws if the target is some other object.
    /// </summary>
    public static unsafe SizeFixer.WmImageViewForm GcRootTarget(ImageViewFormRoot* a) {
        return (SizeFixer.WmImageViewForm)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Target;
    }
    /// <summary>
    /// Sets the three pointers at offsets 4, 8 and 12 to zero and leaves offset 0 as it is. A zero
    /// pointer at offset 4 is what marks the storage as empty everywhere in this file.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxd* akri(std.bxd* a) {
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }
    /// <summary>
    /// Destroys the elements in the range from offset 4 to offset 8, frees the block, and then
    /// clears all three pointers, so running it twice is harmless.
    /// </summary>
    public static unsafe void akrj(std.bxd* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0u) {
            // The tag values carry no data; only their type is passed along.
            std._Nonscalar_ptr_iterator_tag c, d;
            c = d;
            // akvy gets the range from the first element to one past the last, with a as the
            // allocator, before the block is freed.
            akvy((std.bxe*)(b),(std.bxe*)(*(int*)((nint)a + 8)),(std.bxh*)a,c);
            delete((void*)(*(int*)((nint)a + 4)));
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
    }
    /// <summary>
    /// Allocates a handle to t; GcRootDestroy(FormRoot*) must free it exactly once.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe FormRoot* GcRootConstruct(FormRoot* a,System.Windows.Forms.Form t) {
        *(int*)a = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t)).ToInt32();
        return a;
    }
    public static unsafe void GcRootDestroy(FormRoot* a) {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Free();
        *(int*)a = 0;
    }
    public static unsafe System.Windows.Forms.Form GcRootTarget(FormRoot* a) {
        return (System.Windows.Forms.Form)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a)).Target;
    }
    /// <summary>
    /// Sets the same three pointers to zero as akri does, but for the inner element container.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxe* akrp(std.bxe* a) {
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }
    /// <summary>
    /// Frees the block without calling anything on each element, and then zeroes all three
    /// pointers.
    /// </summary>
    public static unsafe void akrq(std.bxe* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0u) {
            delete((void*)(b));
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
    }
    /// <summary>
    /// Node layout used by these accessors: three node pointers at offsets 0, 4 and 8, the value at
    /// 12 (starting with an int), and two single bytes at 20 and 21.
    /// </summary>
    public static unsafe sbyte* akrt(std.bxg._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 20);
    }
    public static unsafe sbyte* akru(std.bxg._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 21);
    }
    public static unsafe int* akrv(std.bxg._Node* _Pnode) {
        return (int*)((nint)_Pnode + 12);
    }
    public static unsafe std.bxg._Node** akrw(std.bxg._Node* _Pnode) {
        return (std.bxg._Node**)_Pnode;
    }
    public static unsafe std.bxg._Node** akrx(std.bxg._Node* _Pnode) {
        return (std.bxg._Node**)((nint)_Pnode + 4);
    }
    public static unsafe std.bxg._Node** akry(std.bxg._Node* _Pnode) {
        return (std.bxg._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Puts whatever node aktx returns for the key into the iterator.
    /// </summary>
    public static unsafe std.bwy.iterator* aksa(std.bwy* a,std.bwy.iterator* b,int* _Keyval) {
        *(int*)b = aktx(a,_Keyval);
        return b;
    }
    /// <summary>
    /// The node at offset 4 of the container also holds node pointers of its own at offsets 4 and
    /// 8, which aksh and aksg return.
    /// </summary>
    public static unsafe std.bxg._Node** aksc(std.bwy* a) {
        return (std.bxg._Node**)*(int*)((nint)a + 4);
    }
    public static unsafe std.bxg._Node** aksg(std.bwy* a) {
        return (std.bxg._Node**)(*(int*)((nint)a + 4) + 8);
    }
    public static unsafe std.bxg._Node** aksh(std.bwy* a) {
        return (std.bxg._Node**)(*(int*)((nint)a + 4) + 4);
    }
    /// <summary>
    /// The int key is the first field of the value, so its address is the same as the address of
    /// the value.
    /// </summary>
    public static unsafe int* aksk(std.bxa* _Val) {
        return (int*)_Val;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxf* aksl(std.bxf* a) {
        return a;
    }
    /// <summary>
    /// Frees the node and ignores the count argument; aksn passes the node to akwo instead.
    /// </summary>
    public static unsafe void aksm(std.bxj* a,std.bxg._Node* _Ptr,uint __unnamed001) {
        delete((void*)_Ptr);
    }
    public static unsafe void aksn(std.bxj* a,std.bxg._Node* _Ptr) {
        akwo(_Ptr);
    }
    /// <summary>
    /// Wraps the node pointer in the iterator without checking it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bwy.iterator* akso(std.bwy.iterator* a,std.bxg._Node* _Pnode) {
        *(int*)a = (int)_Pnode;
        return a;
    }
    public static unsafe std.bxa* aksp(std.bwy.iterator* a) {
        return (std.bxa*)(*(int*)a + 12);
    }
    /// <summary>
    /// Moves the iterator forward one step through akud and returns the same iterator. aksq does
    /// the same through akvf.
    /// </summary>
    public static unsafe std.bwy.iterator* akrc(std.bwy.iterator* a) {
        akud((std.bwy.const_iterator*)a);
        return a;
    }
    public static unsafe std.bwy.iterator* aksq(std.bwy.iterator* a) {
        akvf((std.bwy.const_iterator*)a);
        return a;
    }
    public static unsafe std.bxa* aksr(std.bwy.const_iterator* a) {
        return (std.bxa*)(*(int*)a + 12);
    }
    public static unsafe std.bwy.const_iterator* akre(std.bwy.const_iterator* a) {
        akud(a);
        return a;
    }
    /// <summary>
    /// Iterators are equal when both point at the same node.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool akss(std.bwy.const_iterator* a,std.bwy.const_iterator* _Right) {
        return *(int*)a == *(int*)_Right;
    }
    public static unsafe std.bxg._Node* akst(std.bwy.const_iterator* a) {
        return (std.bxg._Node*)*(int*)a;
    }
    /// <summary>
    /// Capacity in 16-byte elements, worked out as (end minus first) shifted right by 4. Storage
    /// that was never allocated gives 0.
    /// </summary>
    public static unsafe uint aksw(std.bxd* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        // For example, with first at 0x1000 and end at 0x1040, the difference is 0x40, and 0x40 >>
        // 4 gives 4.
        return b == 0u ? 0u : (uint)(*(int*)((nint)a + 12) - (int)b >> 4);
    }
    /// <summary>
    /// Gives a const iterator at the first element, which is offset 4.
    /// </summary>
    public static unsafe std.bxd.const_iterator* aksx(std.bxd* a,std.bxd.const_iterator* b) {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }
    /// <summary>
    /// Gives an iterator one past the last element, which is offset 8.
    /// </summary>
    public static unsafe std.bxd.iterator* aksy(std.bxd* a,std.bxd.iterator* b) {
        *(int*)b = *(int*)((nint)a + 8);
        return b;
    }
    /// <summary>
    /// Size is counted the same way as capacity, but against the last pointer: with first at 0x1000
    /// and last at 0x1030 it is 3.
    /// </summary>
    public static unsafe uint aksz(std.bxd* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        return b == 0u ? 0u : (uint)(*(int*)((nint)a + 8) - (int)b >> 4);
    }
    /// <summary>
    /// Sets up storage that is empty but has room reserved: afterwards first and last are the same
    /// and end is capacity*16 bytes further on.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool aktb(std.bxd* a,uint _Capacity) {
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        // A zero capacity leaves all three pointers at zero and returns false, so nothing is
        // allocated.
        if (_Capacity == 0u) {
            return false;
        }
        // 268435455 × 16 = 4294967280, the largest multiple of 16 that still fits in 32 bits.
        // Larger counts go to akui first.
        if (268435455u < _Capacity) {
            akui(a);
        }
        // For example, a capacity of 3 gives 48 bytes, so end ends up 48 bytes past first.
        uint c = _Capacity * 16u;
        int b = (int)(@new(c));
        *(int*)((nint)a + 4) = b;
        *(int*)((nint)a + 8) = b;
        *(int*)((nint)a + 12) = (int)c + b;
        return true;
    }
    public static unsafe void aktc(std.bxd* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0u) {
            std._Nonscalar_ptr_iterator_tag c, d;
            c = d;
            akvy((std.bxe*)(b),(std.bxe*)(*(int*)((nint)a + 8)),(std.bxh*)a,c);
            delete((void*)(*(int*)((nint)a + 4)));
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
    }
    /// <summary>
    /// akwt fills _Count elements starting at _Ptr with copies of _Val. The result points just past
    /// them: a count of 2 gives _Ptr + 32.
    /// </summary>
    public static unsafe std.bxe* aktd(std.bxd* a,std.bxe* _Ptr,uint _Count,std.bxe* _Val) {
        std._Nonscalar_ptr_iterator_tag b, c;
        b = c;
        akwt(_Ptr,_Count,_Val,(std.bxh*)a,b);
        return (std.bxe*)((int)(_Count * 16u) + (nint)_Ptr);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxk* akte(std.bxk* a,std.bxh* _Al) {
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxh* aktf(std.bxh* a) {
        return a;
    }
    /// <summary>
    /// Capacity of the inner container, measured as 16-byte elements from first to end.
    /// </summary>
    public static unsafe uint aktg(std.bxe* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        return b == 0u ? 0u : (uint)(*(int*)((nint)a + 12) - (int)b >> 4);
    }
    public static unsafe std.bxe.const_iterator* akth(std.bxe* a,std.bxe.const_iterator* b) {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }
    public static unsafe std.bxe.iterator* akti(std.bxe* a,std.bxe.iterator* b) {
        *(int*)b = *(int*)((nint)a + 8);
        return b;
    }
    public static unsafe uint aktj(std.bxe* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        return b == 0u ? 0u : (uint)(*(int*)((nint)a + 8) - (int)b >> 4);
    }
    /// <summary>
    /// Same as aktb, but for the inner container, with the same 268435455 limit handled through
    /// akuo.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool aktl(std.bxe* a,uint _Capacity) {
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        if (268435455u < _Capacity) {
            akuo(a);
        }
        uint c = _Capacity * 16u;
        int b = (int)(@new(c));
        *(int*)((nint)a + 4) = b;
        *(int*)((nint)a + 8) = b;
        *(int*)((nint)a + 12) = (int)c + b;
        return true;
    }
    /// <summary>
    /// Frees the block and clears the pointers without doing anything per element, so the cg
    /// elements must not need cleanup.
    /// </summary>
    public static unsafe void aktm(std.bxe* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0u) {
            delete((void*)(b));
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
    }
    /// <summary>
    /// akwv fills _Count cg elements with copies of _Val and returns the address one past them, at
    /// _Count × 16 bytes.
    /// </summary>
    public static unsafe cg* aktn(std.bxe* a,cg* _Ptr,uint _Count,cg* _Val) {
        std._Nonscalar_ptr_iterator_tag b, c;
        b = c;
        akwv(_Ptr,_Count,_Val,(std.bxi*)a,b);
        return (cg*)((int)(_Count * 16u) + (nint)_Ptr);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxl* akto(std.bxl* a,std.bxi* _Al) {
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxi* aktp(std.bxi* a) {
        return a;
    }
    /// <summary>
    /// Reads the element pointer out of the const iterator.
    /// </summary>
    public static unsafe std.bxe* aktq(std.bxd.const_iterator* a) {
        return (std.bxe*)*(int*)a;
    }
    public static unsafe cg* akts(std.bxe.const_iterator* a) {
        return (cg*)*(int*)a;
    }
    public static unsafe std.bxa* aktu(std.bxg._Node* _Pnode) {
        return (std.bxa*)((nint)_Pnode + 12);
    }
    public static unsafe uint aktv(std.bwy* a) {
        return 536870911u;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxm* aktz(std.bxm* a,std.hk* _Parg,std.bxf* _Al) {
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxf* aksl(std.bxf* a,std.bxf* __unnamed000) {
        return a;
    }
    public static unsafe void akua(std.bxn* a,std.bxg._Node** _Ptr) { }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bwy.const_iterator* akub(std.bwy.const_iterator* a,std.bxg._Node* _Pnode) {
        *(int*)a = (int)_Pnode;
        return a;
    }
    public static unsafe std.bwy.const_iterator* akuc(std.bwy.const_iterator* a) {
        akvf(a);
        return a;
    }
    /// <summary>
    /// Moves forward by _Off elements of 4 bytes each: an _Off of 3 adds 12 bytes, and a negative
    /// _Off moves backwards.
    /// </summary>
    public static unsafe std.ek.const_iterator* akue(std.ek.const_iterator* a,int _Off) {
        *(int*)a = *(int*)a + (_Off << 2);
        return a;
    }
    /// <summary>
    /// Returns a mutable iterator at the first element, offset 4, just like the const overload.
    /// </summary>
    public static unsafe std.bxd.iterator* aksx(std.bxd* a,std.bxd.iterator* b) {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }
    /// <summary>
    /// The largest element count whose byte size, at 16 bytes per element, still fits in 32 bits.
    /// </summary>
    public static unsafe uint akuf(std.bxd* a) {
        return 268435455u;
    }
    public static unsafe void akug(std.bxd* a,std.bxe* _First,std.bxe* _Last) {
        std._Nonscalar_ptr_iterator_tag b, c;
        b = c;
        akvy(_First,_Last,(std.bxh*)a,b);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.bxh* aktf(std.bxh* a,std.bxh* __unnamed000) {
        return a;
    }
    /// <summary>
    /// Frees the block; the element count is not used.
    /// </summary>
    public static unsafe void akuj(std.bxh* a,std.bxe* _Ptr,uint __unnamed001) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Allocates _Count × 16 bytes with no range check here. aktb does its check before it
    /// allocates.
    /// </summary>
    public static unsafe std.bxe* akuk(std.bxh* a,uint _Count) {
        return (std.bxe*)@new(_Count * 16u);
    }
    public static unsafe std.bxe.iterator* akth(std.bxe* a,std.bxe.iterator* b) {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }
    /// <summary>
    /// Has the same 268435455 limit as akuf, for the inner container.
    /// </summary>
    public static unsafe uint akul(std.bxe* a) {
        return 268435455u;
    }
}

/*
 * Declares the native functions that managed code in this partial class calls directly. They cover
 * C runtime memory, string, file and time routines; Win32 GDI, registry and performance-counter
 * calls; C++ runtime support for exceptions, RTTI, locales, streams, mutexes and balanced-tree
 * maps; boost reference counting and regex matching; TinyXML documents; libtiff tile writing;
 * Intel IPP FFT specs; and array and Fourier-transform wrappers. Every member is static extern and
 * marked MethodImplOptions.Unmanaged, so its body is native code called with exactly the declared
 * signature. PreserveSig passes return values back unchanged instead of turning failure codes into
 * exceptions, so callers must check results themselves. Construct/destroy, alloc/free and
 * register/unregister entries must be called in matching pairs, because nothing here owns or
 * tracks the native memory. Raw pointers cross the boundary, so managed memory passed in must stay
 * fixed for the whole call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0. Unlike memcpy, it gives correct results when
	/// the two ranges overlap. The count is a 32-bit uint, so one call moves at most 4,294,967,295
	/// bytes, and a count of zero copies nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Decrements the shared count in the boost control block. When that count reaches zero, boost
	/// disposes the owned object and then drops the weak count, which destroys the block in turn.
	/// Calling it more times than references were taken frees the block while others still use it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SpCountedBaseRelease(boost.detail.sp_counted_base* p0);

	/// <summary>
	/// Releases the standard-library lock taken by LockitConstruct on the same storage. Every
	/// construct needs exactly one destroy, or the lock stays held and other threads touching that
	/// library state block.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LockitDestroy(std._Lockit* p0);

	/// <summary>
	/// Acquires the standard-library lock selected by the int kind in p1, builds the guard in the
	/// caller's storage p0 and returns p0. Marked SpecialName like the other constructor-shaped
	/// entries in this class.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std._Lockit* LockitConstruct(std._Lockit* p0, int p1);

	/// <summary>
	/// Two-pointer form: initializes the exception at p0 as a copy of the one at p1 and returns p0.
	/// Each object built here needs one matching ExceptionDestroy.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe exception* ExceptionConstruct(exception* p0, exception* p1);

	/// <summary>
	/// Releases a native block through a single untyped pointer. In C++, handing a delete operation
	/// memory that came from malloc, or from a different form of new, is undefined behavior.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DeleteBuffer(void* p0);

	/// <summary>
	/// Ends the life of an exception built by either ExceptionConstruct overload. Calling it twice
	/// on the same storage destroys the object twice.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ExceptionDestroy(exception* p0);

	/// <summary>
	/// Length-error entry for the std._String_base object passed in; its void return means any
	/// failure is reported through a native exception rather than a value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void StringBaseThrowLength(std._String_base* p0);

	/// <summary>
	/// Closes the bracket opened by __CxxRegisterExceptionObject on the same storage pointer.
	/// Skipping it leaves the runtime's record of the in-flight native exception in place after the
	/// catch body ends.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Raises a native C++ exception. p0 is the exception object and p1 is the throw descriptor
	/// listing its type, copy constructor and destructor. Control passes to a handler and never
	/// returns to the caller.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Records the native exception described by p0 in the storage block p1, keeping it alive while
	/// a catch body runs. The size of that block comes from __CxxQueryExceptionSize, not from a
	/// fixed constant.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Returns the number of bytes __CxxRegisterExceptionObject writes. Size that storage from this
	/// value so it stays correct if the runtime's record layout changes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Returns nonzero when the record at p0 is a rethrow of the current exception rather than a
	/// new throw. This lets the catch exit path avoid destroying an object that is still
	/// propagating.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Decides whether a catch clause accepts the native exception at p0. The int result is what an
	/// exception filter returns, and zero lets the search continue to outer handlers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Range-error counterpart of StringBaseThrowLength, taking the same std._String_base pointer
	/// type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void StringBaseThrowRange(std._String_base* p0);

	/// <summary>
	/// Destroys the object owned through the control block but leaves the block alive for weak
	/// references. The release path already runs it once the shared count hits zero, so a separate
	/// direct call would destroy the object twice.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SpCountedBaseDispose(boost.detail.sp_counted_base* p0);

	/// <summary>
	/// Frees the control block itself. It runs after dispose, once the weak count also reaches
	/// zero, and the block pointer must not be used afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SpCountedBaseDestroy(boost.detail.sp_counted_base* p0);

	/// <summary>
	/// Returns by value the classification table that _Tolower and _Toupper take by pointer. Pass
	/// the address of a local copy to those calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _Ctypevec _Getctype();

	/// <summary>
	/// Returns by value the conversion data for the code-conversion facet, in the same style as
	/// _Getctype.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _Cvtvec _Getcvt();

	/// <summary>
	/// Returns a block to the C heap. A null pointer does nothing. Freeing a block twice, or
	/// freeing memory that came from new or another allocator, corrupts the heap.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void free(void* p0);

	/// <summary>
	/// Destroys the stream base at p0. It must follow IosBaseInit on the same object and run only
	/// once.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void IosBaseDestroy(std.ios_base* p0);

	/// <summary>
	/// Sets the stream state of p0 to the flags in p1. When the new state hits the exception mask,
	/// p2 chooses between rethrowing the exception already in flight and raising a new stream
	/// failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void IosBaseClear(std.ios_base* p0, int p1, bool p2);

	/// <summary>
	/// Blocks until the std._Mutex at p0 is acquired. Every call needs a later MutexUnlock on the
	/// same object, on error paths too, or other threads wait forever.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MutexLock(std._Mutex* p0);

	/// <summary>
	/// Releases a mutex this thread acquired through MutexLock. Unlocking a mutex that is not held
	/// is undefined.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MutexUnlock(std._Mutex* p0);

	/// <summary>
	/// Ends a std._Locinfo built by LocinfoConstruct; it must run exactly once per construct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LocinfoDestroy(std._Locinfo* p0);

	/// <summary>
	/// Builds locale information in p0 for the locale named by the null-terminated narrow string
	/// p1, and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std._Locinfo* LocinfoConstruct(std._Locinfo* p0, sbyte* p1);

	/// <summary>
	/// Converts the character code p0 to lower case using the table at p1. Codes with no lower-case
	/// form come back unchanged: 'A' (65) becomes 97, while '1' stays 49.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int _Tolower(int p0, _Ctypevec* p1);

	/// <summary>
	/// Upper-case counterpart of _Tolower: 'a' (97) becomes 65, and codes with no case mapping are
	/// returned as given.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int _Toupper(int p0, _Ctypevec* p1);

	/// <summary>
	/// Destroys the mutex at p0. No thread may hold it or wait on it at that point.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MutexDestroy(std._Mutex* p0);

	/// <summary>
	/// Hands the facet to the standard library's registry so it is destroyed at program exit. After
	/// registration, the caller must not delete it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FacetRegister(std.locale.facet* p0);

	/// <summary>
	/// Builds a bad_cast at p0 carrying the null-terminated message p1; the text is copied, so p1
	/// may be released afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe bad_cast* BadCastConstruct(bad_cast* p0, sbyte* p1);

	/// <summary>
	/// Looks up the facet with numeric id p1 in the locale at p0 and returns null when the locale
	/// has none. Callers must test for null before using the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.locale.facet* LocaleGetFacet(std.locale* p0, uint p1);

	/// <summary>
	/// Initializes p0 as a copy of the current global locale and returns p0, as a
	/// default-constructed locale does.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.locale* LocaleConstruct(std.locale* p0);

	/// <summary>
	/// Initializes a mutex in the caller's storage p0 and returns p0. The storage must stay at a
	/// fixed address until MutexDestroy, because native mutexes cannot be moved.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std._Mutex* MutexConstruct(std._Mutex* p0);

	/// <summary>
	/// Initializes the shared fields of the stream base at p0. A stream must go through this before
	/// its state or locale is read.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void IosBaseInit(std.ios_base* p0);

	/// <summary>
	/// Release entry for the same std.ios_base pointer type that IosBaseDestroy takes; the two are
	/// separate calls, so do not substitute one for the other.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void IosBaseRelease(std.ios_base* p0);

	/// <summary>
	/// Returns true while a thrown exception is propagating and has not yet been caught. MarshalAs
	/// U1 reads the native one-byte bool instead of a four-byte Win32 BOOL, which would pick up
	/// stray upper bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool UncaughtException();

	/// <summary>
	/// Returns a pointer to the C library's numeric formatting conventions, such as the decimal
	/// point and digit grouping. The struct is shared and may be overwritten by later calls or
	/// locale changes, so copy out any fields you need straight away.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe lconv* localeconv();

	/// <summary>
	/// Allocates p0 bytes with the C++ array allocator and returns the block. Release it with the
	/// matching array delete, never with free. The standard allocator throws on exhaustion instead
	/// of returning null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* NewArray(uint p0);

	/// <summary>
	/// Scans the first p2 bytes at p0 for the byte value p1, compared as an unsigned char. Returns
	/// a pointer to the first match, or null. Searching "abc" for 'c' with a count of 3 returns p0
	/// + 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memchr(void* p0, int p1, uint p2);

	/// <summary>
	/// Returns the length of the leading run of p0 that contains none of the characters in p1. For
	/// "key=value" with "=", the result is 3; when no character matches, it is the whole string
	/// length.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint strcspn(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.gi* GiInitialize(std.gi* p0, int p1);

	/// <summary>
	/// Deletes a device context made by CreateCompatibleDC. First select back the object that
	/// SelectObject returned, because a bitmap still selected into a DC cannot be deleted.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int DeleteDC(HDC__* p0);

	/// <summary>
	/// Copies the source rectangle at (p6, p7), sized p8 x p9, from DC p5 into the destination
	/// rectangle at (p1, p2), sized p3 x p4, on DC p0. The image is scaled to fit, using raster
	/// operation p10. Stretching 100 x 50 into 200 x 100 doubles each axis. A zero return means
	/// failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int StretchBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, int p8, int p9, uint p10);

	/// <summary>
	/// Chooses how StretchBlt drops or blends pixels when shrinking on DC p0. Returns the previous
	/// mode, or zero on failure. Set it before the stretch it should affect.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetStretchBltMode(HDC__* p0, int p1);

	/// <summary>
	/// Selects GDI object p1 into DC p0 and returns the object it replaced. Keep that return value
	/// and select it back before deleting either the DC or p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* SelectObject(HDC__* p0, void* p1);

	/// <summary>
	/// Creates a memory device context compatible with p0, or with the screen when p0 is null. It
	/// starts with a one-pixel monochrome bitmap, so a real bitmap must be selected in before
	/// drawing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HDC__* CreateCompatibleDC(HDC__* p0);

	/// <summary>
	/// Default form of ExceptionConstruct: initializes p0 with no message and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe exception* ExceptionConstruct(exception* p0);

	/// <summary>
	/// Takes no arguments and returns nothing, so any effect it has is on native-side state; the
	/// same holds for the other parameterless helper entries here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RuntimeHelper1();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RuntimeHelper2();

	/// <summary>
	/// Compares p2 bytes as unsigned values and returns a negative, zero or positive int. Only the
	/// sign matters, and a count of zero always compares equal.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int memcmp(void* p0, void* p1, uint p2);

	/// <summary>
	/// Performs a dynamic cast of object p0, whose vtable pointer sits p1 bytes in, from source
	/// type p2 to target type p3. With p4 zero a failed cast returns null; with p4 nonzero, which
	/// means a reference cast, it throws bad_cast instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RuntimeHelper3();

	/// <summary>
	/// Copies the value of TinyXML text node p0 into p1, a text node that must already be
	/// constructed; this is the step used when a node is cloned.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void XmlTextCopyTo(TiXmlText* p0, TiXmlText* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlNode* XmlNodeIdentify(TiXmlNode* p0, int p1);

	/// <summary>
	/// Deletes every child of the node at p0 but keeps the node itself. Pointers to former children
	/// dangle afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void XmlNodeClear(TiXmlNode* p0);

	/// <summary>
	/// Unknown-node counterpart of XmlTextCopyTo, filling the already constructed node p1 from p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void XmlUnknownCopyTo(TiXmlUnknown* p0, TiXmlUnknown* p1);

	/// <summary>
	/// Loads and parses the file named by the narrow string p1 into document p0, returning true on
	/// success. On false, the document holds an error state rather than content.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool XmlDocumentLoadFile(TiXmlDocument* p0, sbyte* p1);

	/// <summary>
	/// Appends p1 as the last child of p0 and returns p1. The parent takes ownership, so the caller
	/// must not delete p1 afterwards. A null return means the link failed; TinyXML deletes a
	/// document node passed here rather than linking it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlNode* XmlNodeLinkEndChild(TiXmlNode* p0, TiXmlNode* p1);

	/// <summary>
	/// Parses the narrow text starting at p1 into document p0, with p2 tracking the position and p3
	/// giving the encoding. Returns a pointer just past the consumed text, or null on error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* XmlDocumentParse(TiXmlDocument* p0, sbyte* p1, TiXmlParsingData* p2, int p3);

	/// <summary>
	/// Initializes an empty document at p0 with no file name and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlDocument* XmlDocumentConstruct(TiXmlDocument* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void XmlHelper1();

	/// <summary>
	/// Adds a shared reference only if the count is still above zero, and returns whether it did.
	/// False means the object has already been disposed; this is how locking a weak reference
	/// fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool SpCountedBaseAddRefLock(boost.detail.sp_counted_base* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void XmlHelper2();

	/// <summary>
	/// Returns a single-precision real one-dimensional FFT spec of type FFTSpec_R_32f, built from
	/// the settings record p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe FFTSpec_R_32f* FftRealSpecAlloc(IppsFFTSpecInit* p0);

	/// <summary>
	/// Returns an int byte count for the scratch buffer that the transform described by p0 needs.
	/// Allocate at least that many bytes before running the transform.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int FftRealGetBufferSize(IppsFFTSpecInit* p0);

	/// <summary>
	/// Fills the settings record p0 from three int parameters and returns p0, so the call can be
	/// nested straight into the allocation or buffer-size call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppsFFTSpecInit* FftRealSpecInit(IppsFFTSpecInit* p0, int p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FftRealSpecFree(IppsFFTSpecInit* p0);

	/// <summary>
	/// Two-dimensional counterpart of FftRealSpecAlloc, producing an FFT2DSpec_R_32f from the 2-D
	/// settings record p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe FFT2DSpec_R_32f* Fft2DRealSpecAlloc(IppiFFTSpecInit* p0);

	/// <summary>
	/// Scratch-buffer size in bytes for the 2-D real transform described by p0, following the same
	/// rule as the 1-D size query.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Fft2DRealGetBufferSize(IppiFFTSpecInit* p0);

	/// <summary>
	/// Takes four int settings, one more than the 1-D form's three, which accounts for the second
	/// dimension; returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppiFFTSpecInit* Fft2DRealSpecInit(IppiFFTSpecInit* p0, int p1, int p2, int p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void Fft2DRealSpecFree(IppiFFTSpecInit* p0);

	/// <summary>
	/// Complex-input 2-D spec. The _C_32fc suffix denotes single-precision complex samples of two
	/// 4-byte floats each, so N samples take 8N bytes, for example 4096 bytes for a 32 x 16 grid.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe FFT2DSpec_C_32fc* Fft2DComplexSpecAlloc(IppiFFTComplexSpec* p0);

	/// <summary>
	/// Scratch-buffer size in bytes for the complex 2-D transform described by p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Fft2DComplexGetBufferSize(IppiFFTComplexSpec* p0);

	/// <summary>
	/// Fills the complex 2-D settings record from four ints, mirroring Fft2DRealSpecInit, and
	/// returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppiFFTComplexSpec* Fft2DComplexSpecInit(IppiFFTComplexSpec* p0, int p1, int p2, int p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void Fft2DComplexSpecFree(IppiFFTComplexSpec* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void InitialiseIPP();

	/// <summary>
	/// Writes the counter's ticks per second into p0 and returns nonzero on success. The frequency
	/// does not change while the system runs, so it can be read once and reused.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

	/// <summary>
	/// Writes the current tick count into p0. Elapsed seconds are (end - start) / frequency; for
	/// example, 25,000,000 ticks at a frequency of 10,000,000 is 2.5 seconds. Subtract as 64-bit
	/// integers before converting to floating point, so large counts keep their precision.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int QueryPerformanceCounter(_LARGE_INTEGER* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TimerHelper1();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TimerHelper2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.regex* RegexTraitsTransform(boost.regex* p0, sbyte* p1, sbyte* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern sbyte RegexTraitsToLower(sbyte p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool RegexParserCheck(boost.re_detail.zt* p0);

	/// <summary>
	/// The boost.smatch in p3 records positions as iterators into the searched std string, so that
	/// string must not be changed or freed while the match results are in use.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.re_detail.zt* RegexParse(boost.re_detail.zt* p0, std.z.const_iterator p1, std.z.const_iterator p2, boost.smatch* p3, boost.regex* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegexHelper1();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool RegexCheckError(boost.re_detail.aas* p0);

	/// <summary>
	/// The boost.cmatch in p3 records positions as pointers into the narrow text passed in p1 and
	/// p2, so that text must outlive every use of the match results.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.re_detail.aas* RegexAssign(boost.re_detail.aas* p0, sbyte* p1, sbyte* p2, boost.cmatch* p3, boost.regex* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegexHelper2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegexHelper3();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegexHelper4();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegexHelper5();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegexHelper6();

	/// <summary>
	/// Returns nonzero when the two type_info records describe the same type. Compare types through
	/// this call rather than by record address, because one type can have distinct records in
	/// different modules.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int TypeInfoEquals(type_info* p0, type_info* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TiffHelper1();

	/// <summary>
	/// Returns the strip index that holds row p1 of sample plane p2. With 100 rows and 16 rows per
	/// strip there are 7 strips per plane, so row 40 of plane 1 in separate-plane layout is strip
	/// 40 / 16 + 7 = 9.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint TIFFComputeStrip(tiff* p0, uint p1, ushort p2);

	/// <summary>
	/// Compresses the p3 bytes at p2 and writes them as tile p1, returning the number of bytes
	/// written, or -1 on failure. The tile number normally comes from TIFFComputeTile.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int TIFFWriteEncodedTile(tiff* p0, uint p1, void* p2, int p3);

	/// <summary>
	/// Returns the index of the tile that holds pixel (p1, p2) at depth p3 in sample p4. For a 256
	/// x 256 image with 64 x 64 tiles there are 4 tiles per row, so with one depth slice and
	/// interleaved samples, pixel (130, 70) lies in tile 1 * 4 + 2 = 6.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint TIFFComputeTile(tiff* p0, uint p1, uint p2, uint p3, ushort p4);

	/// <summary>
	/// Rounds toward negative infinity: floor(2.7) is 2 and floor(-2.5) is -3, so for negative
	/// values it differs from casting to int, which truncates toward zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double floor(double p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TiffHelper2();

	/// <summary>
	/// Rounds toward positive infinity: ceil(2.1) is 3 and ceil(-2.5) is -2. Splitting 100 rows
	/// into strips of 16 with ceil(100 / 16.0) gives 7, where integer division would give 6.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double ceil(double p0);

	/// <summary>
	/// Sets the TinyXML string p0 to the p2 characters starting at p1 and returns p0. Because the
	/// count is explicit, p1 need not be null-terminated.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlString* XmlStringAssign(TiXmlString* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Returns the first child of p0 whose value equals the narrow string p1, or null when none
	/// matches.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlNode* XmlNodeFirstChild(TiXmlNode* p0, sbyte* p1);

	/// <summary>
	/// Like XmlNodeFirstChild, but skips children that are not elements, returning the first
	/// element named p1 or null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlElement* XmlNodeFirstChildElement(TiXmlNode* p0, sbyte* p1);

	/// <summary>
	/// Destroys the element at p0 together with its attributes and children. Do not use it on an
	/// element still linked under a parent, because the parent destroys its children too.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void XmlElementDestroy(TiXmlElement* p0);

	/// <summary>
	/// Initializes at p0 an element whose tag is the narrow string p1. The text is copied into the
	/// element, so p1 may be released afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlElement* XmlElementConstruct(TiXmlElement* p0, sbyte* p1);

	/// <summary>
	/// Loads from the file name stored in document p0, using encoding p1, and returns true on
	/// success. It therefore depends on the name given to the two-argument XmlDocumentConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool XmlDocumentLoadDefault(TiXmlDocument* p0, int p1);

	/// <summary>
	/// Initializes a document at p0 whose stored name is the narrow path p1, and returns p0;
	/// XmlDocumentLoadDefault later reads from that path.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlDocument* XmlDocumentConstruct(TiXmlDocument* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void XmlHelper3();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void XmlHelper4();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void XmlHelper5();

	/// <summary>
	/// Takes three arrays of the same XFFT.asw type, as used by the complex transform results, so
	/// the two sources and the destination must have matching sizes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexArrayMultiply(XFFT.asw* p0, XFFT.asw* p1, XFFT.asw* p2);

	/// <summary>
	/// Copies one XFFT.asw array into another of the same type; their sizes must agree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexArrayCopy(XFFT.asw* p0, XFFT.asw* p1);

	/// <summary>
	/// Real-array version of ComplexArrayMultiply, with three XFFT.ast operands of matching size.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayMultiply(XFFT.ast* p0, XFFT.ast* p1, XFFT.ast* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayCopy(XFFT.ast* p0, XFFT.ast* p1);

	/// <summary>
	/// Applies the float factor p1 to every element; with p1 = 0.5 an element holding 6.0 becomes
	/// 3.0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayScale(XFFT.ast* p0, float p1, XFFT.ast* p2);

	/// <summary>
	/// Value-first form that sets every element of p1 to p0, for example 0.0 before accumulating
	/// sums.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayFill(float p0, XFFT.ast* p1);

	/// <summary>
	/// Assigns one XFFT.ast array from another; it takes the same two operand types as
	/// RealArrayCopy.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayAssign(XFFT.ast* p0, XFFT.ast* p1);

	/// <summary>
	/// Takes only the array, so it changes p0 in place and needs no second buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayClear(XFFT.ast* p0);

	/// <summary>
	/// Same operand types as RealArrayFill in the opposite order. Keep the order straight, since
	/// the two overloads differ only in where the float goes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayInitialize(XFFT.ast* p0, float p1);

	/// <summary>
	/// Three-operand addition over XFFT.ast arrays; all three must have the same size.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayAdd(XFFT.ast* p0, XFFT.ast* p1, XFFT.ast* p2);

	/// <summary>
	/// Works on a single array, so the shift happens in place, whereas RealArrayUnshift writes into
	/// a second array.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayShift(XFFT.ast* p0);

	/// <summary>
	/// Three-operand subtraction, the counterpart of RealArrayAdd, with the same size rule.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArraySubtract(XFFT.ast* p0, XFFT.ast* p1, XFFT.ast* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayMoveConjugate(XFFT.ast* p0, XFFT.ast* p1);

	/// <summary>
	/// Two-operand reverse of RealArrayShift: it reads one array and writes another, so the source
	/// is not overwritten.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealArrayUnshift(XFFT.ast* p0, XFFT.ast* p1);

	/// <summary>
	/// Returns true when both const iterators refer to the same node. Iterators compare by node
	/// identity, so only iterators from the same tree give a meaningful answer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TreeIteratorEquals(std.bgz.const_iterator* p0, std.bgz.const_iterator* p1);

	/// <summary>
	/// Reads the raw spec pointer out of holder p0 without changing who owns it. The result must
	/// not be used after the holder lets the spec go.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppsFFTSpecInit* FftSpecHolderGet(boost.bhn* p0);

	/// <summary>
	/// Returns the node pointer behind the iterator, giving access to node fields the iterator
	/// itself hides.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhc._Node* TreeIteratorNode(std.bgz.const_iterator* p0);

	/// <summary>
	/// Builds the insert result from an iterator and a flag. The flag is true when a new entry was
	/// added and false when an entry with an equal key already existed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bha* TreeInsertResultConstruct(std.bha* p0, std.bgz.iterator* p1, bool* p2);

	/// <summary>
	/// Wraps node p1 in a const iterator at p0 and returns p0; wrapping the tree's head node gives
	/// the end position.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bgz.const_iterator* TreeConstIteratorConstruct(std.bgz.const_iterator* p0, std.bhc._Node* p1);

	/// <summary>
	/// Negation of TreeIteratorEquals. Loops over a range keep going until this returns false
	/// against the end iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool TreeIteratorNotEquals(std.bgz.const_iterator* p0, std.bgz.const_iterator* p1);

	/// <summary>
	/// Advances to the next node in key order. Advancing from the last entry reaches end, and
	/// advancing end itself is undefined.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void TreeIteratorIncrement(std.bgz.const_iterator* p0);

	/// <summary>
	/// Ends the holder built by FftSpecHolderConstruct on the same storage; any spec pointer read
	/// through FftSpecHolderGet must not outlive it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FftSpecHolderDestroy(boost.bhn* p0);

	/// <summary>
	/// Copy form: initializes holder p0 from holder p1 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.bhn* FftSpecHolderConstruct(boost.bhn* p0, boost.bhn* p1);

	/// <summary>
	/// Destroys the key/holder pair built by FftPairConstruct or FftPairCreate, including the
	/// holder inside it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FftPairDestroy(std.bho* p0);

	/// <summary>
	/// Destroys a tree value built by TreeValueConstruct or filled by TreeValueAssign.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void TreeValueDestroy(std.bhb* p0);

	/// <summary>
	/// Wraps node p1 in a mutable iterator at p0, the non-const counterpart of
	/// TreeConstIteratorConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bgz.iterator* TreeIteratorConstruct(std.bgz.iterator* p0, std.bhc._Node* p1);

	/// <summary>
	/// Returns a pointer to the value stored in the iterator's node; it stays valid only while that
	/// entry remains in the tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhb* TreeIteratorValue(std.bgz.const_iterator* p0);

	/// <summary>
	/// Steps back in key order. Decrementing end reaches the last entry, and decrementing begin is
	/// undefined.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void TreeIteratorDecrement(std.bgz.const_iterator* p0);

	/// <summary>
	/// Copy form: initializes the tree value at p0 from p1 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhb* TreeValueConstruct(std.bhb* p0, std.bhb* p1);

	/// <summary>
	/// Prefix form: advances p0 and returns that same iterator, unlike the overloads that take an
	/// extra int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bgz.const_iterator* TreeConstIteratorNext(std.bgz.const_iterator* p0);

	/// <summary>
	/// Fills the tree value at p0 from the key/holder pair at p1 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhb* TreeValueAssign(std.bhb* p0, std.bho* p1);

	/// <summary>
	/// Builds the pair at p0 from a uint key read through p1 and the holder at p2, and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bho* FftPairConstruct(std.bho* p0, uint* p1, boost.bhn* p2);

	/// <summary>
	/// Returns a pointer to the current entry, the same target as TreeIteratorValue; dereferencing
	/// end is undefined.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhb* TreeIteratorDereference(std.bgz.const_iterator* p0);

	/// <summary>
	/// Prefix step backward for a const iterator, returning p0 after it moves.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bgz.const_iterator* TreeConstIteratorPrevious(std.bgz.const_iterator* p0);

	/// <summary>
	/// Prefix advance for a mutable iterator, returning p0 after it moves.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bgz.iterator* TreeIteratorNext(std.bgz.iterator* p0);

	/// <summary>
	/// By-value key form of FftPairConstruct: the uint key p1 is passed directly, and the result is
	/// written into p0 and returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bho* FftPairCreate(std.bho* p0, uint p1, boost.bhn* p2);

	/// <summary>
	/// Takes the transform object and a raw 1-D spec pointer; after this call that spec pointer
	/// must not be used again through the transform.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FourierTransform1DRelease(XFFT1D.WFourierTransform* p0, IppsFFTSpecInit* p1);

	/// <summary>
	/// Prefix step backward for a mutable iterator, returning p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bgz.iterator* TreeIteratorPrevious(std.bgz.iterator* p0);

	/// <summary>
	/// Postfix shape: the int p2 only tells this overload apart from the one-argument form. p1
	/// receives a copy of the old position while p0 moves on, so p1 still names the entry before
	/// the step.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bgz.iterator* TreeIteratorNext(std.bgz.iterator* p0, std.bgz.iterator* p1, int p2);

	/// <summary>
	/// Stores raw spec p1 in holder p0 and returns p0, the reverse of FftSpecHolderGet.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.bhn* FftSpecHolderAssign(boost.bhn* p0, IppsFFTSpecInit* p1);

	/// <summary>
	/// Looks up the 1-D spec held by transform p0, using a uint key of the same type the pair
	/// entries are built from.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppsFFTSpecInit* FourierTransform1DGetSpec(XFFT1D.WFourierTransform* p0, uint p1);

	/// <summary>
	/// Runs the forward 1-D transform from an XFFT.bgo input to an XFFT.bgq output, both passed by
	/// value, so the output value must refer to storage that receives the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FourierTransform1DForward(XFFT1D.WFourierTransform* p0, XFFT.bgo p1, XFFT.bgq p2);

	/// <summary>
	/// Returning form of the forward 1-D transform: writes the XFFT.bgq result into p1 and returns
	/// p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XFFT.bgq* FourierTransform1DForwardCopy(XFFT1D.WFourierTransform* p0, XFFT.bgq* p1, XFFT.bgo p2);

	/// <summary>
	/// Inverse of FourierTransform1DForward, with the argument types swapped: XFFT.bgq in, XFFT.bgo
	/// out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FourierTransform1DInverse(XFFT1D.WFourierTransform* p0, XFFT.bgq p1, XFFT.bgo p2);

	/// <summary>
	/// Returning form of the inverse 1-D transform: writes the XFFT.bgo result into p1 and returns
	/// p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XFFT.bgo* FourierTransform1DInverseCopy(XFFT1D.WFourierTransform* p0, XFFT.bgo* p1, XFFT.bgq p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XFFT.bgs* FourierTransform1DInstance();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void FourierHelper1();

	/// <summary>
	/// Iterator equality for the std.bim tree, compared by node identity like TreeIteratorEquals.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool RealMapIteratorEquals(std.bim.const_iterator* p0, std.bim.const_iterator* p1);

	/// <summary>
	/// Reads the raw 2-D real spec pointer out of holder p0 without taking ownership, the 2-D form
	/// of FftSpecHolderGet.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppiFFTSpecInit* RealSpecHolderGet(boost.bii* p0);

	/// <summary>
	/// Iterator equality for the std.bio tree, mirroring RealMapIteratorEquals.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool ComplexMapIteratorEquals(std.bio.const_iterator* p0, std.bio.const_iterator* p1);

	/// <summary>
	/// Reads the raw complex 2-D spec pointer out of holder p0 without taking ownership.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppiFFTComplexSpec* ComplexSpecHolderGet(boost.bik* p0);

	/// <summary>
	/// Returns the address of the node's one-byte nil flag rather than its value, so callers can
	/// both test and set it through the pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* RealMapNodeIsNil(std.bhy._Node* p0);

	/// <summary>
	/// Returns the address of the node's left link, so an insert or rotation can rewrite the child
	/// pointer in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node** RealMapNodeLeft(std.bhy._Node* p0);

	/// <summary>
	/// Right-link counterpart of RealMapNodeLeft, also returned as an address that can be written.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node** RealMapNodeRight(std.bhy._Node* p0);

	/// <summary>
	/// Returns a pointer to the key inside entry p0, not a copy; it stays valid only while the
	/// entry exists.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ca* RealMapEntryKey(std.bhx* p0);

	/// <summary>
	/// Returns the std.bhy node behind a std.bim const iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node* RealMapIteratorNode(std.bim.const_iterator* p0);

	/// <summary>
	/// Builds the insert result for the std.bim tree from an iterator and a flag that is false when
	/// the key was already present.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bin* RealMapInsertResultConstruct(std.bin* p0, std.bim.iterator* p1, bool* p2);

	/// <summary>
	/// Nil-flag address for std.bia nodes, mirroring RealMapNodeIsNil.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* ComplexMapNodeIsNil(std.bia._Node* p0);

	/// <summary>
	/// Left-link address for std.bia nodes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node** ComplexMapNodeLeft(std.bia._Node* p0);

	/// <summary>
	/// Right-link address for std.bia nodes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node** ComplexMapNodeRight(std.bia._Node* p0);

	/// <summary>
	/// Pointer to the key inside a std.bhz entry, valid only while that entry exists.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ca* ComplexMapEntryKey(std.bhz* p0);

	/// <summary>
	/// Returns the std.bia node behind a std.bio const iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node* ComplexMapIteratorNode(std.bio.const_iterator* p0);

	/// <summary>
	/// Insert result for the std.bio tree, with the same flag meaning as
	/// RealMapInsertResultConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bip* ComplexMapInsertResultConstruct(std.bip* p0, std.bio.iterator* p1, bool* p2);

	/// <summary>
	/// Address of the node's one-byte color field. Rebalancing reads and writes it, together with
	/// the rotation entries, after inserts and erases.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* RealMapNodeColor(std.bhy._Node* p0);

	/// <summary>
	/// Address of the node's parent link, needed for walking upward and for rotations.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node** RealMapNodeParent(std.bhy._Node* p0);

	/// <summary>
	/// Returns a pointer to the entry stored in node p0; the node owns it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhx* RealMapNodeValue(std.bhy._Node* p0);

	/// <summary>
	/// Returns the address of the root link held by the map, so it can be replaced when a rotation
	/// moves the root.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node** RealMapRoot(std.bim* p0);

	/// <summary>
	/// Address of the map's link to its smallest node, which begin iterators start from.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node** RealMapLeftmost(std.bim* p0);

	/// <summary>
	/// Wraps a std.bhy node in a std.bim const iterator at p0 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.const_iterator* RealMapConstIteratorConstruct(std.bim.const_iterator* p0, std.bhy._Node* p1);

	/// <summary>
	/// Color-field address for std.bia nodes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* ComplexMapNodeColor(std.bia._Node* p0);

	/// <summary>
	/// Parent-link address for std.bia nodes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node** ComplexMapNodeParent(std.bia._Node* p0);

	/// <summary>
	/// Pointer to the std.bhz entry stored in a std.bia node.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhz* ComplexMapNodeValue(std.bia._Node* p0);

	/// <summary>
	/// Root-link address for the std.bio tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node** ComplexMapRoot(std.bio* p0);

	/// <summary>
	/// Address of the std.bio tree's link to its smallest node.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node** ComplexMapLeftmost(std.bio* p0);

	/// <summary>
	/// Wraps a std.bia node in a std.bio const iterator at p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.const_iterator* ComplexMapConstIteratorConstruct(std.bio.const_iterator* p0, std.bia._Node* p1);

	/// <summary>
	/// Address of the map's link to its largest node, the node reached by decrementing end.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node** RealMapRightmost(std.bim* p0);

	/// <summary>
	/// Returns the allocator's largest allocatable count as a 32-bit uint, which caps how many
	/// entries the map can hold.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint RealMapAllocatorMaxSize(std.bir* p0);

	/// <summary>
	/// Returns memory for p2 nodes at p1 to the allocator. The count must equal the one passed to
	/// RealMapNodeAllocate, and the node's value must already be destroyed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapNodeAllocatorDeallocate(std.bis* p0, std.bhy._Node* p1, uint p2);

	/// <summary>
	/// Address of the std.bio tree's link to its largest node.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node** ComplexMapRightmost(std.bio* p0);

	/// <summary>
	/// Largest allocatable count for the std.bio allocator, as a 32-bit uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ComplexMapAllocatorMaxSize(std.bit* p0);

	/// <summary>
	/// Frees std.bia node memory under the same count and prior-destruction rules as
	/// RealMapNodeAllocatorDeallocate.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapNodeAllocatorDeallocate(std.biu* p0, std.bia._Node* p1, uint p2);

	/// <summary>
	/// Follows left links from p0 until the next one is nil and returns that node, the smallest in
	/// the subtree; on a subtree with no left child it returns p0 itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node* RealMapMinimum(std.bhy._Node* p0);

	/// <summary>
	/// Smallest node of a std.bia subtree, found by the same left-link walk.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node* ComplexMapMinimum(std.bia._Node* p0);

	/// <summary>
	/// Default-initializes a std.bir allocator at p0 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bir* RealMapAllocatorConstruct(std.bir* p0);

	/// <summary>
	/// Default-initializes a std.bit allocator at p0 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bit* ComplexMapAllocatorConstruct(std.bit* p0);

	/// <summary>
	/// Copy form: initializes allocator p0 from p1, so both serve the same map.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bir* RealMapAllocatorConstruct(std.bir* p0, std.bir* p1);

	/// <summary>
	/// Copy form for std.bit allocators.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bit* ComplexMapAllocatorConstruct(std.bit* p0, std.bit* p1);

	/// <summary>
	/// Negation of RealMapIteratorEquals, used to end loops against the end iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool RealMapIteratorNotEquals(std.bim.const_iterator* p0, std.bim.const_iterator* p1);

	/// <summary>
	/// Negation of ComplexMapIteratorEquals.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool ComplexMapIteratorNotEquals(std.bio.const_iterator* p0, std.bio.const_iterator* p1);

	/// <summary>
	/// Follows right links from p0 to the largest node in the subtree, mirroring RealMapMinimum.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node* RealMapMaximum(std.bhy._Node* p0);

	/// <summary>
	/// Builds the ordering object for the std.bim tree from a biq value passed by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bjb* RealMapCompareConstruct(std.bjb* p0, biq p1);

	/// <summary>
	/// Largest node of a std.bia subtree, found by following right links.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node* ComplexMapMaximum(std.bia._Node* p0);

	/// <summary>
	/// Builds the ordering object for the std.bio tree from a biq value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bjc* ComplexMapCompareConstruct(std.bjc* p0, biq p1);

	/// <summary>
	/// Advances a std.bim const iterator in key order; advancing end is undefined.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapIteratorIncrement(std.bim.const_iterator* p0);

	/// <summary>
	/// Advances a std.bio const iterator in key order.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapIteratorIncrement(std.bio.const_iterator* p0);

	/// <summary>
	/// Derives an allocator for node pointers from the map's allocator p1, so one allocator can
	/// serve several element types.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.biy* RealMapPointerAllocatorCreate(std.biy* p0, std.bir* p1);

	/// <summary>
	/// Node-pointer allocator for the std.bio tree, derived from p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bja* ComplexMapPointerAllocatorCreate(std.bja* p0, std.bit* p1);

	/// <summary>
	/// Derives the node allocator from the map's allocator p1 and writes it into p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bis* RealMapNodeAllocatorCreate(std.bis* p0, std.bir* p1);

	/// <summary>
	/// Node allocator for the std.bio tree, derived from p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.biu* ComplexMapNodeAllocatorCreate(std.biu* p0, std.bit* p1);

	/// <summary>
	/// Ends a holder of 2-D real specs built by RealSpecHolderConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealSpecHolderDestroy(boost.bii* p0);

	/// <summary>
	/// Copy form: initializes 2-D real holder p0 from p1 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.bii* RealSpecHolderConstruct(boost.bii* p0, boost.bii* p1);

	/// <summary>
	/// Destroys a key/holder pair built by RealMapPairConstruct or RealMapPairCreate.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapPairDestroy(std.bij* p0);

	/// <summary>
	/// Destroys a std.bhx entry, including the holder it contains.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapEntryDestroy(std.bhx* p0);

	/// <summary>
	/// Ends a holder of complex 2-D specs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexSpecHolderDestroy(boost.bik* p0);

	/// <summary>
	/// Copy form for complex 2-D holders.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.bik* ComplexSpecHolderConstruct(boost.bik* p0, boost.bik* p1);

	/// <summary>
	/// Destroys a key/holder pair built by ComplexMapPairConstruct or ComplexMapPairCreate.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapPairDestroy(std.bil* p0);

	/// <summary>
	/// Destroys a std.bhz entry, including the holder it contains.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapEntryDestroy(std.bhz* p0);

	/// <summary>
	/// Returns a pointer to the key stored in node p0, the value ordering comparisons read through
	/// KeyLess.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ca* RealMapNodeKey(std.bhy._Node* p0);

	/// <summary>
	/// Address of the head node's parent link, which in this tree layout holds the root.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node** RealMapHeadParent(std.bim* p0);

	/// <summary>
	/// Wraps a std.bhy node in a mutable std.bim iterator at p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapIteratorConstruct(std.bim.iterator* p0, std.bhy._Node* p1);

	/// <summary>
	/// Pointer to the entry behind a std.bim const iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhx* RealMapIteratorValue(std.bim.const_iterator* p0);

	/// <summary>
	/// Key pointer for a std.bia node.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ca* ComplexMapNodeKey(std.bia._Node* p0);

	/// <summary>
	/// Head parent-link address for the std.bio tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node** ComplexMapHeadParent(std.bio* p0);

	/// <summary>
	/// Wraps a std.bia node in a mutable std.bio iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapIteratorConstruct(std.bio.iterator* p0, std.bia._Node* p1);

	/// <summary>
	/// Pointer to the entry behind a std.bio const iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhz* ComplexMapIteratorValue(std.bio.const_iterator* p0);

	/// <summary>
	/// Number of entries as a 32-bit uint; an empty map reports zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint RealMapSize(std.bim* p0);

	/// <summary>
	/// Rotates around p1, making its right child the root of that subtree. Key order is kept; only
	/// the shape and the links change.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapRotateLeft(std.bim* p0, std.bhy._Node* p1);

	/// <summary>
	/// Mirror of RealMapRotateLeft: p1's left child becomes the subtree root.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapRotateRight(std.bim* p0, std.bhy._Node* p1);

	/// <summary>
	/// Entry count of the std.bio tree as a 32-bit uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ComplexMapSize(std.bio* p0);

	/// <summary>
	/// Left rotation around a std.bia node, with the same ordering guarantee.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapRotateLeft(std.bio* p0, std.bia._Node* p1);

	/// <summary>
	/// Right rotation around a std.bia node.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapRotateRight(std.bio* p0, std.bia._Node* p1);

	/// <summary>
	/// Allocates raw storage for p1 nodes without constructing values. Construct the value in place
	/// before linking the node, and free it with the matching deallocate call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node* RealMapNodeAllocate(std.bis* p0, uint p1);

	/// <summary>
	/// Steps a std.bim const iterator back; from end it reaches the largest entry.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapIteratorDecrement(std.bim.const_iterator* p0);

	/// <summary>
	/// Raw storage for p1 std.bia nodes, under the same rules as RealMapNodeAllocate.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node* ComplexMapNodeAllocate(std.biu* p0, uint p1);

	/// <summary>
	/// Steps a std.bio const iterator back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapIteratorDecrement(std.bio.const_iterator* p0);

	/// <summary>
	/// Copy form: initializes std.bhx entry p0 from p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhx* RealMapEntryConstruct(std.bhx* p0, std.bhx* p1);

	/// <summary>
	/// Copy form for std.bhz entries.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhz* ComplexMapEntryConstruct(std.bhz* p0, std.bhz* p1);

	/// <summary>
	/// Fills std.bhx entry p0 from the key/holder pair p1 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhx* RealMapEntryCreate(std.bhx* p0, std.bij* p1);

	/// <summary>
	/// Fills std.bhz entry p0 from the pair p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhz* ComplexMapEntryCreate(std.bhz* p0, std.bil* p1);

	/// <summary>
	/// Builds a key/holder pair at p0 from the key at p1 and the 2-D real holder at p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bij* RealMapPairConstruct(std.bij* p0, ca* p1, boost.bii* p2);

	/// <summary>
	/// Builds a key/holder pair at p0 from the key at p1 and the complex holder at p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bil* ComplexMapPairConstruct(std.bil* p0, ca* p1, boost.bik* p2);

	/// <summary>
	/// Destroys the node pointer at p1 through the pointer allocator p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapPointerDestroy(std.biy* p0, std.bhy._Node** p1);

	/// <summary>
	/// Destroys a std.bia node pointer through allocator p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapPointerDestroy(std.bja* p0, std.bia._Node** p1);

	/// <summary>
	/// Initializes the std.bhy tree value from an ordering value and an allocator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy* RealTreeValueConstruct(std.bhy* p0, biq* p1, std.bir* p2);

	/// <summary>
	/// Constructs the node pointer at p1 as a copy of p2 through allocator p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapPointerConstruct(std.biy* p0, std.bhy._Node** p1, std.bhy._Node** p2);

	/// <summary>
	/// Initializes the std.bia tree value from an ordering value and an allocator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia* ComplexTreeValueConstruct(std.bia* p0, biq* p1, std.bit* p2);

	/// <summary>
	/// Constructs a std.bia node pointer at p1 from p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapPointerConstruct(std.bja* p0, std.bia._Node** p1, std.bia._Node** p2);

	/// <summary>
	/// Prefix advance for a std.bim const iterator, returning p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.const_iterator* RealMapConstIteratorNext(std.bim.const_iterator* p0);

	/// <summary>
	/// Prefix advance for a std.bio const iterator, returning p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.const_iterator* ComplexMapConstIteratorNext(std.bio.const_iterator* p0);

	/// <summary>
	/// Writes an iterator to the smallest entry into p1 and returns p1; on an empty map it equals
	/// the end iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapBegin(std.bim* p0, std.bim.iterator* p1);

	/// <summary>
	/// Returns the entry behind a std.bim const iterator; dereferencing end is undefined.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhx* RealMapIteratorDereference(std.bim.const_iterator* p0);

	/// <summary>
	/// Begin iterator for the std.bio tree, written into p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapBegin(std.bio* p0, std.bio.iterator* p1);

	/// <summary>
	/// Returns the entry behind a std.bio const iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhz* ComplexMapIteratorDereference(std.bio.const_iterator* p0);

	/// <summary>
	/// Writes the past-the-last iterator into p1. It marks the stopping point and refers to no
	/// entry.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapEnd(std.bim* p0, std.bim.iterator* p1);

	/// <summary>
	/// End iterator for the std.bio tree, written into p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapEnd(std.bio* p0, std.bio.iterator* p1);

	/// <summary>
	/// Prefix step backward for a std.bim const iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.const_iterator* RealMapConstIteratorPrevious(std.bim.const_iterator* p0);

	/// <summary>
	/// Prefix step backward for a std.bio const iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.const_iterator* ComplexMapConstIteratorPrevious(std.bio.const_iterator* p0);

	/// <summary>
	/// By-value key form of RealMapPairConstruct, writing into p0 and returning it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bij* RealMapPairCreate(std.bij* p0, ca p1, boost.bii* p2);

	/// <summary>
	/// By-value key form of ComplexMapPairConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bil* ComplexMapPairCreate(std.bil* p0, ca p1, boost.bik* p2);

	/// <summary>
	/// Allocates a node for the std.bim tree without taking a value, the form used for the head
	/// node.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node* RealMapBuyNode(std.bim* p0);

	/// <summary>
	/// Initializes the node-level base of the std.bim tree from an ordering value and an allocator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bix* RealMapNodeBaseConstruct(std.bix* p0, biq* p1, std.bir* p2);

	/// <summary>
	/// Allocates a value-less node for the std.bio tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node* ComplexMapBuyNode(std.bio* p0);

	/// <summary>
	/// Node-level base initialization for the std.bio tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.biz* ComplexMapNodeBaseConstruct(std.biz* p0, biq* p1, std.bit* p2);

	/// <summary>
	/// Prefix advance for a mutable std.bim iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapIteratorNext(std.bim.iterator* p0);

	/// <summary>
	/// Prefix advance for a mutable std.bio iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapIteratorNext(std.bio.iterator* p0);

	/// <summary>
	/// Prefix step backward for a mutable std.bim iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapIteratorPrevious(std.bim.iterator* p0);

	/// <summary>
	/// Prefix step backward for a mutable std.bio iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapIteratorPrevious(std.bio.iterator* p0);

	/// <summary>
	/// Six-argument form: allocates a node, sets its left, parent and right links to p1, p2 and p3,
	/// builds its value from p4 and sets color byte p5, all in one step.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node* RealMapBuyNode(std.bim* p0, std.bhy._Node* p1, std.bhy._Node* p2, std.bhy._Node* p3, std.bhx* p4, sbyte p5);

	/// <summary>
	/// Six-argument node allocation for the std.bio tree, with the same link, value and color
	/// order.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node* ComplexMapBuyNode(std.bio* p0, std.bia._Node* p1, std.bia._Node* p2, std.bia._Node* p3, std.bhz* p4, sbyte p5);

	/// <summary>
	/// Stores the raw 2-D real spec p1 in holder p0 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.bii* RealSpecHolderAssign(boost.bii* p0, IppiFFTSpecInit* p1);

	/// <summary>
	/// Stores the raw complex 2-D spec p1 in holder p0 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.bik* ComplexSpecHolderAssign(boost.bik* p0, IppiFFTComplexSpec* p1);

	/// <summary>
	/// Destroys the std.bim map, releasing its nodes and the entries they hold.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapDestroy(std.bim* p0);

	/// <summary>
	/// Initializes the outer base of the std.bim map from an ordering value and an allocator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.biv* RealMapBaseConstruct(std.biv* p0, biq* p1, std.bir* p2);

	/// <summary>
	/// Destroys the std.bio map and every entry in it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapDestroy(std.bio* p0);

	/// <summary>
	/// Outer base initialization for the std.bio map.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.biw* ComplexMapBaseConstruct(std.biw* p0, biq* p1, std.bit* p2);

	/// <summary>
	/// Postfix advance for a mutable std.bim iterator: p1 gets the old position, and the int only
	/// selects this overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapIteratorNext(std.bim.iterator* p0, std.bim.iterator* p1, int p2);

	/// <summary>
	/// Postfix advance for a mutable std.bio iterator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapIteratorNext(std.bio.iterator* p0, std.bio.iterator* p1, int p2);

	/// <summary>
	/// Strict ordering test that returns true only when p1 sorts before p2. Two keys count as equal
	/// when neither is less than the other, which is how lookups decide a match.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool KeyLess(biq* p0, ca* p1, ca* p2);

	/// <summary>
	/// Returns the first node whose key is not less than p1, or the head node when every key is
	/// smaller.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bhy._Node* RealMapLowerBound(std.bim* p0, ca* p1);

	/// <summary>
	/// Lower bound in the std.bio tree, with the same head-node result when nothing qualifies.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bia._Node* ComplexMapLowerBound(std.bio* p0, ca* p1);

	/// <summary>
	/// Initializes an empty std.bim map from an ordering value and an allocator, and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim* RealMapConstruct(std.bim* p0, biq* p1, std.bir* p2);

	/// <summary>
	/// Initializes an empty std.bio map and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio* ComplexMapConstruct(std.bio* p0, biq* p1, std.bit* p2);

	/// <summary>
	/// Destroys node p1's value and frees the node through allocator p0; unlink the node from the
	/// tree first.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapNodeDestroy(std.bis* p0, std.bhy._Node* p1);

	/// <summary>
	/// Destroys and frees a std.bia node through allocator p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapNodeDestroy(std.biu* p0, std.bia._Node* p1);

	/// <summary>
	/// Writes into p1 an iterator to the entry whose key equals p2, or the end iterator when there
	/// is none. Compare the result with end before dereferencing it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapFind(std.bim* p0, std.bim.iterator* p1, ca* p2);

	/// <summary>
	/// Find for the std.bio tree, with the same end result on a miss.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapFind(std.bio* p0, std.bio.iterator* p1, ca* p2);

	/// <summary>
	/// Destroys p1 and every node below it without rebalancing, so it fits only when that whole
	/// subtree is leaving the map.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapEraseSubtree(std.bim* p0, std.bhy._Node* p1);

	/// <summary>
	/// Subtree destruction for the std.bio tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapEraseSubtree(std.bio* p0, std.bia._Node* p1);

	/// <summary>
	/// Writes into p1 the iterator for key p2, found by search in the std.bim tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapLocate(std.bim* p0, std.bim.iterator* p1, ca* p2);

	/// <summary>
	/// Key search for the std.bio tree, writing the iterator into p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapLocate(std.bio* p0, std.bio.iterator* p1, ca* p2);

	/// <summary>
	/// Links a new node holding p4 as the left child of p3 when p2 is true, or as its right child
	/// otherwise, then rebalances and writes an iterator to the new entry into p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapInsertAt(std.bim* p0, std.bim.iterator* p1, bool p2, std.bhy._Node* p3, std.bhx* p4);

	/// <summary>
	/// Positioned insert for the std.bio tree, with the same meaning for the left/right flag.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapInsertAt(std.bio* p0, std.bio.iterator* p1, bool p2, std.bia._Node* p3, std.bhz* p4);

	/// <summary>
	/// Removes the entry at p2 and writes into p1 an iterator to the entry after it. Other
	/// iterators stay valid, but p2 itself becomes invalid.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapErase(std.bim* p0, std.bim.iterator* p1, std.bim.iterator p2);

	/// <summary>
	/// Tidies the std.bim map by releasing every entry and the head node; it is part of
	/// destruction.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapTidy(std.bim* p0);

	/// <summary>
	/// Single-entry erase for the std.bio tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapErase(std.bio* p0, std.bio.iterator* p1, std.bio.iterator p2);

	/// <summary>
	/// Tidy step for the std.bio map.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapTidy(std.bio* p0);

	/// <summary>
	/// Inserts p2 unless an entry with an equal key already exists. The result written to p1 holds
	/// the iterator and a flag that is false for a duplicate, in which case the existing value is
	/// kept.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bin* RealMapInsert(std.bim* p0, std.bin* p1, std.bhx* p2);

	/// <summary>
	/// Insert for the std.bio tree, with the same duplicate rule.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bip* ComplexMapInsert(std.bio* p0, std.bip* p1, std.bhz* p2);

	/// <summary>
	/// Removes the half-open range p2 up to p3. Erasing begin to end empties the map, and an empty
	/// range removes nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bim.iterator* RealMapErase(std.bim* p0, std.bim.iterator* p1, std.bim.iterator p2, std.bim.iterator p3);

	/// <summary>
	/// Range erase for the std.bio tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bio.iterator* ComplexMapErase(std.bio* p0, std.bio.iterator* p1, std.bio.iterator p2, std.bio.iterator p3);

	/// <summary>
	/// Takes a write-lock object as its only argument, so getting the cache pointer presupposes
	/// holding that lock; the pointer must not be used after the lock is released.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bib* RealSpecCacheGet(bhr.WWriteLock* p0);

	/// <summary>
	/// Complex-spec cache access, bound to a write lock in the same way.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bic* ComplexSpecCacheGet(bhs.WWriteLock* p0);

	/// <summary>
	/// Removes every entry and leaves the map empty and still usable.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapClear(std.bim* p0);

	/// <summary>
	/// Empties the std.bio map.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapClear(std.bio* p0);

	/// <summary>
	/// Returns the 2-D real spec for a width and height pair given as two uints, where the 1-D
	/// lookup takes a single uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppiFFTSpecInit* FourierTransform2DGetRealSpec(XFFT2D.WFourierTransform* p0, uint p1, uint p2);

	/// <summary>
	/// Returns the complex 2-D spec for the size given by p1 and p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IppiFFTComplexSpec* FourierTransform2DGetComplexSpec(XFFT2D.WFourierTransform* p0, uint p1, uint p2);

	/// <summary>
	/// Release step for the std.bim map object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealMapRelease(std.bim* p0);

	/// <summary>
	/// Release step for the std.bio map object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexMapRelease(std.bio* p0);

	/// <summary>
	/// Destroys the 2-D real spec cache and its map.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RealSpecCacheDestroy(std.bib* p0);

	/// <summary>
	/// Destroys the complex spec cache.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ComplexSpecCacheDestroy(std.bic* p0);

	/// <summary>
	/// Forward 2-D transform from the XFFT.ast array passed by value into the XFFT.asw result p1,
	/// which is returned; these are the same types the RealArray and ComplexArray entries operate
	/// on.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XFFT.asw* FourierTransform2DForwardCopy(XFFT2D.WFourierTransform* p0, XFFT.asw* p1, XFFT.ast p2);

	/// <summary>
	/// Inverse of the above: reads an XFFT.asw by value and writes the XFFT.ast result into p1,
	/// which is returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XFFT.ast* FourierTransform2DInverseCopy(XFFT2D.WFourierTransform* p0, XFFT.ast* p1, XFFT.asw p2);

	/// <summary>
	/// Forward 2-D overload on XFFT.asu input and XFFT.asz output, both passed by value, so the
	/// output value must refer to storage that receives the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FourierTransform2DForward(XFFT2D.WFourierTransform* p0, XFFT.asu p1, XFFT.asz p2);

	/// <summary>
	/// Returning form of the asu-to-asz forward transform, writing into p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XFFT.asz* FourierTransform2DForwardCopy(XFFT2D.WFourierTransform* p0, XFFT.asz* p1, XFFT.asu p2);

	/// <summary>
	/// Inverse 2-D overload from XFFT.asz to XFFT.asu.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FourierTransform2DInverse(XFFT2D.WFourierTransform* p0, XFFT.asz p1, XFFT.asu p2);

	/// <summary>
	/// Returning form of the asz-to-asu inverse transform, writing into p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XFFT.asu* FourierTransform2DInverseCopy(XFFT2D.WFourierTransform* p0, XFFT.asu* p1, XFFT.asz p2);

	/// <summary>
	/// Initializes an empty 2-D real spec cache at p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bib* RealSpecCacheConstruct(std.bib* p0);

	/// <summary>
	/// Initializes an empty complex spec cache at p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bic* ComplexSpecCacheConstruct(std.bic* p0);

	/// <summary>
	/// Shaped like a deleting destructor: it destroys the cache, and the uint flags decide whether
	/// its storage is also freed, with bit 0 set meaning free. Returns the pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* RealSpecCacheDelete(std.bib* p0, uint p1);

	/// <summary>
	/// Deleting-destructor form for the complex spec cache, with the same flag rule.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* ComplexSpecCacheDelete(std.bic* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ConfigHelper1();

	/// <summary>
	/// Parses a leading decimal integer after optional whitespace and sign, stopping at the first
	/// other character. "42px" gives 42, but "abc" and "0" both give 0, so a failed parse cannot be
	/// told apart from zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int atoi(sbyte* p0);

	/// <summary>
	/// Parses a leading floating-point number using the current C locale's decimal separator, the
	/// one localeconv reports. "3.5" gives 3.5 under the C locale, and text with no number gives
	/// 0.0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe double atof(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ConfigHelper2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ConfigHelper3();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ConfigHelper4();

	/// <summary>
	/// Deletes a GDI pen, brush, font, bitmap or region and returns nonzero on success. It fails
	/// while the object is still selected into a DC.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int DeleteObject(void* p0);

	/// <summary>
	/// Flushes and closes the stream, returning 0, or EOF (-1) on failure. The _iobuf pointer is
	/// invalid afterwards whatever the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fclose(_iobuf* p0);

	/// <summary>
	/// Returns the current byte offset, or -1 on error. Because the return type is int, offsets
	/// above 2,147,483,647 cannot be reported; after seeking to the end, the offset equals the file
	/// length.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ftell(_iobuf* p0);

	/// <summary>
	/// Moves the position to offset p1 from origin p2 (0 start, 1 current, 2 end) and returns 0 on
	/// success. Offset 0 from the end puts the position at the file length.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

	/// <summary>
	/// Opens the file named p0 in mode p1 and returns null on failure, so check the result before
	/// using it. Mode "rb" reads bytes unchanged; "r" turns CRLF into LF on Windows, so the bytes
	/// read can be fewer than the size ftell reports.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Reads up to p2 items of p1 bytes each into p0 and returns the number of complete items.
	/// Asking for 1 item of 1000 bytes from a 600-byte file returns 0 even though 600 bytes were
	/// copied; swap the two sizes to get a byte count back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// Returns p0 as an element, or null when the node is text, a comment or another non-element
	/// kind; test for null before use.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TiXmlElement* XmlNodeToElement(TiXmlNode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void FileHelper1();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void FileHelper2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void FileHelper3();

	/// <summary>
	/// Destroys a bad_cast built by either BadCastConstruct overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void BadCastDestroy(bad_cast* p0);

	/// <summary>
	/// Copy form: initializes bad_cast p0 from p1, including its message, and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe bad_cast* BadCastConstruct(bad_cast* p0, bad_cast* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RuntimeHelper4();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RuntimeHelper5();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RuntimeHelper6();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RuntimeHelper7();

	/// <summary>
	/// Normalizes the broken-down time at p0 in place, so day 32 of January becomes 1 February.
	/// Returns seconds since the epoch, or -1 when the time cannot be represented.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int mktime(tm* p0);

	/// <summary>
	/// Returns the current time in seconds since the epoch as a 32-bit int, also storing it through
	/// p0 when p0 is not null. A 32-bit count cannot go past 2,147,483,647 seconds.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int time(int* p0);

	/// <summary>
	/// Converts the seconds at p0 into local broken-down time in a shared static buffer. The next
	/// call overwrites that buffer, so copy the fields out before calling again.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe tm* localtime(int* p0);

	/// <summary>
	/// Takes five null-terminated narrow strings and returns an int status; all five pointers must
	/// stay valid for the whole call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eSellerate_ManualActivateSerialNumber(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void LicenseHelper1();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void LicenseHelper2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void LicenseHelper3();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void LicenseHelper4();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void LicenseHelper5();

	/// <summary>
	/// Returns its result in a 16-bit short, so values are limited to -32,768 through 32,767.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short eSellerate_Today();

	/// <summary>
	/// Deletes subkey p1 under open key p0 and returns 0 on success or a Win32 error code. A key
	/// that still has subkeys is not removed, so delete children first.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RegDeleteKeyA(HKEY__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegistryHelper1();

	/// <summary>
	/// Closes a handle from RegOpenKeyExA or RegCreateKeyExA. Each successful open or create needs
	/// exactly one close; predefined root handles need none.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RegCloseKey(HKEY__* p0);

	/// <summary>
	/// Opens existing subkey p1 under p0 with access rights p3 and writes the handle through p4.
	/// Returns 0 on success, or 2 when the key does not exist, in which case p4 holds no usable
	/// handle.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);

	/// <summary>
	/// Opens subkey p1, creating it if necessary, and writes the handle through p7. p8 receives 1
	/// when the key was newly created and 2 when it already existed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RegCreateKeyExA(HKEY__* p0, sbyte* p1, uint p2, sbyte* p3, uint p4, uint p5, _SECURITY_ATTRIBUTES* p6, HKEY__** p7, uint* p8);

	/// <summary>
	/// Reads value p1: p3 receives its type, and p5 holds the buffer size on entry and the byte
	/// count on return. With p4 null it only reports the size, and a buffer that is too small
	/// returns 234. Stored strings may lack a terminator, so allow one extra byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

	/// <summary>
	/// Writes p5 bytes from p4 as value p1 with type p3; p2 is reserved and must be 0. For a narrow
	/// string the count includes the terminator, so "abc" is written with a count of 4.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RegSetValueExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, byte* p4, uint p5);

	/// <summary>
	/// Parses like atoi but returns long, which is also 32 bits here; "2147483648" overflows, and
	/// the result is then undefined.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int atol(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegistryHelper2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegistryHelper3();

	/// <summary>
	/// Native process entry point. It sets up the C runtime, runs static constructors, calls the
	/// program's main routine and returns the exit code as a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint _WinMainCRTStartup();
}

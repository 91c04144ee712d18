/*
 * Binds Module to a set of native functions and holds two shared static fields, timerStart and
 * lastRoiId. Both fields keep their defaults, 0.0 and 0, until code elsewhere in Module writes
 * them, and being static on the partial class, every part of Module sees the same single copy.
 * Every extern carries MethodImplOptions.Unmanaged with PreserveSig and
 * SuppressUnmanagedCodeSecurity and has no managed body, so a call goes straight to native code
 * with the signature exactly as written. No DllImport names a library or entry point. Data crosses
 * only through arguments and return values, and nothing here enforces a call order; callers keep
 * any required sequence.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	/// <summary>The time ueb and uec measure from, on ambu's clock.</summary>
	public static double timerStart;

	/// <summary>The last ROI id handed out (Module.RoiMaps.cs).</summary>
	public static int lastRoiId;

	/// <summary>
	/// Native functions that the other pieces of Module call and that no job reaches; they are
	/// declared here so that their callers build, as the externs in Module.cs are.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.z* aaid(std.z* p0, std.z* p1, std.z* p2, std._Nonscalar_ptr_iterator_tag p3);

	/// <summary>
	/// Returns a float pointer rather than a float value, so the result is an address and not a
	/// number. Reading through it is a raw dereference that the runtime neither null-checks nor
	/// bounds-checks.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe float* aajz(ant* p0, ca* p1);

	/// <summary>
	/// Takes one pointer and returns nothing, like many declarations below, so any effect can land
	/// only in the memory behind the std.anu pointer. C# passes a null pointer through as address
	/// zero with no managed check before the native call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aakp(std.anu* p0);

	/// <summary>
	/// Has the shape pointer, uint, pointer of the same type, a std.anv pointer, and a tag passed
	/// by value. The uint cannot carry a negative count: in an unchecked context (uint)(-1) becomes
	/// 4294967295, so an int length must be checked before the cast. Both XExtremaKernelFilter.ans
	/// pointers share one type, so the compiler cannot catch the two being swapped.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aalc(XExtremaKernelFilter.ans* p0, uint p1, XExtremaKernelFilter.ans* p2, std.anv* p3, std._Nonscalar_ptr_iterator_tag p4);

	/// <summary>
	/// The bool goes out as a single byte because of MarshalAs U1, so the native side receives 1
	/// for true and 0 for false. It does not receive a four-byte value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aaov(aoh* p0, boost.cx* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Both arguments are raw pointers. Whatever they point to must stay at a fixed address for the
	/// whole call: a stack local qualifies as it is, while memory inside a managed object needs a
	/// fixed statement.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void abjj(boost.SpecificationPtr* p0, XOutputDocumentSpecification* p1);

	/// <summary>
	/// Returns a float directly. Because PreserveSig is set, the native return value reaches the
	/// caller unchanged and is never treated as a status code to turn into an exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe float ablr(XOutputDocumentSpecification* p0);

	/// <summary>
	/// XVector and the three floats go by value, so the native side works on copies and changes to
	/// them never reach the caller's variables. abor below takes an XVector pointer, and C# allows
	/// pointers only to unmanaged types, so XVector is a struct whose copy carries its whole
	/// contents.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void abnt(boost.SizeFirstSpecificationPtr* p0, XOutputDocumentSpecification* p1, float p2, float p3, XVector p4, float p5);

	/// <summary>
	/// Needs unsafe only because its parameter is a pointer; the double result comes back by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe double abor(XVector* p0);

	/// <summary>
	/// acct, accw and acdb each take a single pointer to a different boost nested type (auo, aup,
	/// auq). Only the parameter type tells them apart, so handing one the wrong pointer fails to
	/// compile unless it is cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void acct(boost.auo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void accw(boost.aup* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void acdb(boost.auq* p0);

	/// <summary>
	/// adag, adah, adam and adan share one shape: a pointer to one of the XFFT nested types ayp,
	/// ayq, ayr or ays, then a ci pointer and a ca pointer. The first parameter's type is all that
	/// distinguishes them, so passing an ayq pointer to adag is a compile error without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adag(XFFT.ayp* p0, ci* p1, ca* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adah(XFFT.ayq* p0, ci* p1, ca* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adam(XFFT.ayr* p0, ci* p1, ca* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adan(XFFT.ays* p0, ci* p1, ca* p2);

	/// <summary>
	/// Starts a run of 21 declarations, adbt through adds, each taking a pointer to a distinct XFFT
	/// nested type plus a ci pointer. Each of those 21 types appears again twice in the run that
	/// begins at adgn. For example, XFFT.avo is taken by adbt, adgn and adgo, so a layout change to
	/// avo touches three bindings.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adbt(XFFT.avo* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adbv(XFFT.avr* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adbx(XFFT.avt* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adbz(XFFT.avu* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcb(XFFT.avw* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcd(XFFT.avx* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcf(XFFT.awa* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adch(XFFT.awc* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcj(XFFT.awe* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcl(XFFT.awg* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcn(XFFT.awi* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcp(XFFT.awl* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcr(XFFT.awo* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adct(XFFT.awq* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcv(XFFT.awr* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcx(XFFT.awt* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adcz(XFFT.awu* p0, ci* p1);

	/// <summary>
	/// addi, addk, addq and adds continue the same pattern with XFFT.awz, axc, axi and axk. Their
	/// partners are adic/adid, adie/adif, adim/adin and adio/adip.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void addi(XFFT.awz* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void addk(XFFT.axc* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void addq(XFFT.axi* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adds(XFFT.axk* p0, ci* p1);

	/// <summary>
	/// From here through adip the declarations come in pairs with identical signatures, such as
	/// adgn and adgo, which both take an XFFT.avo pointer and a ci pointer. Because the signatures
	/// match, the compiler cannot detect a call to one member of a pair where the other was meant;
	/// only the name separates them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgn(XFFT.avo* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgo(XFFT.avo* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgp(XFFT.avr* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgq(XFFT.avr* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgr(XFFT.avt* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgs(XFFT.avt* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgt(XFFT.avu* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgu(XFFT.avu* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgv(XFFT.avw* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgw(XFFT.avw* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgx(XFFT.avx* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgy(XFFT.avx* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adgz(XFFT.awa* p0, ci* p1);

	/// <summary>
	/// adha is the second of the awa pair begun by adgz. It completes the triple with adcf, which
	/// takes the same XFFT.awa pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adha(XFFT.awa* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhb(XFFT.awc* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhc(XFFT.awc* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhd(XFFT.awe* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhe(XFFT.awe* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhf(XFFT.awg* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhg(XFFT.awg* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhh(XFFT.awi* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhi(XFFT.awi* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhj(XFFT.awl* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhk(XFFT.awl* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhl(XFFT.awo* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhm(XFFT.awo* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhn(XFFT.awq* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adho(XFFT.awq* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhp(XFFT.awr* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhq(XFFT.awr* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhr(XFFT.awt* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhs(XFFT.awt* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adht(XFFT.awu* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adhu(XFFT.awu* p0, ci* p1);

	/// <summary>
	/// adic and adid pair on XFFT.awz, and the three pairs after them cover axc, axi and axk. That
	/// closes the doubled run, which holds 42 declarations for the 21 types.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adic(XFFT.awz* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adid(XFFT.awz* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adie(XFFT.axc* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adif(XFFT.axc* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adim(XFFT.axi* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adin(XFFT.axi* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adio(XFFT.axk* p0, ci* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void adip(XFFT.axk* p0, ci* p1);

	/// <summary>
	/// Takes a ci pointer, the same second parameter type that every XFFT declaration above uses,
	/// together with a std.bwo pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aknn(ci* p0, std.bwo* p1);

	/// <summary>
	/// akoo and akop differ in their middle element pointer: byte here and ushort below. Pointer
	/// arithmetic scales by element size, so p + 1 advances one byte for a byte pointer but two
	/// bytes for a ushort pointer. A buffer meant for one cannot be reinterpreted for the other
	/// without halving or doubling the element count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akoo(ahi* p0, byte* p1, ca* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akop(ahl* p0, ushort* p1, ca* p2);

	/// <summary>
	/// The int pointer lets the native side read or write int storage owned by the caller. If that
	/// storage is a field of a managed object or an array element, it must be pinned with fixed for
	/// the duration of the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aktx(std.bwy* p0, int* p1);

	/// <summary>
	/// akud and akvf have the same signature, each taking a std.bwy.const_iterator pointer, so
	/// nothing in the types stops one being called in place of the other.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akud(std.bwy.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akui(std.bxd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akuo(std.bxe* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akvf(std.bwy.const_iterator* p0);

	/// <summary>
	/// Takes two std.bxe pointers, a std.bxh pointer and the tag by value. In the C++ standard
	/// library such iterator tags are empty types that only steer overload choice, so the tag
	/// argument carries no data to prepare.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akvy(std.bxe* p0, std.bxe* p1, std.bxh* p2, std._Nonscalar_ptr_iterator_tag p3);

	/// <summary>
	/// Takes a pointer to the nested std.bxg._Node type rather than to std.bxg itself. A std.bxg
	/// pointer is a different C# pointer type and will not bind here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akwo(std.bxg._Node* p0);

	/// <summary>
	/// Has the same pointer, uint, pointer, pointer, tag shape as aalc. The same rule holds: a
	/// negative int converted to uint becomes a very large count, for example (uint)(-2) is
	/// 4294967294.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akwt(std.bxe* p0, uint p1, std.bxe* p2, std.bxh* p3, std._Nonscalar_ptr_iterator_tag p4);

	/// <summary>
	/// Has the same shape again with cg pointers and a std.bxi pointer. cg also appears in yfz at
	/// the end of the file.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void akwv(cg* p0, uint p1, cg* p2, std.bxi* p3, std._Nonscalar_ptr_iterator_tag p4);

	/// <summary>
	/// Has no pointer in its signature and so needs no unsafe modifier; the result is a plain
	/// double. Both ambu's result and timerStart are double, so a difference such as 12.5 − 10.0 =
	/// 2.5 stays in double arithmetic. While timerStart still holds its default 0.0, such a
	/// difference equals ambu's raw reading.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double ambu();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void anht(std.cea* p0);

	/// <summary>
	/// Returns an int by value from a std.cea pointer, the same type that anht above takes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int anio(std.cea* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ankg(std.cei* p0);

	/// <summary>
	/// Takes no arguments and returns an XShutDownTaskRegistry pointer, the first parameter type of
	/// ankj. Within these declarations, ankh is the only one that yields that pointer type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XShutDownTaskRegistry* ankh();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ankj(XShutDownTaskRegistry* p0, XShutDownTask* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void anme(std.cek.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void anmf(std.cek.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void anmx(std.ces* p0);

	/// <summary>
	/// Mirrors ankh with XStartUpTaskRegistry. Its result has the pointer type that anna takes as
	/// its first argument, next to an XStartUpTask pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XStartUpTaskRegistry* anmy();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void anna(XStartUpTaskRegistry* p0, XStartUpTask* p1);

	/// <summary>
	/// anov and anow share one signature, each taking a std.ceu.const_iterator pointer, so only the
	/// name distinguishes them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void anov(std.ceu.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void anow(std.ceu.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aoeg(cgs* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aoeh(cgt* p0);

	/// <summary>
	/// aohi and aohp have identical signatures, a cgu pointer and a std.z pointer returning int.
	/// Swapping the two calls would still compile.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aohi(cgu* p0, std.z* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aohp(cgu* p0, std.z* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aoma(std.z* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aoit(cgo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aojc(cgu.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aojd(cgu.const_iterator* p0);

	/// <summary>
	/// Both parameters are cgs pointers. Argument order is not checked by the compiler, so
	/// exchanging them compiles silently.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aokb(cgs* p0, cgs* p1);

	/// <summary>
	/// cgu.iterator goes by value, so the callee receives copies of both iterators. The trailing
	/// input_iterator_tag, like the forward and bidirectional tags below, follows the C++ standard
	/// iterator categories.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aokf(cgy* p0, cgu.iterator p1, cgu.iterator p2, input_iterator_tag p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aokm(cgy* p0);

	/// <summary>
	/// Takes one cgy.iterator and two cgu.iterator values by value after the cgy pointer. The tag
	/// here is forward_iterator_tag, while aokf uses input_iterator_tag.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aokz(cgy* p0, cgy.iterator p1, cgu.iterator p2, cgu.iterator p3, forward_iterator_tag p4);

	/// <summary>
	/// The uint pointer is the only output-capable scalar here. It points at caller storage that
	/// the native side can write, so it must refer to a live, pinned or stack-based uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aolk(cgu.iterator p0, cgu.iterator p1, uint* p2, bidirectional_iterator_tag p3);

	/// <summary>
	/// aolp, aols and aolt each return a cgs pointer, the same type as their cgs destination
	/// argument. aols takes its source as cgs pointers, while aolt takes it as cgu.iterator values.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe cgs* aolp(cgu.iterator p0, cgu.iterator p1, cgs* p2, _Nonscalar_ptr_iterator_tag p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe cgs* aols(cgs* p0, cgs* p1, cgs* p2, chj* p3, _Nonscalar_ptr_iterator_tag p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe cgs* aolt(cgu.iterator p0, cgu.iterator p1, cgs* p2, chj* p3, _Nonscalar_ptr_iterator_tag p4);

	/// <summary>
	/// Returns int from a chu pointer and a std.z pointer, the same parameter pattern as aohi and
	/// aohp but with chu in place of cgu.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int aooa(chu* p0, std.z* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aoop(chu.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aopp(chv* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apdw(std.cjv* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apfe(std.cjw.const_iterator* p0);

	/// <summary>
	/// Both arguments are std.cjw pointers. apgr, apjl and apke below likewise take two pointers of
	/// one type each, so their argument order is the caller's responsibility.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apfn(std.cjw* p0, std.cjw* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apgn(boost.ckj* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apgr(boost.algorithm.ckg* p0, boost.algorithm.ckg* p1);

	/// <summary>
	/// The two sbyte pointers are C char pointers. A C# string must first be converted to bytes,
	/// and a managed byte array must be pinned with fixed before its address is passed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aphd(std.cjv* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aphm(boost.algorithm.ckg* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void aphz(std.cjw.const_iterator* p0);

	/// <summary>
	/// apid and apig take std.z.const_iterator values by value, so the callee gets copies. apig
	/// also takes a boost.ckl pointer ahead of the boost.ckf pointer that apid takes first.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apid(boost.ckf* p0, std.z.const_iterator p1, std.z.const_iterator p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apig(boost.ckl* p0, boost.ckf* p1, std.z.const_iterator p2, std.z.const_iterator p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apjl(boost.algorithm.detail.cka* p0, boost.algorithm.detail.cka* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apjm(std.z* p0, boost.ckf* p1);

	/// <summary>
	/// Returns int from a std.cjw pointer and one sbyte pointer, with no length parameter alongside
	/// the character pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apjz(std.cjw* p0, sbyte* p1);

	/// <summary>
	/// MarshalAs U1 on the return means the native one-byte bool is read as a C# bool. Any nonzero
	/// byte reads as true.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool apke(boost.algorithm.ckg* p0, boost.algorithm.ckg* p1);

	/// <summary>
	/// Takes no arguments and returns an XTypeNameMap pointer, the first parameter type of both
	/// apks and apkt.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XTypeNameMap* apko();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apkq(std.ckt* p0);

	/// <summary>
	/// boost.any can hold a value of any copyable C++ type. apkt below instead takes a type_info
	/// pointer, which in C++ describes a type rather than holding a value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apks(XTypeNameMap* p0, boost.any* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int apkt(XTypeNameMap* p0, type_info* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apmo(std.ckz.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void apmy(std.ckz.const_iterator* p0);

	/// <summary>
	/// Both enums come from System.Drawing.Imaging and go by value. ImageFlags values combine with
	/// bitwise or, so a single argument can carry several flags at once. vyo further down takes the
	/// same pair and returns an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XColourModel* GetColourModelFromFormatAndFlags(System.Drawing.Imaging.PixelFormat p0, System.Drawing.Imaging.ImageFlags p1);

	/// <summary>
	/// System.Drawing.Size is a value type, so the native side receives a copy of Width and Height.
	/// The MathVector pointer is the only argument that refers to caller storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MathVectorFromSize(MathVector* p0, System.Drawing.Size p1);

	/// <summary>
	/// Both arguments are bb pointers of the same type, so the compiler does not check their order.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rti(bb* p0, bb* p1);

	/// <summary>
	/// The sbyte is a C char. A byte value above 127 must be cast unchecked, for example
	/// (sbyte)0xE9 becomes −23. The uint count cannot be negative.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rtx(std.z* p0, uint p1, sbyte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ruh(std.bl* p0, std.z* p1);

	/// <summary>
	/// rzc and sei each take one message-handler pointer and return nothing. Their handler types
	/// differ, so each handler pointer binds to only one of them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rzc(WParameterPanelSuperResolutionMessageHandler* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sei(XMainInterfaceMessageHandler* p0);

	/// <summary>
	/// Returns int from a std.StringVector pointer. wrt and wsj below take the same vector type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int siw(std.StringVector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sjh(boost.cc* p0);

	/// <summary>
	/// Both arguments are ImageRoot pointers. wwa further down has the same two-of-one-type shape
	/// with BitmapRoot.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sso(ImageRoot* p0, ImageRoot* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void suc(std.z* p0, std.z* p1, std.iy* p2, std._Nonscalar_ptr_iterator_tag p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tsv(boost.nk* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void twx(pj* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void twz(pl* p0);

	/// <summary>
	/// Returns int from an oz pointer and a one-byte bool. txz below takes an oz pointer and an
	/// int, so the two share their first parameter type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int txc(oz* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void txz(oz* p0, int p1, boost.nt* p2);

	/// <summary>
	/// The trailing bool is marshalled as one byte via U1, as in aaov; the boost.cc type in the
	/// middle also appears in sjh.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tyl(pm* p0, boost.cc* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Returns int from a std.pg pointer, the type that wgq further down also takes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ual(std.pg* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uar(std.pi.const_iterator* p0);

	/// <summary>
	/// Takes a pointer to the nested XMessageBroadcaster.XConnection type and a boost.fp pointer.
	/// An XMessageBroadcaster pointer will not bind in place of the first.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uew(XMessageBroadcaster.XConnection* p0, boost.fp* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ufs(std.qx* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ugq(Module.mtu* p0, boost.qv* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uhg(std.ra._Node* p0);

	/// <summary>
	/// The int pointer sits between two object pointers. The int it refers to must stay at a fixed
	/// address during the call, which a stack local does and a static field does only inside a
	/// fixed statement, since C# treats static fields as moveable.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void utc(XROIsModel* p0, int* p1, XMessageHandler* p2);

	/// <summary>
	/// Both arguments are std.RoiMap pointers. uwk below takes a pointer to the map's nested
	/// const_iterator instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void utd(std.RoiMap* p0, std.RoiMap* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void utx(std.to* p0, std.to* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uwk(std.RoiMap.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uxt(std.to.const_iterator* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uya(std.to.const_iterator* p0);

	/// <summary>
	/// Returns an int pointer of the same type as its int destination argument, after two
	/// std.ek.const_iterator values passed by value and a std.et pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int* vbt(std.ek.const_iterator p0, std.ek.const_iterator p1, int* p2, std.et* p3, std._Nonscalar_ptr_iterator_tag p4);

	/// <summary>
	/// Needs no unsafe modifier because nothing in its signature is a pointer: two enums in, an int
	/// out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int vyo(System.Drawing.Imaging.PixelFormat p0, System.Drawing.Imaging.ImageFlags p1);

	/// <summary>
	/// vzj is overloaded on its pointer type, XPathRepresentation here and std.z below. C# picks
	/// the overload from the static pointer type, so the call vzj(null) is ambiguous and does not
	/// compile; a typed null such as (std.z*)null is needed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool vzj(XPathRepresentation* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool vzj(std.z* p0);

	/// <summary>
	/// vzl is overloaded the same way as vzj, and a bare null argument is likewise ambiguous.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vzl(XPathRepresentation* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vzl(std.z* p0);

	/// <summary>
	/// wdk and wdl share the signature (std.z pointer, float), so only the name separates them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wdk(std.z* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wdl(std.z* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wej(nr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wgq(std.pg* p0);

	/// <summary>
	/// Returns an untyped void pointer, the same type wib takes as its first parameter. A void
	/// pointer cannot be dereferenced in C# without first casting it to a typed pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* why();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wib(void* p0, std.z* p1, std.z* p2);

	/// <summary>
	/// Needs no unsafe modifier: two ints in, one byte out, read as a bool through MarshalAs U1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool wjg(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wkl(std.SubMatchVector* p0);

	/// <summary>
	/// Takes two std.z.const_iterator values by value and returns a uint. No pointer appears, so no
	/// unsafe modifier is needed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint wkw(std.z.const_iterator p0, std.z.const_iterator p1);

	/// <summary>
	/// Returns int from a boost.regex pointer. wpn below also takes a boost.regex pointer as its
	/// fourth argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int wlc(boost.regex* p0);

	/// <summary>
	/// boost.re_detail.string_out_iterator appears twice: first by pointer, then by value. The
	/// by-value copy and the pointed-to instance are separate storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wlj(boost.re_detail.string_out_iterator* p0, std.z.const_iterator p1, std.z.const_iterator p2, boost.re_detail.string_out_iterator p3, std._Nonscalar_ptr_iterator_tag p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wlk(boost.re_detail.string_out_iterator* p0, boost.re_detail.string_out_iterator p1, boost.smatch* p2, int p3, int p4, int p5, int p6);

	/// <summary>
	/// Returns a boost.ssub_match pointer, the same type as its destination argument, after two
	/// std.SubMatchVector.const_iterator values.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe boost.ssub_match* wmi(std.SubMatchVector.const_iterator p0, std.SubMatchVector.const_iterator p1, boost.ssub_match* p2, std.zk* p3, std._Nonscalar_ptr_iterator_tag p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wml(boost.zh* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wmr(boost.re_detail.string_out_iterator* p0, sbyte* p1, sbyte* p2, boost.re_detail.string_out_iterator p3, std._Nonscalar_ptr_iterator_tag p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wmt(boost.ssub_match* p0, boost.ssub_match* p1);

	/// <summary>
	/// The sbyte double pointer lets the native side overwrite the caller's char pointer variable
	/// itself, not just the characters it points to. That variable must therefore be a local or
	/// otherwise fixed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int wng(sbyte** p0, sbyte* p1, int p2, boost.aaf* p3);

	/// <summary>
	/// Takes a single sbyte and returns int with no pointers, so no unsafe modifier is needed. As
	/// with rtx, a byte above 127 arrives as a negative sbyte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int wnk(sbyte p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wpe(std.CSubMatchVector* p0);

	/// <summary>
	/// Takes two char pointers, a boost.cmatch pointer, a boost.regex pointer and an int, and
	/// returns a one-byte bool. cmatch is boost's match-results type for char pointer input.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool wpn(sbyte* p0, sbyte* p1, boost.cmatch* p2, boost.regex* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int wqm(std.hl* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wqp(std.hl.const_iterator* p0);

	/// <summary>
	/// Returns a one-byte bool from a std.StringVector pointer and an int. The int is signed,
	/// unlike the uint counts elsewhere, so negative values reach the native side unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool wrt(std.StringVector* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wsj(std.StringVector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wso(std.aay* p0);

	/// <summary>
	/// wtt and wtv have the pointer, uint, pointer, pointer, tag shape seen at aalc, with std.z and
	/// int elements respectively.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wtt(std.z* p0, uint p1, std.z* p2, std.iy* p3, std._Nonscalar_ptr_iterator_tag p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wtv(int* p0, uint p1, int* p2, std.aaz* p3, std._Nonscalar_ptr_iterator_tag p4);

	/// <summary>
	/// wul, wun, wuo and wup each return a pointer of the same type as their third argument. wul
	/// and wun take their source as const_iterator values, while wuo and wup take plain pointers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.z* wul(std.StringVector.const_iterator p0, std.StringVector.const_iterator p1, std.z* p2, std.iy* p3, std._Nonscalar_ptr_iterator_tag p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int* wun(std.aay.const_iterator p0, std.aay.const_iterator p1, int* p2, std.aaz* p3, std._Nonscalar_ptr_iterator_tag p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.z* wuo(std.z* p0, std.z* p1, std.z* p2, std.iy* p3, std._Nonscalar_ptr_iterator_tag p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int* wup(int* p0, int* p1, int* p2, std.aaz* p3, std._Nonscalar_ptr_iterator_tag p4);

	/// <summary>
	/// Takes a single XBatchedImageImplementation pointer and returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wvb(XBatchedImageImplementation* p0);

	/// <summary>
	/// Both arguments are BitmapRoot pointers, so the compiler cannot catch a swapped order.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wwa(BitmapRoot* p0, BitmapRoot* p1);

	/// <summary>
	/// Returns an int by value from a cg pointer, the same element type that akwv handles.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int yfz(cg* p0);

}

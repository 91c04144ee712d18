// Stand-in declarations of the outside libraries' native types (C runtime, the C++ standard library,
// boost, IPP, libtiff, TinyXML, Win32) that the program passes by pointer; sizes and fields only where the code uses them.
#pragma warning disable CS0169, CS0649
using System.Runtime.InteropServices;

public unsafe struct FFT2DSpec_C_32fc { }
public unsafe struct FFT2DSpec_R_32f { }
public unsafe struct FFTSpec_R_32f { }
/// <summary>
/// An empty struct, so sizeof gives 1 in this stub. The Win32 HDC__ is likewise an opaque handle
/// target, so this one matches and is usable only behind a pointer.
/// </summary>
public unsafe struct HDC__ { }
public unsafe struct HKEY__ { }
public unsafe struct IppiFFTComplexSpec { }
public unsafe struct IppiFFTSpecInit { }
public unsafe struct IppsFFTSpecInit { }
public unsafe struct TiXmlDocument { }
public unsafe struct TiXmlElement { }
public unsafe struct TiXmlNode { }
public unsafe struct TiXmlParsingData { }
public unsafe struct TiXmlString { }
public unsafe struct TiXmlText { }
public unsafe struct TiXmlUnknown { }
public unsafe struct _Ctypevec { }
public unsafe struct _Cvtvec { }
/// <summary>
/// An empty struct here, so sizeof gives 1, unlike the Win32 LARGE_INTEGER, which is an 8-byte
/// union holding a 64-bit QuadPart. Code must not copy it by value or rely on its size.
/// </summary>
public unsafe struct _LARGE_INTEGER { }
public unsafe struct _Nonscalar_ptr_iterator_tag { }
/// <summary>
/// Empty in this stub, so sizeof gives 1, unlike the Win32 SECURITY_ATTRIBUTES, which holds
/// nLength, lpSecurityDescriptor and bInheritHandle. An nLength filled from sizeof of this type
/// would be wrong.
/// </summary>
public unsafe struct _SECURITY_ATTRIBUTES { }
public unsafe struct _Scalar_ptr_iterator_tag { }
public unsafe struct _iobuf { }
public unsafe struct _s__ThrowInfo { }
public unsafe struct bad_cast { }
public unsafe struct bidirectional_iterator_tag { }
public unsafe struct exception { }
public unsafe struct forward_iterator_tag { }
public unsafe struct input_iterator_tag { }
/// <summary>
/// Empty here, unlike the C runtime lconv, which holds the locale's separator and currency string
/// pointers. Reading through a pointer to it gives none of those fields.
/// </summary>
public unsafe struct lconv { }
public unsafe struct tiff { }
/// <summary>
/// An empty struct, so sizeof gives 1 in this stub, unlike the C runtime's tm, which holds nine int
/// fields of a broken-down time. Nothing can be read from it or sized by it.
/// </summary>
public unsafe struct tm { }
public unsafe struct type_info { }

namespace boost
{
	public unsafe struct ImageViewCollectionControllerPtr { }
	public unsafe struct NavigatorControllerPtr { }
	public unsafe struct OutputSizePresetListControllerPtr { }
	public unsafe struct ParameterPresetListControllerPtr { }
	public unsafe partial struct SharedPtrA
	{
		public void* pointer;
		public boost.detail.sp_counted_base* counter;

		public void* Get()
		{
			return pointer;
		}
	}
	public unsafe struct SharedPtrB { }
	public unsafe struct SharedPtrC { }
	public unsafe struct SharedPtrD { }
	public unsafe struct SharedPtrE { }
	public unsafe struct SharedPtrElement { }
	public unsafe struct SharedPtrF { }
	public unsafe struct SizeFirstSpecificationPtr { }
	public unsafe struct SpecificationPtr { }
		public unsafe struct VectorContextPtr
	{
		public void* pointer;
		public boost.detail.sp_counted_base* counter;
	}
	public unsafe struct aaf { }
	public unsafe struct aak { }
	public unsafe struct cmatch { }
	public unsafe struct csub_match { }
	public unsafe struct aat { }
	public unsafe struct aax { }
	public unsafe struct abe { }
	public unsafe struct abf { }
	public unsafe struct abg { }
	public unsafe struct abh { }
	public unsafe struct abj { }
	public unsafe struct agu { }
	public unsafe struct ahb { }
	public unsafe struct anx { }
	public unsafe struct any { }
	public unsafe struct anz { }
	public unsafe struct aoa { }
	public unsafe struct aob { }
	public unsafe struct aoc { }
	public unsafe struct aod { }
	public unsafe struct auo { }
	public unsafe struct aup { }
	public unsafe struct auq { }
	public unsafe struct bhn { }
	public unsafe struct bii { }
	public unsafe struct bik { }
	public unsafe struct bnm { }
	public unsafe struct bnn { }
	public unsafe struct brz { }
	public unsafe struct bwp { }
	public unsafe struct bww { }
	public unsafe struct cc { }
	public unsafe struct cdz { }
	public unsafe struct ce { }
	public unsafe struct cj { }
	public unsafe struct ckf { }
	public unsafe struct cki { }
	public unsafe struct ckj { }
	public unsafe struct ckl { }
	public unsafe struct cko { }
	public unsafe struct ckr { }
	public unsafe struct ct { }
	public unsafe struct cv { }
	public unsafe struct cx { }
	public unsafe struct cz { }
	public unsafe struct fb { }
	public unsafe struct fp { }
	public unsafe struct jj { }
	public unsafe struct jk { }
	public unsafe struct jt { }
	public unsafe struct la { }
	public unsafe struct le { }
	public unsafe struct lf { }
	public unsafe struct nk { }
	public unsafe struct nl { }
	public unsafe struct no { }
	public unsafe struct ns { }
	public unsafe struct nt { }
	public unsafe struct nu { }
	public unsafe struct nv { }
	public unsafe struct nx { }
	public unsafe struct ny { }
	public unsafe struct nz { }
	public unsafe struct oa { }
	public unsafe struct ob { }
	public unsafe struct oc { }
	public unsafe struct oe { }
	public unsafe struct of { }
	public unsafe struct og { }
	public unsafe struct oh { }
	public unsafe struct oi { }
	public unsafe struct oj { }
	public unsafe struct ok { }
	public unsafe struct ol { }
	public unsafe struct om { }
	public unsafe struct oo { }
	public unsafe struct oq { }
	public unsafe struct os { }
	public unsafe struct ou { }
	public unsafe struct ov { }
	public unsafe struct ow { }
	public unsafe struct pb { }
	public unsafe struct pc { }
	public unsafe struct ph { }
	public unsafe struct pk { }
	public unsafe struct pr { }
	public unsafe struct ps { }
	public unsafe struct qb { }
	public unsafe struct qm { }
	public unsafe struct qu { }
	public unsafe struct qv { }
	public unsafe struct qw { }
	public unsafe struct yp { }
	public unsafe struct yq { }
	public unsafe struct yy { }
	public unsafe struct regex { }
	public unsafe struct zc { }
	public unsafe struct ze { }
	public unsafe struct zf { }
	public unsafe struct smatch { }
	public unsafe struct zh { }
	public unsafe struct ssub_match { }
	public unsafe struct zv { }
}

namespace boost.algorithm
{
	public unsafe struct ckg { }
}

namespace boost.algorithm.detail
{
	public unsafe struct cjt { }
	public unsafe struct cka { }
	public unsafe struct ckh { }
	public unsafe struct ckk { }
}

namespace boost.detail
{
	public unsafe struct CountedImplA { }
	public unsafe struct CountedImplB { }
	public unsafe struct CountedImplC { }
	public unsafe struct CountedImplD { }
	public unsafe struct aaa { }
	public unsafe struct aal { }
	public unsafe struct abc { }
	public unsafe struct anp { }
	public unsafe struct anq { }
	public unsafe struct anr { }
	public unsafe struct aof { }
	public unsafe struct aog { }
	public unsafe struct aol { }
	public unsafe struct aym { }
	public unsafe struct ayn { }
	public unsafe struct ayo { }
	public unsafe struct ayt { }
	public unsafe struct ayu { }
	public unsafe struct bwm { }
	public unsafe struct bwn { }
	public unsafe struct bwt { }
	public unsafe struct bwu { }
	public unsafe struct bwv { }
	public unsafe struct ceh { }
	public unsafe struct chm { }
	public unsafe struct qe { }
	public unsafe struct qf { }
	public unsafe struct qn { }
	public unsafe struct qo { }
	public unsafe struct qp { }
	public unsafe struct qq { }
	public unsafe struct qr { }
	public unsafe struct qs { }
	public unsafe struct qt { }
	public unsafe struct shared_count { }
	public unsafe struct sp_counted_base { }
	public unsafe struct ul { }
	public unsafe struct um { }
	public unsafe struct un { }
	public unsafe struct uo { }
	public unsafe struct up { }
	public unsafe struct uq { }
	public unsafe struct us { }
	public unsafe struct weak_count { }
	public unsafe struct yv { }
}

namespace boost.mpl
{
	public unsafe struct ckq { }
	public unsafe struct cks { }
}

namespace boost.re_detail
{
	public unsafe struct aai { }
	public unsafe struct aas { }
	public unsafe struct yx { }
	public unsafe struct string_out_iterator { }
	public unsafe struct zp { }
	public unsafe struct zt { }
}

namespace std
{
	public unsafe struct IteratorTag { }
	public unsafe struct PlainVector { }
	public unsafe struct SharedPtrAllocator { }
	public unsafe struct SharedPtrHolder { }
	public unsafe struct SharedPtrVector { }
	public unsafe struct StringVector
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct _Locinfo { }
	public unsafe struct _Lockit { }
	public unsafe struct _Mutex { }
	public unsafe struct _Nonscalar_ptr_iterator_tag { }
	public unsafe struct _Scalar_ptr_iterator_tag { }
	public unsafe struct _String_base { }
	public unsafe struct aam { }
	public unsafe struct CSubMatchVector
	{
		public unsafe struct const_iterator { }
	}
	public unsafe struct aaq { }
	public unsafe struct aar { }
	public unsafe struct aav { }
	public unsafe struct aay
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct aaz { }
	public unsafe struct aba { }
	public unsafe struct abb { }
	public unsafe struct ad { }
	public unsafe struct amk { }
	public unsafe struct aml { }
	public unsafe struct amp { }
	public unsafe struct amq { }
	public unsafe struct amv { }
	public unsafe struct amy
	{
		public unsafe struct _Node { }
	}
	public unsafe struct amz { }
	public unsafe struct anc
	{
		public unsafe struct _Node { }
	}
	public unsafe struct anh { }
	public unsafe struct ani { }
	public unsafe struct ank { }
	public unsafe struct anl { }
	public unsafe struct anu
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct anv { }
	public unsafe struct anw { }
	public unsafe struct ao { }
	public unsafe struct aso { }
	public unsafe struct bgz
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct bha { }
	public unsafe struct bhb { }
	public unsafe struct bhc
	{
		public unsafe struct _Node { }
	}
	public unsafe struct bho { }
	public unsafe struct bhx { }
	public unsafe struct bhy
	{
		public unsafe struct _Node { }
	}
	public unsafe struct bhz { }
	public unsafe struct bia
	{
		public unsafe struct _Node { }
	}
	public unsafe struct bib { }
	public unsafe struct bic { }
	public unsafe struct bij { }
	public unsafe struct bil { }
	public unsafe struct bim
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct bin { }
	public unsafe struct bio
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct bip { }
	public unsafe struct bir { }
	public unsafe struct bis { }
	public unsafe struct bit { }
	public unsafe struct biu { }
	public unsafe struct biv { }
	public unsafe struct biw { }
	public unsafe struct bix { }
	public unsafe struct biy { }
	public unsafe struct biz { }
	public unsafe struct bja { }
	public unsafe struct bjb { }
	public unsafe struct bjc { }
	public unsafe struct bl { }
	public unsafe struct bwo { }
	public unsafe struct bwy
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct bwz { }
	public unsafe struct bxa { }
	public unsafe struct bxd
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct bxe
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct bxf { }
	public unsafe struct bxg
	{
		public unsafe struct _Node { }
	}
	public unsafe struct bxh { }
	public unsafe struct bxi { }
	public unsafe struct bxj { }
	public unsafe struct bxk { }
	public unsafe struct bxl { }
	public unsafe struct bxm { }
	public unsafe struct bxn { }
	public unsafe struct cav { }
	public unsafe struct cea
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct ceb
	{
		public unsafe struct _Node { }
	}
	public unsafe struct cec { }
	public unsafe struct cee { }
	public unsafe struct cef { }
	public unsafe struct ceg { }
	public unsafe struct cei { }
	public unsafe struct cek
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct cel { }
	public unsafe struct cem
	{
		public unsafe struct _Node { }
	}
	public unsafe struct cen { }
	public unsafe struct ceo { }
	public unsafe struct cep { }
	public unsafe struct ceq { }
	public unsafe struct cer { }
	public unsafe struct ces { }
	public unsafe struct ceu
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct cev { }
	public unsafe struct cew
	{
		public unsafe struct _Node { }
	}
	public unsafe struct cex { }
	public unsafe struct cey { }
	public unsafe struct cez { }
	public unsafe struct cfa { }
	public unsafe struct cfb { }
	public unsafe struct cjv { }
	public unsafe struct cjw
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct cjx
	{
		public unsafe struct _Node { }
	}
	public unsafe struct cjy { }
	public unsafe struct cjz { }
	public unsafe struct ckb { }
	public unsafe struct ckc { }
	public unsafe struct ckd { }
	public unsafe struct cke { }
	public unsafe struct ckp { }
	public unsafe struct ckt { }
	public unsafe struct cku { }
	public unsafe struct ckv { }
	public unsafe struct ckx { }
	public unsafe struct cky { }
	public unsafe struct ckz
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct cla
	{
		public unsafe struct _Node { }
	}
	public unsafe struct clb { }
	public unsafe struct clc { }
	public unsafe struct cld { }
	public unsafe struct cle { }
	public unsafe struct clf { }
		public unsafe struct complex
	{
		public float real;
		public float imaginary;
	}
	public unsafe struct dy { }
	public unsafe struct dz { }
	public unsafe struct ek
	{
		public unsafe struct const_iterator { }
	}
	public unsafe struct et { }
	public unsafe struct gi { }
	public unsafe struct gz { }
	public unsafe struct ha { }
	public unsafe struct hb { }
	public unsafe struct hk { }
	public unsafe struct hl
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct hm
	{
		public unsafe struct _Node { }
	}
	public unsafe struct ht { }
	public unsafe struct ios_base { }
	public unsafe struct iy { }
	public unsafe struct locale
	{
		public unsafe struct facet { }
	}
	public unsafe struct md { }
	public unsafe struct pg
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct pi
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct plus { }
	public unsafe struct pu { }
	public unsafe struct pv { }
	public unsafe struct pw
	{
		public unsafe struct _Node { }
	}
	public unsafe struct py { }
	public unsafe struct pz
	{
		public unsafe struct _Node { }
	}
	public unsafe struct qa { }
	public unsafe struct qc { }
	public unsafe struct qj { }
	public unsafe struct qk { }
	public unsafe struct qx
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct qz { }
	public unsafe struct ra
	{
		public unsafe struct _Node { }
	}
	public unsafe struct random_access_iterator_tag { }
	public unsafe struct rf { }
	public unsafe struct rg { }
	public unsafe struct sy { }
	/// <summary>
	/// A map (a tree with a head node): the head at +4, the element count at +8.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	public unsafe struct RoiMap
	{
		[FieldOffset(4)] public RoiMapTree._Node* head;
		[FieldOffset(8)] public uint size;
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct tc { }
	public unsafe struct te { }
	public unsafe struct tg { }
	public unsafe struct tj { }
	public unsafe struct tk { }
	public unsafe struct RoiMapTree
	{
		public unsafe struct _Node { }
	}
	public unsafe struct tn { }
	public unsafe struct to
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct tp
	{
		public unsafe struct _Node { }
	}
	public unsafe struct tq { }
	public unsafe struct tr { }
	public unsafe struct ts { }
	public unsafe struct tt { }
	public unsafe struct tu { }
	public unsafe struct tv { }
	public unsafe struct tw { }
	public unsafe struct tx { }
	public unsafe struct ty { }
	public unsafe struct tz { }
	public unsafe struct ua { }
	public unsafe struct ub { }
	public unsafe struct uc { }
	public unsafe struct ud { }
	public unsafe struct uf { }
	public unsafe struct ug { }
	public unsafe struct uh { }
	public unsafe struct ui { }
	public unsafe struct uu
	{
		public unsafe struct const_iterator { }
		public unsafe struct iterator { }
	}
	public unsafe struct uv
	{
		public unsafe struct _Node { }
	}
	public unsafe struct uw { }
	public unsafe struct ux { }
	public unsafe struct vc { }
	public unsafe struct vd { }
	public unsafe struct yr { }
	public unsafe struct ys { }
	public unsafe struct yt { }
	public unsafe struct yu { }
	public unsafe struct yw { }
	// std::string: inline buffer (or heap pointer) at +4, size at +20, capacity at +24.
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public unsafe struct z
	{
		public unsafe struct const_iterator { }
	}
	public unsafe struct SubMatchVector
	{
		public unsafe struct const_iterator { }
	}
	public unsafe struct zk { }
	public unsafe struct zq { }
	public unsafe struct zr { }
}

namespace stdcli.native
{
}

// Stand-in for the eSellerate licence and billing engine. It is not rebuilt: activation and
// validation are always refused, and a purchase answers "unpaid" unless a test's own call sets
// purchaseAnswer; a paid purchase hands back purchaseSerial. No server is reached.
using System;
using System.Runtime.InteropServices;

internal partial class Module
{
	/// <summary>The refusal that activation and validation always give.</summary>
	public const int eSellerateRefused = -25;

	/// <summary>The purchase answer when nothing was bought.</summary>
	public const int eSellerateUnpaid = -1;

	/// <summary>What eSellerate_Purchase answers; only tests change it.</summary>
	internal static int purchaseAnswer = eSellerateUnpaid;

	/// <summary>The serial a paid purchase hands back; only tests set it.</summary>
	internal static string purchaseSerial;

	/// <summary>
	/// Must succeed before the other eSellerate calls are made. A nonzero result is returned as a
	/// status code, not thrown.
	/// </summary>
	public static int eSellerate_InstallEngine()
	{
		return 0;
	}

	public static unsafe int eSellerate_ActivateSerialNumber(sbyte* p0, sbyte* p1, sbyte* p2, short p3)
	{
		return eSellerateRefused;
	}

	public static unsafe int eSellerate_ValidateActivation(sbyte* p0, sbyte* p1, sbyte* p2)
	{
		return eSellerateRefused;
	}

	public static unsafe short eSellerate_ValidateSerialNumber(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3)
	{
		return 0;
	}

	/// <summary>
	/// The result data handed back through p12 is the kind eSellerate_IndexSerialNumberData reads
	/// and eSellerate_DeleteResultData frees: after a paid purchase, purchaseSerial as a
	/// zero-terminated string; after an unpaid one, none.
	/// </summary>
	public static unsafe int eSellerate_Purchase(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, sbyte* p5, short p6, sbyte* p7, sbyte* p8, sbyte* p9, sbyte* p10, sbyte* p11, void** p12)
	{
		if (p12 != null)
		{
			*p12 = purchaseAnswer < 0 ? null : (void*)Marshal.StringToHGlobalAnsi(purchaseSerial);
		}
		return purchaseAnswer;
	}

	/// <summary>
	/// Picks one entry out of the data p0 by index p4. The strings passed back through the pointer
	/// parameters live inside p0, so they are only valid until eSellerate_DeleteResultData frees
	/// it. The stand-in's data holds one serial (p1) and no name (p2) or date (p3); the answer 1
	/// says that the entry was found.
	/// </summary>
	public static unsafe short eSellerate_IndexSerialNumberData(void* p0, sbyte** p1, sbyte** p2, sbyte** p3, short p4)
	{
		*p1 = (sbyte*)p0;
		*p2 = null;
		*p3 = null;
		return 1;
	}

	/// <summary>
	/// Frees result data returned by other eSellerate calls. Any pointers taken from that data
	/// become invalid.
	/// </summary>
	public static unsafe void eSellerate_DeleteResultData(void* p0)
	{
		Marshal.FreeHGlobal((IntPtr)p0);
	}
}

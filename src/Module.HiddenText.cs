using System;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module
{
	private static unsafe std.z** hiddenTexts = null;

	/// <summary>
	/// Entry n of the hidden text table. No table data ships, so the string holds only the entry's
	/// number, e.g. "#12". Each entry is made once and kept.
	/// </summary>
	public static unsafe std.z* tex(uint n)
	{
		if (hiddenTexts == null)
		{
			hiddenTexts = (std.z**)@new(256 * 4);
		}
		if (hiddenTexts[n] == null)
		{
			hiddenTexts[n] = StlStringFromDotNetString("#" + n, (std.z*)@new(28));
		}
		return hiddenTexts[n];
	}

	/// <summary>
	/// A .NET string from a std::string: the characters from StringPointerAt, the length at +20.
	/// </summary>
	public static unsafe string DotNetStringFromSTLString(std.z* text)
	{
		return new string(StringPointerAt(text, 0u), 0, *(int*)((byte*)text + 20), Encoding.Default);
	}

	/// <summary>
	/// Makes result, uninitialised storage of 28 bytes, a std::string holding text.
	/// </summary>
	public static unsafe std.z* StlStringFromDotNetString(string text, std.z* result)
	{
		byte[] characters = Encoding.Default.GetBytes(text);
		*(int*)((byte*)result + 24) = 15;
		*(int*)((byte*)result + 20) = 0;
		*(sbyte*)((byte*)result + 4) = 0;
		fixed (byte* first = characters)
		{
			rnv(result, (sbyte*)first, (uint)characters.Length);
		}
		return result;
	}

	/// <summary>
	/// The serial's form: groups of letters and digits joined by single dashes, at least two groups.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool aoev(std.z* serial)
	{
		string[] groups = DotNetStringFromSTLString(serial).Split('-');
		if (groups.Length < 2)
		{
			return false;
		}
		foreach (string group in groups)
		{
			if (group.Length == 0)
			{
				return false;
			}
			foreach (char c in group)
			{
				if (c > 127 || !char.IsLetterOrDigit(c))
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Asks the licence service whether serialNumber is activated on this machine for name.
	/// </summary>
	public static unsafe int aoeq(XESellerateModule* module, std.z* serialNumber, std.z* name)
	{
		int installed = eSellerate_InstallEngine();
		if (installed != 0)
		{
			return installed;
		}
		return eSellerate_ValidateActivation(null, null, StringPointerAt(serialNumber, 0u));
	}

	/// <summary>
	/// A serial is flagged when the licence service knows it as a time-limited (trial) serial.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool aomi(std.z* serialNumber)
	{
		return eSellerate_ValidateSerialNumber(StringPointerAt(serialNumber, 0u), null, null, null) != 0;
	}
}

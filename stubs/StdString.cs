// Stand-in for the C++ standard library's std::string assign members that the native half calls.
// Layout as the code reads it: 16-byte inline buffer (or heap pointer) at +4, size at +20,
// capacity at +24; a capacity of 16 or more means +4 holds the heap pointer.
internal partial class Module
{
	/// <summary>
	/// Makes room for count characters (keeping none of the old ones) and sets the size to count.
	/// </summary>
	private static unsafe sbyte* StringReserve(std.z* target, uint count)
	{
		uint* fields = (uint*)target;
		// A zeroed string is an empty one with its inline buffer.
		fields[6] = System.Math.Max(fields[6], 15u);
		if (count > fields[6])
		{
			uint capacity = count | 15u;
			sbyte* buffer = (sbyte*)@new(capacity + 1);
			if (16u <= fields[6])
			{
				delete((void*)fields[1]);
			}
			fields[1] = (uint)buffer;
			fields[6] = capacity;
		}
		fields[5] = count;
		sbyte* characters = StringPointerAt(target, 0u);
		characters[count] = 0;
		return characters;
	}

	/// <summary>
	/// assign(source, offset, count): count is clipped to what source holds past offset.
	/// </summary>
	public static unsafe void rnv(std.z* p0, std.z* p1, uint p2, uint p3)
	{
		uint size = ((uint*)p1)[5];
		uint count = System.Math.Min(p3, size - System.Math.Min(p2, size));
		sbyte[] copy = new sbyte[count];
		for (uint i = 0; i < count; i++)
		{
			copy[i] = StringPointerAt(p1, p2)[i];
		}
		sbyte* characters = StringReserve(p0, count);
		for (uint i = 0; i < count; i++)
		{
			characters[i] = copy[i];
		}
	}

	/// <summary>
	/// assign(characters, count).
	/// </summary>
	public static unsafe void rnv(std.z* p0, sbyte* p1, uint p2)
	{
		sbyte[] copy = new sbyte[p2];
		for (uint i = 0; i < p2; i++)
		{
			copy[i] = p1[i];
		}
		sbyte* characters = StringReserve(p0, p2);
		for (uint i = 0; i < p2; i++)
		{
			characters[i] = copy[i];
		}
	}

	/// <summary>
	/// assign(count, character).
	/// </summary>
	public static unsafe void rnv(std.z* p0, uint p1, sbyte p2)
	{
		sbyte* characters = StringReserve(p0, p1);
		for (uint i = 0; i < p1; i++)
		{
			characters[i] = p2;
		}
	}
}

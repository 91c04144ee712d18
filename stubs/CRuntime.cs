// Stand-in for the C runtime, C++ operator new/delete and boost's shared-count block, which the
// native half called in the original build. Memory comes from the process heap.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module
{
	/// <summary>
	/// Allocates p0 bytes through C++ operator new. Failure is reported by a native exception, not
	/// by a null return, and the memory must go back through delete.
	/// </summary>
	public static unsafe void* @new(uint p0)
	{
		byte* memory = (byte*)Marshal.AllocHGlobal((int)Math.Max(p0, 1u));
		for (uint i = 0; i < p0; i++)
		{
			memory[i] = 0;
		}
		return memory;
	}

	public static unsafe void delete(void* p0)
	{
		if (p0 != null)
		{
			Marshal.FreeHGlobal((IntPtr)p0);
		}
	}

	/// <summary>
	/// Placement delete: the storage at p0 belongs to the caller, so nothing is freed.
	/// </summary>
	public static unsafe void delete(void* p0, void* p1)
	{
	}

	/// <summary>
	/// Counts bytes up to the first zero byte. It reads past the buffer if no terminator exists,
	/// and the result is in bytes, not characters, for multibyte text.
	/// </summary>
	public static unsafe uint strlen(sbyte* p0)
	{
		uint length = 0;
		while (p0[length] != 0)
		{
			length++;
		}
		return length;
	}

	/// <summary>
	/// A count block holds the owned object at +0, the use count at +4 and the weak count at +8;
	/// it keeps one weak count of its own while the use count is above zero.
	/// </summary>
	public static unsafe void apno(boost.detail.sp_counted_base* counter)
	{
		Interlocked.Increment(ref ((int*)counter)[1]);
	}

	public static unsafe void apnx(boost.detail.sp_counted_base* counter)
	{
		if (Interlocked.Decrement(ref ((int*)counter)[1]) == 0)
		{
			delete((void*)((int*)counter)[0]);
			SpCountedBaseWeakRelease(counter);
		}
	}

	public static unsafe void apnp(boost.detail.sp_counted_base* counter)
	{
		Interlocked.Increment(ref ((int*)counter)[2]);
	}

	/// <summary>
	/// Drops one weak reference. The control block itself is destroyed only when this count reaches
	/// zero, so a call here must pair with exactly one earlier weak acquire.
	/// </summary>
	public static unsafe void SpCountedBaseWeakRelease(boost.detail.sp_counted_base* p0)
	{
		if (Interlocked.Decrement(ref ((int*)p0)[2]) == 0)
		{
			delete(p0);
		}
	}
}

// Stand-in for the two native calls of the C++/CLI module: Win32's GetTickCount and the C++
// operator new, which can't be had here.
using System;
using System.Runtime.InteropServices;

public static class Module1
{
	// The system's millisecond tick count; as uint it wraps past uint.MaxValue as the Win32 call does.
	public static uint GetTickCount()
	{
		return (uint)Environment.TickCount;
	}

	// Allocates size bytes of native memory.
	public static unsafe void* @new(ulong size)
	{
		return NativeMemory.Alloc((nuint)size);
	}
}

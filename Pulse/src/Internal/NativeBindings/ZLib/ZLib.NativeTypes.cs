using System;
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.ZLib;

public enum FlushType
{
	NoFlush,
	PartialFlush,
	SyncFlush,
	FullFlush,
	Finish
}

/// <summary>
/// These are the zlib return codes: success codes are zero or above, errors are negative.
/// </summary>
public enum ReturnCode
{
	Ok,
	StreamEnd,
	NeedDict,
	Errno = -1,
	StreamError = -2,
	DataError = -3,
	MemError = -4,
	BufError = -5,
	VersionError = -6
}

internal enum DataType
{
	Binary,
	Ascii,
	Unknown
}

/// <summary>
/// The total and adler fields are CULong, so they match the native field width for the
/// layout to line up.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct ZStream
{
	public IntPtr next_in;

	public uint avail_in;

	public CULong total_in;

	public IntPtr next_out;

	public uint avail_out;

	public CULong total_out;

	public IntPtr msg;

	private IntPtr state;

	private IntPtr zalloc;

	private IntPtr zfree;

	private IntPtr opaque;

	public DataType data_type;

	public CULong adler;

	private CULong reserved;
}

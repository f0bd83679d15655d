/*
 * Binds a native audio library through cdecl entry points for an engine, players built on it,
 * playback control, buffer submission and a buffer-queue callback. Every native object is an
 * opaque IntPtr handle: CreatePlayer needs the handle from CreateEngine, and PlayerDone and
 * EngineDone take handles back. Most calls return an Error, where SL_RESULT_SUCCESS (0) is the
 * only success value.
 */
using System;
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.OpenSL;

internal static class SL
{
	/// <summary>
	/// Cdecl has the caller pop the arguments; every import and the callback delegate share this
	/// constant, so both sides of each call agree.
	/// </summary>
	private const CallingConvention CallConvention = CallingConvention.Cdecl;
	/// <summary>
	/// DllImport loads this library lazily on the first call, so a missing or mismatched .so
	/// surfaces there as DllNotFoundException or EntryPointNotFoundException.
	/// </summary>
	private const string libName = "libOpenSLAndroid.so";

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error CreateEngine(out IntPtr engine);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern void EngineDone(IntPtr engine);

	/// <summary>
	/// The engine handle must come from a successful CreateEngine; bitsPerSample and sampleRate
	/// cross as the raw int values of their enums.
	/// </summary>
	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error CreatePlayer(IntPtr engine, out IntPtr player, int channels, SampleFormat bitsPerSample, SamplingRate sampleRate);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern void PlayerDone(IntPtr player);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error Play(IntPtr player);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error Pause(IntPtr player);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error Stop(IntPtr player);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error GetPlayerState(IntPtr player, out PlayerState state);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error GetBufferState(IntPtr player, out BufferState state);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error SetVolume(IntPtr player, short level);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error SetStereoPosition(IntPtr player, short stereoPosition);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error SetBuffer(IntPtr player, IntPtr buffer, int size);

	/// <summary>
	/// The marshaller turns callback into a native function pointer, but the delegate object must
	/// stay referenced from managed code while native code can call it, or the garbage collector
	/// may reclaim it.
	/// </summary>
	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error RegisterCallback(IntPtr player, BufferQueueDelegate callback, IntPtr instance);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error ClearQueue(IntPtr player);

	[DllImport(libName, CallingConvention = CallConvention)]
	internal static extern Error RegisterFinishBufferCallback(IntPtr player);

	[UnmanagedFunctionPointer(CallConvention)]
	public delegate void BufferQueueDelegate(IntPtr slBufferQueueItf, IntPtr instance);

	/// <summary>
	/// Values 0 to 16 follow the OpenSL ES SLresult codes.
	/// </summary>
	public enum Error
	{
		SL_RESULT_SUCCESS = 0,
		SL_RESULT_PRECONDITIONS_VIOLATED = 1,
		SL_RESULT_PARAMETER_INVALID = 2,
		SL_RESULT_MEMORY_FAILURE = 3,
		SL_RESULT_RESOURCE_ERROR = 4,
		SL_RESULT_RESOURCE_LOST = 5,
		SL_RESULT_IO_ERROR = 6,
		SL_RESULT_BUFFER_INSUFFICIENT = 7,
		SL_RESULT_CONTENT_CORRUPTED = 8,
		SL_RESULT_CONTENT_UNSUPPORTED = 9,
		SL_RESULT_CONTENT_NOT_FOUND = 10,
		SL_RESULT_PERMISSION_DENIED = 11,
		SL_RESULT_FEATURE_UNSUPPORTED = 12,
		SL_RESULT_INTERNAL_ERROR = 13,
		SL_RESULT_UNKNOWN_ERROR = 14,
		SL_RESULT_OPERATION_ABORTED = 15,
		SL_RESULT_CONTROL_LOST = 16
	}

	public enum SampleFormat
	{
		SL_PCMSAMPLEFORMAT_FIXED_8 = 8,
		SL_PCMSAMPLEFORMAT_FIXED_16 = 16,
		SL_PCMSAMPLEFORMAT_FIXED_20 = 20,
		SL_PCMSAMPLEFORMAT_FIXED_24 = 24,
		SL_PCMSAMPLEFORMAT_FIXED_28 = 28,
		SL_PCMSAMPLEFORMAT_FIXED_32 = 32
	}

	public enum PlayerState
	{
		SL_PLAYSTATE_STOPPED = 0x1,
		SL_PLAYSTATE_PAUSED = 0x2,
		SL_PLAYSTATE_PLAYING = 0x3
	}

	public enum BufferState
	{
		SL_PLAYSTATE_BUFFER_FINISH = 0x4,
		SL_PLAYSTATE_BUFFER_OK = 0x5
	}

	/// <summary>
	/// Rates are in millihertz as in OpenSL ES: 44100000 is 44.1 kHz, and the largest, 192000000,
	/// still fits the enum's default int base.
	/// </summary>
	public enum SamplingRate
	{
		SL_SAMPLINGRATE_8 = 8000000,
		SL_SAMPLINGRATE_11_025 = 11025000,
		SL_SAMPLINGRATE_12 = 12000000,
		SL_SAMPLINGRATE_16 = 16000000,
		SL_SAMPLINGRATE_22_05 = 22050000,
		SL_SAMPLINGRATE_24 = 24000000,
		SL_SAMPLINGRATE_32 = 32000000,
		SL_SAMPLINGRATE_44_1 = 44100000,
		SL_SAMPLINGRATE_48 = 48000000,
		SL_SAMPLINGRATE_64 = 64000000,
		SL_SAMPLINGRATE_88_2 = 88200000,
		SL_SAMPLINGRATE_96 = 96000000,
		SL_SAMPLINGRATE_192 = 192000000
	}
}

/*
 * Maps a PVR texture header as thirteen 32-bit fields. Pack = 1 leaves no padding, so the struct
 * is 13 × 4 = 52 bytes. PvrPixelFormat lists four PVRTC variants.
 */
using System.Runtime.InteropServices;

namespace Pulse.Images;

public enum PvrPixelFormat
{
    RgbPvrtc2,
    RgbaPvrtc2,
    RgbPvrtc4,
    RgbaPvrtc4
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PvrHeader
{
    public uint version;
    public uint flags;
    public uint pixels_format;
    public uint pixels_format2;
    public uint colorspace;
    public uint channel_type;
    public uint height;
    public uint width;
    public uint depth;
    public uint num_surfaces;
    public uint num_faces;
    public uint mitmap_count;
    public uint metadata_size;
}

using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType;

/// <summary>
/// The public head of FreeType's FT_FaceRec, in native order; the private fields after charmap
/// are never read. FT_Long fields are nint, the width of the native long.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct FaceRec
{
    internal nint num_faces;
    internal nint face_index;
    internal nint face_flags;
    internal nint style_flags;
    internal nint num_glyphs;
    internal nint family_name;
    internal nint style_name;
    internal int num_fixed_sizes;
    internal nint available_sizes;
    internal int num_charmaps;
    internal nint charmaps;
    internal nint generic_data;
    internal nint generic_finalizer;
    internal BBoxRec bbox;
    internal ushort units_per_EM;
    internal short ascender;
    internal short descender;
    internal short height;
    internal short max_advance_width;
    internal short max_advance_height;
    internal short underline_position;
    internal short underline_thickness;
    /// <summary>
    /// The face's glyph slot (FT_GlyphSlotRec) that FT_Load_Glyph fills.
    /// </summary>
    internal nint glyph;
    /// <summary>
    /// The active size (FT_SizeRec), updated by FT_Set_Char_Size.
    /// </summary>
    internal nint size;
    internal nint charmap;
}

/// <summary>
/// FT_Size_Metrics: pixel sizes per EM, then scales and metrics in 26.6 pixels.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct SizeMetricsRec
{
    internal ushort x_ppem;
    internal ushort y_ppem;
    internal nint x_scale;
    internal nint y_scale;
    internal nint ascender;
    internal nint descender;
    internal nint height;
    internal nint max_advance;
}

/// <summary>
/// FT_SizeRec up to its metrics.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct SizeRec
{
    internal nint face;
    internal nint generic_data;
    internal nint generic_finalizer;
    internal SizeMetricsRec metrics;
}

/// <summary>
/// FT_Glyph_Metrics, in 26.6 pixels.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GlyphMetricsRec
{
    internal nint width;
    internal nint height;
    internal nint horiBearingX;
    internal nint horiBearingY;
    internal nint horiAdvance;
    internal nint vertBearingX;
    internal nint vertBearingY;
    internal nint vertAdvance;
}

/// <summary>
/// FT_GlyphSlotRec up to bitmap_top: after FT_Load_Glyph with rendering, bitmap holds the glyph
/// image, bitmap_left/bitmap_top its place relative to the pen and advance the pen move (26.6).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GlyphSlotRec
{
    internal nint library;
    internal nint face;
    internal nint next;
    internal uint glyph_index;
    internal nint generic_data;
    internal nint generic_finalizer;
    internal GlyphMetricsRec metrics;
    internal nint linearHoriAdvance;
    internal nint linearVertAdvance;
    internal Vector advance;
    internal int format;
    internal BitmapRec bitmap;
    internal int bitmap_left;
    internal int bitmap_top;
}

/// <summary>
/// FT_GlyphRec, the head of every glyph object from FT_Get_Glyph.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GlyphRec
{
    internal nint library;
    internal nint clazz;
    internal int format;
    internal Vector advance;
}

/// <summary>
/// FT_Pixel_Mode, stored in one byte of FT_Bitmap.
/// </summary>
internal enum Pixel_Mode : byte
{
    FT_PIXEL_MODE_GRAY = 2
}

internal enum Load_Mode
{
    FT_LOAD_RENDER = 1 << 2,
    FT_LOAD_FORCE_AUTOHINT = 1 << 5
}

internal enum Render_Mode
{
    RENDER_MODE_NORMAL = 0
}

internal enum Kerning_Mode : uint
{
    KERNING_DEFAULT = 0
}

internal enum Stroker_Line_Cap
{
    Round = 1
}

internal enum Stroker_Line_Join
{
    Round = 0
}

/// <summary>
/// One bitmap holding a batch of rendered glyphs, Pitch bytes per row (a multiple of 4), one
/// 8-bit coverage value per pixel. Buffer is unmanaged memory freed by FT_EX_Done_GlyphBatch.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct FT_EX_GlyphBatch
{
    internal nint Buffer;
    internal int Width;
    internal int Rows;
    internal int Pitch;
}

/// <summary>
/// Where one glyph of a batch lies in the batch bitmap and how to place it: the same values
/// FreeTypeFont gives a single rendered glyph (offset from the line top, advance as dimension).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct FT_EX_GlyphDescription
{
    internal int CharIndex;
    internal int OffsetInBitmapX;
    internal int OffsetInBitmapY;
    internal int GlyphOffsetX;
    internal int GlyphOffsetY;
    internal int GlyphSizeWidth;
    internal int GlyphSizeHeight;
    internal int GlyphDimensionWidth;
    internal int GlyphDimensionHeight;
}

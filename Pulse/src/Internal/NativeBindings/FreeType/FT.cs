using System;
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.FreeType
{
    /// <summary>
    /// FreeType 2 entry points the engine calls, from Debian's libfreetype.so.6 (FT_Long, FT_Pos
    /// and FT_Fixed are native longs, hence nint), and the engine's FT_EX batch helpers, which
    /// render many glyphs through those entry points and pack them into one bitmap.
    /// </summary>
    internal static class FT
    {
        private const string FreeTypeLibrary = "libfreetype.so.6";

        /// <summary>
        /// Gap left between packed glyphs, so filtering never samples a neighbour.
        /// </summary>
        private const int GlyphPadding = 1;

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Init_FreeType(out IntPtr library);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Done_FreeType(IntPtr library);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_New_Memory_Face(IntPtr library, IntPtr fileBase, nint fileSize, nint faceIndex, out IntPtr face);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Done_Face(IntPtr face);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Set_Char_Size(IntPtr face, nint charWidth, nint charHeight, uint horzResolution, uint vertResolution);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern uint FT_Get_Char_Index(IntPtr face, nuint charCode);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Get_Kerning(IntPtr face, uint leftGlyph, uint rightGlyph, Kerning_Mode kernMode, out Vector kerning);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Load_Glyph(IntPtr face, uint glyphIndex, Load_Mode loadFlags);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Get_Glyph(IntPtr slot, out IntPtr glyph);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void FT_Done_Glyph(IntPtr glyph);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Glyph_To_Bitmap(ref IntPtr glyph, Render_Mode renderMode, IntPtr origin, [MarshalAs(UnmanagedType.U1)] bool destroy);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Stroker_New(IntPtr library, out IntPtr stroker);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void FT_Stroker_Set(IntPtr stroker, nint radius, Stroker_Line_Cap lineCap, Stroker_Line_Join lineJoin, nint miterLimit);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void FT_Stroker_Done(IntPtr stroker);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Glyph_Stroke(ref IntPtr glyph, IntPtr stroker, [MarshalAs(UnmanagedType.U1)] bool destroy);

        [DllImport(FreeTypeLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FT_Glyph_StrokeBorder(ref IntPtr glyph, IntPtr stroker, [MarshalAs(UnmanagedType.U1)] bool inside, [MarshalAs(UnmanagedType.U1)] bool destroy);

        /// <summary>
        /// True when the face has a glyph for each of the first count character codes.
        /// </summary>
        internal static bool FT_EX_ContainsGlyphs(IntPtr face, uint[] chars, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (FT_Get_Char_Index(face, chars[i]) == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Renders count characters and packs them into one bitmap no larger than maxWidth by
        /// maxHeight, writing one FT_EX_GlyphDescription per character to descriptions. When they
        /// do not fit, the batch is left empty (Pitch and Rows 0).
        /// </summary>
        internal static void FT_EX_Get_GlyphBatch(IntPtr face, uint[] chars, ref FT_EX_GlyphBatch batch, IntPtr descriptions,
            int count, int maxWidth, int maxHeight)
        {
            int lineHeight = LineHeight(face);
            var glyphs = new GlyphImage[count];
            for (int i = 0; i < count; i++)
            {
                FT_Load_Glyph(face, FT_Get_Char_Index(face, chars[i]), Load_Mode.FT_LOAD_RENDER);
                var slot = (GlyphSlotRec)Marshal.PtrToStructure(SlotOf(face), typeof(GlyphSlotRec));
                glyphs[i] = GlyphImage.From(slot.bitmap, slot, lineHeight);
            }

            Pack(chars, glyphs, ref batch, descriptions, maxWidth, maxHeight);
        }

        /// <summary>
        /// As FT_EX_Get_GlyphBatch, with each glyph stroked by thickness pixels (outline is an
        /// OutlineType: 1 whole stroke, 2 outside border, 3 inside border). Placement and advance
        /// come from the plain glyph, as in FreeTypeFont.
        /// </summary>
        internal static void FT_EX_Get_GlyphBatch_With_Outline(IntPtr library, IntPtr face, uint[] chars, ref FT_EX_GlyphBatch batch,
            IntPtr descriptions, int count, int maxWidth, int maxHeight, int outline, float thickness)
        {
            int lineHeight = LineHeight(face);
            var glyphs = new GlyphImage[count];

            IntPtr stroker;
            FT_Stroker_New(library, out stroker);
            FT_Stroker_Set(stroker, (nint)(thickness * 64), Stroker_Line_Cap.Round, Stroker_Line_Join.Round, 0);
            try
            {
                for (int i = 0; i < count; i++)
                {
                    uint glyphIndex = FT_Get_Char_Index(face, chars[i]);
                    FT_Load_Glyph(face, glyphIndex, Load_Mode.FT_LOAD_FORCE_AUTOHINT);

                    IntPtr glyph;
                    FT_Get_Glyph(SlotOf(face), out glyph);
                    if (outline == 1)
                        FT_Glyph_Stroke(ref glyph, stroker, true);
                    else if (outline == 2)
                        FT_Glyph_StrokeBorder(ref glyph, stroker, false, true);
                    else if (outline == 3)
                        FT_Glyph_StrokeBorder(ref glyph, stroker, true, true);
                    FT_Glyph_To_Bitmap(ref glyph, Render_Mode.RENDER_MODE_NORMAL, IntPtr.Zero, true);
                    var bitmapGlyph = (BitmapGlyphRec)Marshal.PtrToStructure(glyph, typeof(BitmapGlyphRec));

                    FT_Load_Glyph(face, glyphIndex, Load_Mode.FT_LOAD_RENDER);
                    var slot = (GlyphSlotRec)Marshal.PtrToStructure(SlotOf(face), typeof(GlyphSlotRec));
                    glyphs[i] = GlyphImage.From(bitmapGlyph.bitmap, slot, lineHeight);

                    FT_Done_Glyph(glyph);
                }
            }
            finally
            {
                FT_Stroker_Done(stroker);
            }

            Pack(chars, glyphs, ref batch, descriptions, maxWidth, maxHeight);
        }

        internal static void FT_EX_Done_GlyphBatch(ref FT_EX_GlyphBatch batch)
        {
            if (batch.Buffer != IntPtr.Zero)
                Marshal.FreeHGlobal(batch.Buffer);
            batch = default(FT_EX_GlyphBatch);
        }

        private static IntPtr SlotOf(IntPtr face)
        {
            return ((FaceRec)Marshal.PtrToStructure(face, typeof(FaceRec))).glyph;
        }

        private static int LineHeight(IntPtr face)
        {
            var faceRec = (FaceRec)Marshal.PtrToStructure(face, typeof(FaceRec));
            var size = (SizeRec)Marshal.PtrToStructure(faceRec.size, typeof(SizeRec));
            return (int)(size.metrics.height >> 6);
        }

        /// <summary>
        /// Row by row, left to right: a glyph that does not fit in what is left of a row starts a
        /// new one below the tallest glyph of the row. Every glyph takes at least one pixel, so a
        /// batch of blanks still gives a bitmap.
        /// </summary>
        private static unsafe void Pack(uint[] chars, GlyphImage[] glyphs, ref FT_EX_GlyphBatch batch, IntPtr descriptions,
            int maxWidth, int maxHeight)
        {
            batch = default(FT_EX_GlyphBatch);
            // Rows are padded to a multiple of 4 bytes, so the usable width is rounded down.
            int limit = maxWidth & ~3;
            var xs = new int[glyphs.Length];
            var ys = new int[glyphs.Length];
            int x = 0, y = 0, rowHeight = 0, width = 0;

            for (int i = 0; i < glyphs.Length; i++)
            {
                int w = Math.Max(glyphs[i].Width, 1);
                int h = Math.Max(glyphs[i].Rows, 1);
                if (w > limit)
                    return;
                if (x > 0 && x + w > limit)
                {
                    y += rowHeight + GlyphPadding;
                    x = 0;
                    rowHeight = 0;
                }

                xs[i] = x;
                ys[i] = y;
                width = Math.Max(width, x + w);
                rowHeight = Math.Max(rowHeight, h);
                x += w + GlyphPadding;
            }

            int rows = y + rowHeight;
            int pitch = (width + 3) & ~3;
            if (glyphs.Length == 0 || rows > maxHeight)
                return;

            var buffer = Marshal.AllocHGlobal(pitch * rows);
            new Span<byte>((void*)buffer, pitch * rows).Clear();

            var target = (FT_EX_GlyphDescription*)descriptions;
            for (int i = 0; i < glyphs.Length; i++)
            {
                var glyph = glyphs[i];
                for (int r = 0; r < glyph.Rows; r++)
                    Marshal.Copy(glyph.Pixels, r * glyph.Width, buffer + (ys[i] + r) * pitch + xs[i], glyph.Width);

                target[i] = new FT_EX_GlyphDescription
                {
                    CharIndex = (int)chars[i],
                    OffsetInBitmapX = xs[i],
                    OffsetInBitmapY = ys[i],
                    GlyphOffsetX = glyph.Left,
                    GlyphOffsetY = glyph.Top,
                    GlyphSizeWidth = glyph.Width,
                    GlyphSizeHeight = glyph.Rows,
                    GlyphDimensionWidth = glyph.AdvanceX,
                    GlyphDimensionHeight = glyph.AdvanceY
                };
            }

            batch.Buffer = buffer;
            batch.Width = width;
            batch.Rows = rows;
            batch.Pitch = pitch;
        }

        /// <summary>
        /// A rendered glyph copied out of FreeType, one byte per pixel, rows packed tightly.
        /// </summary>
        private struct GlyphImage
        {
            public byte[] Pixels;
            public int Width;
            public int Rows;
            public int Left;
            public int Top;
            public int AdvanceX;
            public int AdvanceY;

            public static GlyphImage From(BitmapRec bitmap, GlyphSlotRec slot, int lineHeight)
            {
                var image = new GlyphImage
                {
                    Width = bitmap.width,
                    Rows = bitmap.rows,
                    Pixels = new byte[bitmap.width * bitmap.rows],
                    Left = slot.bitmap_left,
                    Top = lineHeight - slot.bitmap_top,
                    AdvanceX = (int)(slot.advance.x >> 6),
                    AdvanceY = (int)(slot.advance.y >> 6)
                };

                // A negative pitch stores the rows bottom-up.
                int stride = Math.Abs(bitmap.pitch);
                for (int r = 0; r < bitmap.rows; r++)
                {
                    int row = bitmap.pitch >= 0 ? r : bitmap.rows - 1 - r;
                    Marshal.Copy(bitmap.buffer + row * stride, image.Pixels, r * bitmap.width, bitmap.width);
                }

                return image;
            }
        }
    }
}

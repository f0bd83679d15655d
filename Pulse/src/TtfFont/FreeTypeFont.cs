/*
 * Wraps a FreeType face read from memory and rasterizes glyphs either one at a time or as a native
 * batch, with an optional stroked outline. Setting Size updates the cached size metrics and base
 * offset, and the glyph offsets later read LineHeight from those metrics. Single-glyph renders
 * that need padding, and every outlined render, copy into one pinned managed buffer that the font
 * reuses. Bold switches the outline settings, and those settings pick the single-glyph path and
 * the batch entry point. Dispose frees the pinned buffer and the face, then releases the library
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Pulse.Content;
using Pulse.Internal.NativeBindings.FreeType;

namespace Pulse.TtfFont
{
    /// <summary>
    /// TrueType font over FreeType producing one glyph bitmap at a time or whole batches, with
    /// optional outlining.
    /// </summary>
    public sealed class FreeTypeFont : Disposable, ITtfFont
    {
        /// <summary>
        /// This field is static and mutable and is read only in the constructor, so changing it
        /// affects only fonts created afterwards.
        /// </summary>
        public static int DefaultFontSize = 16;
        private readonly IntPtr _pFace;
        private FreeTypeHandle _freeTypeLib;
        private FaceRec _face;
        private SizeRec _ftSize;
        private int _size;
        private bool _isBold = false;
        private byte[] _data;
        /// <summary>
        /// Pins _data. It is freed when the buffer is replaced or when the font is disposed.
        /// </summary>
        private GCHandle _dataHandle;
        private int _baseOffset;

        public FreeTypeFont(FreeTypeHandle freeTypeLib, IntPtr fontData, int fontDataLen)
        {
            _freeTypeLib = freeTypeLib;
            // The Release in Dispose balances this reference.
            _freeTypeLib.AddReference();
            // Font data must stay valid while the face exists, since it is read from memory.
            FT.FT_New_Memory_Face(freeTypeLib.Handle, fontData, fontDataLen, 0, out _pFace);
            // The struct is copied once here. Its size and glyph pointers are followed later to
            // reach the current size record and glyph slot.
            _face = (FaceRec)Marshal.PtrToStructure(_pFace, typeof(FaceRec));

            // Goes through the setter so that the metrics and base offset exist before any render.
            Size = DefaultFontSize;
        }

        public int Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
                // Size is in 26.6 fixed point at 72 dpi, so 16 becomes 1024 and one unit is one
                // pixel.
                FT.FT_Set_Char_Size(_pFace, 0, _size << 6, 0, 72);
                // Re-read after FT_Set_Char_Size because the size record's metrics change with the
                // new size.
                _ftSize = (SizeRec)Marshal.PtrToStructure(_face.size, typeof(SizeRec));
                // Extra line gap beyond ascender minus descender; adding it to the ascender puts
                // the baseline that far below the line top, shifted from 26.6 to pixels.
                int delta = (int)_ftSize.metrics.height - ((int)_ftSize.metrics.ascender - (int)_ftSize.metrics.descender);
                // For example, ascender 960, descender -256 and height 1280 give a delta of 64, so
                // the base offset is (960 + 64) >> 6 = 16.
                _baseOffset = ((int)_ftSize.metrics.ascender + delta) >> 6;
            }
        }

        public int LineHeight
        {
            get
            {
                // The shift truncates, so a height of 1300 (20.3 pixels) gives 20.
                return (int)(_ftSize.metrics.height) >> 6;
            }
        }

        public int BaseOffset
        {
            get { return _baseOffset; }
        }

        public int GetKerningValue(int first, int second)
        {
            Vector vector;
            // Kerning works on glyph indices, so both character codes are mapped to indices first.
            uint glyph_index = FT.FT_Get_Char_Index(_pFace, (uint)first);
            uint next_glyph_index = FT.FT_Get_Char_Index(_pFace, (uint)second);
            FT.FT_Get_Kerning(_pFace, glyph_index, next_glyph_index, Kerning_Mode.KERNING_DEFAULT, out vector);
            // Only the horizontal kerning is returned, in whole pixels.
            return (int)(vector.x >> 6);
        }

        public bool ContainsGlyphs(SetArray<uint> charSet)
        {
            // Passes the set's backing array with its full length.
            return FT.FT_EX_ContainsGlyphs(_pFace, charSet.Array, charSet.Array.Length);
        }

        public bool Bold
        {
            get
            {
                return _isBold;
            }
            set
            {
                _isBold = value;

                // Bold is emulated by an outside outline 1.5 pixels thick.
                if (_isBold)
                {
                    Outline = OutlineType.Outside;
                    OutlineThickness = 1.5f;
                }
                else
                {
                    Outline = OutlineType.None;
                    OutlineThickness = 0;
                }
            }
        }

        /// <summary>
        /// Outline and its thickness are only set through Bold.
        /// </summary>
        private OutlineType Outline { get; set; }

        private float OutlineThickness { get; set; }

        public RenderedGlyph RenderGlyph(char character)
        {
            if (Outline == OutlineType.None)
                return RenderGlyphWithoutOutline(character);
            else
                return RenderGlyphWithOutline(character);
        }

        public void FreeGlyphBatch(IRenderedGlyphBatch glyphBatch)
        {
            // The cast only succeeds for a batch produced by RenderGlyphBatch. Any other
            // implementation throws InvalidCastException.
            var batch = (Internal.NativeBindings.FreeType.RenderedGlyphBatch)glyphBatch;
            FT.FT_EX_Done_GlyphBatch(ref batch._glyphBatch);
        }

        /// <summary>
        /// The description array stays pinned only during the native call.
        /// </summary>
        public IRenderedGlyphBatch RenderGlyphBatch(HashSet<uint> charSet, Size maxFreeSize)
        {
            // The native call takes a contiguous array, so the set is flattened. Entry i of
            // descriptions belongs to charArray[i].
            var charArray = new uint[charSet.Count];
            charSet.CopyTo(charArray);

            var intGlyphBatch = new FT_EX_GlyphBatch();
            var descriptions = new FT_EX_GlyphDescription[charArray.Length];
            // Pinned so the native code can write description entries at a fixed address.
            var descriptionsHandle = GCHandle.Alloc(descriptions, GCHandleType.Pinned);
            if (Outline == OutlineType.None)
            {
                FT.FT_EX_Get_GlyphBatch(_pFace, charArray, ref intGlyphBatch, descriptionsHandle.AddrOfPinnedObject(),
                    charArray.Length, maxFreeSize.Width, maxFreeSize.Height);
            }
            else
            {
                // The outlined variant also takes the library handle and receives the outline type
                // as an int.
                FT.FT_EX_Get_GlyphBatch_With_Outline(_freeTypeLib.Handle,
                    _pFace, charArray, ref intGlyphBatch, descriptionsHandle.AddrOfPinnedObject(),
                    charArray.Length, maxFreeSize.Width, maxFreeSize.Height, (int)Outline, OutlineThickness);
            }
            // Only the pin is dropped here. The descriptions array lives on inside the returned
            // batch.
            descriptionsHandle.Free();
            var glyphBatch = new Internal.NativeBindings.FreeType.RenderedGlyphBatch(intGlyphBatch, descriptions);
            return glyphBatch;
        }

        /// <summary>
        /// Reused pinned buffer; it only grows, and a returned glyph buffer is overwritten by the
        /// next render.
        /// </summary>
        private void CopyToInternalData(BitmapRec bitmap)
        {
            // Grows only when the needed size is larger. For example, pitch 12 with 20 rows needs
            // 240 bytes.
            if (_data == null || _data.Length < bitmap.pitch * bitmap.rows)
            {
                // The old pin is released before the array is replaced.
                if (_dataHandle.IsAllocated)
                    _dataHandle.Free();
                _data = new byte[bitmap.pitch * bitmap.rows];
                _dataHandle = GCHandle.Alloc(_data, GCHandleType.Pinned);
            }

            // An empty bitmap, such as a space, copies nothing.
            if (bitmap.pitch != 0 && bitmap.rows != 0)
            {
                for (int i = 0; i < bitmap.rows; i++)
                {
                    // Source rows are read width bytes apart and written pitch bytes apart,
                    // padding each row.
                    IntPtr source = IntPtr.Add(bitmap.buffer, i * bitmap.width);
                    Marshal.Copy(source, _data, i * bitmap.pitch, bitmap.width);
                }
            }
        }

        private RenderedGlyph RenderGlyphWithoutOutline(char character)
        {
            uint glyphIndex = FT.FT_Get_Char_Index(_pFace, character);

            FT.FT_Load_Glyph(_pFace, glyphIndex, Load_Mode.FT_LOAD_RENDER);
            // This is a managed copy of the slot, so the pitch change below affects only this
            // copy.
            var glyph = (GlyphSlotRec)Marshal.PtrToStructure(_face.glyph, typeof(GlyphSlotRec));
            RenderedGlyph renderedGlyph = new RenderedGlyph();

            // Rows are padded to multiples of four, e.g. width 10 gets pitch 12; already-aligned
            // bitmaps are used in place.
            if ((glyph.bitmap.width & 0x03) != 0)
            {
                // Width 10 gives (10 + 3) & ~3 = 12.
                glyph.bitmap.pitch = (glyph.bitmap.width + 3) & ~3;

                CopyToInternalData(glyph.bitmap);

                // Points into the shared buffer, which stays valid only until the next render.
                renderedGlyph.BitmapBuffer = _dataHandle.AddrOfPinnedObject();
            }
            else
            {
                // Points into FreeType's glyph slot, which the next glyph load overwrites.
                renderedGlyph.BitmapBuffer = glyph.bitmap.buffer;
            }

            renderedGlyph.BitmapSize = new Size(glyph.bitmap.pitch, glyph.bitmap.rows);
            renderedGlyph.GlyphSize = new Size(glyph.bitmap.width, glyph.bitmap.rows);
            // Measured from the line top using LineHeight. With a line height of 20 and a
            // bitmap_top of 15, the glyph starts 5 pixels down.
            renderedGlyph.GlyphOffset = new Point(glyph.bitmap_left, LineHeight - glyph.bitmap_top);
            // Advances are converted from 26.6 to whole pixels.
            renderedGlyph.GlyphDimension = new Size((int)(glyph.advance.x >> 6), (int)(glyph.advance.y >> 6));

            return renderedGlyph;
        }

        private RenderedGlyph RenderGlyphWithOutline(char character)
        {
            uint glyphIndex = FT.FT_Get_Char_Index(_pFace, character);

            // The outline glyph is stroked from a copy of the slot; the slot is reloaded below
            // with plain rendering for metrics.
            FT.FT_Load_Glyph(_pFace, glyphIndex, Load_Mode.FT_LOAD_FORCE_AUTOHINT);
            IntPtr stroker;
            // A new stroker is created on every call and is destroyed at the end of the method.
            FT.FT_Stroker_New(_freeTypeLib.Handle, out stroker);
            // Thickness in 26.6 units, e.g. 1.5 becomes 96.
            FT.FT_Stroker_Set(stroker, (int)(OutlineThickness * 64), Stroker_Line_Cap.Round, Stroker_Line_Join.Round, 0);
            IntPtr glyphPtrDuplicate;
            // Copies the slot into a standalone glyph, so stroking leaves the slot untouched.
            FT.FT_Get_Glyph(_face.glyph, out glyphPtrDuplicate);
            if (Outline == OutlineType.Normal)
            {
                FT.FT_Glyph_Stroke(ref glyphPtrDuplicate, stroker, true);
            }
            else if (Outline == OutlineType.Outside)
            {
                // The second flag chooses the border side: false strokes outside and true strokes
                // inside. The last argument makes FreeType replace the glyph in place.
                FT.FT_Glyph_StrokeBorder(ref glyphPtrDuplicate, stroker, false, true);
            }
            else if (Outline == OutlineType.Inside)
            {
                FT.FT_Glyph_StrokeBorder(ref glyphPtrDuplicate, stroker, true, true);
            }
            // Rasterizes in place, destroying the stroked vector glyph. The pointer now refers to
            // a bitmap glyph.
            FT.FT_Glyph_To_Bitmap(ref glyphPtrDuplicate, Render_Mode.RENDER_MODE_NORMAL, 0, true);

            var glyphBitmap = (BitmapGlyphRec)Marshal.PtrToStructure(glyphPtrDuplicate, typeof(BitmapGlyphRec));
            // Unlike the plain path, the bitmap is always copied into _data, even when it is
            // already aligned.
            if ((glyphBitmap.bitmap.width & 0x03) != 0)
                glyphBitmap.bitmap.pitch = (glyphBitmap.bitmap.width + 3) & ~3;
            CopyToInternalData(glyphBitmap.bitmap);

            // Reloads the slot as a plain render. Its metrics are used for the offset and advance.
            FT.FT_Load_Glyph(_pFace, glyphIndex, Load_Mode.FT_LOAD_RENDER);
            var glyph = (GlyphSlotRec)Marshal.PtrToStructure(_face.glyph, typeof(GlyphSlotRec));

            var renderedGlyph = new RenderedGlyph();
            renderedGlyph.BitmapSize = new Size(glyphBitmap.bitmap.pitch, glyphBitmap.bitmap.rows);
            renderedGlyph.GlyphSize = new Size(glyphBitmap.bitmap.width, glyphBitmap.bitmap.rows);
            // Offset and advance come from the unoutlined glyph, so the stroke extends past them.
            renderedGlyph.GlyphOffset = new Point(glyph.bitmap_left, LineHeight - glyph.bitmap_top);
            renderedGlyph.GlyphDimension = new Size((int)(glyph.advance.x >> 6), (int)(glyph.advance.y >> 6));
            renderedGlyph.BitmapBuffer = _dataHandle.AddrOfPinnedObject();

            // Freed only after the bitmap has been copied into _data, so the returned buffer does
            // not depend on it.
            FT.FT_Done_Glyph(glyphPtrDuplicate);
            FT.FT_Stroker_Done(stroker);

            return renderedGlyph;
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing is freed when called from a finalizer.
            if (disposing)
            {
                if (_dataHandle.IsAllocated)
                    _dataHandle.Free();
                // The font data passed to the constructor has to stay valid until this call.
                FT.FT_Done_Face(_pFace);
                _freeTypeLib.Release();
                _freeTypeLib = null;
            }
        }
    }
}

/*
 * Declares a disposable font that can be sized, set bold, queried for kerning, and asked to render
 * glyphs one at a time or in batches; each batch from RenderGlyphBatch has a matching
 * FreeGlyphBatch.
 */
using System;
using System.Collections.Generic;

namespace Pulse.TtfFont
{
  public enum OutlineType
  {
    None = 0,
    Normal,
    Outside,
    Inside
  }

  public interface ITtfFont : IDisposable
  {
    int Size { get; set; }
    int LineHeight { get; }
    int BaseOffset { get; }
    bool Bold { get; set; }

    int GetKerningValue(int first, int second);
    RenderedGlyph RenderGlyph(char character);
    IRenderedGlyphBatch RenderGlyphBatch(HashSet<uint> charSet, Size maxFreeSize);
    void FreeGlyphBatch(IRenderedGlyphBatch glyphBatch);
    bool ContainsGlyphs(SetArray<uint> charSet);
  }
}

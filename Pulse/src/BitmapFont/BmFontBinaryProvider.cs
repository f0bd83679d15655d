/*
 * Reads the binary font layout into a BitmapFontResource. IsCompatible and GetFontResource both
 * read from the stream's current position, and GetFontResource expects the id at that position, so
 * a stream checked first must be rewound before loading.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Pulse.Utils;

namespace Pulse.BitmapFont;

public static class BmFontBinaryProvider
{
    private const int IdLength = 8;

    public static bool IsCompatible(Stream st)
    {
        var isCompatible = true;
        var desc = new[] { 'B', 'I', 'N', 'F', 'F', 'O', 'N', 'T' };
        var buffer = new byte[IdLength];

        // Consumes eight bytes. A short read leaves zeros in the buffer, and zeros never match the
        // letters.
        st.Read(buffer, 0, IdLength);
        for (var i = 0; i < IdLength; i++)
        {
            isCompatible &= buffer[i] == desc[i];
        }

        return isCompatible;
    }

    public static BitmapFontResource GetFontResource(Stream st)
    {
        // Disposing the BinaryReader at the end also closes the stream.
        using var reader = new BinaryReader(st);

        // Skips the eight-byte id and the five bytes after it.
        reader.ReadBytes(IdLength);
        reader.Read(new byte[5], 0, 5);

        var resourceNameLen = reader.ReadInt16();
        var resourceName = new byte[resourceNameLen];
        reader.Read(resourceName, 0, resourceNameLen);
        var lineHeight = reader.ReadInt16();
        var baseLine = reader.ReadInt16();
        var pathNameLen = reader.ReadInt16();
        var pathName = new byte[pathNameLen];
        reader.Read(pathName, 0, pathNameLen);
        var path = Encoding.UTF8.GetString(pathName, 0, pathName.Length);
        var glyphCount = reader.ReadInt32();
        var glyphes = new GlyphResource[glyphCount];

        // Each glyph is eight Int32 values: the id, the source rectangle's x, y, width and height,
        // two offsets, and the advance. The advance becomes the width of Dimension, and the height
        // is the font's line height.
        for (var i = 0; i < glyphCount; i++)
        {
            var id = reader.ReadInt32();

            var source = new Rectangle(
                reader.ReadInt32(),
                reader.ReadInt32(),
                reader.ReadInt32(),
                reader.ReadInt32());

            var xOffset = new Point(
                reader.ReadInt32(),
                reader.ReadInt32());

            var dim = new Size(
                reader.ReadInt32(),
                lineHeight);

            var glyph = new GlyphResource
            {
                Id = id,
                SourceRectangle = source,
                Offset = xOffset,
                Dimension =dim
            };

            glyphes[i] = glyph;
        }

        var kernings = new Dictionary<uint, int>();
        var count = reader.ReadInt32();

        for (var i = 0; i < count; i++)
        {
            var first = reader.ReadInt32();
            var second = reader.ReadInt32();

            // Ids 65 and 86 give the key 65 << 16 | 86 = 4259926. A repeated pair makes
            // Dictionary.Add throw ArgumentException.
            kernings.Add(
                (uint)(first << 16) | (uint)second,
                reader.ReadInt32());
        }

        return new BitmapFontResource(
            path, glyphes, kernings, baseLine, lineHeight);
    }
}

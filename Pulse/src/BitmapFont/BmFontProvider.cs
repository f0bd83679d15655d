/*
 * Reads the XML font layout. IsCompatible looks only at the first element. GetFontResource
 * deserializes the whole document into the FontFile classes with XmlSerializer, then copies glyphs
 * and kernings into a BitmapFontResource using the same key packing as the binary provider.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Pulse.Utils;

namespace Pulse.BitmapFont;

public static class BmFontProvider
{
    public static bool IsCompatible(Stream st)
    {
        var xmlReader = XmlReader.Create(st);
        bool success;

        // Reads nodes until the first element, the end of input, or a parse exception. The
        // non-short-circuit & still ends the loop once Read returns false.
        do
        {
            try
            {
                success = xmlReader.Read();
            }
            catch
            {
                break;
            }
        } while (xmlReader.NodeType != XmlNodeType.Element & success);

        // True only when the reader stopped on a node named font. The stream is advanced either
        // way.
        return xmlReader.Name == "font";
    }

    public static BitmapFontResource GetFontResource(Stream st)
    {
        using var xmlReader = XmlReader.Create(st);
        var serializer = new XmlSerializer(typeof(FontFile));
        var info = (FontFile)serializer.Deserialize(xmlReader);
        // Only the first page's file becomes the texture name.
        var textureName = info.Pages[0].File;
        var lineHeight = info.Common.LineHeight;
        var baseLine = info.Common.Base;
        var chars = info.Chars;

        // A document without a chars element yields null rather than an empty font.
        if (chars == null)
        {
            return null;
        }

        var charCount = chars.Count;
        var glyphes = new GlyphResource[charCount];

        for (var i = 0; i < charCount; i++)
        {
            var fontChar = chars[i];

            // The width of Dimension is the xadvance value and its height is the shared line
            // height. The x and y offsets go into Offset.
            var glyph = new GlyphResource
            {
                Id = fontChar.Id,
                SourceRectangle = new Rectangle(fontChar.X, fontChar.Y, fontChar.Width, fontChar.Height),
                Offset = new Point(fontChar.XOffset, fontChar.YOffset),
                Dimension = new Size(fontChar.XAdvance, info.Common.LineHeight)
            };

            glyphes[i] = glyph;
        }

        var kernings = new Dictionary<uint, int>();
        // A missing kernings element leaves this list null, which produces an empty dictionary.
        var kergings = info.Kernings;
        if (kergings != null)
        {
            var kerningCount = kergings.Count;

            for (var i = 0; i < kerningCount; i++)
            {
                var kerning = kergings[i];
                kernings.Add((uint)(kerning.First << 16) | (uint)kerning.Second, kerning.Amount);
            }
        }

        return new BitmapFontResource(
            textureName, glyphes, kernings, baseLine, lineHeight);
    }
}

/// <summary>
/// XmlSerializer maps the font root element to this class. Pages, chars and kernings are wrapper
/// elements whose repeated children fill the lists, and a missing wrapper leaves its list null.
/// </summary>
[XmlRoot("font")]
public class FontFile
{
    [XmlElement("info")] public FontInfo Info { get; set; }

    [XmlElement("common")] public FontCommon Common { get; set; }
    [XmlArray("pages"), XmlArrayItem("page")] public List<FontPage> Pages { get; set; }
    [XmlArray("chars"), XmlArrayItem("char")] public List<FontChar> Chars { get; set; }
    [XmlArray("kernings"), XmlArrayItem("kerning")] public List<FontKerning> Kernings { get; set; }
}

public class FontPage
{
    [XmlAttribute("id")] public int Id { get; set; }

    [XmlAttribute("file")] public string File { get; set; }
}

public class FontChar
{
    [XmlAttribute("id")] public int Id { get; set; }

    [XmlAttribute("x")] public int X { get; set; }

    [XmlAttribute("y")] public int Y { get; set; }

    [XmlAttribute("width")] public int Width { get; set; }

    [XmlAttribute("height")] public int Height { get; set; }

    [XmlAttribute("xoffset")] public int XOffset { get; set; }

    [XmlAttribute("yoffset")] public int YOffset { get; set; }

    [XmlAttribute("xadvance")] public int XAdvance { get; set; }

    [XmlAttribute("page")] public int Page { get; set; }

    [XmlAttribute("chnl")] public int Channel { get; set; }
}

public class FontKerning
{
    [XmlAttribute("first")] public int First { get; set; }

    [XmlAttribute("second")] public int Second { get; set; }

    [XmlAttribute("amount")] public int Amount { get; set; }
}

/// <summary>
/// The font's "info" element; none of its attributes are read.
/// </summary>
public class FontInfo
{
}

/// <summary>
/// LineHeight becomes each glyph's Dimension height and the font's LineHeight; Base becomes
/// BaseLine.
/// </summary>
public class FontCommon
{
    [XmlAttribute("lineHeight")] public int LineHeight { get; set; }

    [XmlAttribute("base")] public int Base { get; set; }
}

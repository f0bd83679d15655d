/*
 * Builds a bitmap glyph map from font data decoded by the registered IFontProvider and from the
 * texture that data names. The texture name is taken relative to the font's own directory and
 * loaded through the same manager, so it is cached and shared like any other texture.
 */
using System.Collections.Generic;
using Pulse.BitmapFont;
using Pulse.Graphics;
using Pulse.Media;
using Pulse.Text;

namespace Pulse.Content 
{
	public class GlyphMapReader: IContentTypeReader<BitmapGlyphMap>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public BitmapGlyphMap ReadType(ContentReader reader, object instance)
		{
			MediaProviders mediaProviders = reader.ContentManager.MediaProviders;
			IFontProvider provider = mediaProviders.GetProvider<IFontProvider>();
			BitmapFontResource fontResource = provider.GetBitmapFontResource(reader.BaseStream);
			if (fontResource != null)
			{
				AbstractContentManager content = reader.ContentManager;
				string dirName = content.GetDirectoryName(reader.ResourceInfo.Name);
				string textureName = content.CombinePath(dirName, fontResource.TextureName);
				
				// If the texture does not load, no glyph map is made and null is returned, just as
				// when the font data does not decode.
				if (reader.ContentManager.Load<Texture2D>(textureName) is Texture2D texture)
				{
					GlyphResource[] glyphs = fontResource.Glyphs;
					var glyphList = new Dictionary<int, Glyph>();
					// Glyphs are keyed by id, and a repeated id keeps the later entry.
					foreach (GlyphResource glyphResource in glyphs)
						glyphList[glyphResource.Id] = new Glyph(texture, glyphResource.Id, glyphResource.SourceRectangle,
															glyphResource.Offset, glyphResource.Dimension);
					return new BitmapGlyphMap(texture, glyphList, fontResource.Kernings,
											fontResource.BaseLine, fontResource.LineHeight);
				}
			}
			return null;
		}
	}
}

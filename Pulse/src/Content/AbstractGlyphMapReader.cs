/*
 * Reads a glyph map of either kind. The bitmap font reader is tried first, and when it returns
 * null the stream is rewound to its start and handed to the TTF glyph map reader, so the stream
 * must be seekable.
 */
using System.IO;
using Pulse.Text;

namespace Pulse.Content
{
	public class AbstractGlyphMapReader : IContentTypeReader<AbstractGlyphMap>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public AbstractGlyphMap ReadType(ContentReader reader, object instance)
		{
			IContentTypeReaderManager manager = reader.ContentManager.TypeReaderManager;
			AbstractGlyphMap res = manager.GetReader<BitmapGlyphMap>().ReadType(reader, instance);
			if (res == null)
			{
				reader.BaseStream.Seek(0, SeekOrigin.Begin);
				res = manager.GetReader<TtfGlyphMap>().ReadType(reader, instance);
			}
			return res;
		}
	}
}

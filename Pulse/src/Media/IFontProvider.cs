/*
 * Loads a TrueType or bitmap font resource from a stream.
 */
using System.IO;
using Pulse.BitmapFont;
using Pulse.TtfFont;

namespace Pulse.Media;

public interface IFontProvider
{
	TtfResource GetTtfResource(Stream stream);

	BitmapFontResource GetBitmapFontResource(Stream stream);
}

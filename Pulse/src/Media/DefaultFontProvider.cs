/*
 * Loads font resources by probing a seekable stream against each known format and using the first
 * that matches, or returning null if none does. For bitmap fonts, BmFontProvider is checked before
 * BmFontBinaryProvider. The TTF path goes only through FreeTypeResource.
 */
using System.IO;
using Pulse.BitmapFont;
using Pulse.TtfFont;

namespace Pulse.Media
{
    public class DefaultFontProvider :  IFontProvider
    {
        public BitmapFontResource GetBitmapFontResource (Stream stream)
        {
            // Rewinds so each probe and each reader starts at offset 0, wherever earlier reads
            // left the position.
            stream.Seek(0L, SeekOrigin.Begin);
            if(BmFontProvider.IsCompatible(stream))
            {
                stream.Seek(0L, SeekOrigin.Begin);
                return BmFontProvider.GetFontResource(stream);
            }
            stream.Seek(0L, SeekOrigin.Begin);
            if(BmFontBinaryProvider.IsCompatible(stream))
            {
                stream.Seek(0L, SeekOrigin.Begin);
                return BmFontBinaryProvider.GetFontResource(stream);
            }
            return null;
        }
        

        public TtfResource GetTtfResource (Stream stream)
        {
            // A stream that FreeTypeResource rejects gives null rather than an exception from this
            // method.
            stream.Seek(0L, SeekOrigin.Begin);
            if (FreeTypeResource.IsCompatible(stream))
            {
                stream.Seek(0L, SeekOrigin.Begin);
                return FreeTypeResource.FromStream(stream);
            }

            return null;
        }
    }
}

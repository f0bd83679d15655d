/*
 * Decodes images by probing a seekable stream for ZpvrImage, PvrImage and WebpImage in that order,
 * and returns null when none matches. Conversion flags fixed at construction go to every decoder,
 * while the ImageOption can change per call. The one-argument Decode uses
 * ImageOption.DefaultImageOption.
 */
using System.IO;
using Pulse.Images;

namespace Pulse.Media
{
    public class DefaultImageProvider : IImageProvider
    {
        /// <summary>
        /// Set once by the constructor and passed unchanged to every decoder this provider creates.
        /// </summary>
        private readonly ImageConversionFlags _flags;

        public DefaultImageProvider() : this(ImageConversionFlags.None)
        {

        }

        public DefaultImageProvider(ImageConversionFlags flags)
        {
            _flags = flags;
        }

        public Image Decode (Stream stream)
        {
            return Decode(stream, ImageOption.DefaultImageOption);
        }

        /// <summary>
        /// Virtual, so a subclass can try other formats first or after and still call this base
        /// probing chain.
        /// </summary>
        public virtual Image Decode(Stream stream, ImageOption option)
        {
            // Rewinding before each IsCompatible check and again before decoding means the probe's
            // reads never shift where the decoder starts.
            stream.Seek(0L, SeekOrigin.Begin);
            if(ZpvrImage.IsCompatible(stream))
            {
                stream.Seek(0L, SeekOrigin.Begin);
                return ZpvrImage.CreateImage(stream, option, _flags);
            }
            stream.Seek(0L, SeekOrigin.Begin);
            if (PvrImage.IsCompatible(stream))
            {
                stream.Seek(0L, SeekOrigin.Begin);
                return PvrImage.CreateImage(stream, option, _flags);
            }
            stream.Seek(0L, SeekOrigin.Begin);
            if (WebpImage.IsCompatible(stream))
            {
                stream.Seek(0L, SeekOrigin.Begin);
                return new WebpImage(stream, option, _flags);
            }
            
            return null;
        }
    }
}

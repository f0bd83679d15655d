using System.IO;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Pulse.Dev;
using Pulse.Graphics;
using Pulse.Images;
using Pulse.Media;
using Stream = System.IO.Stream;
using BitmapFactory = Android.Graphics.BitmapFactory;
using Image = Pulse.Images.Image;

namespace Pulse.Platform.Android
{
    internal class AndroidImageProvider : DefaultImageProvider
    {
        /// <summary>
        /// Only JPEG, PNG and GIF data is sent to the Android bitmap decoder. The stream is rewound
        /// before sniffing and again before decoding, because the format checks read from it. A
        /// null result from AndroidImage falls through to the default provider.
        /// </summary>
        public override Image Decode(Stream stream, ImageOption option)
        {
            
            stream.Seek(0, SeekOrigin.Begin);
            if (Image.JpegCompatible(stream) || Image.PngCompatible(stream) || Image.GifCompatible(stream))
            {
                stream.Seek(0, SeekOrigin.Begin);
                Image image = AndroidImage.CreateImage(stream, option);
                if (image != null)
                    return image;
            }
            return base.Decode(stream, option);
        }
    }
}

/*
 * Decodes a stream into an Android Bitmap and exposes its pixels to the engine as an Image. The
 * bitmap's pixels stay locked from construction until Dispose, so GetData can return a fixed
 * pointer. The bitmap's config is mapped to a SurfaceFormat.
 */
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Pulse.Dev;
using Pulse.Graphics;
using Pulse.Images;
using BitmapFactory = Android.Graphics.BitmapFactory;

namespace Pulse.Platform.Android
{
    internal class AndroidImage : Image
    {
        private readonly Bitmap _bitmap;
        private readonly IntPtr _pointer;

        /// <summary>
        /// Returns null when decoding fails or the bitmap has no config, so callers can fall back
        /// to another decoder. The stream must be seekable when scaling is requested.
        /// </summary>
        public static AndroidImage CreateImage(Stream st, ImageOption option)
        {
            AndroidImage image = null;
            using (BitmapFactory.Options opt = new BitmapFactory.Options())
            {
                opt.InInputShareable = true;
                opt.InPurgeable = true;
                Bitmap bmp;
                if (option.Scale)
                {
                    // The first pass reads only the dimensions. InSampleSize is then the smaller
                    // of the integer width and height ratios. For example, a 1024x512 source with
                    // a 256x256 target gives ratios 4 and 2, so sample size 2 decodes about
                    // 512x256, which is then scaled to exactly 256x256.
                    opt.InJustDecodeBounds = true;
                    BitmapFactory.DecodeStream(st, null, opt);
                    int scale = opt.OutWidth / option.OutWidth, scaleY = opt.OutHeight/option.OutHeight;
                    opt.InSampleSize = scale < scaleY ? scale : scaleY;
                    opt.InJustDecodeBounds = false;
                    st.Seek(0, SeekOrigin.Begin);
                    Bitmap pixmap = BitmapFactory.DecodeStream(st, null, opt);
                    bmp = Bitmap.CreateScaledBitmap(pixmap, option.OutWidth, option.OutHeight, false);
                    // CreateScaledBitmap can return the same object when no scaling is needed, so
                    // the intermediate is disposed only when it differs.
                    if (bmp != pixmap)
                        pixmap.Dispose();
                }
                else
                {
                    bmp = BitmapFactory.DecodeStream(st, null, opt);
                }
                if (bmp != null)
                {
                    if (bmp.GetConfig() != null)
                    {
                        image = new AndroidImage(bmp);
                    }
                    else
                    {
                        bmp.Dispose();
                    }
                }
            }
            return image;
        }
		
		public AndroidImage(Bitmap bitmap)
		{
            _bitmap = bitmap;
            // The pointer stays valid until Dispose calls UnlockPixels.
            _pointer = bitmap.LockPixels();
		}

		public override bool PremultipliedAlpha
		{
			get { return true; } 
		}
		
        public override SurfaceFormat GetFormat()
        {
            // Any config not listed below is reported as Rgba8888.
            var format = SurfaceFormat.Rgba8888;

            var config = _bitmap.GetConfig();

            if (config == Bitmap.Config.Argb8888)
            {
                format = SurfaceFormat.Rgba8888;
            }
            else if (config == Bitmap.Config.Argb4444)
            {
                format = SurfaceFormat.Rgba4444;
            }
            else if (config == Bitmap.Config.Rgb565)
            {
                format = SurfaceFormat.Rgb565;
            }
            else if (config == Bitmap.Config.Alpha8)
            {
                format = SurfaceFormat.Alpha;
            }

            return format;
        }

        public override int GetWidth()
        {
            return _bitmap.Width;
        }

        public override int GetHeight()
        {
            return _bitmap.Height;
        }

        public override IntPtr GetData()
        {
            return _pointer;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _bitmap.UnlockPixels();
                _bitmap.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

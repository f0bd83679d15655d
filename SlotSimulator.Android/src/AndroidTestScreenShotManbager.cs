/*
 * Captures the game view's current GL frame buffer and saves it as a JPEG in a per-game folder on
 * the SD card. CaptureAsync reads RGBA pixels, reorders each pixel into the byte order an Android
 * ARGB int needs, wraps the bytes as ints for a bitmap, then mirrors and rotates that bitmap
 * before compressing it at quality 80. Flip and Rotate each dispose the bitmap they receive and
 * return a new one, so a caller must use only the returned bitmap.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Widget;
using OpenTK.Graphics;
using OpenTK.Graphics.ES20;
using Pulse;
using Pulse.Graphics;
using SlotTestEngine;
using Solrivex.Common.Services;
using Solrivex.Common.FileSystem;
using Pulse.Platform.Android;
using Solrivex.Common.Dev;

namespace SlotSimulator.Android
{
	public class AndroidTestScreenShotManbager : ITestScreenshotManager
	{
        private ILocalFileSystem _dfs;

        private readonly global::Android.App.Activity _activity;

        public AndroidTestScreenShotManbager (global::Android.App.Activity activity, ILocalFileSystem dfs)
        {
			_activity = activity;
			_dfs = dfs;
        }

        public static global::Android.App.Activity Activity { get; set; }


        public IGraphicsDevice GraphicsDevice { get; set; }

        public void CaptureAsync(Game _game, string gameId, string name)
		{
            if (_activity == null) throw new Exception("You have to set ScreenshotManager.Activity in your Android project");
            var dm = new DisplayMetrics();
		    dm.SetToDefaults();

		    // The game view must be an AndroidView; otherwise the as-cast yields null and the call
		    // throws.
		    var width = (_game.GameView as AndroidView).GetScreenSize().Width;
		    var height = (_game.GameView as AndroidView).GetScreenSize().Height;
            // Four bytes per pixel; for example 1280x720 needs 3,686,400 bytes.
            byte[] bytes = new byte[width * height * 4];
            GL.ReadPixels(0, 0, width, height, OpenTK.Graphics.ES20.PixelFormat.Rgba, OpenTK.Graphics.ES20.PixelType.UnsignedByte, bytes);

		    // Rewrites R,G,B,A as 255,R,G,B, forcing full alpha and moving it first, which matches
		    // the big-endian ints that ByteBuffer.AsIntBuffer reads as ARGB.
		    for (int i = 0; i < width * height * 4 - 4; i += 4)
		    {
		        byte r = bytes[i], g = bytes[i + 1], b = bytes[i + 2];
		        bytes[i] = 255;
		        bytes[i + 1] = r;
		        bytes[i + 2] = g;
		        bytes[i + 3] = b;
            }

            var buffer = Java.Nio.ByteBuffer.Wrap(bytes).AsIntBuffer();

            int[] bitmapData = new int[buffer.Remaining()];

            buffer.Get(bitmapData);

            var src = Bitmap.CreateBitmap(dm, width, height, Bitmap.Config.Argb8888);
            src.SetPixels(bitmapData, 0, width, 0, 0, width, height);
            // GL rows start at the bottom; a horizontal mirror followed by a 180-degree turn
            // equals a vertical flip, which puts the rows top-down.
            src = Flip(src);
		    src = Rotate(src, 180);

            var folder = "/sdcard/SolrivexSlotsScreenshots/" + "Slot_" + gameId  + "/";

            if (!_dfs.GetDirectory(folder).Exists)
		    {
		        _dfs.GetDirectory(folder).Create();
		    }

		    // The name is joined straight onto the timestamp, for example "spin2024-..." style
		    // names with no separator.
		    string filename = folder + name + DateTime.Now.ToString("yyyy-MM-dd hh-mm-ss") + ".jpg";

		    // Create mode overwrites an existing file that has the same name.
		    using (Stream outStream = _dfs.GetFile(filename).Open(OpenFileMode.Create, FileAccessMode.ReadWrite))
		    {

                src.Compress(Bitmap.CompressFormat.Jpeg, 80, outStream);
		    }
		}

        public static Bitmap Flip(Bitmap src)
        {
            // The using block disposes the input bitmap once the new bitmap has been made from it.
            using (var old = src)
            {
                var matrix = new Matrix();
                matrix.PreScale(-1, 1);

                var dest = Bitmap.CreateBitmap(old, 0, 0, src.Width, src.Height, matrix, true);
                return dest;
            }
        }

        public static Bitmap Rotate(Bitmap src, float degrees)
        {
            using (var old = src)
            {
                var matrix = new Matrix();
                matrix.SetRotate(degrees);

                var dest = Bitmap.CreateBitmap(old, 0, 0, src.Width, src.Height, matrix, false);
                return dest;
            }

        }
	}
}

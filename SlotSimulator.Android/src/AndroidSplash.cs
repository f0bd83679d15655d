/*
 * Shows a splash image loaded straight from the installed package. On initialize it opens the APK
 * as a zip archive and reads the named image from its drawable resources. It then crops the image
 * to the renderer's aspect ratio. Deinitialize releases the content manager and the texture.
 */
using System.IO;
using Android.App;
using Android.Content.PM;
using Solrivex.Common;
using Pulse;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Storage;

namespace SlotSimulator.Android
{
    public class AndroidSplash : GameSplash
    {
        private readonly Activity _activity;
        private ContentManager _contentManager;

        public AndroidSplash(Game game, Activity activity, string splashName, RectangleF coordSystem)
            : base(game, splashName, coordSystem)
        {
            _activity = activity;

            // Make splashscreen side left to shift it right side on round displays
            Position = new Vector2D(coordSystem.X, 0);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            var applicationInfo = _activity.BaseContext.PackageManager.GetPackageInfo(_activity.BaseContext.PackageName, PackageInfoFlags.Configurations);
            // The APK path is split so that its folder becomes the file storage root and its file
            // name becomes the archive opened inside it.
            var baseDir = Path.GetDirectoryName(applicationInfo.ApplicationInfo.SourceDir);
            var apkPath = Path.GetFileName(applicationInfo.ApplicationInfo.SourceDir);
            var apkStorage = StorageExtension.CreateZipArchive(new FileStorage(baseDir), apkPath);
            var splashStorage = new ZipStorage(apkStorage, "res/drawable");

            _contentManager = new ContentManager(Game, splashStorage);
            TextureRenderer.Texture = _contentManager.Load<Texture2D>(SplashName);

            // Scale maps renderer height onto texture height, and x and y centre the crop.
            // Example: a 1920x1080 texture in a 1280x800 renderer gives scale 1.35, so the frame
            // is 1728x1080 with x = (1920 - 1728) / 2 = 96 and y = 0.
            var scale = TextureRenderer.Texture.Height / (float)TextureRenderer.Size.Height; // Stetching scale
            var x = (int)(TextureRenderer.Texture.Width - TextureRenderer.Size.Width * scale) / 2;
            var y = (int)(TextureRenderer.Texture.Height - TextureRenderer.Size.Height * scale) / 2;
            // An offset comes out negative when the texture is narrower than the scaled width;
            // such offsets are clamped to zero.
            TextureRenderer.SourceFrame = new Rectangle(x > 0 ? x : 0, y > 0 ? y : 0, (int)(TextureRenderer.Size.Width * scale), (int)(TextureRenderer.Size.Height * scale));
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            // The content manager is disposed before the texture it loaded, and both only exist
            // after OnInitialize has run.
            _contentManager.Dispose();
            TextureRenderer.Texture.Dispose();
        }
    }
}

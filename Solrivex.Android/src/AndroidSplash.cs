/*
 * Shows a splash image by reading it directly out of the installed APK, which is opened as a zip
 * archive scoped to its "res/drawable" folder. The image is then cropped to fill the renderer.
 * OnInitialize builds the storage chain and content manager, loads the texture and sets the crop.
 * OnDeinitialize disposes both, so it relies on OnInitialize having run.
 */
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Solrivex.Common;
using Pulse;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Storage;

namespace Solrivex.Android
{
    public class AndroidSplash : GameSplash
    {
        private readonly Activity _activity;
        private ContentManager _contentManager;

        public AndroidSplash(Game game, Activity activity, string splashName, RectangleF coordSystem)
            : base(game, splashName, coordSystem)
        {
            _activity = activity;
            // Horizontal position comes from the coordinate system's X; vertical is pinned to 0.
            Position = new Vector2D(coordSystem.X, 0);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            PackageInfo info = _activity.BaseContext.PackageManager.GetPackageInfo(_activity.BaseContext.PackageName, PackageInfoFlags.Configurations);
            // SourceDir is the path of the installed APK file. It is split so FileStorage gets the
            // folder and the zip is opened by file name.
            string dir = Path.GetDirectoryName(info.ApplicationInfo.SourceDir);
            string fileName = Path.GetFileName(info.ApplicationInfo.SourceDir);
            var fileStorage = new FileStorage(dir);
            var zip = fileStorage.CreateZipArchive(fileName, false);
            var zipStorage = new ZipStorage(zip, "res/drawable");

            _contentManager = new ContentManager(Game, zipStorage);

            TextureRenderer.Texture = _contentManager.Load<Texture2D>(SplashName, null);

            // The crop matches the texture's height and centres horizontally. Example: a 2000x1000
            // texture and an 800x500 renderer give scale 2, x=(2000-1600)/2=200, y=0, frame
            // (200,0,1600,1000). Negative offsets are clamped to 0.
            var scale = (float)TextureRenderer.Texture.Height / TextureRenderer.Size.Height;
            int x = ((int)(TextureRenderer.Texture.Width - TextureRenderer.Size.Width * scale)) / 2;
            int y = ((int)(TextureRenderer.Texture.Height - TextureRenderer.Size.Height * scale)) / 2;
            TextureRenderer.SourceFrame = new Rectangle(x > 0 ? x : 0, y > 0 ? y : 0, (int)(TextureRenderer.Size.Width * scale), (int)(TextureRenderer.Size.Height * scale));
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            _contentManager.Dispose();
            TextureRenderer.Texture.Dispose();
        }
    }
}

/*
 * Provides file access for Android by opening the installed application package as a zip archive.
 * Its assets folder becomes the asset storage. The package's directory and file name are found
 * once through the package manager and reused by CreateAssetStorage for storages rooted in asset
 * subfolders.
 */
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Util;
using Pulse.Storage;
using FileStorage = Pulse.Storage.FileStorage;

namespace Pulse.Platform.Android
{
    internal class FileSystem: IFileSystem
    {
        private const string AssetsDirectory = "assets";

        private readonly string _appFileName;
        private readonly string _appDirName;

        private readonly IFileStorage _assetStorage;

        public FileSystem(Activity activity)
        {
            var pm = activity.BaseContext.PackageManager;
            var pi = pm.GetPackageInfo(activity.BaseContext.PackageName, PackageInfoFlags.Configurations);

            // SourceDir is the path of the installed package file; it is split so FileStorage can
            // open the directory and then the archive inside it.
            _appDirName = Path.GetDirectoryName(pi.ApplicationInfo.SourceDir);
            _appFileName = Path.GetFileName(pi.ApplicationInfo.SourceDir);

            using (var storage = new FileStorage(_appDirName))
            {
                _assetStorage = new ZipStorage(storage.CreateZipArchive(_appFileName, false),
                    AssetsDirectory);
            }
        }

        public string GetFolderPath(SpecialFolder folder)
        {
            switch (folder)
            {
                case SpecialFolder.Asset:
                    return AssetsDirectory;
                case SpecialFolder.Fonts:
                    return "/system/fonts";
            }
            // Folders other than Asset and Fonts yield an empty string.
            return "";
        }

        public IFileStorage AssetStorage
        {
            get { return _assetStorage; }
        }

        /// <summary>
        /// Opens a new storage on each call, rooted at the given path under assets; the caller must
        /// dispose it, because Dispose below releases only the main asset storage.
        /// </summary>
        public IFileStorage CreateAssetStorage(string path)
        {
            using (var storage = new FileStorage(_appDirName))
            {
                return new ZipStorage(storage.CreateZipArchive(_appFileName, false),
                    Path.Combine(AssetsDirectory, path));
            }
        }

        public void Dispose()
        {
            _assetStorage.Dispose();
        }
    }
}

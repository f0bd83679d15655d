/*
 * Extends a tree of hierarchic content managers. It finds managers by paths separated with slashes
 * or backslashes, and mounts zip archives into the tree as new child managers. PatchContentManager
 * attaches an archive under a node that already exists. SetupContentManager first builds any
 * missing directory nodes, backed by an empty storage, and names the new node after the file with
 * its version numbers removed. A manager that already holds that name receives the new one as its
 * child rather than being replaced.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Pulse;
using Pulse.Content;
using Pulse.Storage;

namespace Solrivex.Common.Util
{
    public static class ContentExtensions
    {
        /// <summary>
        /// Aggregate walks every segment from root and yields null once a lookup fails, so a path
        /// with an unknown segment returns null. The final GetById looks for a child named like the
        /// last segment and falls back to the manager already reached.
        /// </summary>
        public static IHierarchicContentManager GetByPath(this IHierarchicContentManager root, string path)
        {
            var parts = path.Split('/', '\\');
            var containingManager = parts.Aggregate(root, (current, part) => current?.GetById(part));
            if (containingManager == null)
                return null;

            var target = containingManager.GetById(parts.Last());

            return target ?? containingManager;
        }

        /// <summary>
        /// Does nothing when the path does not resolve. Otherwise it opens the archive named by the
        /// path's file name inside the storage folder given by its directory, and adds a manager
        /// with that file name as its id.
        /// </summary>
        public static void PatchContentManager(
                this IHierarchicContentManager root, Game game, IFileStorage storage, string path)
        {
            var targetManager = root.GetByPath(path);
            if (targetManager == null)
                return;

            var fileName = System.IO.Path.GetFileName(path);
            var pathDirectory = System.IO.Path.GetDirectoryName(path);

            var zipArchive = storage.CreateSubStorage(pathDirectory).CreateZipArchive(
                fileName,
                false);
            var zipStorage = new ZipStorage(zipArchive, "");
            var contentManager = new HierarchicContentManager(fileName, game, zipStorage);
            targetManager.AddChild(contentManager);
        }

        public static void SetupContentManager(
            this IHierarchicContentManager root, Game game, string path, ZipStorage zipStorage)
        {
            var targetGroupManager = root.GetOrCreateDirectoryContentManager(game, path);
            // For example, "packs/ui.2.zip" gives the id "ui.zip".
            var fileNameWithoutVersion = path.GetFileNameWithoutVersion();
            var newContentManager = new HierarchicContentManager(
                fileNameWithoutVersion, game, zipStorage);

            var alreadyExisting = targetGroupManager.GetById(fileNameWithoutVersion);
            if (alreadyExisting != null)
            {
                alreadyExisting.AddChild(newContentManager);
            }
            else
            {
                targetGroupManager.AddChild(newContentManager);
            }
        }

        private static IHierarchicContentManager GetOrCreateDirectoryContentManager(
            this IHierarchicContentManager root, Game game, string path)
        {
            string directories = System.IO.Path.GetDirectoryName(path);
            // Empty entries are dropped, so doubled or leading separators add no level, and a path
            // with no directory part returns root itself.
            var directoryParts = directories.Split(new[] { "/", "\\" }, System.StringSplitOptions.RemoveEmptyEntries).ToList();

            IHierarchicContentManager currentManager = root;
            foreach (string dirName in directoryParts)
            {
                IHierarchicContentManager cm = currentManager.GetById(dirName);
                if (cm != null)
                {
                    currentManager = cm;
                    
                    continue;
                }

                var manager = new HierarchicContentManager(
                    dirName, game, new EmptyStorage());
                currentManager.AddChild(manager);
                currentManager = manager;
            }

            return currentManager;
        }
        
        /// <summary>
        /// Every dot followed by digits is removed, not only the first, so "a.1.2.zip" becomes
        /// "a.zip".
        /// </summary>
        private static string GetFileNameWithoutVersion(this string path)
        {
            var withExt = System.IO.Path.GetFileName(path);
            return Regex.Replace(withExt, @"\.\d+", "");
        }

        /// <summary>
        /// Backing storage for managers that only group others: it reports no streams and no
        /// entries, and its name helpers return their input unchanged.
        /// </summary>
        private class EmptyStorage : IStorage
        {
            public void Dispose()
            {
            }

            public System.IO.Stream OpenStream(string name)
            {
                return null;
            }

            public bool StreamExists(string name)
            {
                return false;
            }

            public string GetDirectoryName(string path)
            {
                return path;
            }

            public string GetFileName(string path)
            {
                return path;
            }

            public string CombinePath(string path1, string path2)
            {
                return System.IO.Path.Combine(path1, path2);
            }

            public StorageEntry[] GetEntries()
            {
                return new StorageEntry[0];
            }
        }
    }
}

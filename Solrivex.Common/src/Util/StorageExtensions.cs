/*
 * Builds a tree of HierarchicContentManager nodes that mirrors a file storage, and lists storage
 * entries recursively. InitStorageHierarchyWithZips walks one storage level. Each directory
 * becomes a child node over a sub-storage and is recursed into through AddSubdirContent, and each
 * .zip file becomes a leaf node that reads through a ZipStorage over the archive; other files are
 * skipped. GetEntriesRecursively yields entries depth-first, each directory before its contents,
 * and treats a level that fails to list as empty.
 */
using System.Collections.Generic;
using System.IO;
using Pulse;
using Pulse.Content;
using Pulse.Storage;
using Pulse.Zip;

namespace Solrivex.Common.Util
{
    public static class StorageExtensions
    {
        private const string ZipExt = ".zip";

        /// <summary>
        /// recreates whole storage hierarchy with ZipStorages.
        /// </summary>
        public static void InitStorageHierarchyWithZips(this IFileStorage storage, IHierarchicContentManager parentContent, Game game)
        {
            foreach (StorageEntry entry in storage.GetEntries())
            {
                string name = Path.GetFileName(entry.Path);

                if (entry.Entrytype == Pulse.Storage.StorageEntry.EntryType.Directory)
                {
                    AddSubdirContent(parentContent, storage, game, name);
                }
                else if (string.Equals(Path.GetExtension(name), ZipExt, System.StringComparison.OrdinalIgnoreCase))
                {
                    // The extension is matched case-insensitively, so "Data.ZIP" also becomes a
                    // zip node.
                    AddZipContent(parentContent, storage, game, name);
                }
            }
        }

        private static void AddZipContent(IHierarchicContentManager parentContent, IFileStorage storage, Game game, string name)
        {
            IZipArchive archive = storage.CreateZipArchive(name);
            // The node is named after the file name, extension included.
            var hierarchyNode = new HierarchicContentManager(name, game, new ZipStorage(archive, ""));
            parentContent.AddChild(hierarchyNode);
        }

        private static void AddSubdirContent(IHierarchicContentManager parentContent, IFileStorage parentStorage, Game game, string name)
        {
            IFileStorage storage = parentStorage.CreateSubStorage(name);
            var hierarchyNode = new HierarchicContentManager(name, game, storage);
            // The child is filled with its own subdirectories and zips before it is attached to
            // the parent.
            storage.InitStorageHierarchyWithZips(hierarchyNode, game);
            parentContent.AddChild(hierarchyNode);
        }
        
        public static IEnumerable<StorageEntry> GetEntriesRecursively(this IFileStorage storage)
        {
            foreach (var entry in storage.GetEntriesSafe())
            {
                yield return entry;
                if (entry.Entrytype == StorageEntry.EntryType.Directory)
                {
                    // Recursion is lazy: a directory's sub-storage is opened only when enumeration
                    // reaches it, after the directory entry itself has been yielded.
                    foreach (var innerEntry in storage.CreateSubStorage(entry.Path).GetEntriesRecursively())
                        yield return innerEntry;
                }
            }
        }

        private static StorageEntry[] GetEntriesSafe(this IFileStorage storage)
        {
            try
            {
                return storage.GetEntries();
            }
            catch
            {
                // A listing failure yields an empty array, so an unreadable directory contributes
                // no children instead of ending the whole enumeration.
                return new StorageEntry[0];
            }
        }
    }
}

/*
 * Maps a directory to settings sections, one file per section named after it. Each call builds new
 * SettingsSection objects that share the store's file-system lock, so sections for the same file
 * coordinate their writes. AddSection and RemoveSection throw InvalidOperationException when the
 * section already exists or is missing. RemoveSectionSafe and Clear accept either state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.FileSystem;

namespace Solrivex.Common.Settings
{
    public class SettingsStore : ISettingsStore
    {
        private readonly IDirectory _directory;
        private readonly IFileSystemLock _fileSystemLock;

        public SettingsStore(IDirectory directory, IFileSystemLock fileSystemLock)
        {
            _directory = directory;
            _fileSystemLock = fileSystemLock;
        }

        public string Name
        {
            get
            {
                // Splits on both slash kinds and drops empty parts, so a trailing slash doesn't
                // matter. For example, "data/settings/" gives "settings".
                var split = _directory.Path.Split(new[] { @"\", "/" }, StringSplitOptions.RemoveEmptyEntries);

                return split[split.Length - 1];
            }
        }

        public ISettingsSection GetSection(string name)
        {
            return new SettingsSection(_directory.GetFile(name), _fileSystemLock);
        }

        public IEnumerable<ISettingsSection> GetSections()
        {
            return _directory.GetFiles()
                .Select(f => new SettingsSection(f, _fileSystemLock));
        }

        public bool SectionExists(string name)
        {
            return _directory.GetFile(name).Exists;
        }

        /// <summary>
        /// Creates the directory if it is missing. The SettingsSection constructor then creates the
        /// empty file.
        /// </summary>
        public ISettingsSection AddSection(string name)
        {
            if (SectionExists(name))
            {
                throw new InvalidOperationException("Attempt to create existing section");
            }

            var file = _directory.GetFile(name);

            if (!_directory.Exists)
            {
                _directory.Create();
            }

            return new SettingsSection(file, _fileSystemLock);
        }

        public void RemoveSection(string name)
        {
            if (!SectionExists(name))
            {
                throw new InvalidOperationException("Attempt to remove non-existing section");
            }

            _directory.GetFile(name).Delete();
        }

        public void RemoveSectionSafe(string name)
        {
            var file = _directory.GetFile(name);

            if (file.Exists)
            {
                file.Delete();
            }
        }

        /// <summary>
        /// Deletes the directory and all its contents, then always recreates it empty, even if it
        /// didn't exist before.
        /// </summary>
        public void Clear()
        {
            if (_directory.Exists)
            {
                _directory.Delete(true);
            }

            _directory.Create();
        }
    }
}

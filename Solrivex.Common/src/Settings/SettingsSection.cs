/*
 * Keeps one settings section as a text file of key=value lines, which is parsed into a dictionary
 * on every use. ListKeys, KeyExists and Get re-read the whole file, passing the lock to
 * ReadAllLines. Set and DeleteKey take the file lock, read the file, change it and rewrite it
 * whole. GetEditor instead returns an editor that holds the lock for its whole lifetime and works
 * on an in-memory copy. The editor writes that copy back once on Dispose, so a batch of changes
 * costs one write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Util;

namespace Solrivex.Common.Settings
{
    public class SettingsSection : ISettingsSection
    {
        private const string Separator = "=";

        private readonly IFile _file;

        private readonly IFileSystemLock _fileSystemLock;

        /// <summary>
        /// Checks for the file and creates it under the lock, so two sections built for the same
        /// path at the same moment don't both create it.
        /// </summary>
        public SettingsSection(IFile file, IFileSystemLock fileSystemLock)
        {
            using (fileSystemLock.Lock(file))
            {
                if (!file.Exists)
                {
                    file.CreateEmpty();
                }
            }

            _file = file;
            _fileSystemLock = fileSystemLock;
        }

        public string Name
        {
            get { return _file.Name; }
        }

        public ISectionEditor GetEditor()
        {
            return new SectionEditor(_file, _fileSystemLock);
        }

        public IReadOnlyList<string> ListKeys()
        {
            var lines = _file.ReadAllLines(_fileSystemLock);

            return ToDictionary(lines)
                .Keys
                .ToList();
        }

        public bool KeyExists(string key)
        {
            var lines = _file.ReadAllLines(_fileSystemLock);

            return ToDictionary(lines)
                .ContainsKey(key);
        }

        public T Get<T>(string key)
        {
            var value = Get(key);

            return value.ConvertString<T>();
        }

        /// <summary>
        /// Throws KeyNotFoundException when the key is missing, because it uses the dictionary
        /// indexer.
        /// </summary>
        public string Get(string key)
        {
            var lines = _file.ReadAllLines(_fileSystemLock);

            return ToDictionary(lines)[key];
        }

        /// <summary>
        /// Converts with the invariant culture, so 1.5 is stored as "1.5" even under a culture that
        /// uses a decimal comma. Convert.ChangeType needs T to be convertible to string.
        /// </summary>
        public void Set<T>(string key, T value)
        {
            var text = (string)Convert.ChangeType(value, typeof(string), CultureInfo.InvariantCulture);

            Set(key, text);
        }

        /// <summary>
        /// The read, change and write all happen inside one lock, so another Set on the same path
        /// can't run between them and overwrite this change with stale data.
        /// </summary>
        public void Set(string key, string value)
        {
            using (_fileSystemLock.Lock(_file))
            {
                var settingsDict = ToDictionary(_file.ReadAllLines());
                settingsDict[key] = value;
                _file.WriteAllLines(ToLines(settingsDict));
            }
        }

        public void DeleteKey(string key)
        {
            using (_fileSystemLock.Lock(_file))
            {
                var settingsDict = ToDictionary(_file.ReadAllLines());
                settingsDict.Remove(key);
                _file.WriteAllLines(ToLines(settingsDict));
            }
        }

        /// <summary>
        /// Splits at the first '=', so values may contain '=' but keys cannot. For example, "a=b=c"
        /// gives key "a" and value "b=c". A line without '=' returns null and is skipped by
        /// ToDictionary.
        /// </summary>
        private static Tuple<string, string> SplitLine(string line)
        {
            var sepIndex = line.IndexOf(Separator, StringComparison.Ordinal);

            if (sepIndex == -1) return null;

            return Tuple.Create(line.Substring(0, sepIndex), line.Substring(sepIndex + 1));
        }

        /// <summary>
        /// Takes the file lock in its constructor and keeps it until Dispose, so other users of the
        /// same lock on this path wait that whole time. Edits stay in memory until Dispose.
        /// </summary>
        private class SectionEditor : ISectionEditor
        {
            private readonly IFile _file;
            private readonly IFileSystemLock _fileSystemLock;
            private readonly IDisposable _lock;
            private readonly Dictionary<string, string> _settingsDict;

            public SectionEditor(IFile file, IFileSystemLock fileSystemLock)
            {
                _file = file;
                _fileSystemLock = fileSystemLock;
                _lock = fileSystemLock.Lock(file);
                _settingsDict = ToDictionary(file.ReadAllLines());
            }

            public IReadOnlyList<string> ListKeys()
            {
                return _settingsDict.Keys.ToList();
            }

            public bool KeyExists(string key)
            {
                return _settingsDict.ContainsKey(key);
            }

            public T Get<T>(string key)
            {
                return _settingsDict[key].ConvertString<T>();
            }

            public void Set<T>(string key, T value)
            {
                _settingsDict[key] = (string)Convert.ChangeType(value, typeof(string), CultureInfo.InvariantCulture);
            }

            public string Get(string key)
            {
                return _settingsDict[key];
            }

            public void Set(string key, string value)
            {
                _settingsDict[key] = value;
            }

            public void DeleteKey(string key)
            {
                _settingsDict.Remove(key);
            }

            /// <summary>
            /// The finally releases the lock even if the write throws, but in that case the edits
            /// are not saved.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    _file.WriteAllLines(ToLines(_settingsDict));
                }
                finally
                {
                    _lock.Dispose();
                }
            }
        }

        /// <summary>
        /// Enumerable.ToDictionary throws ArgumentException when the same key appears on two lines.
        /// An empty file gives an empty dictionary.
        /// </summary>
        private static Dictionary<string, string> ToDictionary(IEnumerable<string> lines)
        {
            var keyValuePairs = lines
                .Select(SplitLine)
                .Where(t => t != null);

            return keyValuePairs.ToDictionary(row => row.Item1, row => row.Item2);
        }

        /// <summary>
        /// Writes one key=value line per entry, in the dictionary's enumeration order.
        /// </summary>
        private static IEnumerable<string> ToLines(Dictionary<string, string> dict)
        {
            return dict.Select(kv => kv.Key + Separator + kv.Value);
        }
    }
}

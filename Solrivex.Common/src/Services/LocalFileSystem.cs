/*
 * Turns path strings containing $-variables into real paths before handing them to the device file
 * system. The constructor registers the root and fixed subfolders under it. RegisterVariable can
 * add or overwrite entries later, and both GetDirectory and GetFile go through SubstituteVars.
 */
using Solrivex.Common.FileSystem;
using Solrivex.Common.Resources;
using System.Collections.Generic;
using System.IO;

namespace Solrivex.Common.Services
{
    public class LocalFileSystem : ILocalFileSystem
    {
        private readonly IDeviceFileSystem _deviceFileSystem;
        private readonly Dictionary<string, string> _knownPathes = new Dictionary<string, string>();

        public LocalFileSystem(IDeviceFileSystem deviceFileSystem, string rootPath)
        {
            _deviceFileSystem = deviceFileSystem;

            RegisterVariable("$ROOT", rootPath);
            RegisterVariable("$SETTINGS", Path.Combine(rootPath, "Settings"));
            RegisterVariable("$GAMES", Path.Combine(rootPath, "Games"));
            RegisterVariable("$ICONS", Path.Combine(rootPath, "Icons"));
            RegisterVariable("$FREE_SPINS_LEVEL_UP", Path.Combine(rootPath, "FreeSpinsLevelUp"));
            RegisterVariable("$CACHE", Path.Combine(rootPath, "Cache"));
            RegisterVariable("$LOGS", Path.Combine(rootPath, "Logs"));
            RegisterVariable("$Dev", Path.Combine(rootPath, "Dev"));
            RegisterVariable("$PATCH", Path.Combine(rootPath, "Patch"));
            RegisterVariable("$FEATURE_PATCH", Path.Combine(rootPath, "FeaturePatch"));
        }

        public void RegisterVariable(string var, string path)
        {
            _knownPathes[var] = path;
        }

        public IDirectory GetDirectory(string pathString)
        {
            return _deviceFileSystem.GetDirectory(SubstituteVars(pathString));
        }

        public IFile GetFile(string pathString)
        {
            return _deviceFileSystem.GetFile(SubstituteVars(pathString));
        }

        /// <summary>
        /// Replaces every registered variable found as a plain substring, walking the dictionary's
        /// keys. Example: "$CACHE/a.bin" with root "/data" becomes "/data/Cache/a.bin"; text with
        /// no registered variable is returned unchanged.
        /// </summary>
        public string SubstituteVars(string pathString)
        {
            var factPathString = pathString;
            foreach (var key in _knownPathes.Keys)
            {
                if (factPathString.Contains(key))
                {
                    factPathString = factPathString.Replace(key, _knownPathes[key]);
                }
            }

            return factPathString;
        }
    }
}

/*
 * Builds the content hierarchy that runs a machine and manages the machine's local archive. A
 * machine's own content comes either from a precompiled asset folder, found once in the
 * constructor by scanning the asset storage, or from its downloaded zip at the path GetDestination
 * shares with the downloader. Shared archives are then layered under the game content, each
 * optionally preceded by a checked patch archive from the patch directory, and analytics mark the
 * start and end of patching. GetResourcesMachineId maps machine ids to resource ids and feeds both
 * the precompiled lookup and the download path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Content;
using Pulse.Storage;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Forwards every call to the wrapped manager except Dispose, which does nothing, so disposing
    /// this wrapper leaves the wrapped manager loaded and usable.
    /// </summary>
    public class UndisposableContentManagerWrapper : IContentManager
    {
        private readonly IContentManager _contentManager;

        public UndisposableContentManagerWrapper(IContentManager contentManager)
        {
            _contentManager = contentManager;
        }
        
        public void Dispose()
        {
        }

        public string GetDirectoryName(string path)
        {
            return _contentManager.GetDirectoryName(path);
        }

        public string GetFileName(string path)
        {
            return _contentManager.GetFileName(path);
        }

        public string CombinePath(string path1, string path2)
        {
            return _contentManager.CombinePath(path1, path2);
        }

        public Stream OpenStream(string name)
        {
            return _contentManager.OpenStream(name);
        }

        public T Load<T>(string name, Stream stream = null) where T : class
        {
            return _contentManager.Load<T>(name, stream);
        }

        public object Load(Type type, string name, Stream stream = null)
        {
            return _contentManager.Load(type, name, stream);
        }

        public T Load<T>(ResourceInfo resourceInfo, Stream stream = null) where T : class
        {
            return _contentManager.Load<T>(resourceInfo, stream);
        }

        public object Load(ResourceInfo resourceInfo, Stream stream = null)
        {
            return _contentManager.Load(resourceInfo, stream);
        }

        public void UnLoad()
        {
            _contentManager.UnLoad();
        }

        /// <summary>
        /// Reports false, instead of throwing, when no manager was given.
        /// </summary>
        public bool IsReady => _contentManager != null && _contentManager.IsReady;
    }

    public class MachineManager : IMachineManager
    {
        public const string AssetGameId = "58";
        private const string TypeGame = "GAME";
        private const string ZipExt = ".zip";

        private readonly Game _game;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private readonly IAnalyticsService _analytics;
        private readonly IResourceManager _resourceManager;
        private readonly IZipChecker _zipChecker;
        private readonly IPatchInfo _patchInfo;

        /// <summary>
        /// Folder names of precompiled games such as game42, filled in the constructor.
        /// </summary>
        private readonly List<string> _precompiledGames;
        public List<string> PrecompiledGames => _precompiledGames;

        public MachineManager(Game game, ILocalFileSystem localFileSystem, ICoordinateSystemInfoProvider coordinateSystemInfoProvider, IMachineDownloader machineDownloader, IAnalyticsService analytics, IResourceManager resourceManager, IZipChecker zipChecker, IPatchInfo patchInfo)
        {
            _game = game;
            _localFileSystem = localFileSystem;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            _analytics = analytics;
            _resourceManager = resourceManager;
            _zipChecker = zipChecker;
            _patchInfo = patchInfo;

            // Scans the asset storage under the coordinate system height and keeps the last path
            // segment of each directory that contains game followed by digits. The regex is not
            // anchored, so oldgame3 also qualifies, and an entry ending in /game42 yields game42.
            // The storage is disposed after the scan.
            using (IFileStorage storage = _game.Platform.FileSystem.CreateAssetStorage(_coordinateSystemInfoProvider.CoordinateSystemHeight.ToString()))
                _precompiledGames = storage.GetEntries().Where(entry => entry.Entrytype == StorageEntry.EntryType.Directory).Select(entry => entry.Path.Split('\\', '/').LastOrDefault()).Where(folder => folder != null && Regex.IsMatch(folder, @"game[\d]+")).ToList();
        }

        /// <summary>
        /// Order matters: the game's own zip hierarchy is built first, then patch files for
        /// precompiled games are applied, then the shared archives are appended. The start and
        /// finish patch analytics bracket the last two steps and are sent only when a patch exists.
        /// </summary>
        public IHierarchicContentManager GetGameContent(Machine machineInfo)
        {
            IFileStorage gameStorage = GetGameStorage(machineInfo);

            var gameContent = new HierarchicContentManager("root", _game, gameStorage);
            
            gameStorage.InitStorageHierarchyWithZips(gameContent, _game);

            OnStartApplyPatch();

            if (IsPrecompiled(machineInfo))
                PatchPrecompiledGame(gameContent);

            AddCommonContent(gameContent);

            OnFinishApplyPatch();

            return gameContent;
        }

        private IFileStorage GetGameStorage(Machine machineInfo)
        {
            string machineId = GetResourcesMachineId(machineInfo);

            IFileStorage storage = null;

            // Precompiled games read from the asset folder <height>/game<id>; other games open the
            // downloaded zip, whose directory has variables such as $GAMES expanded by
            // SubstituteVars.
            if (IsPrecompiled(machineInfo))
            {
                string folder = Path.Combine(_coordinateSystemInfoProvider.CoordinateSystemHeight.ToString(), "game" + machineId);
                storage = _game.Platform.FileSystem.CreateAssetStorage(folder);
            }
            else
            {
                string destination = GetDestination(machineInfo);
                var zipArchive = new FileStorage(_localFileSystem.SubstituteVars(Path.GetDirectoryName(destination))).CreateZipArchive(Path.GetFileName(destination));
                storage = new ZipStorage(zipArchive, "");
            }

            return storage;
        }

        private IHierarchicContentManager AddContentManager(HierarchicContentManager gameContent, string zipPath, string zipName)
        {
            // Creates a node named after the archive under the game content; an optional patch
            // archive and then the bundled archive are added to it.
            var node = new ContentManagerNode(zipName, gameContent);
            
            if (_patchInfo.TryGetPatch(out var id, out var fileName, out var directory))
            {
                var basePath = _localFileSystem.SubstituteVars(directory);
                var patchFilesStorage = new FileStorage(basePath);
                var key = $"{zipPath}/{zipName}";
                // The patch directory is searched recursively for a file whose path relative to
                // it, with leading separators trimmed and backslashes turned into slashes, equals
                // the key. For example, <patch dir>\Lobby\BigWin.zip becomes Lobby/BigWin.zip;
                // only the first match is used.
                var zipFileName = patchFilesStorage.GetEntriesRecursively().Where(s => s.Entrytype == StorageEntry.EntryType.File).Select(s => s.Path).FirstOrDefault(s => s.Replace(basePath, "").TrimStart('/', '\\').Replace('\\', '/') == key);

                if (zipFileName != null)
                {
                    var patchPath = Path.GetDirectoryName(zipFileName);

                    // A patch zip that fails CheckZip is reported through OnBadZip and skipped, so
                    // the bundled archive alone serves this node.
                    if (_zipChecker.CheckZip(zipFileName))
                    {
                        var zipArchive = new FileStorage(patchPath).CreateZipArchive(zipName);

                        node.AddContent(new HierarchicContentManager(zipName, _game, new ZipStorage(zipArchive, "")));
                    }
                    else
                    {
                        OnBadZip(id, zipFileName);
                    }
                }
            }

            var path = Path.Combine(_coordinateSystemInfoProvider.CoordinateSystemHeight.ToString(), zipPath);

            var zipArchive1 = _game.Platform.FileSystem.AssetStorage.CreateSubStorage(path).CreateZipArchive(zipName);

            IHierarchicContentManager resourcesParentContentManager = _resourceManager.GetContentManager("Common.zip");
            // The bundled archive comes from the asset storage under <height>/zipPath, is added
            // after any patch archive and takes the Common.zip content manager as its parent.
            var commonContentManager = new HierarchicContentManager(zipName, resourcesParentContentManager, _game, new ZipStorage(zipArchive1, ""));

            node.AddContent(commonContentManager);

            return node;
        }

        private void OnStartApplyPatch()
        {
            // Both patch events are sent only when a patch is available, and they carry its id
            // with the Machine feature.
            if (_patchInfo.TryGetPatch(out var id, out _, out _))
            {
                _analytics.TrackEvent(new StartApplyPatch(id, ApplyPatchFeature.Machine));
            }
        }

        private void OnFinishApplyPatch()
        {
            if (_patchInfo.TryGetPatch(out var id, out _, out _))
            {
                _analytics.TrackEvent(new FinishApplyPatch(id, ApplyPatchValue.Completed, ApplyPatchFeature.Machine));
            }
        }

        private void OnBadZip(string patch, string path)
        {
            // Recorded as a failed patch finish, with the bad file's path attached.
            _analytics.TrackEvent(new FinishApplyPatch(patch, ApplyPatchValue.Failed, ApplyPatchFeature.Lobby).WithAdditional(path));
        }

        /// <summary>
        /// Applies each file under &lt;patch dir&gt;/Lobby/game58 as a patch on the game content;
        /// the name passed on is the path with the base removed and its first character dropped, so
        /// &lt;base&gt;/sub/a.zip gives sub/a.zip. The first file that fails CheckZip stops the
        /// loop and returns false, while patches applied before it stay in place. With no patch
        /// available the method returns true.
        /// </summary>
        private bool PatchPrecompiledGame(HierarchicContentManager gameContent)
        {
            if (_patchInfo.TryGetPatch(out var id, out var fileName, out var directory))
            {
                var basePath = _localFileSystem.SubstituteVars(Path.Combine(directory, "Lobby", "game58"));
                var fileStorage = new FileStorage(basePath);

                foreach (var entry in fileStorage.GetEntriesRecursively())
                {
                    if (entry.Entrytype == StorageEntry.EntryType.File)
                    {
                        var zipFileName = entry.Path.Replace(basePath, "").Substring(1);

                        if (!_zipChecker.CheckZip(entry.Path))
                        {
                            OnBadZip(id, entry.Path); 
                            return false;
                        }

                        gameContent.PatchContentManager(_game, fileStorage, zipFileName);
                    }
                }
            }

            return true;
        }

        private void AddCommonContent(HierarchicContentManager gameContent)
        {
            // Four shared archives are attached after the game's own content, each through
            // AddContentManager with its own patch lookup.
            AddContentManager(gameContent, "Lobby/GameCommon", "slotsCommon.zip");
            AddContentManager(gameContent, "", "config.zip");
            AddContentManager(gameContent, "Lobby", "BigWin.zip");
            AddContentManager(gameContent, "Lobby/Features/BuySlotFeature", "BuySlotFeaturePopups.zip");
        }

        public bool CanRemove(Machine machineInfo)
        {
            return !IsPrecompiled(machineInfo);
        }

        public void Remove(Machine machineInfo)
        {
            if (!CanRemove(machineInfo))
            {
                // Precompiled games come from the application's asset storage and cannot be
                // deleted, so a request to remove one throws.
                throw new Exception("Can't remove machine");
            }

            // Deletes the downloaded zip at GetDestination; the download history is not touched
            // here.
            IFile fileToRemove = _localFileSystem.GetFile(GetDestination(machineInfo));

            fileToRemove.TryToDelete();

            _analytics.TrackEvent(new MachineDeleteActionEvent(MachineDeleteActionValue.Success, GetResourcesMachineId(machineInfo), machineInfo.Title));
        }

        public bool IsPrecompiled(Machine machineInfo)
        {
            // Matches on the resource id, so ids 10001 to 19999 other than 10096 look up the
            // folder for the id minus 10000.
            return _precompiledGames.Contains("game" + GetResourcesMachineId(machineInfo));
        }

        public static string GetDestination(Machine machineInfo)
        {
            // Trace: Id 10042 with AssetsLocation games/slot10042 gives file name slot10042, and
            // swapping the id for 42 gives slot42. The result is $GAMES/42/slot42.zip, joined with
            // the platform separator, with $GAMES left for SubstituteVars to expand.
            string filename = Path.GetFileName(machineInfo.AssetsLocation);
            var resourcesMachineId = GetResourcesMachineId(machineInfo);
            filename = filename.Replace(machineInfo.Id, resourcesMachineId);
            var zipName = Path.GetFileName(filename);
            return Path.Combine("$GAMES", GetResourcesMachineId(machineInfo), zipName + ZipExt);
        }

        public static string GetResourcesMachineId(Machine machineInfo)
       {
            int id;

            // Ids that parse as integers strictly between 10000 and 20000, except 10096, lose
            // 10000, so 10042 gives 42. The id 10096, the id 20000 and non-numeric ids come back
            // unchanged.
            if (int.TryParse(machineInfo.Id, out id))
            {
                if (id > 10000 && id < 20000 && id != 10096)
                {
                    return (id - 10000).ToString();
                }
            }

            return machineInfo.Id;
        }
    }
}

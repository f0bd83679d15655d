/*
 * Applies a downloaded patch folder to the resource manager. InternalExecute resolves variables in
 * the patch path and checks every file in the folder with the zip checker. Only if all files pass
 * does it add each one to the resource manager under its path relative to the folder. Analytics
 * get a start event first, then either a completed finish event or a failed one that names the
 * first bad file.
 */
using MetroLog;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Operations;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Pulse.Storage;

namespace Solrivex.Features.Patches
{
    public class PatchResourceManagerOperation : AsyncOperationBase
    {
        private readonly ILocalFileSystem _fileSystem;
        private readonly IResourceManager _resManager;
        private readonly IZipChecker _zipChecker;
        private readonly string _patchPath;
        private readonly string _patchName;
        private readonly IAnalyticsService _analytics;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PatchResourceManagerOperation>();
        
        public PatchResourceManagerOperation(
            string patchPath, 
            string patchName, 
            IOperationContext context,
            ILocalFileSystem fileSystem,
            IResourceManager resManager,
            IZipChecker zipChecker,
            IAnalyticsService analytics) : base(context)
        {
            _patchPath = patchPath;
            _patchName = patchName;

            _fileSystem = fileSystem;
            _resManager = resManager;
            _zipChecker = zipChecker;
            _analytics = analytics;
        }
        

        protected override Task InternalExecute()
        {
            OnApplyStart();
            // The stored path may hold variables that the file system substitutes; the result is
            // used both to read the folder and to trim entry paths.
            var patchPath = _fileSystem.SubstituteVars(_patchPath);
            // A bad file stops the operation before anything is applied; OnBadZip has already
            // tracked the failure, and the completed finish event is skipped.
            if (!CheckPatch(patchPath))
            {
                return Task.FromResult(VoidType.Value);
            }
            
            var storage = new FileStorage(patchPath);

            foreach (var entry in storage.GetEntriesRecursively())
            {
                if(entry.Entrytype == StorageEntry.EntryType.File)
                {
                    // The folder prefix and leading separators are stripped, so with folder
                    // "/data/patch" the entry "/data/patch/ui/a.zip" becomes "ui/a.zip".
                    var path = entry.Path.Replace(patchPath, "").TrimStart('/', '\\');
                    Log.Info("Apply patch to {0}", path);
                    _resManager.AddContent(storage, path);
                }
            }
            OnApplyFinish();

            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// Stops at the first file the zip checker refuses and reports it. A folder with no files
        /// passes, applies nothing and still tracks a completed finish.
        /// </summary>
        private bool CheckPatch(string basePath)
        {
            var storage = new FileStorage(basePath);
            foreach (var entry in storage.GetEntriesRecursively())
            {
                if (entry.Entrytype == StorageEntry.EntryType.File)
                {
                    if (!_zipChecker.CheckZip(entry.Path))
                    {
                        OnBadZip(entry.Path);
                        return false;
                    }
                }
            }

            return true;
        }

        private void OnApplyFinish()
        {
            _analytics.TrackEvent(new FinishApplyPatch(_patchName, ApplyPatchValue.Completed, ApplyPatchFeature.Lobby));
        }

        private void OnApplyStart()
        {
            _analytics.TrackEvent(new StartApplyPatch(_patchName, ApplyPatchFeature.Lobby));
        }

        private void OnBadZip(string path)
        {
            // The failed finish event carries the path of the refused file as extra data.
            _analytics.TrackEvent(new FinishApplyPatch(_patchName, ApplyPatchValue.Failed, ApplyPatchFeature.Lobby).WithAdditional(path));
        }
    }
}

/*
 * A download watcher for feature patches, with an event carrying a name, checks by feature name,
 * and an async check against a bundle download.
 */
using Solrivex.Common.Downloading;
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.DownloadableResources
{
    public interface IFeaturePatchManager : IDownloadWatcher
    {
        event Action<string> PatchDownloaded;

        void Initialize();

        bool HasPatch(string featureName);

        bool IsPatchReady(string featureName);

        Task<bool> HasPatchForBundle(BundleResourceDownload resourceDownload);
    }
}

/*
 * Manages downloadable bundles: it lists them, reports by name whether one is ready, raises an
 * event with the bundle name, and lets callers await a bundle.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Common.DownloadableResources
{
    public interface IDownloadableResourceManager
    {
        List<DownloadableBundle> Bundles { get; }

        bool IsBundleReady(string bundleName);
        event Action<string> BundleReady;

        void Initialize();
        Task WaitForBundle(string bundleName);
    }
}

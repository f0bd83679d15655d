/*
 * Client property key strings for downloadable resources.
 */
namespace Solrivex.Common.DownloadableResources
{
    public static class DownloadableResourcesConstants
    {
        public static class ClientProperties
        {
            public const string DelayOnFirstSession =
                "downloadableResources.delayOnFirstSession";

            public const string PreferredBundles =
                "downloadableResources.preferredBundles";

            /// <summary>
            /// Composite format with one placeholder: string.Format(ShouldDownloadFormat, "abc")
            /// yields downloadableResources.shouldDownload.abc.
            /// </summary>
            public const string ShouldDownloadFormat =
                "downloadableResources.shouldDownload.{0}";
        }
    }
}

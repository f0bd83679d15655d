/*
 * Extends the base download description of a task with the feature name, target path and source
 * URI given at construction; all three stay settable afterwards.
 */
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;

namespace Solrivex.Features.FeaturePatches
{
	class FeaturePatchDownloadDescription : DownloadDescription
	{
		public FeaturePatchDownloadDescription(IDownloadTask downloadTask, string featureName, string path, string uri) : base(downloadTask)
		{
			FeatureName = featureName;
			Path = path;
			Uri = uri;
		}

		public string FeatureName { get; set; }
		public string Path { get; set; }
		public string Uri { get; set; }
	}
}

/*
 * A step that waits until every downloadable bundle flagged in the client properties has been
 * fetched. Unflagged bundles are not waited for, and a null bundle list ends the step at once.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Common.DownloadableResources
{
	public class WaitDownloadableResourcesOperation : AsyncOperationBase
	{
		private readonly IDownloadableResourceManager _downloadableResourceManager;
		private readonly IClientProperties _clientProperties;

		public WaitDownloadableResourcesOperation(IOperationContext context, IDownloadableResourceManager downloadableResourceManager, IClientProperties clientProperties) : base(context)
		{
			_downloadableResourceManager = downloadableResourceManager;
			_clientProperties = clientProperties;
		}

		protected override async Task InternalExecute()
		{
			var bundles = _downloadableResourceManager.Bundles;
			if (bundles == null)
			{
				return;
			}
			// A property that is missing counts as false. For a bundle "fonts" the flag read is
			// "downloadableResources.shouldDownload.fonts". An empty selection makes WhenAll
			// complete immediately.
			var bundlesToWait = bundles.Where(b => _clientProperties.Get(ShouldDownloadPropertyName(b.BundleName), false)).ToList();
			// The selected bundles are waited for concurrently, and a failed wait fails the whole
			// step.
			await Task.WhenAll(bundlesToWait.Select(b => _downloadableResourceManager.WaitForBundle(b.BundleName))).ConfigureAwait(false);
		}

		public static string ShouldDownloadPropertyName(string bundleName)
		{
			return $"downloadableResources.shouldDownload.{bundleName}";
		}
	}
}

/*
 * Flow action registered under the download_loading_screen name. When run, it asks the loading
 * screen manager to sync downloads with the current configuration.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;

namespace Solrivex.Features.LoadingScreen
{
	[FlowAction(LoadingScreenConstants.Actions.DownloadLoadingScreen)]
	public class LoadingScreenDownloadAction : IFlowAction
	{
		private readonly ILoadingScreenManager _loadingScreenManager;

		public LoadingScreenDownloadAction(ILoadingScreenManager loadingScreenManager)
		{
			_loadingScreenManager = loadingScreenManager;
		}

		public Task Execute(IExecutionEnvironment environment)
		{
			// The update runs synchronously, so the returned task has already completed.
			_loadingScreenManager.UpdateLoadingScreens();
			return Task.FromResult(VoidType.Value);
		}
	}
}

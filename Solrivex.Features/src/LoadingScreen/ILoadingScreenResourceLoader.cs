/*
 * Declares, for each LoadingScreenConfig, a download start, a destination path lookup and a
 * resource deletion. The ScreenLoaded event carries the config.
 */
using System;

namespace Solrivex.Features.LoadingScreen
{
	public interface ILoadingScreenResourceLoader
	{
		event Action<LoadingScreenConfig> ScreenLoaded;

		string GetDestPath(LoadingScreenConfig loadingScreenConfig);
		void StartDownloadingResource(LoadingScreenConfig loadingScreenConfig);
		void DeleteResource(LoadingScreenConfig loadingScreenConfig);
	}
}

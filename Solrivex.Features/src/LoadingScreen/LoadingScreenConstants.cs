/*
 * Declares the action name under which the loading screen download flow action is registered.
 */
namespace Solrivex.Features.LoadingScreen
{
	public class LoadingScreenConstants
	{
		public static class Actions
		{
			public const string DownloadLoadingScreen = "download_loading_screen";
		}
	}
}

/*
 * Declares two synchronous calls, one that updates the loading screens and one that clears them.
 */
namespace Solrivex.Features.LoadingScreen
{
	public interface ILoadingScreenManager
	{
		void UpdateLoadingScreens();
		void ClearLoadingScreens();
	}
}

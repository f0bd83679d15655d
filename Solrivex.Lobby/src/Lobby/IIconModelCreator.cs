/*
 * Fills a game icon model supplied by the caller instead of returning one.
 */
using Solrivex.Features.Common.GameIconsScroll;

namespace Solrivex.Lobby.Lobby
{
	public interface IIconModelCreator
	{
		void FillGameIconModel(GameIconModel model);
	}
}

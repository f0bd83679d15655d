/*
 * Builds the games scroll for a game from its content manager, arrow buttons, scroll area and
 * indicator container, and reports whether the view is tiled.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby
{
	public interface IGamesScrollProvider
	{
		IGamesScroll CreateScroll(Game game, IContentManager contentManager, ButtonNode leftButton, ButtonNode rightButton, Node scrollingArea, Node indicatorContainer, GamesView gamesView);
		bool IsTiledView();
	}
}

/*
 * Place hint text game_scroll, naming the games scroll as a place.
 */
namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
	public static class GameScrollConstants
	{
		public const string PlaceHint = "game_scroll";
	}
}

using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Features.Challenges.Services;

namespace Solrivex.Features.Common
{
	/// <summary>
	/// Lobby entry point. Each Open method both opens the lobby and moves it to a page, so callers
	/// need not call SetMode separately.
	/// </summary>
	public interface ILobbyController : IModeController
	{
		/// <summary>
		/// Opens a lobby and goes to game machine list.
		/// </summary>
		/// <param name="isOpenGame"></param>
		Task OpenGames(bool isOpenGame);

		/// <summary>
		/// Opens a high rollers room and displays its lobby.
		/// </summary>
		Task OpenHighRollerRoom();

		/// <summary>
		/// Opens a lobby and goes to 'Contests' page.
		/// </summary>
		Task OpenContests();

		/// <summary>
		/// Opens a lobby and go to 'Leaderboard' page
		/// </summary>
		Task OpenLeaderboard();

		/// <summary>
		/// Opens a lobby and go to 'Profile' page
		/// </summary>
		Task OpenProfile();

		/// <summary>
		/// Updates lobby icon.
		/// </summary>
		void UpdateIcon();

		/// <summary>
		/// Returns true if InBox view is displayed. False otherwise
		/// </summary>
		bool IsInboxDisplayed { get; }

		/// <summary>
		/// Returns true if lobby is in high roller room. False otherwise
		/// </summary>
		bool IsHighRollerRoom { get; }

		/// <summary>
		/// The last saved stage for back to lobby action.
		/// </summary>
		BackToLobbyGameResult LastBackToLobbyGameResult { get; }

		/// <summary>
		/// Gets current position in lobby.
		/// </summary>
		LobbyPosition GetCurrentPosition();

		/// <summary>
		/// Sets mode for the lobby.
		/// </summary>
		/// <param name="lobbyPosition">Position that should be set.</param>
		Task SetMode(LobbyPosition lobbyPosition);

		/// <summary>
		/// Scrolls horizontal scroll to the specified page. Call need for page tutorial.
		///
		/// </summary>
		/// <param name="page">Page to scroll to. First's page 1.</param>
		void ScrollToPage(int page);

		/// <summary>
		/// Scroll horizontal scroll to game page ignoring current scroll state.
		/// Call needed for promotions.
		/// </summary>
		void ScrollToGame(string gameId);

		/// <summary>
		/// Opens share sheet to share an invite.
		/// </summary>
		Task OpenInvites();

		/// <summary>
		/// Partly opens Lobby and shows Room unlocked tooltip
		/// </summary>
		Task ShowHighRollerRoomUnlockedTooltip();

		/// <summary>
		/// Raised when the player returns from a slot machine to the lobby. Subscribers added later
		/// do not receive earlier returns.
		/// </summary>
		event Action BackedToLobbyFromMachine;

		/// <summary>
		/// Lets challenge state changes reach the lobby so its views can react.
		/// </summary>
		void ProcessChallengeStateChanged(ChallengeState challengeState);

		/// <summary>
		/// Shows lobby welcome tooltip for the first filled lobby
		/// </summary>
		void ShowWelcomeTooltip();
	}
}

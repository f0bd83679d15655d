/*
 * Analytics contract for the progressive jackpot. The enums give the values for the bet popup,
 * lobby panel clicks, the jackpot window and its scrolling, the game panel, the win popup and the
 * jackpot panel, each mapped to its tracked string by a Description attribute. The interface has
 * one tracking method per event group.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ProgressiveJackpot.ClientEvents
{
	/// <summary>
	/// Mixes popup lifecycle values with the tier the player picked, plus a separate no_jackpot
	/// choice.
	/// </summary>
	public enum JackpotBetPopupEventValue
	{
		[Description("displayed")]
		Displayed,

		[Description("closed")]
		Closed,

		[Description("minor")]
		Minor,

		[Description("major")]
		Major,

		[Description("grand")]
		Grand,

		[Description("no_jackpot")]
		NoJackpot,
	}

	public enum LobbyPanelClickEventValue
	{
		[Description("info")]
		Info,

		[Description("banner")]
		Banner,
	}

	/// <summary>
	/// Scroll and ClickMachine sit beside the lifecycle values; JackpotWindowScroll reports the
	/// scroll direction separately.
	/// </summary>
	public enum JackpotWindowEventValue
	{
		[Description("displayed")]
		Displayed,

		[Description("closed")]
		Closed,

		[Description("scroll")]
		Scroll,

		[Description("click_machine")]
		ClickMachine,
	}

	public enum JackpotScrollType
	{
		[Description("left")]
		Left,

		[Description("right")]
		Right,

		[Description("page")]
		Page,

		[Description("info")]
		Info
	}

	public enum JackpotGamePanelEventValue
	{
		[Description("collapsed")]
		Collapsed,

		[Description("expanded")]
		Expanded,
	}

	public enum JackpotWinEventValue
	{
		[Description("displayed")]
		Displayed,

		[Description("collected")]
		Collected,

		[Description("closed")]
		Closed,

		[Description("disable_sharing")]
		DisableSharing,

		[Description("enable_sharing")]
		EnableSharing,
	}

	public enum JackpotPanelEventValue
	{
		[Description("displayed")]
		Displayed,

		[Description("hidden")]
		Hidden,

		[Description("go_clicked")]
		GoClicked,
	}

	public interface IProgressiveJackpotClientEvents
	{
		void PickBetPopup(JackpotBetPopupEventValue value);

		void LobbyPanelClick(LobbyPanelClickEventValue value);

		/// <summary>
		/// additionalParams is optional and defaults to null.
		/// </summary>
		void JackpotWindow(JackpotWindowEventValue value, string additionalParams = null);

		void JackpotWindowScroll(JackpotScrollType scrollType);

		void GamePanel(JackpotGamePanelEventValue value);

		void WinPopup(JackpotWinEventValue value);

		/// <summary>
		/// Takes the JackpotType enum, whereas WinNotification receives the jackpot type as a
		/// string.
		/// </summary>
		void BetNotification(JackpotType jackpotType);

		/// <summary>
		/// Reports whether the user avatar and the machine icon loaded, together with the winner id
		/// and the jackpot type.
		/// </summary>
		void WinNotification(bool userAvaLoaded, bool machineIconLoaded, string userId, string jackpotType);

		void JackpotPanel(JackpotPanelEventValue value);
	}
}

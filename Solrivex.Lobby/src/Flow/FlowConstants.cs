/*
 * String tokens that name flows and flow actions. A FlowAction attribute takes an Actions value to
 * bind an action class to its token, as IncrementLoginCounterAction and
 * RefreshCompensationsSyncAction do.
 */
using Solrivex.Lobby.Services;

namespace Solrivex.Lobby.Flow
{
	/// <summary>
	/// All members are const, so their values are compiled into each assembly that uses them;
	/// changing a string means rebuilding every caller, not only this one.
	/// </summary>
	public static class FlowConstants
	{
		/// <summary>
		/// This class specifies the Flow token for each flow in the solrivex client app.
		/// </summary>
		public static class Flows
		{
			public const string Command = "Command";
			public const string Settings = "Settings";
			public const string Login = "Login";
			public const string Relogin = "Relogin";
			public const string SyncRestore = "SyncRestore";
			public const string FastRestore = "FastRestore";
			public const string ProcessLinksOnRestore = "ProcessLinksOnRestore";
			public const string RestartOnRestore = "RestartOnRestore";
			/// <summary>
			/// The token is "ShopButton", not the member name; code that matches on the string must
			/// use that value.
			/// </summary>
			public const string Shop = "ShopButton";
			public const string BackToLobby = "BackToLobby";
			public const string Contests = "Contests";
			public const string AppResume = "AppResume";
		}

		public static class Actions
		{
			/// <summary>
			/// Tokens mix snake_case and PascalCase and must match exactly. Renaming a member is
			/// harmless, but editing its string changes which action it names.
			/// </summary>
			public const string SocialGift = "social_gift";
			public const string WelcomeScreen = "welcome_screen";
			public const string PurchaseRecovery = "purchase_recovery";
			public const string FbReward = "fb_reward";
			public const string FbConnect = "fb_connect";
			public const string StopFlowIfPlayerInUse = "StopFlowIfPlayerInUse";
			public const string InitializePayments = "initialize_payments";
			public const string InitializeNotifications = "InitializeNotifications";
			public const string RefreshOnBackToLobby = "RefreshOnBackToLobby";
			public const string RefreshOnRestoreSync = "RefreshOnRestoreSync";
			/// <summary>
			/// Bound by RefreshCompensationsSyncAction.
			/// </summary>
			public const string RefreshCompensationsSync = "RefreshCompensationsSync";
			public const string ResetNotificationType = "ResetNotificationType";
			public const string RefreshOnRestoreAsync = "RefreshOnRestoreAsync";
			public const string RefreshDailyBonus = "RefreshDailyBonus";
			public const string RefreshOnRelogin = "RefreshOnRelogin";
			public const string ResetFriends = "ResetFriends";
			public const string ResetJackpot = "ResetJackpot";
			/// <summary>
			/// Settings, AppResume and RestartOnRestore use the same strings as the flows of those
			/// names and are kept apart only by the nested class they sit in.
			/// </summary>
			public const string Settings = "Settings";
			public const string StartMachine = "StartMachine";
			public const string StartLastUsedMachine = "StartLastUsedMachine";
			public const string InitMachinesDownloads = "InitMachinesDownloads";
			public const string StartPromotionAnimation = "StartPromotionAnimation";
			public const string RefreshLobbyScroll = "RefreshLobbyScroll";
			public const string GoToLobby = "GoToLobby";
			public const string AppResume = "AppResume";
			public const string MarkLobbyStartTime = "MarkLobbyStartTime";
			public const string TrackLobbyLoadedEvent = "TrackLobbyLoadedEvent";
			/// <summary>
			/// The token is "SetPulserActive", unlike the member name.
			/// </summary>
			public const string ActivateGamePulser = "SetPulserActive";
			/// <summary>
			/// Bound by IncrementLoginCounterAction.
			/// </summary>
			public const string IncrementLoginCounter = "IncrementLoginCounter";
			public const string SuspendLobbySounds = "SuspendLobbySounds";
			public const string ResumeLobbySounds = "ResumeLobbySounds";
			public const string LoginCampaign = "LoginCampaign";
			public const string PatchResourceManager = "PatchResourceManager";
			public const string TrackLaunchParams = "TrackLaunchParams";
			public const string Reauthorize = "Reauthorize";
			public const string RestartOnRestore = "RestartOnRestore";
		}
	}
}

/*
 * Shared action, parameter and flow identifiers used across features. CommonConstants holds the
 * game activate and deactivate action names and two parameter keys. FlowConstants holds the action
 * source tag, the action names a flow can run and the flow names. Values mix PascalCase and
 * snake_case, and some texts appear in both Actions and Flows, so a value alone does not tell
 * which class it came from.
 */
namespace Solrivex.Features.Common
{
    public static class CommonConstants
    {
        public static class Actions
        {
            /// <summary>
            /// Same text as the IAppState.DeactivateGame and ActivateGame method names, in
            /// PascalCase, unlike the camelCase keys under Parameters.
            /// </summary>
            public const string DeactivateGame = "DeactivateGame";
            public const string ActivateGame = "ActivateGame";
        }

        public static class Parameters
        {
            public const string ButtonPressed = "buttonPressed";
            public const string InAppResult = "inAppResult";
        }
    }

    public static class FlowConstants
    {
        public static class ActionFrom
        {
            public const string Campaign = "campaign";
        }

        public static class Actions
        {
            /// <summary>
            /// This first group uses snake_case values; the groups after it switch to PascalCase,
            /// except initialize_payments.
            /// </summary>
            public const string TryRepairGiftParams = "try_repair_gift_params";
            public const string SocialGift = "social_gift";
            public const string WelcomeScreen = "welcome_screen";
            public const string PurchaseRecovery = "purchase_recovery";
            public const string FbReward = "fb_reward";
            public const string FbConnect = "fb_connect";
            public const string FavoriteGamesWelcome = "favorite_games_welcome";

            public const string StopFlowIfPlayerInUse = "StopFlowIfPlayerInUse";
            public const string InitializePayments = "initialize_payments";
            public const string InitializeNotifications = "InitializeNotifications";

            public const string RefreshOnBackToLobby = "RefreshOnBackToLobby";
            public const string RefreshOnRestoreSync = "RefreshOnRestoreSync";
            public const string ResetNotificationType = "ResetNotificationType";
            public const string RefreshOnRestoreAsync = "RefreshOnRestoreAsync";
            public const string RefreshDailyBonus = "RefreshDailyBonus";
            public const string RefreshOnRelogin = "RefreshOnRelogin";
            public const string ResetFriends = "ResetFriends";
            /// <summary>
            /// Settings, RestartOnRestore and AppResume exist here and in Flows with identical
            /// text, so an action and a flow can share a name.
            /// </summary>
            public const string Settings = "Settings";

            public const string StartMachine = "StartMachine";
            public const string ForceStartMachine = "ForceStartMachine";
            public const string StartMachineSyncAction = "StartMachineSyncAction";
            public const string StartLastUsedMachine = "StartLastUsedMachine";
            public const string InitMachinesDownloads = "InitMachinesDownloads";
            public const string StartPromotionAnimation = "StartPromotionAnimation";
            public const string RefreshLobbyScroll = "RefreshLobbyScroll";
            public const string GoToLobby = "GoToLobby";
            public const string AppResume = "AppResume";
            public const string InitClonedMachinesAction = "InitClonedMachinesAction";
            public const string MarkLobbyStartTime = "MarkLobbyStartTime";
            public const string TrackLobbyLoadedEvent = "TrackLobbyLoadedEvent";
            /// <summary>
            /// The value SetPulserActive differs from the identifier ActivateGamePulser, so search
            /// for the text, not the member name, when tracing where it is matched.
            /// </summary>
            public const string ActivateGamePulser = "SetPulserActive";
            public const string SuspendLobbySounds = "SuspendLobbySounds";
            public const string ResumeLobbySounds = "ResumeLobbySounds";
            public const string LoginCampaign = "LoginCampaign";
            public const string PatchResourceManager = "PatchResourceManager";

            public const string TrackLaunchParams = "TrackLaunchParams";
            public const string Reauthorize = "Reauthorize";
            public const string RestartOnRestore = "RestartOnRestore";
            public const string TryRunSlotTest = "TryRunSlotTest";
            public const string TryToRunUncompletedMiniGame = "TryToRunUncompletedMiniGame";
        }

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
            /// The member Shop holds ShopButton, so its identifier and value differ.
            /// </summary>
            public const string Shop = "ShopButton";
            public const string BackToLobby = "BackToLobby";
            public const string OutOfCoins = "OutOfCoins";
            public const string Contests = "Contests";
            public const string AppResume = "AppResume";
            public const string GameRestart = "GameRestart";
            public const string PaymentPageClose = "PaymentPageClose";
            public const string MiniGameStartMachine = "MiniGameStartMachine";
        }
    }
}

/*
 * In-app message handler and its configuration for messages of type "open_share_sheet". The
 * configuration names ShareSheetInAppAction as the handler and lets such messages show in
 * campaigns and the inbox only when the share sheet is supported. The handler opens the share
 * sheet the same way the flow action does: it completes an active game with a ShareSheet lobby
 * result, or otherwise opens invites on the lobby.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Network.Api.Inapp.Dto;


namespace Solrivex.Features.ShareSheet.InApps
{
    public class ShareSheetInAppAction : OpenLobbyModeActionBase
    {
        private readonly IAppState _appState;
        public ShareSheetInAppAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IAppState appState) 
            : base(inapp, parentActionDescription, analytics, appState) 
        { 
            // Kept here as well as passed to the base, because OpenMode needs it to check for an
            // active machine.
            _appState = appState;
        }

        protected override async Task OpenMode(IExecutionEnvironment environment, ILobbyController lobby)
        {
            if (_appState.ActiveMachine != null)
            {
                _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.ShareSheet));
            }
            else
            {
                await lobby
                    .OpenInvites()
                    .ConfigureAwait(false);
            }
        }

        protected override bool IsInNeededMode(ILobbyController lobby)
        {
            // True only when the lobby's current position is already ShareSheet.
            return lobby.GetCurrentPosition() == LobbyPosition.ShareSheet;
        }
    }

    public class ShareSheetActionConfiguration : IInAppActionConfiguration
    {
        private readonly IShareSheetService _shareSheetService;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _shareSheetService.ShareSheetSupported;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            // Inbox visibility uses the same support check as campaigns; the message content is
            // not inspected.
            return NeedShowInCampaign(inAppMessage);
        }

        public string InAppType => "open_share_sheet";
        public System.Type HandlerType => typeof(ShareSheetInAppAction);
        public ShareSheetActionConfiguration(IShareSheetService shareSheetService)
        {
            _shareSheetService = shareSheetService;
        }
        public bool OpenOnTopOfInbox => false;
    }
}

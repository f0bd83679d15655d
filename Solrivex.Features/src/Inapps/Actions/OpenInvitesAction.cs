/*
 * An in-app message action that opens the lobby's invites view, giving its lobby-mode base class
 * both the step that opens that view and the check for whether the lobby already shows it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Actions
{
    public class OpenInvitesAction : OpenLobbyModeActionBase
    {
        
        public OpenInvitesAction(InAppMessage inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics) : base(inapp, parentActionDescription, analytics)
        {
        }

        protected override Task OpenMode(ILobbyController lobby)
        {
            return lobby.OpenInvites();
        }

        protected override bool IsInNeededMode(ILobbyController lobby)
        {
            // Only the Invite position counts as being in the needed mode.
            return lobby.GetCurrentPosition() == LobbyPosition.Invite;
        }
    }
}

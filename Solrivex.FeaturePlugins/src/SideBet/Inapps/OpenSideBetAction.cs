/*
 * Opens a side bet from an in-app message by handing the flow a "StartMachine" step for the
 * message's machine. InnerExecute checks three things in order: the side-bet service is enabled
 * with allowed machines loaded, the message has a non-empty "machineId" parameter, and the lobby
 * knows that machine. Only when all three pass does it store a flow description whose parameters
 * carry an open_side_bet flag. GetNextActionDescription reads that stored value, so it gives a
 * useful result only after InnerExecute has run and succeeded.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Network.Api.SideBets.Dto;

namespace Solrivex.FeaturePlugins.SideBet.Inapps
{
    public class OpenSideBetAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private readonly ISideBetService _sideBetService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        
        /// <summary>
        /// Stays null unless InnerExecute gets past every guard; each early return leaves it unset.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public OpenSideBetAction(
            InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics, ISideBetService sideBetService, ILobbyArenaHolder lobbyArenaHolder,
            IUserInfoHolder userInfoHolder, IToastShower toastShower)
            : base(inapp, parentActionDescription, analytics)
        {
            _sideBetService = sideBetService;
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // A null State means no Refresh has succeeded yet, so there is nothing to check the
            // machine against.
            if (!_sideBetService.Enabled || _sideBetService.State?.AllowedMachines == null)
            {
                return;
            }

            var machineId = InApp.ExtractParameters()["machineId"];

            if (string.IsNullOrEmpty(machineId))
            {
                return;
            }

            // An id that the lobby does not know ends the action quietly, with no next step.
            var machine = _lobbyArenaHolder.GetMachineById(machineId);
            if (machine == null)
            {
                return;
            }

            // The flow parameters nest an "InAppParams" dictionary holding open_side_bet = true,
            // so the started machine can tell that it was opened for a side bet.
            _nextActionDescription = new FlowActionDescription
            (
                "StartMachine",
                null,
                machineId,
                new Dictionary<string, object>

                {
                    ["InAppParams"] = new Dictionary<string, object>
                    {
                        ["open_side_bet"] = true
                    }
                }
            );
        }

        /// <summary>
        /// Returns null whenever InnerExecute stopped at one of its guards.
        /// </summary>
        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}

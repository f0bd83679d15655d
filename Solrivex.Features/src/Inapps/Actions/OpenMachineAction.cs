/*
 * An in-app action that does no work of its own. It tells the flow to continue with a
 * "StartMachine" action, built from the in-app's "machineId" parameter.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Inapp.Dto;
using System.Threading.Tasks;
using static Solrivex.Features.Inapps.UI.InAppMessageExtension;

namespace Solrivex.Features.Inapps.Actions
{
    public class OpenMachineAction : InAppHandlerAction,
                                     INextActionDescriptionProvider
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUserInfoHolder _userInfo;
        private readonly IToastShower _toastShower;

        public OpenMachineAction(InAppMessageDTO inapp,
                                 FlowActionDescription parentActionDescription,
                                 IAnalyticsService analytics,
                                 ILobbyArenaHolder lobbyArenaHolder,
                                 IUserInfoHolder userInfo,
                                 IToastShower toastShower)
            : base(inapp, parentActionDescription, analytics)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
            _userInfo = userInfo;
            _toastShower = toastShower;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // Completes at once; starting the machine is left to the action returned by
            // GetNextActionDescription.
            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            // "machineId" is read with the indexer rather than TryGetValue, so the in-app must
            // carry that parameter.
            return new FlowActionDescription("StartMachine", null, InApp.ExtractParameters()["machineId"]);
        }
    }
}

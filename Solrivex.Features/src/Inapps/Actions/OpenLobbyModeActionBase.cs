/*
 * Base class for in-app actions that switch the lobby into a mode. Subclasses implement OpenMode
 * and IsInNeededMode. InnerExecute takes the lobby controller from the environment, opens the
 * mode, and, if the lobby ended up in that mode, starts a task that waits for the lobby's
 * ExitedMode event. GetWaitTask exposes that task. After the wait completes, ShouldBreak reports
 * whether a machine was active at exit.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Inapp.Dto;
using System.Threading.Tasks;
using Solrivex.Features.Common;

namespace Solrivex.Features.Inapps.Actions
{
    public abstract class OpenLobbyModeActionBase : InAppHandlerAction, IDisconnectedAction, IBreakFlowAction
    {
        private IAppState _appState;
        private Task _waitTask;

        protected abstract Task OpenMode(IExecutionEnvironment environment, ILobbyController lobby);
        protected abstract bool IsInNeededMode(ILobbyController lobby);

        private bool _shouldBreak = false;

        protected OpenLobbyModeActionBase(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IAppState appState)
            : base(inapp, parentActionDescription, analytics)
        {
            _appState = appState;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            var lobbyController = environment.Provide<ILobbyController>();
            await OpenMode(environment, lobbyController).ConfigureAwait(false);

            if (IsInNeededMode(lobbyController))
            {
                // The task is stored rather than awaited, so InnerExecute returns right away. When
                // the lobby is not in the needed mode, _waitTask stays null and GetWaitTask
                // returns null.
                _waitTask = WaitForInviteExit(lobbyController);
            }
        }

        private async Task WaitForInviteExit(ILobbyController lobby)
        {
            // The handler is attached through the add delegate and detached through the remove
            // delegate, and the task completes on the first ExitedMode raise.
            await EventHelper.TaskFromEvent<IControllerMode>(handler => lobby.ExitedMode += handler
                , handler => lobby.ExitedMode -= handler)
                .ConfigureAwait(false);

            // This is true only when an app state was supplied and it has an active machine. It
            // stays false until the exit event fires.
            _shouldBreak = _appState?.ActiveMachine != null;
        }

        public Task GetWaitTask() => _waitTask;
        public bool ShouldBreak() => _shouldBreak;
    }
}

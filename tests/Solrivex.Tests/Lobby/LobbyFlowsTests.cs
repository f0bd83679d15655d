using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.ClientEvents;
using Solrivex.Features.Inapps.Services;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Flow;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Xunit;
using ITopButtonsProvider = Solrivex.Features.Common.ITopButtonsProvider;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// The lobby's flows on the lobby as the program joins it: the flow coordinator waits for the
    /// lobby, which hands itself over through its lifetime handler when it initializes; the rules
    /// then start, run beside or refuse each flow, and the launcher runs the steps that the
    /// Bootstrapper's action table names.
    /// </summary>
    public class LobbyFlowsTests
    {
        private static FlowDescription Flow(string type, params string[] steps) =>
            new FlowDescription(type, steps.Select(step => new FlowActionDescription(step)).ToArray());

        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private static async Task Finished(Task flow) =>
            Assert.Same(flow, await Task.WhenAny(flow, Task.Delay(Timeout)));

        [Fact]
        public async Task AFlowAskedForBeforeTheLobbyIsUpRunsOnceTheLobbyHandsItselfOver()
        {
            var lobby = new AssembledLobby();

            var login = lobby.Flows.ExecuteFlow(Flow("Login", "Settings"));
            Assert.False(login.IsCompleted);
            Assert.Empty(lobby.StandIns.Started);

            await lobby.Initialize().WaitAsync(Timeout);

            await Finished(login);
            Assert.Equal(new[] { "SettingsOperation" }, lobby.StandIns.Started);
        }

        [Fact]
        public async Task AParallelFlowStartsBesideTheInboxAndASecondOneOfItsKindIsRefused()
        {
            var lobby = new AssembledLobby();
            var hold = new TaskCompletionSource<bool>();
            lobby.StandIns.Hold = hold.Task;
            await lobby.Initialize().WaitAsync(Timeout);

            var inbox = lobby.Flows.ExecuteFlow(Flow("InboxPopup", "Settings"));
            var parallel = lobby.Flows.ExecuteFlow(Flow("InappParallelAction", "Settings"));
            var again = await lobby.Flows.ExecuteFlow(Flow("InappParallelAction", "Settings")).WaitAsync(Timeout);

            Assert.Null(again);
            Assert.Equal(new[] { "SettingsOperation", "SettingsOperation" }, lobby.StandIns.Started);
            hold.SetResult(true);
            await Finished(inbox);
            await Finished(parallel);
        }

        [Fact]
        public async Task WhileAMachineIsOpenTheStepsAfterStopFlowIfPlayerInUseDoNotRun()
        {
            var lobby = new AssembledLobby();
            lobby.StandIns.Answers["get_ActiveMachine"] = new Machine();
            await lobby.Initialize().WaitAsync(Timeout);

            await Finished(lobby.Flows.ExecuteFlow(Flow("Command", FlowConstants.Actions.StopFlowIfPlayerInUse, "Settings")));

            Assert.Empty(lobby.StandIns.Started);
        }

        /// <summary>
        /// An in-app message shown by a flow makes it a popup flow (the in-app's buttons close it
        /// only then). Its view is not loaded, so the in-app waits for it two seconds and ends.
        /// </summary>
        [Fact]
        public async Task AFlowShowingAnInAppMessageIsAPopupFlow()
        {
            var lobby = new AssembledLobby();
            var s = lobby.StandIns;
            s.Answers["GetView"] = null;
            await lobby.Initialize().WaitAsync(Timeout);

            var inApp = new FlowActionDescription((context, step) => new InAppAction(new InAppMessageDTO { Action = "open_machine" }, step, context,
                s.Of<IInAppManager>(), s.Of<IViewFactory>(), s.Of<IAnalyticsService>(), s.Of<ICampaignService>(), s.Of<IClientProperties>(),
                s.Of<IInboxClientEvents>(), s.Of<IInAppConfiguration>(), s.Of<ILifetimeScope>(), s.Of<ITopButtonsProvider>()));
            var flow = lobby.Flows.ExecuteFlow(new FlowDescription("InApp", inApp));

            Assert.True(lobby.Flows.HasPopupFlows());
            await Finished(flow);
        }

        /// <summary>
        /// A resume before anyone has signed in (no authorization key) leaves gift messages
        /// blocked as the pause left them.
        /// </summary>
        [Fact]
        public async Task WithoutAnAuthorizationKeyAResumeKeepsGiftsSuspended()
        {
            var lobby = new AssembledLobby();
            await lobby.Initialize().WaitAsync(Timeout);

            lobby.Lifetime.Suspend();
            await lobby.Lifetime.Restore().WaitAsync(Timeout);

            Assert.True(lobby.Gifts.Suspended);
        }

        /// <summary>
        /// A tap on a game icon while an earlier tap is still being handled is refused, and that
        /// refusal leaves the earlier tap's hold in place: a third tap is refused as well.
        /// </summary>
        [Fact]
        public async Task ATapRefusedWhileAnEarlierTapIsPendingLetsNoLaterTapThrough()
        {
            var lobby = new AssembledLobby();
            var hold = new TaskCompletionSource<bool>();
            lobby.StandIns.Hold = hold.Task;
            lobby.StandIns.Answers["get_ConnectionType"] = Solrivex.Common.ConnectionType.WiFi;
            lobby.Controller.TopPanel = lobby.StandIns.Of<Solrivex.Features.Common.ITopButtonsController>();
            var icon = new Solrivex.Features.Common.GameIconsScroll.GameIconModel(new Machine { Id = "game1" });

            // The navigator's stand-in answers false for AvailableForCurrentVersion, so each
            // tap that gets through starts the update-to-play operation, held until the end.
            var first = lobby.Controller.GameIconViewOnClicked("game_scroll", icon);
            await lobby.Controller.GameIconViewOnClicked("game_scroll", icon).WaitAsync(Timeout);
            var third = lobby.Controller.GameIconViewOnClicked("game_scroll", icon);

            Assert.Equal(new[] { "UpdateToPlayOperation" }, lobby.StandIns.Started);
            hold.SetResult(true);
            await Finished(first);
            await Finished(third);
        }
    }
}

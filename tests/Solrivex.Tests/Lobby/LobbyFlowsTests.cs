using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Dev;
using Solrivex.FeaturePlugins.SpinnerWinner;
using Solrivex.Features.Challenges;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Flow;
using Solrivex.Network.Api.Game.Dto;
using Xunit;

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

        private static async Task Finished(Task flow) =>
            Assert.Same(flow, await Task.WhenAny(flow, Task.Delay(TimeSpan.FromSeconds(10))));

        [Fact]
        public async Task AFlowAskedForBeforeTheLobbyIsUpRunsOnceTheLobbyHandsItselfOver()
        {
            var lobby = new AssembledLobby();

            var login = lobby.Flows.ExecuteFlow(Flow("Login", "Settings"));
            Assert.False(login.IsCompleted);
            Assert.Empty(lobby.StandIns.Started);

            await lobby.Initialize();

            await Finished(login);
            Assert.Equal(new[] { "SettingsOperation" }, lobby.StandIns.Started);
        }

        [Fact]
        public async Task AParallelFlowStartsBesideTheInboxAndASecondOneOfItsKindIsRefused()
        {
            var lobby = new AssembledLobby();
            var hold = new TaskCompletionSource<bool>();
            lobby.StandIns.Hold = hold.Task;
            await lobby.Initialize();

            var inbox = lobby.Flows.ExecuteFlow(Flow("InboxPopup", "Settings"));
            var parallel = lobby.Flows.ExecuteFlow(Flow("InappParallelAction", "Settings"));
            var again = await lobby.Flows.ExecuteFlow(Flow("InappParallelAction", "Settings"));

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
            await lobby.Initialize();

            await Finished(lobby.Flows.ExecuteFlow(Flow("Command", FlowConstants.Actions.StopFlowIfPlayerInUse, "Settings")));

            Assert.Empty(lobby.StandIns.Started);
        }

        [Fact]
        public void EveryStepOfTheLobbyFlowsAndOfTheFlowsTheFeaturesStartHasAnAction()
        {
            var table = new LobbyStartupFlowTests.LobbyBootstrapper()
                .Actions(typeof(Bootstrapper), typeof(ChallengeConstants), typeof(SpinnerWinnerConstants));
            var flows = new FlowBuilder(null, new CommandLineArgs(new string[0]));

            var steps = new[]
                {
                    flows.GetLoginFlow(), flows.GetReloginFlow(true), flows.GetReloginFlow(false),
                    flows.GetBackToLobbyFlow(), flows.GetFastRestoreFlow(), flows.GetSyncRestoreFlow(),
                    flows.GetSettingsFlow(), flows.GetContestRewardFlow(7), flows.GetContestsRewardFlow(),
                    flows.GetProcessLinksOnRestoreFlow(), flows.GetRestartOnRestoreFlow(),
                    flows.GetRestartGameFlow("7"), flows.GetPaymentPageCloseFlow(),
                }
                .SelectMany(flow => flow.Before.Concat(flow.Actions).Concat(flow.After))
                .Select(step => step.Type)
                .Concat(new[] { FlowConstants.Actions.StopFlowIfPlayerInUse, "endless_offer_end_promotion", "farmHl.popup" });

            Assert.Empty(steps.Where(step => !table.ContainsKey(step)).Distinct());
        }
    }
}

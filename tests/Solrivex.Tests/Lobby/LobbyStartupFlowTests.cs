/*
 * Checks two parts of the lobby's startup: the name-to-type table of flow actions, and how launch
 * arguments become one command flow. The two tests share no state and can run in any order.
 */
using System.Linq;
using Solrivex.Dev;
using Solrivex.Lobby.Flow;
using Solrivex.Lobby.Flow.Actions;
using Solrivex.Lobby.Flow.Actions.ClientEvents;
using Solrivex.Tests.Plugins;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// The lobby's flow actions as the Bootstrapper lists them for the flow action builder, and the
    /// command flow that the launch arguments build from them.
    /// </summary>
    public class LobbyStartupFlowTests
    {
        [Fact]
        public void Every_lobby_flow_action_is_found_by_its_own_name()
        {
            var actions = new FeatureJoins().LobbyActions();

            Assert.Equal(typeof(StartMachineAction), actions["StartMachine"]);
            Assert.Equal(typeof(ForceStartMachineAction), actions["ForceStartMachine"]);
            Assert.Equal(typeof(RefreshCompensationsSyncAction), actions["RefreshCompensationsSync"]);
            // A step's name need not match its type's name: TrackLobbyLoadedEvent maps to
            // SendLobbyLoadingTime.
            Assert.Equal(typeof(SendLobbyLoadingTime), actions["TrackLobbyLoadedEvent"]);
            Assert.False(actions.ContainsKey("RefreshAction"));
        }

        [Fact]
        public void Launch_actions_open_a_slot_by_its_id_and_keep_the_others_in_order()
        {
            // The builder's first argument is null, so this call to GetCommandFlow must work from
            // the launch arguments alone.
            var flow = new FlowBuilder(null, new CommandLineArgs(new[] { "--actions=StartLastSlot_42,Settings" }))
                .GetCommandFlow();

            // Worked through: StartLastSlot_42 becomes a StartMachine step whose Id is the text
            // after the underscore, "42". Settings follows it unchanged. The flow as a whole takes
            // the type StopFlowIfPlayerInUse.
            Assert.Equal("StopFlowIfPlayerInUse", flow.Type);
            Assert.Equal(new[] { "StartMachine", "Settings" }, flow.Actions.Select(action => action.Type));
            Assert.Equal("42", flow.Actions[0].Id);
        }
    }
}

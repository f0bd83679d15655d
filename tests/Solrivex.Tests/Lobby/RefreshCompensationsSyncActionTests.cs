/*
 * Checks that the compensations sync action asks the data refresher for the compensations target
 * alone. It records the refresher's calls and keeps the targets handed to its by-targets refresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;
using Solrivex.Lobby.Flow;
using Solrivex.Lobby.Flow.Actions;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// The compensations sync step of a flow refreshes the compensations alone, not every target
    /// of the restore refresh.
    /// </summary>
    public class RefreshCompensationsSyncActionTests
    {
        [Fact]
        public async Task The_compensations_sync_step_refreshes_only_the_compensations()
        {
            var lobby = new AssembledLobby();
            var refresher = HighRollerTooltipActionTests.Recorder<IDataRefresher>.Create(out var recorder);
            IEnumerable<string> asked = null;
            // Keeps the second argument of the by-targets refresh as the targets asked for, and
            // returns a completed task so the awaited action can finish.
            recorder.Answers["RefreshByTargets"] = args => { asked = (IEnumerable<string>)args[1]; return Task.CompletedTask; };
            var environment = new LobbyExecutionEnvironment(lobby.StandIns.Of<IOperationContext>(), lobby.Controller, null);

            await new RefreshCompensationsSyncAction(refresher, lobby.StandIns.Of<IClientProperties>()).Execute(environment);

            Assert.DoesNotContain("RefreshByHint", recorder.Calls);
            Assert.Equal(new[] { RefreshTarget.Compensations }, asked);
        }
    }
}

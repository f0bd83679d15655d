/*
 * Flow action that opens the competition info operation when competitions are enabled and one is
 * active, and then asks the flow to stop after it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Competitions.Services;
using Solrivex.Features.Competitions.UI;

namespace Solrivex.Features.Competitions.Actions {
    [FlowAction("competition_info")]
    public class CompetitionInfoAction : IFlowAction, IBreakFlowAction {
        private readonly ICompetitionService _competitionService;
        private bool _shouldBreak;

        public CompetitionInfoAction(ICompetitionService competitionService) {
            _competitionService = competitionService;
        }

        public async Task Execute(IExecutionEnvironment environment) {
            if (_competitionService.Enabled) {
                if (_competitionService.Info?.ActiveCompetition != null) {
                    // Set before the operation starts, so ShouldBreak returns true even if the
                    // operation fails; it is never reset on this instance.
                    _shouldBreak = true;
                    await environment.Context.StartOperation<CompetitionInfoOperation>()
                        .ConfigureAwait(false);
                }
            }
        }

        public bool ShouldBreak() => _shouldBreak;
    }
}

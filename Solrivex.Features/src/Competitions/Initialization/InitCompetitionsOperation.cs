/*
 * Runs as a batch operation that loads competition state and starts downloading resources for the
 * active competition. ShouldExecute allows it only while the competition service reports Enabled.
 * InternalExecute awaits Refresh before reading Info, because only Refresh fills it in.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Competitions.Services;
using Solrivex.Features.Competitions.UI;

namespace Solrivex.Features.Competitions.Initialization
{
    public class InitCompetitionsOperation : BatchOperationBase
    {
        private readonly ICompetitionService _competitionService;
        private readonly CompetitionResourceLoader _competitionResourceLoader;

        public InitCompetitionsOperation(IOperationContext context, 
            ICompetitionService competitionService,
            CompetitionResourceLoader competitionResourceLoader) : base(context)
        {
            _competitionService = competitionService;
            _competitionResourceLoader = competitionResourceLoader;
        }
        
        protected override async Task InternalExecute()
        {
            await _competitionService.Refresh().ConfigureAwait(false);

            // Info can still be null here, because Refresh returns early during its failure
            // back-off and swallows network, server and parse errors.
            var activeCompetition = _competitionService.Info?.ActiveCompetition;
            if (activeCompetition is not null)
            {
                _competitionResourceLoader.StartLoadingResource(activeCompetition);
            }
        }

        public override string BatchCommandName => "competition.getCompetitionInfo";
        public override bool ShouldExecute()
        {
            return _competitionService.Enabled;
        }
    }
}

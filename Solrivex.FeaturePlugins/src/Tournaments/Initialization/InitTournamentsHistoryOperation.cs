/*
 * Batch startup operation that loads tournament history. It runs under the batch command name
 * tournament.getTournamentHistory and awaits the manager's GetTournamentHistory, but only when the
 * manager's feature checker is enabled.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Tournaments.Services;

namespace Solrivex.FeaturePlugins.Tournaments.Initialization
{
    public class InitTournamentsHistoryOperation : BatchOperationBase
    {
        private readonly ITournamentsManager _featureManager;


        public InitTournamentsHistoryOperation(IOperationContext context, ITournamentsManager featureManager) : base(context)
        {
            _featureManager = featureManager;
        }


        protected override async Task InternalExecute()
        {
            await _featureManager.GetTournamentHistory().ConfigureAwait(false);
        }

        public override string BatchCommandName => "tournament.getTournamentHistory";

        /// <summary>
        /// Returning false skips this operation, so history is not requested while the feature
        /// checker is disabled.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _featureManager.FeatureCheckerEnabled;
        }
    }
}

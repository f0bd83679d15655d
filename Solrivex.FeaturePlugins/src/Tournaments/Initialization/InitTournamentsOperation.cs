/*
 * Batch startup operation that loads the current tournament state. It runs under the batch command
 * name tournament.getCurrentState and awaits the manager's Refresh, but only when the manager's
 * feature checker is enabled.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Tournaments.Services;

namespace Solrivex.FeaturePlugins.Tournaments.Initialization
{
    public class InitTournamentsOperation : BatchOperationBase
    {
        private readonly ITournamentsManager _featureManager;


        public InitTournamentsOperation(IOperationContext context, ITournamentsManager featureManager) : base(context)
        {
            _featureManager = featureManager;
        }


        protected override async Task InternalExecute()
        {
            await _featureManager.Refresh().ConfigureAwait(false);
        }

        public override string BatchCommandName => "tournament.getCurrentState";

        /// <summary>
        /// Returning false skips the operation, so no state is fetched while the feature checker is
        /// disabled.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _featureManager.FeatureCheckerEnabled;
        }
    }
}

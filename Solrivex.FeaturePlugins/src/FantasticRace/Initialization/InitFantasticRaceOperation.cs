/*
 * Initialises the race feature: it starts the piggy resource load, refreshes the feature manager
 * and, if the refreshed state reports a finished round, starts the next cycle. A null state after
 * the refresh ends the operation without a cycle check.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.Initialization
{
    public class InitFantasticRaceOperation : AsyncOperationBase
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IFantasticRacePiggyResourceLoader _fantasticRacePiggyResourceLoader;

        public InitFantasticRaceOperation(IOperationContext context,
            IFantasticRaceManager featureManager, IFantasticRacePiggyResourceLoader fantasticRacePiggyResourceLoader) : base(context)
        {
            _featureManager = featureManager;
            _fantasticRacePiggyResourceLoader = fantasticRacePiggyResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            _fantasticRacePiggyResourceLoader.StartLoading();
            await _featureManager.Refresh().ConfigureAwait(false);
            var state = _featureManager.State;
            if (state == null) return;
            // TryStartNewCycle reads State again and relies on the null check above.
            await TryStartNewCycle();
        }

        private async Task TryStartNewCycle()
        {
            var state = _featureManager.State;
            // A null RoundFinished counts as false, so only an explicit true starts the next
            // cycle.
            var roundFinished = state.RoundFinished.GetValueOrDefault();
            if (!roundFinished) return;

            await _featureManager.StartNextCycle();
        }
    }
}

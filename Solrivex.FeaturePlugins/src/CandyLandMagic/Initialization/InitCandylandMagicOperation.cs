/*
 * Batch startup operation for the feature; it runs only when the manager reports the feature
 * enabled. It starts the headline piggy resource loading, refreshes the manager, and stops if no
 * state came back. If the refreshed state's RoundFinished flag is true, it asks the manager to
 * start the next cycle. BatchCommandName gives the name this operation carries in the batch.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;

namespace Solrivex.FeaturePlugins.CandylandMagic.Initialization
{
    public class InitCandylandMagicOperation : BatchOperationBase
    {
        private readonly ICandylandMagicManager _featureManager;
        private readonly IHeadlinePiggyResourceLoader<ICandylandMagicManager> _piggyResourceLoader;

        public InitCandylandMagicOperation(IOperationContext context,
            ICandylandMagicManager featureManager,
            IHeadlinePiggyResourceLoader<ICandylandMagicManager> piggyResourceLoader) : base(context)
        {
            _featureManager = featureManager;
            _piggyResourceLoader = piggyResourceLoader;
        }

        public override string BatchCommandName => "candyLandMagic.getCurrentState";

        protected override async Task InternalExecute()
        {
            // StartLoading is called without awaiting and before the refresh.
            _piggyResourceLoader.StartLoading();
            await _featureManager.Refresh().ConfigureAwait(false);
            var state = _featureManager.State;
            if (state == null) return;

            await TryStartNewCycle();
        }

        public override bool ShouldExecute()
        {
            return _featureManager.Enabled;
        }

        private async Task TryStartNewCycle()
        {
            var state = _featureManager.State;
            // RoundFinished is nullable; null and false both leave the current cycle alone.
            var roundFinished = state.RoundFinished == true;

            if (!roundFinished) return;

            await _featureManager.StartNextCycle();
        }
    }
}

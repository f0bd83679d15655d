/*
 * Batch operation that loads this feature's state under the batch command
 * xmasmagic.getcurrentstate. It runs only when the manager is enabled. It starts loading the piggy
 * resources and awaits the manager's refresh. If a state exists and marks the round as finished,
 * it then starts the next cycle.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.XmasMagic.Piggy;
using Solrivex.FeaturePlugins.XmasMagic.Services;

namespace Solrivex.FeaturePlugins.XmasMagic.Initialization
{
    public class InitXmasMagicOperation : BatchOperationBase
    {
        private readonly IXmasMagicManager _featureManager;
        private readonly IXmasMagicPiggyResourceLoader _piggyResourceLoader;

        public InitXmasMagicOperation(IOperationContext context, IXmasMagicManager featureManager, IXmasMagicPiggyResourceLoader piggyResourceLoader)
            : base(context)
        {
            _featureManager = featureManager;
            _piggyResourceLoader = piggyResourceLoader;
        }

        public override string BatchCommandName
        {
            get { return "xmasmagic.getcurrentstate"; }
        }

        public override bool ShouldExecute()
        {
            return _featureManager.Enabled;
        }

        protected override async Task InternalExecute()
        {
            _piggyResourceLoader.StartLoading();

            await _featureManager.Refresh().ConfigureAwait(false);

            var state = _featureManager.State;

            // Without a state there is no round to check, so no new cycle is started.
            if (state == null)
                return;

            await TryStartNewCycle();
        }

        private async Task TryStartNewCycle()
        {
            var state = _featureManager.State;

            // A null RoundFinished is treated as false, which keeps the current cycle.
            var roundFinished = state.RoundFinished ?? false;

            if (!roundFinished)
                return;

            await _featureManager.StartNextCycle();
        }
    }
}

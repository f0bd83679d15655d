/*
 * Batch initialization step that loads the current dice state from the server through the
 * manager's Refresh, under the batch command name below.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Dice.Services;

namespace Solrivex.FeaturePlugins.Dice.Initialization
{
    // ReSharper disable once UnusedMember.Global, use from client
    public class InitDiceOperation : BatchOperationBase
    {
        private readonly IDiceManager _featureManager;

        public InitDiceOperation(IOperationContext context, IDiceManager featureManager) : base(context)
        {
            _featureManager = featureManager;
        }

        protected override async Task InternalExecute()
        {
            await _featureManager.Refresh().ConfigureAwait(false);
        }

        public override string BatchCommandName => "icedice.getCurrentState";

        /// <summary>
        /// Checks only the raw enabled flag; Refresh itself clears any held state when the full
        /// Enabled condition fails.
        /// </summary>
        public override bool ShouldExecute() => _featureManager.FeatureCheckerEnabled;
    }
}

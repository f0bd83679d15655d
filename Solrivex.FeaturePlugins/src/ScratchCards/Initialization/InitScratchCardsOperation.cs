/*
 * Refreshes the scratch-card state as one step of a batch operation, registered under the
 * "scratchCards.getCurrentState" command.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.ScratchCards.Services;

namespace Solrivex.FeaturePlugins.ScratchCards.Initialization
{
    public class InitScratchCardsOperation : BatchOperationBase
    {
        private readonly IScratchCardsManager _featureManager;

        public InitScratchCardsOperation(IOperationContext context, IScratchCardsManager featureManager) : base(context)
        {
            this._featureManager = featureManager;
        }

        protected override async Task InternalExecute() => await this._featureManager.Refresh().ConfigureAwait(false);

        public override string BatchCommandName { get; } = "scratchCards.getCurrentState";

        /// <summary>
        /// When the manager's feature checker is off, the step is skipped and Refresh is not
        /// called.
        /// </summary>
        public override bool ShouldExecute() => _featureManager.FeatureCheckerEnabled;
    }
}

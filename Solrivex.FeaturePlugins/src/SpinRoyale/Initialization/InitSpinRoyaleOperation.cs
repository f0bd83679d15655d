/*
 * Batch step that has the Spin Royale manager fetch the current state from the server during
 * initialization, and is skipped when the feature flag in client properties is off.
 */
#region

using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SpinRoyale.Services;

#endregion

namespace Solrivex.FeaturePlugins.SpinRoyale.Initialization
{
    public class InitSpinRoyaleOperation : BatchOperationBase
    {
        private readonly ISpinRoyaleManager _featureManager;

        public InitSpinRoyaleOperation(IOperationContext context, ISpinRoyaleManager featureManager) :
            base(context)
        {
            _featureManager = featureManager;
        }

        protected override async Task InternalExecute()
        {
            await _featureManager.Refresh().ConfigureAwait(false);
        }

        public override string BatchCommandName => "spinroyale.getCurrentState";

        /// <summary>
        /// Only the client property flag is checked here, not the resource bundle, so the step can
        /// still run when Enabled is false; in that case Refresh clears any State and returns
        /// without a request.
        /// </summary>
        public override bool ShouldExecute() => _featureManager.FeatureCheckerEnabled;
    }
}

using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Words.Services;

namespace Solrivex.FeaturePlugins.Words.Initialization
{
    /// <summary>
    /// Startup and refresh step that loads the words state.
    /// </summary>
    public class InitWordsOperation : BatchOperationBase
    {
        private readonly IWordsManager _featureManager;

        public InitWordsOperation(IOperationContext context, IWordsManager featureManager)
            : base(context)
        {
            _featureManager = featureManager;
        }

        protected override async Task InternalExecute()
        {
            await _featureManager.Refresh().ConfigureAwait(false);
        }

        public override string BatchCommandName => "words.getCurrentState";

        /// <summary>
        /// Runs on the feature flag alone; the bundle check inside Enabled is left to Refresh.
        /// </summary>
        public override bool ShouldExecute() => _featureManager.FeatureCheckerEnabled;
    }
}

/*
 * Startup operation that calls the tutorial manager's Initialize only when the feature flag is on,
 * and otherwise finishes at once with a completed task, so the skip flag is recorded before
 * anything asks whether to show the tutorial.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.GabyTutorial.Initialization
{
    public class GabyTutorialInitOperation : AsyncOperationBase
    {
        private readonly IGabyTutorialManager _gabyTutorialManager;

        public GabyTutorialInitOperation(IOperationContext context, IGabyTutorialManager gabyTutorialManager) : base(context)
        {
            _gabyTutorialManager = gabyTutorialManager;
        }

        protected override Task InternalExecute()
        {
            if (!_gabyTutorialManager.Enabled) return Task.FromResult(VoidType.Value);
            return _gabyTutorialManager.Initialize();
        }
    }
}

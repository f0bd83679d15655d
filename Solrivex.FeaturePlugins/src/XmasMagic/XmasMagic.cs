/*
 * Defines two XmasMagic flow actions. "xmas_magic_end_promotion" runs XmasMagicEndOperation.
 * "xmas_magic.popup" brings the manager's state up to date before it opens the popup.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.FeaturePlugins.XmasMagic.UI;

namespace Solrivex.FeaturePlugins.XmasMagic
{
    namespace Actions
    {
        [FlowAction("xmas_magic_end_promotion")]
        public class XmasMagicEndAction : OperationAction<XmasMagicEndOperation>
        {
        }

        [FlowAction("xmas_magic.popup")]
        public class XmasMagicPopupAction : IFlowAction
        {
            private readonly IXmasMagicManager _featureManager;

            public XmasMagicPopupAction(IXmasMagicManager featureManager)
            {
                _featureManager = featureManager;
            }

            public async Task Execute(IExecutionEnvironment environment)
            {
                // Only an explicit true starts the next cycle; a null state or null flag falls
                // through to Refresh.
                if (_featureManager.State?.RoundFinished == true)
                {
                    await _featureManager.StartNextCycle().ConfigureAwait(false);
                }
                else
                {
                    await _featureManager.Refresh().ConfigureAwait(false);
                }

                // Runs only after the state update finishes, so the popup opens with current data;
                // if the update throws, the popup is not started.
                await environment.Context.StartOperation<XmasMagicPopupOperation>().ConfigureAwait(false);
            }
        }
    }
}

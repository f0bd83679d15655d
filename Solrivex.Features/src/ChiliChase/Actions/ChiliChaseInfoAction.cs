/*
 * Flow action that shows the chili chase info popup when the feature is enabled and a chase is
 * active, then asks the flow to break. On the early-return path ShouldBreak stays false and the
 * flow continues.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.ChiliChase.UI;
using JetBrains.Annotations;

namespace Solrivex.Features.ChiliChase.Actions
{
    [FlowAction("chili_chase_info"), UsedImplicitly]
    public class ChiliChaseInfoAction : IFlowAction, IBreakFlowAction
    {
        private readonly IChiliChaseService _chiliChaseService;
        private bool _shouldBreak;

        public ChiliChaseInfoAction(IChiliChaseService chiliChaseService)
        {
            _chiliChaseService = chiliChaseService;
        }
        
        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_chiliChaseService.Enabled || !_chiliChaseService.IsActive)
                return;

            // Set only on the path that opens the popup.
            _shouldBreak = true;
            
            await environment.Context.StartOperation<ChiliChaseInfoOperation>()
                .ConfigureAwait(false);
        }
        
        public bool ShouldBreak() => _shouldBreak;
    }
}

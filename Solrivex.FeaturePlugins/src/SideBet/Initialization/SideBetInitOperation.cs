/*
 * Startup operation that loads side-bet state by awaiting SideBetService.Refresh. Refresh catches
 * no-connection, server, parse and missing-config errors and returns null, so in those cases this
 * operation still completes.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.SideBet.Services;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.SideBet.Initialization
{
    public class SideBetInitOperation : AsyncOperationBase
    {
        private readonly ISideBetService _sideBetService;

        public SideBetInitOperation(IOperationContext context, ISideBetService sideBetService)
            : base(context)
        {
            _sideBetService = sideBetService;
        }

        protected override Task InternalExecute()
        {
            return _sideBetService.Refresh();
        }
    }
}

/*
 * Handles the in-app message action that opens the cash_in_vegas map. It runs only while the
 * feature manager reports the feature as enabled. The matching configuration type names this class
 * as the handler.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.CashInVegas.UI;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.Inapps
{
    public class OpenCashInVegasAction : InAppHandlerAction
    {
        private readonly ICashInVegasManager _cashInVegasManager;

        public OpenCashInVegasAction(InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics,
            ICashInVegasManager cashInVegasManager)
            : base(inapp, parentActionDescription, analytics)
        {
            _cashInVegasManager = cashInVegasManager;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // When the feature is disabled, the method returns an already completed task and
            // starts no operation, so the in-app flow goes on as though the action had finished.
            if (!_cashInVegasManager.Enabled)
            {
                return Task.FromResult(VoidType.Value);
            }

            // The argument array holds one null element. It is not itself a null array, so the
            // operation gets a single null positional argument.
            return environment.Context.StartOperation<CashInVegasMapOperation>(new object[] { null });
        }
    }
}

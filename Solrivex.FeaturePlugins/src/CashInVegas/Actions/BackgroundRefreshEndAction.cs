/*
 * Waits for the refresh task that the start action left in the shared flow data, so a flow can
 * start a refresh early and join it in a later step. If no task was stored, the step returns at
 * once. Network, server and parse failures of the refresh are swallowed so they do not stop the
 * flow.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network;
using Solrivex.Network.Api;

namespace Solrivex.FeaturePlugins.CashInVegas.Actions
{
    [FlowAction("cash_in_vegas.background_refresh_end")]
    public class BackgroundRefreshEndAction : IFlowAction
    {
        private readonly FlowContext _flowContext;

        public BackgroundRefreshEndAction(FlowContext flowContext)
        {
            _flowContext = flowContext;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The start action leaves this key unset when the manager is disabled, so there is
            // nothing to wait for.
            if (!_flowContext.Data.ContainsKey(BackgroundRefreshStartAction.RefreshTaskKey))
            {
                return;
            }

            // The stored value is the task returned by Refresh, and awaiting it here rethrows any
            // failure it ended with.
            var task = (Task)_flowContext.Data[BackgroundRefreshStartAction.RefreshTaskKey];
            // Only these three exception types are absorbed; any other failure of the refresh
            // escapes to the flow.
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException)
            {
            }
            catch (ParseException)
            {
            }
        }
    }
}

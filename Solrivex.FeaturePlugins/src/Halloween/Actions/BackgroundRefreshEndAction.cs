/*
 * Waits for the Halloween refresh task that the background_refresh_start action left in the shared
 * flow data, so later actions in the flow see the refreshed state. No-internet, server and parse
 * failures from that task are swallowed, so a failed refresh does not stop the flow.
 */
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Cashinvegas.Dto;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Halloween.Actions
{
    [FlowAction("halloween.background_refresh_end")]
    public class BackgroundRefreshEndAction : IFlowAction
    {
        private readonly FlowContext _flowContext;

        public BackgroundRefreshEndAction(FlowContext flowContext)
        {
            _flowContext = flowContext;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // No task is stored when the start action found the feature disabled, so there is
            // nothing to wait for.
            if (!_flowContext.Data.ContainsKey(BackgroundRefreshStartAction.RefreshTaskKey))
            {
                return;
            }

            // The cast holds because the start action stores the result of Refresh(), which is a
            // Task, under this key.
            Task task = (Task)_flowContext.Data[BackgroundRefreshStartAction.RefreshTaskKey];

            try
            {
                await task.ConfigureAwait(false);
            }
            catch (Common.Network.Exceptions.NoInternetException)
            {
            }
            catch (Network.Api.ServerException)
            {
            }
            catch (Network.ParseException)
            {
            }
        }
    }
}

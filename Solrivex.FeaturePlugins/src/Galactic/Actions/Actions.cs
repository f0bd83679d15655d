/*
 * Flow actions for the Galactic feature, each registered under a string id through FlowAction.
 * BackgroundRefreshStartAction starts a manager refresh without waiting for it and leaves the task
 * in the flow's shared data. GalacticMapAction refreshes only when the round is not known to be
 * finished, then starts the map operation. GalacticEndAction adds nothing beyond its base class.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.Galactic.UI;

namespace Solrivex.FeaturePlugins.Galactic.Actions
{
    #region Actions
    /// <summary>
    /// Flow Action for BackgroundRefresh purpose:
    /// Start a Refresh operation, which will not be awaited.
    /// </summary>
    [FlowAction("galactic.background_refresh_start")]
    public class BackgroundRefreshStartAction : IFlowAction
    {
        /// <summary>
        /// Key under which the un-awaited refresh task is stored in FlowContext.Data, where later
        /// actions of the same flow can read it.
        /// </summary>
        public const string RefreshTaskKey = "galactic.refresh_task";

        private readonly FlowContext _flowContext;
        private readonly IGalacticManager _featureManager;

        public BackgroundRefreshStartAction(
            FlowContext flowContext,
            IGalacticManager featureManager)
        {
            _flowContext = flowContext;
            _featureManager = featureManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // When the feature is off nothing is written, so readers of RefreshTaskKey must cope
            // with the key being absent.
            if (!_featureManager.Enabled)
                return Task.FromResult(true);

            // Refresh() is started but not awaited, and its task replaces any earlier entry under
            // the same key.
            _flowContext.Data[RefreshTaskKey] = _featureManager.Refresh();
            return Task.FromResult(true);
        }
    }

    [FlowAction("galactic_end_promotion")]
    public class GalacticEndAction : OperationAction<GalacticEndOperation>
    { }

    [FlowAction("galactic.map")]
    public class GalacticMapAction : IFlowAction
    {
        private readonly FlowActionDescription _flowActionDescription;
        private readonly IGalacticManager _featureManager;

        public GalacticMapAction(
            FlowActionDescription flowActionDescription,
            IGalacticManager featureManager)
        {
            _flowActionDescription = flowActionDescription;
            _featureManager = featureManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var state = _featureManager.State;
            // A null state counts as not finished, so the manager is refreshed before the map
            // opens. Only a finished round skips the refresh.
            if (state?.RoundFinished == true)
            {
            }
            else
            {
                await _featureManager.Refresh().ConfigureAwait(false);
            }

            // The action's own Id is passed on only for the "mystery_chip" subtype. For every
            // other subtype the operation receives null.
            var param = _flowActionDescription.SubType == "mystery_chip"
                ? _flowActionDescription.Id
                : null;
            await environment.Context
                .StartOperation<GalacticMapOperation>(param)
                .ConfigureAwait(false);
        }
    }
    #endregion
}

/*
 * Runs a one-step flow, named for the end popup action and holding only that action, through the
 * flow coordinator; Show finishes when that flow does, after which the slot controller refreshes
 * the goal.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots.ShowingStrategy
{
    /// <summary>
    /// Presents the reached goal with the end popup, run as its flow action.
    /// </summary>
    public class FreeSpinsLevelUpEndPopup : IFreeSpinsLevelUpShowing
    {
        private readonly IFlowCoordinator _flowCoordinator;

        public FreeSpinsLevelUpEndPopup(IFlowCoordinator flowCoordinator)
        {
            _flowCoordinator = flowCoordinator;
        }

        public async Task Show()
        {
            var flow = new FlowDescription(FreeSpinsLevelUpConstants.Actions.EndPopup,
                new FlowActionDescription(FreeSpinsLevelUpConstants.Actions.EndPopup));
            // The continuation after this await may resume off the calling context.
            await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
        }
    }
}

/*
 * Opens the level map, or runs its reward operation, depending on flags in the flow action's
 * parameters. In reward mode, the optional gift parameter goes to the reward operation, and a
 * non-null result is stored in the shared flow context for later actions in the same flow.
 * Otherwise the map operation starts, with the tutorial allowed only when a parameter says so.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.FeaturePlugins.LevelMap.UI;

namespace Solrivex.FeaturePlugins.LevelMap.Actions
{
    [FlowAction("levelMap.map")]
    public class LevelMapAction : IFlowAction
    {
        private readonly FlowContext _flowContext;
        private readonly FlowActionDescription _flowActionDescription;
        private readonly ILevelMapService _levelMapService;

        public LevelMapAction(FlowContext flowContext, FlowActionDescription flowActionDescription, ILevelMapService levelMapService)
        {
            _flowContext = flowContext;
            _flowActionDescription = flowActionDescription;
            _levelMapService = levelMapService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (ShouldReward())
            {
                var gift = GetGiftFromActionParams();

                // The result is read only after IsCompleted is true, so Result does not block.
                // Nothing is stored when the operation is cancelled or returns null.
                var operation = await environment.Context.StartOperation<RewardLevelMapOperation>(gift);

                if (operation.IsCompleted && operation.ResultTask.Result != null)
                {
                    SaveResultToFlowContext(operation.ResultTask.Result);
                }
            }
            else
            {
                // The map is opened with null, null and -1 for its first three arguments and the
                // tutorial flag last.
                await environment.Context
                    .StartOperation<LevelMapOperation>(null, null, -1, IsTutorialAllowed());
            }
        }

        private bool IsTutorialAllowed()
        {
            // A value stored under this key must be a boxed bool, because the cast throws
            // otherwise. When the key is absent, the tutorial is not allowed.
            if (_flowActionDescription.Params.TryGetValue("levelMap.map.allowTutorial", out object value))
            {
                return (bool)value;
            }

            return false;
        }

        private void SaveResultToFlowContext(LevelUpResult result)
        {
            _flowContext.Data["levelMap.map.rewardResult"] = result;
        }

        private LevelUpGift GetGiftFromActionParams()
        {
            // The gift stays null when the parameter is absent, so the reward operation then
            // receives null.
            LevelUpGift gift = null;
            if (_flowActionDescription.Params.ContainsKey("levelMap.map.gift"))
            {
                gift = (LevelUpGift)_flowActionDescription.Params["levelMap.map.gift"];
            }

            return gift;
        }

        private bool ShouldReward()
        {
            // A null parameter set or a missing key both mean no reward, so the default is to open
            // the map.
            return _flowActionDescription.Params != null &&
                _flowActionDescription.Params.ContainsKey("levelMap.map.forReward") &&
                (bool)_flowActionDescription.Params["levelMap.map.forReward"];
        }

        private bool ForStartedChallenge()
        {
            return _flowActionDescription.Params != null && 
                _flowActionDescription.Params.ContainsKey("levelMap.map.forStartedChallenge") && 
                (bool)_flowActionDescription.Params["levelMap.map.forStartedChallenge"];
        }

        private bool ForElapsedChallenge()
        {
            return _flowActionDescription.Params != null && 
                _flowActionDescription.Params.ContainsKey("levelMap.map.forElapsedChallenge") && 
                (bool)_flowActionDescription.Params["levelMap.map.forElapsedChallenge"];
        }
    }
}

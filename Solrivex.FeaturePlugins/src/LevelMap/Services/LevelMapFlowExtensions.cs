/*
 * Starts level-map flows through IFlowCoordinator, each built from an action id and an optional
 * parameter dictionary keyed under "levelMap.map.*". ShowLevelMapFromIndicator runs the flow named
 * "levelMap.map"; every other method runs "levelMap.reward", differing only in the action id and
 * the flag or payload passed. Only ExecuteLevelMapReward reads anything back from the finished
 * flow context.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.LevelMap.Services
{
	public static class LevelMapFlowExtensions
	{
		/// <summary>
		/// allowTutorial is passed only here, when the map is opened from the indicator.
		/// </summary>
		public static async Task ShowLevelMapFromIndicator(this IFlowCoordinator flowCoordinator)
		{
			var action = new FlowActionDescription("levelMap.map")
				.WithParams(new Dictionary<string, object> {{"levelMap.map.allowTutorial", true}});
			var flow = new FlowDescription("levelMap.map", action);
			await flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
		}

		public static async Task<LevelUpResult> ExecuteLevelMapReward(this IFlowCoordinator flowCoordinator, LevelUpGift gift)
		{
			var action = new FlowActionDescription("levelMap.map").WithParams(new Dictionary<string, object> {{"levelMap.map.forReward", true}, {"levelMap.map.gift", gift}});
			var flow = new FlowDescription("levelMap.reward", action);
			var context = await flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
			// The result is whatever the flow stored under rewardResult; when that key is absent a
			// new default LevelUpResult is returned instead of null, so callers get an object
			// either way.
			return context.Data.ContainsKey("levelMap.map.rewardResult") ? (LevelUpResult)context.Data["levelMap.map.rewardResult"] : new LevelUpResult();
		}

		public static async Task ExecuteLevelMapChallengeReward(this IFlowCoordinator flowCoordinator)
		{
			// No parameters: the rewardChallenge action gets only its id.
			var action = new FlowActionDescription("levelMap.rewardChallenge");
			var flow = new FlowDescription("levelMap.reward", action);
			await flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
		}

		public static async Task ExecuteLevelMapStartedChallenge(this IFlowCoordinator flowCoordinator)
		{
			var action = new FlowActionDescription("levelMap.map")
				.WithParams(new Dictionary<string, object> {{"levelMap.map.forStartedChallenge", true}});
			var flow = new FlowDescription("levelMap.reward", action);
			await flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
		}

		public static async Task ExecuteLevelMapElapsedChallenge(this IFlowCoordinator flowCoordinator)
		{
			var action = new FlowActionDescription("levelMap.map")
				.WithParams(new Dictionary<string, object> {{"levelMap.map.forElapsedChallenge", true}});
			var flow = new FlowDescription("levelMap.reward", action);
			await flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
		}

		/// <summary>
		/// The notification task is handed to the featureRefresh action as a parameter and is not
		/// awaited here; only completion of the flow is awaited.
		/// </summary>
		public static async Task ExecuteLevelMapFeatureRefresh(this IFlowCoordinator flowCoordinator, Task notificationTask)
		{
			var @params = new Dictionary<string, object> {{"levelMap.map.notificationTask", notificationTask}};
			var action = new FlowActionDescription("levelMap.featureRefresh").WithParams(@params);
			var flow = new FlowDescription("levelMap.reward", action);
			await flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
		}

		/// <summary>
		/// Same featureRefresh action as above, but the payload is the list of gifts to refresh
		/// rather than a notification task.
		/// </summary>
		public static async Task ExecuteLevelMapFeatureRefreshForGifts(this IFlowCoordinator flowCoordinator, List<Network.Api.Common.Dto.LevelMapGiftDTO> giftsToRefresh)
		{
			var @params = new Dictionary<string, object> {{"levelMap.map.giftsToRefresh", giftsToRefresh}};
			var action = new FlowActionDescription("levelMap.featureRefresh").WithParams(@params);
			var flow = new FlowDescription("levelMap.reward", action);
			await flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
		}
	}
}

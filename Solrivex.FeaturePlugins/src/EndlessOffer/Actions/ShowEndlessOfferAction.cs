/*
 * Flow step marked with FlowAction "endless_offer" that decides whether to open the endless offer
 * popup. Execute returns quietly unless the manager has a state, the feature is enabled, the
 * custom scene exists and time remains. It then maps the step's SubType to a trigger and finds
 * that trigger's server parameters. If it finds them, it increments the trigger's counter and
 * passes the per-session count, with the list, min and each parameters, to
 * TriggerHelper.CheckCondition. It starts EndlessOfferPopupOperation only when that check passes.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Triggers.Services;
using Solrivex.FeaturePlugins.EndlessOffer.Services;
using Solrivex.FeaturePlugins.EndlessOffer.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.PersonalOffers.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.EndlessOffer.Actions
{
	[FlowAction("endless_offer")]
	public class ShowEndlessOfferAction : IFlowAction
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ShowEndlessOfferAction>();
		/// <summary>
		/// These keys are looked up in the ActionParams of the matching trigger parameter, not in
		/// the step description.
		/// </summary>
		public const string Each = "each";
		public const string List = "list";
		public const string Min = "min";
		private readonly FlowActionDescription _flowActionDescription;
		private readonly IEndlessOfferManager _featureManager;
		private readonly IEndlessOfferResourceLoader _endlessOfferResourceLoader;
		private readonly EndlessOfferTriggerCounter _endlessOfferTriggerCounter;

		public ShowEndlessOfferAction(FlowActionDescription flowActionDescription,
			IEndlessOfferManager featureManager,
			IEndlessOfferResourceLoader endlessOfferResourceLoader,
			EndlessOfferTriggerCounter endlessOfferTriggerCounter)
		{
			_flowActionDescription = flowActionDescription;
			_featureManager = featureManager;
			_endlessOfferResourceLoader = endlessOfferResourceLoader;
			_endlessOfferTriggerCounter = endlessOfferTriggerCounter;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			var state = _featureManager.State;
			if (state == null)
			{
				return;
			}			
			// A TimeToEnd of exactly zero already counts as ended, so an offer expiring right now
			// is not shown.
			if (!_featureManager.Enabled || !_endlessOfferResourceLoader.CustomSceneExists() || _featureManager.TimeToEnd <= System.TimeSpan.Zero)
			{
				return;
			}
			// The step names its trigger in its SubType, in the server's spelling.
			var trigger = Offer.ToTriggerEnum(_flowActionDescription.SubType);
			var serverTrigger = Offer.ToServerTrigger(trigger);
			// The enum is mapped back to the server spelling because TriggerParams carry
			// ActionType in that form. A trigger the server sent no parameters for stops here,
			// before any counting.
			var triggerParam = state.TriggerParams.FirstOrDefault(p => p.ActionType == serverTrigger);
			if (triggerParam == null)
			{
				return;
			}
			// The count rises before the condition is checked. Every trigger that has server
			// parameters is therefore counted, even when the popup is then not shown, and the
			// check sees a count that includes this call.
			var counters = _endlessOfferTriggerCounter.Increment(trigger);
			var list = triggerParam.ActionParams.FirstOrDefault(p => p.Key == List)?.Value ?? string.Empty;
			var minStr = triggerParam.ActionParams.FirstOrDefault(p => p.Key == Min)?.Value ?? string.Empty;
			var eachStr = triggerParam.ActionParams.FirstOrDefault(p => p.Key == Each)?.Value ?? string.Empty;
			// An absent or non-numeric value leaves TryParse's out value at 0. For example, a
			// missing "min" key gives min = 0, and "abc" for "each" gives each = 0.
			int.TryParse(minStr, out var min);
			int.TryParse(eachStr, out var each);
			if (!TriggerHelper.CheckCondition(counters.PerSession, list, min, each))
			{
				return;
			}
			await environment.Context.StartOperation<EndlessOfferPopupOperation>().ConfigureAwait(false);
		}
	}
}

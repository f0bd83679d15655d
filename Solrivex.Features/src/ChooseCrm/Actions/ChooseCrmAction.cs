/*
 * Shows the Choose CRM popup from a flow and picks the next flow action based on the player's
 * choice. Execute first checks the shared IChooseCrmService state, then gets the popup view from
 * ChooseCrmResourceLoader. It runs ChooseCrmPopupOperation and waits for it to finish. On a
 * non-null choice it starts a marketing data refresh and looks up the feature whose ServerName
 * matches the choice. The flow engine reads the stored _nextActionDescription through
 * GetNextActionDescription after Execute.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.ChooseCrm.Services;
using Solrivex.Features.ChooseCrm.UI;
using Solrivex.Features.Common.Services;
using System.Linq;
using Solrivex.Features.FeatureSystem;
using MetroLog;

namespace Solrivex.Features.ChooseCrm.Actions {
	[FlowAction("chooseCrm.choose")]
	public class ChooseCrmAction : IFlowAction, INextActionDescriptionProvider {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ChooseCrmAction));

		private readonly IChooseCrmService _chooseCrmService;
		private readonly ChooseCrmResourceLoader _chooseCrmResourceLoader;
		private readonly IFeatureFactory _featureFactory;
		private readonly IDataRefresher _dataRefresher;
		/// <summary>
		/// Stays null unless a choice maps to a feature with a ForceInitActionName, so by default
		/// no next action is supplied.
		/// </summary>
		private FlowActionDescription _nextActionDescription;

		public ChooseCrmAction(
			IChooseCrmService chooseCrmService,
			ChooseCrmResourceLoader chooseCrmResourceLoader,
			IFeatureFactory featureFactory, 
			IDataRefresher dataRefresher) {
			_chooseCrmService = chooseCrmService;
			_chooseCrmResourceLoader = chooseCrmResourceLoader;
			_featureFactory = featureFactory;
			_dataRefresher = dataRefresher;
		}

		public async Task Execute(IExecutionEnvironment environment) {
			var state = _chooseCrmService.State;
			// The popup is shown only when the feature is enabled, there are at least two choices,
			// no decision exists yet and time remains. With one choice or an expired offer it
			// returns silently.
			if (!_chooseCrmService.Enabled || state?.Choices == null || state.Choices.Count < 2 || state.Decision != null || _chooseCrmService.TimeToEnd.TotalMilliseconds <= 0) {
				return;
			}
			ChooseCrmPopupView view = await _chooseCrmResourceLoader.DownloadAndCreatePopupView(state).ConfigureAwait(false);
			// A null view means the scene could not be downloaded or created, so nothing is shown.
			if (view == null) {
				return;
			}

			// ChooseCrmPopupController matches buttons to Choices by index, so the counts must
			// agree. For example, three choices on a two-button scene would index past the button
			// list.
			if (view.CrmButtons.Count != state.Choices.Count) {
				Log.Error("Wrong button count on custom scene for Choose CRM");
				return;
			}

			var operation = await environment.Context.StartOperation<ChooseCrmPopupOperation>(view);
			// A null result means the controller closed the popup after a failed or stale
			// decision, so no refresh or redirect happens.
			if (operation.IsCompleted && operation.ResultTask.Result != null) {
				StartRefreshMarketing(environment.Context);

				string choice = operation.ResultTask.Result;
				var featureOfChoice = _featureFactory.GetFeatures().FirstOrDefault(feature => feature.ServerName == choice);
				if (featureOfChoice != null) {
					if (featureOfChoice.ForceInitActionName != null) {
						_nextActionDescription = new FlowActionDescription(featureOfChoice.ForceInitActionName);
					}
				}
			}
		}

		private void StartRefreshMarketing(IOperationContext context) {
			// The returned task is not awaited, so the refresh runs alongside the rest of Execute.
			_dataRefresher.RefreshByTargets(context,
					new[] {
						"inapp",
						"po",
						"campaign"
					})
				.ConfigureAwait(false);
		}

		public FlowActionDescription GetNextActionDescription() {
			return _nextActionDescription;
		}
	}
}

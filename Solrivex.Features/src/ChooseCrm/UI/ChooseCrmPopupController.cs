/*
 * Connects the popup's CRM buttons to the decision call and closes the popup with the result.
 * OnInitialize logs a display event and ties each button to the choice at the same index. A click
 * sends the choice to the server under a spinner. It then completes the operation with the choice
 * on success, or with null on a stale state, server error or parse error.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.ChooseCrm.Services;
using Solrivex.Features.ChooseCrm.ClientEvents;
using Solrivex.Network;
using Solrivex.Network.Api;
using MetroLog;

namespace Solrivex.Features.ChooseCrm.UI {
	public class ChooseCrmPopupController : OperationControllerBase<ChooseCrmPopupOperation, ChooseCrmPopupView> {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ChooseCrmPopupController));
		private readonly IChooseCrmService _chooseCrmService;
		private readonly IChooseCrmClientEvents _chooseCrmClientEvents;

		public ChooseCrmPopupController(ChooseCrmPopupView view, ChooseCrmPopupOperation operation,
			IChooseCrmService chooseCrmService, IChooseCrmClientEvents chooseCrmClientEvents) : base(view, operation) {
			_chooseCrmService = chooseCrmService;
			_chooseCrmClientEvents = chooseCrmClientEvents;
		}

		protected override void OnInitialize() {
			base.OnInitialize();
			_chooseCrmClientEvents.Popup(ChooseCrmPopupEventValue.Displayed);

			// This reads State when the popup opens, and ChooseCrmAction has already checked that
			// the button count equals the choice count.
			for (var i = 0; i < _chooseCrmService.State.Choices.Count; i++) {
				// The loop variable is copied so that each handler keeps its own index and not the
				// final value of i.
				var index = i;
				string crmName = _chooseCrmService.State.Choices[index];
				SetupEventHandler(act => View.CrmButtons[index].Clicked += act, act => View.CrmButtons[index].Clicked -= act,
					() => ChoiceClicked(crmName));
			}
		}

		private async Task ChoiceClicked(string stateChoice) {
			// The spinner stays visible until the decision request finishes or fails.
			using (Operation.Context.ViewContext.SpinningSection()) {
				try {
					await _chooseCrmService.Decide(stateChoice).ConfigureAwait(false);
					_chooseCrmClientEvents.Popup(ChooseCrmPopupEventValue.Chosen, stateChoice);
					// Only after the server accepts the choice does the operation complete with
					// the choice name, which ChooseCrmAction matches against feature ServerNames.
					Operation.Complete(stateChoice);
				} catch (NoActiveStateException) {
					Log.Error("No More active state for choosing crm " + stateChoice);
					Operation.Complete(null);
				} catch (NoInternetException) {
					// This branch does not complete the operation, so the popup and its button
					// handlers stay active.
					Log.Error("NoInternet on choosing crm " + stateChoice);
				} catch (ServerException e) {
					Log.Error("Error choosing crm " + stateChoice, e);
					Operation.Complete(null);
				} catch (ParseException e) {
					Log.Error("Error choosing crm " + stateChoice, e);
					Operation.Complete(null);
				}
			}
		}
	}
}

/*
 * An inbox item controller that, when the item's button is clicked, starts a child operation of a
 * configured type under the inbox popup's operation. It can then complete the popup with that
 * child's redirect result.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Intercom;
using Solrivex.Common.Operations;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;

namespace Solrivex.Features.InboxReward
{
	public class InboxRewardController : BaseInBoxItemViewController<IInboxRewardView>
	{
		readonly InboxPopupController _parentController;
		readonly Type _operationType;
		readonly IIntercom _intercom;
		public InboxRewardController(InboxPopupController parentController,
									 IInboxRewardView view,
									 Type operationType,
									 IIntercom intercom) : base(view)
		{
			_operationType = operationType;
			_parentController = parentController;
			_intercom = intercom;
		}
		protected override void OnStart()
		{
			base.OnStart();
			SetupEventHandler(
				act => View.ButtonClicked += act,
				act => View.ButtonClicked -= act,
				ButtonClicked
			);
		}
		async Task ButtonClicked()
		{
			// _intercom is hidden while the child operation runs, and the finally block shows it
			// minimized in the lobby, even if starting the operation throws.
			_intercom?.Hide();
			try
			{
				var operation = await _parentController.Operation.Context.StartChildOperationByType
					(_operationType).ConfigureAwait(false);
				if (operation is IOperation<Solrivex.Common.Flows.FlowActionDescription>)
				{
					IOperation<Solrivex.Common.Flows.FlowActionDescription> operationWithRedirect = operation as IOperation<Solrivex.Common.Flows.FlowActionDescription>;
					// Result is read only once the operation has completed, so the read does not
					// block; a null result leaves the popup open.
					if (operationWithRedirect.IsCompleted && operationWithRedirect.ResultTask.Result != null)
					{
						_parentController.Operation.Complete(operationWithRedirect.ResultTask.Result);
					}
				}
			}
			finally
			{
				_intercom?.ShowMinimized(IntercomPlace.Lobby);
			}
		}
	}
}

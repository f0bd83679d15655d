/*
 * Two flow actions that open piggy bank popups. The check action starts the click operation only
 * if four checks pass: the comma-separated "piggyBank.popupTriggers" client property is non-empty,
 * the trigger checker allows a popup for the action's subtype, that subtype appears in the list,
 * and the manager reports the feature enabled. If any check fails, it returns without doing
 * anything. The no-tutorial action starts its operation with no checks.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.UI;

namespace Solrivex.Features.PiggyBank.Actions
{
	[FlowAction("check_show_piggy_bank")]
	public class CheckShowPiggyBankAction : IFlowAction
	{
		private readonly FlowActionDescription _actionDescription;
		private readonly IPiggyBankManager _piggyBankManager;
		private readonly IClientProperties _clientProperties;
		private readonly IPiggyBankTriggerChecker _piggyBankTriggerChecker;

		public CheckShowPiggyBankAction(FlowActionDescription actionDescription, IPiggyBankManager piggyBankManager, IClientProperties clientProperties, IPiggyBankTriggerChecker piggyBankTriggerChecker)
		{
			_actionDescription = actionDescription;
			_piggyBankManager = piggyBankManager;
			_clientProperties = clientProperties;
			_piggyBankTriggerChecker = piggyBankTriggerChecker;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			var triggersList = _clientProperties.Get<string>("piggyBank.popupTriggers", string.Empty);
			// A missing or empty trigger list means no subtype can match, so the action returns
			// before it consults the trigger checker.
			if (string.IsNullOrEmpty(triggersList)) return;
			var type = _actionDescription.SubType;
			if (!_piggyBankTriggerChecker.CanShowPiggyBankPopup(type)) return;
			// Each entry is trimmed before an exact, case-sensitive comparison, so the list "a, b"
			// matches subtype "b" but not "B".
			var hasTrigger = triggersList.Split(',').Select(p => p.Trim()).Contains(type);
			if (!hasTrigger) return;
			if (_piggyBankManager.Enabled)
			{
				await environment.Context.StartOperation<PiggyBankClickOperation>();
			}
		}
	}
	
	[FlowAction("piggyBank.showPopupNoTutorial")]
	public class ShowPiggyBankNoTutorialAction : IFlowAction
	{
		public ShowPiggyBankNoTutorialAction()
		{
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			await environment.Context.StartOperation<PiggyBankNoTutorialOperation>();
		}
	}
}

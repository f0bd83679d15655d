/*
 * Flow action that runs the piggy bank click operation and stores whether the purchase button was
 * pressed in the shared flow data. It uses the same "buttonPressed" key as the break action, so
 * later flow steps can branch on it whichever action ran.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.UI;

namespace Solrivex.Features.PiggyBank.Actions
{
	[FlowAction("show_piggy_bank")]
	public class ShowPiggyBankAction : IFlowAction
	{
		private readonly FlowContext _flowContext;
		private IPiggyBankManager _piggyBankManager;

		public ShowPiggyBankAction(FlowContext flowContext, IPiggyBankManager piggyBankManager)
		{
			_flowContext = flowContext;
			_piggyBankManager = piggyBankManager;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			var res = await environment.Context.StartOperation<PiggyBankClickOperation>().ConfigureAwait(false);
			// Result is read only once IsCompleted is true, so an incomplete operation yields
			// false.
			var purchasePressed = res.IsCompleted && res.ResultTask.Result;
			SaveResultToFlowContext(purchasePressed);
		}

		private void SaveResultToFlowContext(bool buttonPressed)
		{
			_flowContext.Data["buttonPressed"] = buttonPressed;
		}
	}
}

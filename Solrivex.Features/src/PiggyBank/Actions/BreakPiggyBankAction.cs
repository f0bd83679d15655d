/*
 * Flow action that runs the immediate piggy bank purchase operation while client events are tagged
 * with the out-of-coins initiator. It then writes whether the purchase button was pressed into the
 * shared flow data under "buttonPressed" so that later flow steps can read it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.HourlyBonus.UI;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.PiggyBank.Actions
{
	[FlowAction("break_piggy_bank")]
	public class BreakPiggyBankAction : IFlowAction
	{
		private readonly FlowContext _flowContext;
		private readonly IPiggyBankClientEvents _piggyBankClientEvents;

		public BreakPiggyBankAction(FlowContext flowContext, IPiggyBankClientEvents piggyBankClientEvents)
		{
			_flowContext = flowContext;
			_piggyBankClientEvents = piggyBankClientEvents;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			// The initiator scope is disposed only after the operation has been awaited and its
			// result saved, so the tag covers the whole operation.
			using (_piggyBankClientEvents
				.WithEventInitiator(PiggyBankEventInitiator.OutOfCoins))
			{
				var res = await environment.Context.StartOperation<PiggyBankPurchaseImmediatelyOperation>().ConfigureAwait(false);
				// Because of the short-circuit, Result is read only when IsCompleted is true, so
				// an incomplete operation counts as not pressed.
				var purchasePressed = res.IsCompleted && res.ResultTask.Result;
				SaveResultToFlowContext(purchasePressed);
			}
		}

		private void SaveResultToFlowContext(bool buttonPressed)
		{
			_flowContext.Data["buttonPressed"] = buttonPressed;
		}
	}
}

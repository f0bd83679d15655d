/*
 * Payment success handler for piggy bank break purchases. It claims only transactions whose item
 * type is "piggy_bank_break", then reloads piggy bank data and runs the purchase-successful
 * operation. When no context is given it uses the root context, and the reload finishes before the
 * success operation starts.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.PiggyBank.Initialization;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PiggyBank.Services
{
	public class PiggyBankSuccessHandler : IPaymentSuccessHandler
	{
		private readonly IContextHolder _contextHolder;

		public PiggyBankSuccessHandler(IContextHolder contextHolder)
		{
			_contextHolder = contextHolder;
		}

		public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
		{
			// A null purchase or transaction gives false rather than throwing.
			return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "piggy_bank_break";
		}

		public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
		{
			if (context == null)
			{
				context = _contextHolder.RootContext;
			}
			await context.StartOperation<InitPiggyBankOperation>().ConfigureAwait(false);
			await ExecutionHelpers.TryStartInContext<PurchaseSuccessfulOperation>(_contextHolder.RootContext, context, finishedPurchase).ConfigureAwait(false);
		}
	}
}

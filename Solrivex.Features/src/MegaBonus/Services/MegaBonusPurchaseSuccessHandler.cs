/*
 * Takes over successful purchases of daily bonus boosters, free spins and extra win indicators.
 * HandleTransaction first refreshes the extra items in the root context and waits for that to
 * finish, and only then, when the purchase carries extra items, tries to show the purchase success
 * operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.MegaBonus.Services
{
	public class MegaBonusPurchaseSuccessHandler : IPaymentSuccessHandler
	{
		private readonly IContextHolder _contextHolder;

		public MegaBonusPurchaseSuccessHandler(IContextHolder contextHolder)
		{
			_contextHolder = contextHolder;
		}

		public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
		{
			// Any one of the three matches is enough, but a purchase with an alternative option is
			// never claimed, so it is left to other handlers.
			if ((finishedPurchase.PurchaseTransaction.Source == "daily_b_booster" || finishedPurchase.PurchaseTransaction.PurchaseItemType == "free_spins" || finishedPurchase.PurchaseTransaction.PurchaseItemType == "extra_win_indicator") && finishedPurchase.AlternativeOption == null)
			{
				return true;
			}
			return false;
		}

		public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
		{
			await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(continueOnCapturedContext: false);
			// Only a null list skips the success operation; an empty list still starts it.
			if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems != null)
			{
				await ExecutionHelpers.TryStartInContext<PurchaseSuccessfulOperation>(_contextHolder.RootContext, context, finishedPurchase).ConfigureAwait(continueOnCapturedContext: false);
			}
		}
	}
}

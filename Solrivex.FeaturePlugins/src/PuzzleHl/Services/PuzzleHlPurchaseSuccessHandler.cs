/*
 * Handles finished purchases of puzzle chips. It refreshes extra items on the root context and
 * then reloads the puzzle state, so the bought chips appear in the service.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.FeaturePlugins.PuzzleHl.Services
{
  class PuzzleHlPurchaseSuccessHandler : IPaymentSuccessHandler
  {
    readonly IPuzzleHlService _puzzleHlService;
    private readonly IContextHolder _contextHolder;

    public PuzzleHlPurchaseSuccessHandler(IPuzzleHlService puzzleHlService, IContextHolder contextHolder)
    {
      _puzzleHlService = puzzleHlService;
      _contextHolder = contextHolder;
    }

    public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
    {
      // With a missing purchase or transaction, null is compared to the string and the result is
      // false.
      return finishedPurchase?.PurchaseTransaction?.PurchaseItemType == "puzzle_chips";
    }

    public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
    {
      // Started on the root context instead of the passed context, and the puzzle refresh waits
      // for it to finish.
      await _contextHolder.RootContext.StartChildOperation<RefreshExtraItemsOperation>(finishedPurchase).ConfigureAwait(false);
      await _puzzleHlService.Refresh().ConfigureAwait(false);
    }
  }
}

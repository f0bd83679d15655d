/*
 * Shows payment popups for a slot game, either under an operation context set by UseContext or,
 * when none is set, as a child of the game's root context. Both public paths return true once the
 * popup operation completes.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.PaymentSituations.UI;
using Pulse.Scene;

namespace SlotTestEngine
{
	public class TestPaymentSituationsFacade : Solrivex.Common.IPaymentSituationsFacade
	{

		public SlotGame _game;

		IOperationContext _context;

		public TestPaymentSituationsFacade(SlotGame game)
		{
			_game = game;
		}

		async Task<bool> ShowPopup<T>() where T : Node, IOkCloseView
		{
			// Reads the field once so the null check and the call use the same context even if it
			// is cleared in between.
			var context = _context;
			if (context == null)
				await _game.RootContext.StartChildOperation<PaymentPopupOperation<T>>().ConfigureAwait(false);
			else
				await context.StartOperation<PaymentPopupOperation<T>>().ConfigureAwait(false);

			return true;
		}

		public IDisposable UseContext(IOperationContext context)
		{
			_context = context;
			// Disposing sets the context back to null, even if a later UseContext call replaced
			// it, so contexts do not nest.
			return new DisposeAction(() =>
			{
				_context = null;
			});
		}

		public IDisposable UseContextForSuccess(IOperationContext context, Func<Task, Task> beforeSuccessPopup)
		{
			// Ignores both arguments; success popups still use whatever UseContext set.
			return new FakeContext();
		}
		public async Task<bool> CanNotMakePayments()
		{
			return await ShowPopup<EnablePurchaseView>().ConfigureAwait(false);
		}
		public virtual async Task<bool> PaymentCompleted(string msg)
		{
			var context = _context;
			if (context == null)
				await _game.RootContext.StartChildOperation<PurchaseSuccessfulOperation>(msg).ConfigureAwait(false);
			else
				await context.StartOperation<PurchaseSuccessfulOperation>(msg).ConfigureAwait(false);
			return true;
		}
	}
}

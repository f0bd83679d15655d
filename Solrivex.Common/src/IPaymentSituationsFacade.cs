/*
 * Configures and shows the popups that appear around a purchase. The Use, With, Dont and Override
 * methods each return an IDisposable handle for the caller to dispose. Each Task<bool> method
 * shows one situation popup and returns its boolean result.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Common
{
	using System;

	public interface IPaymentSituationsFacade
	{
		IDisposable UseContext(IOperationContext context);
		IDisposable UseContextForSuccess(IOperationContext context, Func<FinishedPurchaseDTO, Task, Task> beforeSuccessPopup = null, Action beforeFinalPopup = null);
		IDisposable DontShowSuccessPopup();
		IDisposable OverrideFinishServerTransactionError(Func<Task> finishTransactionErrorFunc);
		IDisposable WithSuccessHandler(Func<FinishedPurchaseDTO, IOperationContext, Task> successHandler);
		/// <summary>
		/// Overload that names the success handler by its Type instead of a delegate.
		/// </summary>
		IDisposable WithSuccessHandler(Type handlerType);

		// Popups that appears during a purchase in purchase operation flow. Calls only the base popup.
		Task<bool> LoginToStoreNeeded();
		Task<bool> CanNotMakePayments();
		Task<bool> AbsentPaymentAccount();
		Task<bool> GetProductError();
		Task<bool> StartServerTransactionError();
		Task<bool> StartPaymentTransactionError();
		Task<bool> FinishServerTransactionError();
		Task<bool> PendingTransactionPopup();

		/// <summary>
		/// Popups for a completed or cancelled purchase, outside the error group above.
		/// </summary>
		Task<bool> PaymentCompleted(FinishedPurchaseDTO finishedPurchase);
		Task<bool> UserCancelled();
		IDisposable WithSuccessListener(Action<FinishedPurchaseDTO> successListener);
	}
}

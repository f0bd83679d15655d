using System;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Common
{
	/// <summary>
	/// Events follow the purchase stages in order: product, server transaction, native transaction,
	/// finish. Each one reports its status with its stage data.
	/// </summary>
	public interface ITransactionLifecycle
	{
		// error full description : AbsentPaymentAccount
		event Action OnAbsentPaymentAccount;
		// error full description : NotAuthenticatedToStore
		event Action OnLoginToStoreNeeded;
		event Action OnStartPurchase;
		// error full description : GetProduct
		event Action<TransactionStatus, IProduct> OnProductReceived;
		// error full description : StartServerTransaction
		event Action<TransactionStatus, IProduct, PurchaseTransactionDTO> OnServerTransactionReceived;
		// error full description : StartPaymentTransaction
		event Action<TransactionStatus, IProduct, PurchaseTransactionDTO> OnNativeTransactionReceived;
		// error full description : FinishServerTransaction
		event Action<TransactionStatus, IProduct, IPaymentTransaction, FinishedPurchaseDTO> OnFinishPurchase;
		// error full description : RecoveryTransaction
		event Action<TransactionStatus, PurchaseTransactionDTO> OnRecoveryFinished;
		/// <summary>
		/// Raised for exceptions that occur during the flow.
		/// </summary>
		event Action<Exception> OnException;
	}
}

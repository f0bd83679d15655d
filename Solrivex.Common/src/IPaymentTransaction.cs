namespace Solrivex.Common
{
	/// <summary>
	/// IsPending marks transactions that skip server verification.
	/// </summary>
	public interface IPaymentTransaction
	{
		string TransactionId { get; }
		string ValidationInfo { get; }
		string Signature { get; }

		/// <summary>
		/// Completes the transaction with the store.
		/// </summary>
		void Finish();

		/// <summary>
		/// Pending transactions do not need verification by server.
		/// </summary>
		/// <value><c>true</c> if is pending, otherwise, <c>false</c>.</value>
		bool IsPending { get; }
	}
}

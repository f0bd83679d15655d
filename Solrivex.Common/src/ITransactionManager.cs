/*
 * Store transaction layer: initialize and deinitialize, start a transaction for a product, process
 * unfinished ones, report payment capabilities, and accept the native events handler.
 */
using System.Threading.Tasks;

namespace Solrivex.Common
{
	public interface ITransactionManager
	{
		void SetupEventsHandler(INativeTransactionEventsHandler nativeTransactionEventsHandler);
		Task<IPaymentTransaction> StartTransaction(IProduct product, bool isSubscription);

		Task ProcessUnfinishedTransactions();

		Task Initialize();
		Task Deinitialize();

		bool CanMakePayments { get; }
		bool SupportSubscriptions { get; }
		bool HasPaymentAccount { get; }
	}
}

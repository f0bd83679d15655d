/*
 * Receives native transaction details, and asynchronously handles recovered transactions.
 */
using System.Threading.Tasks;

namespace Solrivex.Common
{
	public interface INativeTransactionEventsHandler
	{
		void OnTransactionDetailsReceived(NativeTransactionDescription transactionDescription);
		Task OnTransactionRecovered(IPaymentTransaction transaction);
	}
}

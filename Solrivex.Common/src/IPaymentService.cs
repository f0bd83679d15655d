/*
 * Purchase entry point that also exposes transaction lifecycle events; Purchase takes its source
 * as a PaymentSource or a plain string and returns a PaymentStatus.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common
{
	public interface IPaymentService : ITransactionLifecycle
	{
		Task Inititalize();
		Task ProcessUnfinishedTransactions(IOperationContext context);
		Task<PaymentStatus> Purchase(PaymentOptionBase paymentOption, PaymentSource source, long featureId, bool isSubscription = false);
		Task<PaymentStatus> Purchase(PaymentOptionBase paymentOption, string source, long featureId, bool isSubscription = false);
	}
}

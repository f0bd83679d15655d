/*
 * Payment contract: initialize, process unfinished transactions with or without an operation
 * context, and buy a product by id from a source, which returns a PaymentStatus.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Common.Payments {
    public interface ITestPaymentService {
        Task Inititalize();
        Task ProcessUnfinishedTransactions(IOperationContext context);
        Task ProcessUnfinishedTransactions();
        Task<PaymentStatus> Purchase(PaymentSource source, string productId);
    }
}

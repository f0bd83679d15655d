/*
 * A no-op ITransactionManager. StartTransaction completes with a null transaction, so callers must
 * handle null rather than a transaction object. The lifecycle methods finish at once with
 * VoidType.Value.
 */
using System.Threading.Tasks;
using Solrivex.Common.Util;

namespace Solrivex.Common
{
    public class TransactionManagerStub : ITransactionManager
    {
        public void SetupEventsHandler(INativeTransactionEventsHandler nativeTransactionEventsHandler)
        {
        }

        public Task<IPaymentTransaction> StartTransaction(IProduct product, bool isSubscription)
        {
            return Task.FromResult((IPaymentTransaction) null);
        }

        public Task Initialize()
        {
            return Task.FromResult(VoidType.Value);
        }

        public Task ProcessUnfinishedTransactions()
        {
            return Task.FromResult(VoidType.Value);
        }

        public Task Deinitialize()
        {
            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// Payments and subscriptions are reported as unsupported, yet HasPaymentAccount returns
        /// true.
        /// </summary>
        public bool CanMakePayments
        {
            get { return false; }
        }

        public bool SupportSubscriptions
        {
            get { return false; }
        }

        public bool HasPaymentAccount
        {
            get { return true; }
        }
    }
}

/*
 * Asynchronous callback for a payment transaction that has been recovered.
 */
using System.Threading.Tasks;

namespace Solrivex.Common {
    public interface IRecoveryListener {
        Task OnTransactionRecovered(IPaymentTransaction transaction);
    }
}

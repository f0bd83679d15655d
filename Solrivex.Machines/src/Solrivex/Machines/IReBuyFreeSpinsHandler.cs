/*
 * Asynchronous contract for re-buying free spins from a spin response. One call tries the re-buy,
 * and the other starts a payment for a given count and price; both take a ServiceContainer.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Services;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines
{
    public interface IReBuyFreeSpinsHandler
    {
        Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins(ISpinResponse response, ServiceContainer container);
        Task<PaymentStatus> StartPaymentOperation(int freeSpinsCount, double price, ServiceContainer container, ISpinResponse response);
    }
}

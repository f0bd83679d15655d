/*
 * Starts an asynchronous buy-feature payment for a chosen payment option, using the service
 * container, and completes with the payment status.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Network.Api.Common.Dto;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature
{
    public interface IBuyFeatureHandler
    {
        Task<PaymentStatus> StartBuyFeaturePaymentOperation(ServiceContainer container, PaymentOptionDTO paymentOption);
    }
}

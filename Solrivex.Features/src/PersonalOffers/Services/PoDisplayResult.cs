/*
 * Holds the outcome of displaying a personal offer: the offer, the payment option, the finished
 * purchase, and a task passed in by the caller.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PersonalOffers.Services
{
    public class PoDisplayResult
    {
        /// <summary>
        /// FinishedPurchase is the only settable property, so it can be filled in after the result
        /// is built.
        /// </summary>
        public FinishedPurchaseDTO FinishedPurchase { get; set; }

        public PaymentOptionDTO PaymentOption { get; }

        public Task SuccessTask { get; }

        //record of purchased personal offer
        public Offer PersonalOffer { get; }

        public PoDisplayResult(Offer personalOffer, PaymentOptionDTO paymentOption, FinishedPurchaseDTO finishedPurchase, Task successTask)
        {
            PaymentOption = paymentOption;
            SuccessTask = successTask;
            FinishedPurchase = finishedPurchase;
            PersonalOffer = personalOffer;
        }
    }
}

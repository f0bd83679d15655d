/*
 * Describes the outcome of trying to activate an offer: an offer counts as displayed when
 * DisplayedOffer is set, and the result is empty when it was neither displayed nor queued.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PersonalOffers.Services
{
    public class PoTriggerResult
    {
        /// <summary>
        /// Each read creates a new instance, so changing one does not affect another.
        /// </summary>
        public static PoTriggerResult Empty => new PoTriggerResult();

        public Offer DisplayedOffer { get; set; }

        public bool WasDisplayed => DisplayedOffer != null;

        public PaymentOptionDTO PurchasedOption { get; set; }

        public FinishedPurchaseDTO FinishedPurchase { get; set; }

        public bool Queued { get; set; }

        public bool IsEmpty => !WasDisplayed && !Queued;
    }
}

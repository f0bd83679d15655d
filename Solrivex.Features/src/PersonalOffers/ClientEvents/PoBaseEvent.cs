/*
 * Holds the base analytics events for personal offers. POBaseEvent captures the initiator,
 * trigger, offer id and payment option type at construction, then copies them and the mutable
 * Additional text into the client event model under the "personal_offer" type.
 * POBaseEventWithParams also keeps the whole payment option, so it can build Additional from the
 * offer, the option and a time span. It also offers static helpers, reused by other event classes,
 * that classify offers and options and pick the option to report.
 */
using System;
using System.Globalization;
using System.Linq;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PersonalOffers.ClientEvents
{
    public class POBaseEvent : BaseClientEvent
    {
        private readonly POInitiator _initiator;
        private readonly string _trigger;
        private readonly int _poId;
        private readonly string _paymentOption;

        /// <summary>
        /// Free-form extra text set by subclasses' With methods. It stays null unless one of them
        /// runs and is copied to AdditionalParams as is.
        /// </summary>
        protected string Additional;

        public POBaseEvent(string eventName, POInitiator initiator, string trigger, PersonalOfferDTO offer,
            PaymentOptionDTO paymentOption) : base("personal_offer", eventName)
        {
            _initiator = initiator;
            _trigger = trigger;
            // Only the id and the option type are kept; the DTOs themselves are not held.
            _poId = offer.Id;
            _paymentOption = paymentOption.Type;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventInitiator = _initiator.GetDescription();
            model.EventInitiatorId = _trigger;
            model.FeatureId = _poId.ToString();
            model.Subfeature = _paymentOption;
            model.AdditionalParams = Additional;
        }
    }

    public class POBaseEventWithParams : POBaseEvent
    {
        private readonly PaymentOptionDTO _paymentOption;

        public POBaseEventWithParams(string eventName, POInitiator initiator, string trigger, PersonalOfferDTO offer,
            PaymentOptionDTO paymentOption) : base(eventName, initiator, trigger, offer, paymentOption)
        {
            _paymentOption = paymentOption;
        }

        public POBaseEventWithParams WithParams(PersonalOfferDTO offer, TimeSpan timer)
        {
            Additional = GenerateAdditionalParams(offer, _paymentOption, timer);
            return this;
        }

        public static string GenerateAdditionalParams(PersonalOfferDTO offer, PaymentOptionDTO paymentOption, TimeSpan timer)
        {
            var background = offer.ImageList.FirstOrDefault()?.BackgroundImage ?? string.Empty;
            var endTimer = paymentOption.EndValue.ToString(CultureInfo.InvariantCulture);
            var price = paymentOption.Price.ToString(CultureInfo.InvariantCulture);
            // The custom format shows only hours, minutes and seconds, so 1 day 2 h 3 min 4 s
            // renders as 02:03:04.
            var timeLeft = timer.ToString("hh\\:mm\\:ss");
            return $"{background}, {timeLeft}, {endTimer}, {price}, {GetOfferType(offer)}, {GetOptionType(paymentOption)}";
        }

        /// <summary>
        /// Options with no extra items report their own Type. Otherwise the label starts with
        /// "extra" and adds "_contest" then "_xp" for those booster kinds. Both kinds give
        /// "extra_contest_xp"; only other extras give just "extra".
        /// </summary>
        public static string GetOptionType(PaymentOptionDTO paymentOption)
        {
            if (paymentOption.ExtraPurchaseItems == null || paymentOption.ExtraPurchaseItems.Count == 0)
                return paymentOption.Type;
            var result = "extra";
            if (paymentOption.ExtraPurchaseItems.Any(item => item.Type == "contest_booster"))
                result += "_contest";
            if (paymentOption.ExtraPurchaseItems.Any(item => item.Type == "experience_booster"))
                result += "_xp";
            return result;
        }

        public static string GetOfferType(PersonalOfferDTO offer)
        {
            // Two or more payment options count as "multi"; one or zero count as "single".
            return offer.PaymentOptions.Count > 1 ? "multi" : "single";
        }

        public POBaseEventWithParams WithParams(PersonalOfferDTO offer)
        {
            // Uses the offer's full duration as the timer, not the remaining time.
            return WithParams(offer, TimeSpan.FromSeconds(offer.DurationInSeconds));
        }

        /// <summary>
        /// With several options, returns the first one marked Default; if none is marked, or there
        /// is only one option, falls back to the first option. An offer with no options fails at
        /// the index.
        /// </summary>
        public static PaymentOptionDTO GetPaymentOption(PersonalOfferDTO offer)
        {
            if (offer.PaymentOptions.Count > 1)
            {
                foreach (var paymentOptionDto in offer.PaymentOptions)
                {
                    // Comparing with == true means a Default of false, or null, counts as not
                    // default.
                    if (paymentOptionDto.Default == true)
                    {
                        return paymentOptionDto;
                    }
                }
            }
            return offer.PaymentOptions[0];
        }
    }
}

/*
 * Thin wrapper that keeps per-TriggerType counters in the settings store named
 * "OfferTriggerCounter", passing the authorization holder through to TriggerCounters; Increment
 * and Get only delegate to it.
 */
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PersonalOffers.Actions
{
    public class OfferTriggerCounter
    {
        private readonly TriggerCounters<TriggerType> _triggerCounters;

        public OfferTriggerCounter(ISettingsManager settingsManager, IAuthorizationHolder authorizationHolder)
        {
            _triggerCounters = new TriggerCounters<TriggerType>(settingsManager.GetSettingsStore("OfferTriggerCounter"), authorizationHolder);
        }

        public TriggerCounter Increment(TriggerType trigger)
        {
            return _triggerCounters.Increment(trigger);
        }

        public TriggerCounter Get(TriggerType trigger)
        {
            return _triggerCounters.Get(trigger);
        }
    }
}

/*
 * Thin wrapper that gives injectable access to the per-trigger counters kept in the
 * TriggerCounters settings store.
 */
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.Triggers.Services
{
    public class UniversalTriggerCounter
    {
        private readonly TriggerCounters<Trigger> _triggerCounters;

        public UniversalTriggerCounter(ISettingsManager settingsManager,
            IAuthorizationHolder authorizationHolder)
        {
            // Uses the same store name as UniversalTriggerHandler.TriggerStore; the authorization
            // holder is passed through to TriggerCounters.
            _triggerCounters = new TriggerCounters<Trigger>(settingsManager.GetSettingsStore("TriggerCounters"), authorizationHolder);
        }

        public TriggerCounter Increment(Trigger trigger) => _triggerCounters.Increment(trigger);
        public TriggerCounter Get(Trigger trigger) => _triggerCounters.Get(trigger);
    }
}

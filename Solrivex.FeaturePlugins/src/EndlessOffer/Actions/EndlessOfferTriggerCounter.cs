/*
 * Keeps per-trigger counts for the endless offer by wrapping a TriggerCounters<TriggerType> over
 * the settings store named "EndlessOfferTriggerCounter". Increment and Get pass straight through
 * to that shared instance.
 */
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.FeaturePlugins.EndlessOffer.Actions
{
	public class EndlessOfferTriggerCounter
	{
		private const string EndlessOfferTriggerCounterName = "EndlessOfferTriggerCounter";
		private readonly TriggerCounters<TriggerType> _triggerCounters;

		public EndlessOfferTriggerCounter(ISettingsManager settingsManager, IAuthorizationHolder authorizationHolder)
		{
			// The store is fetched once, here, so every Increment and Get on this instance reads
			// and writes the same settings store.
			_triggerCounters = new TriggerCounters<TriggerType>(settingsManager.GetSettingsStore(EndlessOfferTriggerCounterName), authorizationHolder);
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

/*
 * Reports an inbox badge count of 1 when the feature is enabled, its daily bonus is ready and the
 * event has time left; otherwise it reports 0.
 */
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.Pirates.Inbox
{
    public class PiratesInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IPiratesManager _headlineManager;

        public PiratesInboxCountConfiguration(
            IPiratesManager headlineManager)
        {
            _headlineManager = headlineManager;
        }

        /// <summary>
        /// If State is null, the null-conditional gives a null left side and the lifted `&lt;=` is
        /// false, so Count is 0. A missing TimeToNext defaults to 0, which counts as ready.
        /// </summary>
        public int Count => 
            _headlineManager.Enabled 
            && _headlineManager.State?.DailyBonus.TimeToNext.GetValueOrDefault() <= 0
            && _headlineManager.TimeToEnd.TotalSeconds > 0
                ? 1
                : 0;
    }
}

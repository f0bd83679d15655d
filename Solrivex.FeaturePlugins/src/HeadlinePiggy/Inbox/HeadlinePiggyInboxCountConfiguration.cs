/*
 * Reports how many inbox entries the piggy adds: 0 when the manager is disabled or has no bank
 * info, otherwise 1.
 */
using Solrivex.Common.View;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Inbox
{
    internal class HeadlinePiggyInboxCountConfiguration<TManager> : IFeatureInboxCountConfiguration where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IHeadlinePiggyManager<TManager> _piggyManager;

        public HeadlinePiggyInboxCountConfiguration(IHeadlinePiggyManager<TManager> piggyManager)
        {
            _piggyManager = piggyManager;
        }

        public int Count
        {
            get
            {
                // Example: Enabled true with bank info set gives 1; Enabled false gives 0 whatever
                // the bank info.
                return !_piggyManager.Enabled ? 0 : (_piggyManager?.HeadlinePiggyBankInfo == null ? 0 : 1);
            }
        }
    }
}

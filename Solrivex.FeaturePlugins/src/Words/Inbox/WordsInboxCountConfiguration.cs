using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Words.Services;

namespace Solrivex.FeaturePlugins.Words.Inbox
{
    /// <summary>
    /// The inbox shows the daily bag once its countdown has run out, and nothing otherwise.
    /// </summary>
    public class WordsInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IWordsManager _featureManager;

        public WordsInboxCountConfiguration(IWordsManager featureManager)
        {
            _featureManager = featureManager;
        }

        public int Count
        {
            get
            {
                if (!_featureManager.Enabled || _featureManager.State?.DailyBag == null)
                    return 0;

                return _featureManager.TimeToDailyGift.TotalMilliseconds <= 0 ? 1 : 0;
            }
        }
    }
}

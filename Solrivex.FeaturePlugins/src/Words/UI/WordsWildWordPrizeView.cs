/*
 * View for the wild-word gift reward popup, built on its generated base view, which keeps the
 * client properties it was constructed with.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using Solrivex.FeaturePlugins.Words.BaseViews;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsWildWordPrizeView : WordsPopupsgiftRewardPopupViewBase
    {
        private readonly IClientProperties _clientProperties;

        public WordsWildWordPrizeView(Node root, IClientProperties clientProperties) : base(root)
        {
            _clientProperties = clientProperties;
        }

        public void ShowSharingCheckbox(bool sharingDefault)
        {
        }
    }
}

/*
 * View for the duplicate-prize popup, built from a scene root, that keeps the client properties it
 * is given.
 */
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsDuplicatePrizeView: WordsPopupscompletedDuplicatePopupViewBase
    {
        private readonly IClientProperties _clientProperties;

        public WordsDuplicatePrizeView(Node root, IClientProperties clientProperties): base(root)
        {
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// Accepts a default check state but makes no change to the view.
        /// </summary>
        public void ShowSharingCheckbox(bool sharingDefault)
        {
        }
    }
}

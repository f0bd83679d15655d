/*
 * View for the Words info popup.
 */
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.FeaturePlugins.Words.BaseViews;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsInfoView : WordsPopupsInfoViewBase
    {
        /// <summary>
        /// Read by the operation's back-key handling; only code in this assembly can set it.
        /// </summary>
        public bool BlockEvents { get; internal set; }

        public WordsInfoView(Node root) : base(root)
        {
            
        }

    }
}

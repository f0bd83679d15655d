/*
 * View for the grand-prize popup. It exposes the share checkbox state and a way to show the
 * checkbox with a preset check.
 */
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Words.BaseViews;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsGrandPrizeView: WordsPopupswordChampionPopupViewBase
    {
        private readonly IClientProperties _clientProperties;

        public WordsGrandPrizeView(Node root, IClientProperties clientProperties): base(root)
        {
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// True while the share checkbox is down.
        /// </summary>
        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // The change is queued onto the Game context asynchronously, so this method returns
            // before the "up" event is sent and Down is set to the default.
            Pulse.ContextMarshaller.MarshalAsync(Game,
                () =>
                {
                    ShareChb.SendEvent("up");
                    ShareChb.Down = sharingDefault;
                });
        }
    }
}

/*
 * View for the Words board-prize popup, built on the completed-board scene base. It exposes the
 * share checkbox state and sets that checkbox through Game.MarshalAsync.
 */
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.FeaturePlugins.Words.Services;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsBoardPrizeView : WordsPopupscompletedBoardPopupViewBase
    {
        private readonly IClientProperties _clientProperties;

        public WordsBoardPrizeView(Node root, IClientProperties clientProperties) : base(root)
        {
            _clientProperties = clientProperties;
        }

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // The change is queued through Game.MarshalAsync, so it may apply after
            // ShowSharingCheckbox returns. The "up" event is sent before Down is set to the
            // default.
            Game.MarshalAsync(delegate
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}

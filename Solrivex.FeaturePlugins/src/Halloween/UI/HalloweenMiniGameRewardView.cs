/*
 * Adds the sharing checkbox helpers to the mini-game completion popup: reading whether it is
 * ticked, and showing it with a default state.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenMiniGameRewardView : HalloweenHlPopupsPopupMiniGameCompletionViewBase
    {
        public HalloweenMiniGameRewardView(Node root) : base(root)
        {
        }

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // The checkbox is shown and its default set later, on the Game's context, not
            // immediately.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}

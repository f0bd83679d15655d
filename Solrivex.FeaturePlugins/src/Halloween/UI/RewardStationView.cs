/*
 * Station-completion popup view that reports the share checkbox's pressed state and, on the game
 * context, sends the checkbox an "up" event before setting its pressed state to the given default.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardStationView : HalloweenHlPopupsPopupStationCompletionViewBase
    {
        public RewardStationView(Node root) : base(root)
        {

        }

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}

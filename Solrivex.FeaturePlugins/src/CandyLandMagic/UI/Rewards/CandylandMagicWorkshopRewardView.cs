/*
 * Workshop reward popup view that exposes the share checkbox state and a way to set its default.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicWorkshopRewardView : CandylandMagicPopupsCompletingFactoryViewBase
    {
        public CandylandMagicWorkshopRewardView(Node root) : base(root)
        { }

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // Queued through Game.MarshalAsync: the up event is sent first, then Down takes the
            // default state.
            Game.MarshalAsync(() =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}

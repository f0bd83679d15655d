/*
 * Adds the sharing checkbox helpers to the roulette base view: reading its checked state and
 * showing it with a default state on the game thread.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Pulse;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesRoulettePrizeView : RedBeardTreasureRouletteViewBase
    {
        public PiratesRoulettePrizeView(Node root) : base(root) { }

        public bool SharingChecked => ShareChb.Down;
        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // Marshalled to the game thread; the "up" event is sent before Down is set to the
            // default.
            Game.MarshalAsync(() => {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });

        }
    }
}

/*
 * Grand prize popup view that exposes the share checkbox state and can show that checkbox with a
 * given default.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticGrandPrizeView : GalacticAdventurePopupsGrandPopupViewBase
    {
        public GalacticGrandPrizeView(Node root) : base(root) { }

        /// <summary>
        /// True while the share checkbox is down.
        /// </summary>
        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // Checkbox state is set on the game context asynchronously.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The "up" event is sent first, so the default state is applied after it.
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}

/*
 * Station prize popup view. It adds a shortcut for the share checkbox state, and a helper that
 * uses Game.MarshalAsync to reset the checkbox with an "up" event and set its pressed state.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
	public class GalacticStationPrizeView : GalacticAdventurePopupsWinBigStationsViewBase
	{  
		public GalacticStationPrizeView(Node root) : base(root)
		{
		}

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            Game.MarshalAsync(() =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
	}
}

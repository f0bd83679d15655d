/*
 * Station reward popup view. It reports whether the share checkbox is ticked, and on the game
 * thread it resets the checkbox with an "up" event before applying the default checked state.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRewardStationView : CIVPopupsPopupStationCompletionViewBase
    {
        public CashInVegasRewardStationView(Node root) : base(root)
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

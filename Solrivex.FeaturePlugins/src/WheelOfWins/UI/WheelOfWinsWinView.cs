/*
 * The win popup view adds a BlockEvents flag that the controller and operation check. It exposes
 * the share checkbox state as SharingChecked and sets that checkbox to a default on the game side.
 */
using Solrivex.FeaturePlugins.WheelOfWins.BaseViews;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsWinView : WheelOfWinsPopupsWinPopupViewBase
    {
        public bool BlockEvents { get; internal set; }
        /// <summary>
        /// This reads the checkbox's Down flag directly, so it matches what the controller checks
        /// before sharing.
        /// </summary>
        public bool SharingChecked => ShareChb.Down;

        public WheelOfWinsWinView(Node root) : base(root)
        {
        }

        /// <summary>
        /// The checkbox is reset through Game.MarshalAsync rather than directly on the calling
        /// thread.
        /// </summary>
        public void ShowSharingCheckbox(bool sharingDefault)
        {
            Game.MarshalAsync(() =>
            {
                // Down is assigned after the "up" event within the same marshalled action, so the
                // requested default is the last value written.
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}

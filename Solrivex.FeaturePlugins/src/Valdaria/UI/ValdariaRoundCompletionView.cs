/*
 * View for the round-completion popup. It adds the sharing checkbox's state and a way to show it.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaRoundCompletionView : ValdariaPopupsRoundCompletionViewBase
    {
        public bool SharingChecked => ShareChb.Down;
        
        public ValdariaRoundCompletionView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Runs on the game thread. It first sends "up" to reset the checkbox's visual state, then
        /// sets Down to the default.
        /// </summary>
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

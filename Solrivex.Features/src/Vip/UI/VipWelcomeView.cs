/*
 * Scene view for the VIP welcome screen that tells its root node which tier to show.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class VipWelcomeView : VIPVIPWelcomeViewBase
    {
        public VipWelcomeView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Sends an event named after the index through Game.Marshal. For example, index 3 sends
        /// "tier_3".
        /// </summary>
        public void SetCurrentTier(int tierIndex)
        {
            Game.Marshal(() =>
            {
                _root.SendEvent("tier_" + tierIndex);
            });
        }
    }
}

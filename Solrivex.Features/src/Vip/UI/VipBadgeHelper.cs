/*
 * Extension that sends vipBadge_show or vipBadge_hide to every node with id vipBadgeStates under
 * the view. A null view, a null result or no matches does nothing.
 */
namespace Solrivex.Features.Vip.UI
{
    using Solrivex.Common.Util;

    using Pulse.Scene;

    public static class VipBadgeHelper
    {
        public static void SetVipBadgeState(this Node view, bool isVisible)
        {
            if (view == null)
                return;

            var nodes = view.FindAllById<Node>("vipBadgeStates");

            if (nodes == null || nodes.Count == 0)
                return;

            var state = isVisible ? "vipBadge_show" : "vipBadge_hide";

            foreach (var node in nodes)
            {
                node.SendEventIfNeeded(state);
            }
        }
    }
}

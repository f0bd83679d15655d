/*
 * View for the piggy info popup whose Show sends the show event to its Modes node through
 * ContextMarshaller on the Game context.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    public class HalloweenPiggyInfoView : HalloweenHlPiggyInfoPopupViewBase
    {
        public HalloweenPiggyInfoView(Node root) : base(root) { }

        public void Show()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Modes.SendEvent("show");
            });
        }
    }
}

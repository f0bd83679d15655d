/*
 * Minimizable panel that can also play the chip-collect animation.
 */
using Solrivex.Machines.Common;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public interface IHalloweenPanel : IMinimizablePanel
    {
        void chips_collect_anim();
    }
}

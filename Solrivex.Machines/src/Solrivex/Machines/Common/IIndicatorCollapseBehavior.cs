/*
 * Describes a collapsible indicator, exposing its slot game and client property feature name
 * alongside the CollapseIndicator action.
 */
using Solrivex.Machines.Slots;

namespace Solrivex.Machines.Common
{
    public interface IIndicatorCollapseBehavior
    {
        BaseSlotGame SlotGame { get; }
        string ClientPropertyFeatureName { get; }
        void CollapseIndicator();
    }
}

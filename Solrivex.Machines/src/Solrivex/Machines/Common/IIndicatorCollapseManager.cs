/*
 * Accepts an IIndicatorCollapseBehavior through its one method, TryToCollapseIndicator, which
 * returns nothing.
 */
using Solrivex.Machines.Slots;

namespace Solrivex.Machines.Common
{
    public interface IIndicatorCollapseManager
    {
        void TryToCollapseIndicator(IIndicatorCollapseBehavior indicatorCollapseBehavior);
    }
}

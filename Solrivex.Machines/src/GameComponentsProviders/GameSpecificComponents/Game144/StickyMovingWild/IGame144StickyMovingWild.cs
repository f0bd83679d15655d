/*
 * Game 144 sticky wilds. They are created at a list of positions with matching icon values and a
 * wild id. They are moved from one position list to another, with a fast-spins flag, and removed
 * one position at a time or all together by disabling the feature.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.StickyMovingWild
{
    public interface IGame144StickyMovingWild
    {
        AbstractAction CreateStickyWild(IList<int> possition, IList<int> iconValues, int wildId);
        AbstractAction MoveStickyWild(IList<int> initialPos, IList<int> newPos, bool fastSpins);
        AbstractAction RemoveStickyWild(int pos);
        AbstractAction DisableFeature();
    }
}

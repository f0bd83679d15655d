/*
 * Game 143 wild expansion from a starting position, with optional icon text. It also freezes and
 * unfreezes the wild on a given reel.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.ExpandFeature
{
    public interface IGame143ExpandFeature
    {
        AbstractAction ExpandWild(int initialPos, bool iconWithText, string text);
        
        AbstractAction FreezeWild(int reel);
        
        AbstractAction UnfreezeWild(int reel);
    }
}

/*
 * Game 144 floating wild reel. It enables the reel, with a recovery flag and a list of
 * multipliers, and moves the sticky wild to a final position with one multiplier. It can show its
 * animation, hide the reel on stop, show it again on accelerate, and disable the feature.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.FloatingWildReelFeature
{
    public interface IGame144FloatingWildReelFeature
    {
        AbstractAction MoveStickyWild(int finalPosition, int multiplier);
        AbstractAction EnableFeature(bool recovery, List<int> multipliers);
        AbstractAction ShowAnimation();
        AbstractAction DisableFeature();
        AbstractAction HideReelOnStop();
        AbstractAction ShowReelOnAccelerate();
    }
}

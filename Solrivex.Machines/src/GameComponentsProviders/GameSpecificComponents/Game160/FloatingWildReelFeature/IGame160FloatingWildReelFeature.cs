/*
 * Controls the Game160 floating wild reel: it enables, moves, shows and hides the reel at points
 * of the spin. Most of these steps come back as actions.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.FloatingWildReelFeature
{
    public interface IGame160FloatingWildReelFeature
    {
        AbstractAction MoveWildReel(int finalPosition);

        AbstractAction EnableWildReelFeature(bool recovery, double value, string type);

        /// <summary>
        /// Unlike EnableWildReelFeature, this method is void and takes a starting reel, so it acts
        /// at once rather than returning an action.
        /// </summary>
        void EnableWildReelFeatureOnScatterEnd(double multiplier, string type, int initialReel);

        AbstractAction ShowWildReelWithAnimation();

        AbstractAction DisableWildReelFeature();

        AbstractAction HideWildReelOnStop();

        AbstractAction HideWildReelOnStopScatter(int initialReel);

        AbstractAction ShowWildReelOnAccelerate();
    }
}

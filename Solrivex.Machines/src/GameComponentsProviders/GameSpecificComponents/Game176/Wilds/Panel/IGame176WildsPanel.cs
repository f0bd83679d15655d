/*
 * Game176 wilds panel queue: Enqueue and Dequeue return actions, Reset acts at once, and
 * properties report the next positions and the triple feature state.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel
{
    public interface IGame176WildsPanel
    {
        AbstractAction Enqueue(int wildId);
        AbstractAction Dequeue();
        void Reset();
        int NextPositionToPlace { get; }
        int NextPositionToUse { get; }
        bool ActiveTripleFeature { get; }
        int TripleFeatureUsagesLeft { get; }
    }
}

/*
 * Game 147 collect actions. Multipliers and coins move from a position to the HUD. Letters move to
 * the top panel at given indexes, or play a fake collect that takes no index list.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.CollectFeature
{
    public interface IGame147CollectFeature
    {
        AbstractAction CollectMultiplierToHud(int pos, double multiplier);

        AbstractAction CollectCoinsToHud(int pos, double coins);

        AbstractAction CollectLetterToTopPanel(int pos, char letter, List<int?> letterIndexes);

        AbstractAction CollectLetterFake(int pos, char letter);
    }
}

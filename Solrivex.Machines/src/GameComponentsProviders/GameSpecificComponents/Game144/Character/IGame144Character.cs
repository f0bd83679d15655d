/*
 * Loads a Game 144 character scene node chosen by an int type and a level.
 */
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.Character
{
    public interface IGame144Character
    {
        Node LoadCharacter(int characterType, int level);
    }
}

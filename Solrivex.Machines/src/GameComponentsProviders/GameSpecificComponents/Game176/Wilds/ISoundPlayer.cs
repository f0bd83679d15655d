/*
 * Plays or stops a named Game176 sound as an action; PlayAfterStop is a separate play variant.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds
{
    public interface ISoundPlayer
    {
        AbstractAction PlayAfterStop(string soundName);
        AbstractAction Stop(string soundName);
        AbstractAction Play(string soundName);
    }
}

/*
 * Base Game176 panel wild: Create acts at once, Destroy returns an action, and Exists, Icon and
 * CenterHolder expose its state.
 */
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.SpecialWilds
{
    public interface IGame176Wild
    {
        void Create();
        bool Exists { get; }
        AbstractAction Destroy();
        Node Icon { get; }
        Node CenterHolder { get; }
    }
}

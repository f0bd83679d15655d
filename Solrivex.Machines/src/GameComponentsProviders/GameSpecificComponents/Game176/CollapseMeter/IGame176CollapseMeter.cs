/*
 * Internal Game176 collapse meter with a settable step and string state, plus its Root node.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter
{
    internal interface IGame176CollapseMeter
    {
        int Step { get; set; }
        string State { get; set; }
        Pulse.Scene.Node Root { get; }
    }
}

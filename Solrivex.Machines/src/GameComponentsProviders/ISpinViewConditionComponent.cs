/*
 * Reports whether the stop-disabled and spin-disabled states apply.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public interface ISpinViewConditionComponent
    {
        bool IsStopDisState();
        bool IsSpinDisState();
    }
}

/*
 * Assembly-internal contract for any object that can be told to break.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.TouchProgressiveBraker
{
    interface IBreakeable
    {
        void Break();
    }
}

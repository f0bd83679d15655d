/*
 * Sets values on a Game188 IWildReel directly and returns no action.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    internal interface INextWildValueProvder
    {
        void SetValues(IWildReel wildReel);
    }
}

/*
 * Exposes a total win controller and takes a total win view through Initialize.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    interface ITotalWinControllerProvider
    {
        ITotalWinController Controller { get; }
        
        void Initialize(ITotalWinView view);
    }
}

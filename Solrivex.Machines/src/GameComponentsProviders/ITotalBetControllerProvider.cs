/*
 * Exposes a total bet controller and its view, with Initialize taking the view to set up.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    interface ITotalBetControllerProvider
    {
        TotalBetController Controller { get; }
        TotalBetView View { get;}
        
        void Initialize(TotalBetView view);
    }
}

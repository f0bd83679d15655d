/*
 * Subclasses the shared total-bet controller, overriding UpdateBets and OnFreeSpinsPopupExited
 * with empty bodies so neither does anything here; the constructor only forwards to the base.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game10100
{
    using Pulse;
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Views;

    public class Game10100TotalBetController : TotalBetController
    {
        public Game10100TotalBetController(TotalBetView view, ServiceContainer container) : base(view, container) { }
        protected override void UpdateBets() { }
        protected override void OnFreeSpinsPopupExited() { }
    }
}

/*
 * Supplies game 57's pay table popup. Init builds the standard PayTablePopupView from the root and
 * the HUD's pay table, then pairs it with the game-specific controller, which also receives the
 * background sound flag.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game57
{
    public class Game57PayTablePopupProvider : PaytablePopupProvider
    {
        public Game57PayTablePopupProvider(ServiceContainer container, bool stopBackgroundSound = false) : base(container, stopBackgroundSound)
        {
        }

        protected override void Init()
        {
            var view = new PayTablePopupView(Container, Root, HudProvider.PayTable);
            PayTablePopupController = new Game57PayTablePopupController(view, Container, StopBackgroundSound);
        }
    }
}

/*
 * Declares a Game40-specific epic-win popup view that adds no behaviour of its own and forwards
 * every constructor argument straight to EpicWinPopupView.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    using Pulse;
    using Pulse.Scene;
    using Solrivex.Machines.Slots.Common;
    using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Listeners;
    using Solrivex.Machines.Slots.Common.Footer.Views;
    using Solrivex.Machines.Slots.Common.Popups.Views;
    using Solrivex.Machines.Slots.Common.Analytics;

    /// <summary>
    /// Adds nothing to EpicWinPopupView. It exists so the controller can require this view type.
    /// </summary>
    public class Game40EpicWinPopupView : EpicWinPopupView
    {
        /// <summary>
        /// All five arguments go to the base constructor unchanged and in the same order; the body
        /// is empty, so all setup happens in EpicWinPopupView.
        /// </summary>
        public Game40EpicWinPopupView(
            Node parent,
            Node view,
            Node soundScene,
            EpicWinConfiguration configuration,
            SlotAnalytics slotAnalytics) :
            base(parent, view, soundScene, configuration, slotAnalytics)
        {

        }
    }
}

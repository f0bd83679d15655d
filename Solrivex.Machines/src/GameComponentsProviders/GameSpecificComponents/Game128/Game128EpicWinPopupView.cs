/*
 * Subclasses the epic win popup view without adding behaviour. Its constructor passes the parent,
 * view and sound scene nodes, the configuration and the slot analytics straight to the base
 * constructor.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    public class Game128EpicWinPopupView : EpicWinPopupView
    {
        public Game128EpicWinPopupView(
            Node parent, 
            Node view, 
            Node soundScene, 
            EpicWinConfiguration configuration, 
            SlotAnalytics slotAnalytics) 
            : base(parent, view, soundScene, configuration, slotAnalytics)
        {
        }
    }
}

/*
 * Adds no behaviour to the epic-win view and passes every constructor argument straight to
 * EpicWinPopupView.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161.EpicWinPopup
{    
    public class Game161EpicWinPopupView : EpicWinPopupView
    {
        /// <summary>
        /// Game161EpicWinPopupController's constructor requires this type, so the provider must
        /// build it instead of the base view.
        /// </summary>
        public Game161EpicWinPopupView(Node parent, Node view, Node soundScene, EpicWinConfiguration configuration, SlotAnalytics slotAnalytics)
            : base(parent, view, soundScene, configuration, slotAnalytics){}
    }
}

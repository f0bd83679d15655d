/*
 * A game-specific epic win popup view with no behaviour of its own: its constructor hands the
 * parent node, popup node, sound scene, configuration and analytics straight to EpicWinPopupView.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164ExtendedEpicWinPopupView : EpicWinPopupView
    {
        public Game164ExtendedEpicWinPopupView(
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

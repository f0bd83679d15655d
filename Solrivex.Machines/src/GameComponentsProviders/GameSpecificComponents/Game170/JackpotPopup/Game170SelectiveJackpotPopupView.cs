/*
 * Game-specific selective jackpot popup view. It only passes its construction arguments to the
 * base view and reports SlotPopups.Jackpot as its popup id.
 */
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.JackpotPopup
{
    internal class Game170SelectiveJackpotPopupView : SelectiveJackpotPopupView
    {
        public override string PopupId => SlotPopups.Jackpot;

        public Game170SelectiveJackpotPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration,
            int incrementDuration, bool closeWithButton)
            : base(container, parent, view, textAnimDuration, incrementDuration, closeWithButton)
        {
        }
    }
}

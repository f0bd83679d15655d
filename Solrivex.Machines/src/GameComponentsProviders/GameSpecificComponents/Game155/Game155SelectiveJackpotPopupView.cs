/*
 * A jackpot popup view that differs from the base selective jackpot view only by reporting
 * SlotPopups.Jackpot as its popup id. Every constructor argument is passed unchanged to the base
 * class.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Views;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    internal class Game155SelectiveJackpotPopupView : SelectiveJackpotPopupView
    {
        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public override string PopupId => SlotPopups.Jackpot;

        public Game155SelectiveJackpotPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton)
            : base(container, parent, view, textAnimDuration, incrementDuration, closeWithButton)
        {
        }
    }
}

/*
 * Jackpot popup view for game 164 that passes its container, nodes, animation durations and
 * close-button flag unchanged to SelectiveJackpotPopupView.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    internal class Game164SelectiveJackpotPopupView : SelectiveJackpotPopupView
    {
        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Always SlotPopups.Jackpot, whatever the constructor receives, so this view is identified
        /// as the jackpot popup.
        /// </summary>
        public override string PopupId => SlotPopups.Jackpot;

        public Game164SelectiveJackpotPopupView(ServiceContainer container,
            Node parent,
            Node view,
            int textAnimDuration,
            int incrementDuration,
            bool closeWithButton) : 
            base(container, parent, view, textAnimDuration, incrementDuration, closeWithButton)
        {
        }
    }
}

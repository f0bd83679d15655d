/*
 * Sends state events to the HUD node and to two of its children by id to switch what they display.
 * The HUD state follows the session bet multiplier. The bet and win texts are hidden or restored
 * on request, and on restore the bet text chooses between the max-bet and total-bet states.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
    class HudStateController
    {
        private readonly SlotSession _slotSession;
        private readonly Node _hudObject;
        private readonly IClientProperties _clientProperties;

        public HudStateController(ServiceContainer container, Node hudObject)
        {
            _slotSession = container.GetService<SlotSession>();
            _hudObject = hudObject;
            _clientProperties = container.GetService<IClientProperties>();
            _slotSession.BetMultiplierChanged += multiplier => SetHudState();
        }
        private void SetHudState()
        {
            // A multiplier of 2 or more picks "multiplier" and 1 or less picks "default". The
            // event is sent only if the node has a state machine and the multiplierEnabled client
            // property is true; that property defaults to false.
            string eventName = _slotSession.BetMultiplier > 1 ? "multiplier" : "default";

            if (_hudObject.StateMachine != null && _clientProperties.Get("features.hud.multiplierEnabled", false))
            {
                _hudObject.StateMachine.SendEvent(new ParamEvent<string>(eventName));
            }
        }

        public void HideBetWinTexts()
        {
            // The null-conditional skips a child that isn't found by id, so a HUD without these
            // texts is left untouched.
            _hudObject.FindById("total_win")?.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            _hudObject.FindById("totalbet_txt")?.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        public void ShowBetWinTexts()
        {
            _hudObject.FindById("total_win")?.StateMachine.SendEvent(new ParamEvent<string>("default"));
            _hudObject.FindById("totalbet_txt")?.StateMachine.SendEvent(new ParamEvent<string>(_slotSession.IsMaxBet ? "max_bet" : "total_bet"));
        }
    }
}

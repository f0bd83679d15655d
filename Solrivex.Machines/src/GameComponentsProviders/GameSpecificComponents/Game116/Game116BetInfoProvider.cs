/*
 * Decides whether the bet_info popup appears for Game 116 by comparing the bet held by the
 * inherited floating feature provider with the slot session's TotalBet. A floating bet is kept
 * only when its per-line value is one of the machine's listed bets; otherwise it is reset to
 * TotalBet. The popup is shown only while _isShowed is false and the two totals differ, and it is
 * hidden once they match.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Fsm;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game116
{
    class Game116BetInfoProvider : Game104BetInfoProvider
    {
        public Game116BetInfoProvider(ServiceContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Example: a floating total of 500 over 25 lines gives 20, which counts as a match only if
        /// some entry in MachinesInfo.Bets has Bet 20.
        /// </summary>
        protected override void ShowBetInfo(bool userTriggered)
        {
            var changedBet = false;
            var inicialBet = _slotSession.TotalBet;
            var currentBet = game104FloatingFeatureProvider.GetCurrentBet()/_slotSession.CurrentLine;
            foreach (var bet in _slotSession.MachinesInfo.Bets)
            {
                if ((game104FloatingFeatureProvider.GetCurrentBet()/_slotSession.CurrentLine) == bet.Bet)
                {
                    changedBet = true;
                    inicialBet = game104FloatingFeatureProvider.GetCurrentBet();
                }
            }
            game104FloatingFeatureProvider.IsBetChanged = true;
            if (!changedBet)
            {
                // inicialBet still holds TotalBet here, so an unmatched floating bet is put back
                // to the session total.
                game104FloatingFeatureProvider.SetCurrentBet(inicialBet);
            }
            if ((!_isShowed && !(_slotSession.TotalBet == inicialBet)) && changedBet)
            {
                var info = _scene.FindById<Node>("bet_info");

                if (!info.StateMachine.FindStateById("hide").EnterAction.IsDone)
                    info.StateMachine.SendEvent(new ParamEvent<string>("promptly"));
                else
                    info.StateMachine.SendEvent(new ParamEvent<string>("show"));

                _isShowed = true;
            }
            else
            {
                if (_slotSession.TotalBet == game104FloatingFeatureProvider.GetCurrentBet())
                {
                    game104FloatingFeatureProvider.IsBetChanged = false;
                    HideBetInfo();
                }
            }
        }
    }
}

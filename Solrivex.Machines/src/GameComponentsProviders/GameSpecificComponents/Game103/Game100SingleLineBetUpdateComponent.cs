/*
 * Adjusts the bet in a bonus response so that it is per line rather than total. The constructor
 * puts UpdateBalanceForBonus in front of the enter actions of two states. It then divides the
 * current response's bonus bet, in place, by the session's current line count.
 */
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game100SingleLineBetUpdateComponent
    {
        private Pulse.ServiceContainer _container;
        private ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private Solrivex.Machines.Slots.Common.SlotSession _slotSession;

        public Game100SingleLineBetUpdateComponent(Pulse.ServiceContainer container)
        {
            _container = container;
            _slotSession = container.GetService<Solrivex.Machines.Slots.Common.SlotSession>();

            this._gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;

            // The original BeginBonus action is captured before either state is rewritten. Both
            // new sequences then wrap that action, and the BeginBonus state cannot end up wrapping
            // its own replacement.
            var beginBonusEnterAction = _gameStateMachine.BeginBonus.EnterAction;
            // BonusRecovery is given BeginBonus's original action after the update. Any enter
            // action BonusRecovery had before is replaced, not chained.
            _gameStateMachine.BonusRecovery.EnterAction = new Pulse.Actions.SequenceAction(
                new Pulse.Actions.Interval.FuncIntervalAction(UpdateBalanceForBonus),
                beginBonusEnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0));
            _gameStateMachine.BeginBonus.EnterAction = new Pulse.Actions.SequenceAction(
                new Pulse.Actions.Interval.FuncIntervalAction(UpdateBalanceForBonus),
                beginBonusEnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0));

        }

        private void UpdateBalanceForBonus()
        {
            var response = this._gameStateMachine.CurrentResponse;
            if (response != null)
            {
                // The bet is divided in place, so every run divides the stored value again. For
                // example, a bet of 100 with CurrentLine 20 becomes 5.
                response.BonusInfo.result.bet /= this._slotSession.CurrentLine;
            }
        }
    }

}

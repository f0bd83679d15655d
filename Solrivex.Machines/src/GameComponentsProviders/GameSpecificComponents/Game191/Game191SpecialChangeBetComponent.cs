/*
 * Keeps the bet in step with game 191's feature progress. It restores the last bet from the server
 * response on init and after the free spins end popup, shows a bet_info hint when a clicked bet
 * change would reset progress, and resets progress as a spin accelerates. Progress state and the
 * reset action come from Game191FeatureComponent. _currentBet is the bet captured at each restore
 * and on Accelerate entry, and every check compares the session's TotalBet with it.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    public class Game191SpecialChangeBetComponent : SpecialChangeBetComponent
    {
        private Game191FeatureComponent _featureComponent;

        public Game191SpecialChangeBetComponent(ServiceContainer container) : base(container)
        {
            _featureComponent = container.GetService<Game191FeatureComponent>();
        }

        /// <summary>
        /// Replaces the base subscriptions; because C# events accept duplicate handlers, calling
        /// this twice attaches every handler twice.
        /// </summary>
        public override void InitSubscriptions()
        {
            // on Increase/Decrease button clicked
            _slotSession.BetIndexChanged +=  ChangeBetIndexByUser;
            // on apply bet
            _slotSession.NewBetAvailable += a => SetBet();

            // when init state enters, restore the last bet when HasProgress
            _gameStateMachine.Init.Entered += () =>
            {
                if (HasProgress)
                {
                    // The last bet is built with EffectiveBet -1 and used if the machine's bet
                    // list contains it. Otherwise the minimum bet is applied, but only when the
                    // last bet is below the first list entry; a last bet above the list leaves the
                    // session bet unchanged.
                    InternalBet bet = new InternalBet();
                    bet.Bet = _gameStateMachine.CurrentResponse.LastBetInfo.Bet.Value;
                    bet.EffectiveBet = -1;
                    if (_slotSession.MachinesInfo.Bets.Contains(bet))
                    {
                        _slotSession.SetBet(bet);
                        _slotSession.ChangeBetIndex(0);
                    }
                    else if (bet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                    {
                        _slotSession.SetMinBet();
                        _slotSession.ChangeBetIndex(0);
                    }
                }

                // Set even without progress, so later comparisons start from the session's actual
                // bet.
                _currentBet = _slotSession.TotalBet;
            };

            // when bonus ends return bet
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                // Without LastBetInfo in the response the session bet is left as it is and only
                // _currentBet is refreshed.
                if (_gameStateMachine.CurrentResponse.LastBetInfo != null)
                {
                    InternalBet bet = new InternalBet();
                    bet.Bet = _gameStateMachine.CurrentResponse.LastBetInfo.Bet.Value;
                    bet.EffectiveBet = -1;
                    _slotSession.SetBet(bet);
                    _slotSession.CallBetIndexChanged();
                }

                _currentBet = _slotSession.TotalBet;
            };

            _gameStateMachine.Accelerate.Entered += () =>
            {
                _currentBet = _slotSession.TotalBet;
                _gameNode.FindById("bet_info").StateMachine.SwitchToState("hide");
            };

            // Wraps the existing enter action: the LazyAction decides only when it runs whether to
            // reset progress, and the previous EnterAction runs after it.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() =>
                {
                    // Resets only when the bet differs from _currentBet, the captured bet is at
                    // least the minimum bet times the current line count, and no free spins are in
                    // progress unless they have just finished.
                    if ((_currentBet != _slotSession.TotalBet) && (_slotSession.GetMinBet().Bet * _slotSession.CurrentLine <= _currentBet)
                    && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
                    {
                        return ResetProgress();
                    }
                    else
                        return new EmptyIntervalAction(0);
                }),
                _gameStateMachine.Accelerate.EnterAction
            );
        }

        protected override bool HasProgress => _featureComponent.HasProgress;

        protected override AbstractAction ResetProgress() {            
            return _featureComponent.ResetProgress();
        }

        /// <summary>
        /// Left empty, so the base class's index handling does nothing here; user index changes go
        /// through ChangeBetIndexByUser instead.
        /// </summary>
        public override void ChangeBetIndex() { }

        /// <summary>
        /// Shows bet_info only for a click under the same conditions that make the Accelerate enter
        /// action reset progress; any other change, including one not made by a click, switches
        /// bet_info back to default.
        /// </summary>
        public void ChangeBetIndexByUser(bool byClick)
        {
            if (HasProgress & byClick && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                && _currentBet != _slotSession.TotalBet && _slotSession.GetMinBet().Bet * _slotSession.CurrentLine <= _currentBet)
            {
                _gameNode.FindById("bet_info").StateMachine.SwitchToState("show");
            }
            else
            {
                _gameNode.FindById("bet_info").StateMachine.SwitchToState("default");
            }
        }
    }
}

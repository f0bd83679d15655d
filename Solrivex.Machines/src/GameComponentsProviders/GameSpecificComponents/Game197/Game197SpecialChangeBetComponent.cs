/*
 * Keeps the bet in line with the feature's saved progress and shows a bet_info hint when the
 * player moves the bet away from the bet recorded as _currentBet. On Init it restores the last
 * response's bet when progress exists, and after the free spins end popup it reapplies the last
 * bet. On leaving Accelerate it records the total bet and hides the hint. User bet changes are
 * checked against that recorded value. Progress is read from Game197SlotController. ResetProgress
 * returns an empty action, so the Accelerate entry hook only yields a zero-length action when its
 * condition holds.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using reelengine.pcl;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    public class Game197SpecialChangeBetComponent : SpecialChangeBetComponent
    {
        private ServiceContainer _container;
        public Game197SpecialChangeBetComponent(ServiceContainer container) : base(container)
        {
            _container = container;
        }

        /// <summary>
        /// True while the bet_info hint is shown after a user change; it is cleared when Accelerate
        /// exits or a later check fails.
        /// </summary>
        public bool IsBetChanged = false;

        public override void InitSubscriptions()
        {
            this._slotSession.BetIndexChanged += (a) => { this.ChangeBetIndexByUser(a); };
            this._slotSession.NewBetAvailable += (a) => this.SetBet();
            this._gameStateMachine.Init.Entered += () =>
            {
                if (this.HasProgress)
                {
                    // Builds a bet from the last response's bet value. It is applied only if the
                    // machine's bet list contains it.
                    InternalBet side_bet = new InternalBet();
                    side_bet.Bet = this._gameStateMachine.CurrentResponse.LastBetInfo.Bet.Value;
                    side_bet.EffectiveBet = -1;
                    if (this._slotSession.MachinesInfo.Bets.Contains(side_bet))
                    {
                        this._slotSession.SetBet(side_bet);
                        this._slotSession.ChangeBetIndex(0, false);
                    }
                    else
                    {
                        // A missing last bet lower than the first entry of the bet list falls back
                        // to the minimum bet. A missing bet that is not lower leaves the bet
                        // unchanged.
                        if (side_bet.Bet < this._slotSession.MachinesInfo.Bets[0].Bet)
                        {
                            this._slotSession.SetMinBet(false);
                            this._slotSession.ChangeBetIndex(0, false);
                        }
                    }
                }
                // Recorded whether or not progress exists; this is the reference for later
                // comparisons.
                this._currentBet = this._slotSession.TotalBet;
            };
            this._gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                // After free spins end, the last bet is applied directly without checking the bet
                // list, and listeners are notified through CallBetIndexChanged.
                if (this._gameStateMachine.CurrentResponse.LastBetInfo != null)
                {
                    InternalBet side_bet = new InternalBet();
                    side_bet.Bet = this._gameStateMachine.CurrentResponse.LastBetInfo.Bet.Value;
                    side_bet.EffectiveBet = -1;
                    this._slotSession.SetBet(side_bet);
                    this._slotSession.CallBetIndexChanged(false);                    
                }
                this._currentBet = this._slotSession.TotalBet;
            };
            this._gameStateMachine.Accelerate.Exited += () =>
            {
                this._currentBet = this._slotSession.TotalBet;
                this._gameNode.FindById("bet_info").StateMachine.SwitchToState("hide");
                this.IsBetChanged = false;
            };
            // Wraps the existing enter action, so this check is evaluated when Accelerate is
            // entered and the original action runs after it. Example: with a minimum bet of 1 and
            // 20 lines, a recorded 40 and a current total of 60 in the base game, the condition
            // holds and ResetProgress is used.
            this._gameStateMachine.Accelerate.EnterAction = new SequenceAction( new LazyAction(() =>
            {
                if (this._currentBet != this._slotSession.TotalBet && this._slotSession.GetMinBet().Bet * this._slotSession.CurrentLine <= this._currentBet && (!this._gameStateMachine.CurrentResponse.IsFreeSpins || (this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")))
                {
                    return this.ResetProgress();
                }
                return new EmptyIntervalAction(0);
            }), this._gameStateMachine.Accelerate.EnterAction);
        }

        protected override bool HasProgress
        {
            get
            {
                return this.FeatureComponent.HasProgress();
            }
        }

        private Game197SlotController _featureComponent;

        /// <summary>
        /// Resolved from the container on first access and cached.
        /// </summary>
        private Game197SlotController FeatureComponent
        {
            get
            {
                if (_featureComponent == null)
                {
                    _featureComponent = _container.GetService<Game197SlotController>();
                }
                return _featureComponent;
            }
        }

        protected override AbstractAction ResetProgress()
        {
            return new EmptyIntervalAction(0);
        }

        public override void ChangeBetIndex()
        {
        }

        public void ChangeBetIndexByUser(bool byClick)
        {
            // Only user clicks are checked, and only while progress exists and outside free spins
            // that have not finished.
            if (this.HasProgress & byClick && (!this._gameStateMachine.CurrentResponse.IsFreeSpins || (this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")))
            {
                // Shows the hint when the bet differs from the recorded one and the recorded bet
                // is at least the minimum bet times lines, or when the recorded bet is below that
                // minimum total and the session is not at the minimum bet. Example: with a minimum
                // of 1 and 20 lines, a recorded 40 changed to 60 shows the hint.
                if ((this._currentBet != this._slotSession.TotalBet && (this._slotSession.GetMinBet().Bet * this._slotSession.CurrentLine <= this._currentBet)) || (this._slotSession.GetMinBet().Bet * this._slotSession.CurrentLine > this._currentBet && !this._slotSession.IsMinBet))
                    {
                        this._gameNode.FindById("bet_info").StateMachine.SwitchToState("show");
                        this.IsBetChanged = true;
                        return;
                    }
            }
            // In all other cases the flag is cleared and the hint returns to its default state.
            this.IsBetChanged = false;
            this._gameNode.FindById("bet_info").StateMachine.SwitchToState("default");
        }
    }
}

/*
 * Ties bet changes to sticky icons. When the game loads with sticky symbols, or a new bet becomes
 * available while sticky icons remain, the bet from the last response is restored or clamped to
 * the available range. While sticky icons are on the reels, changing the bet during regular spins
 * shows a bet_info warning. The next acceleration removes the sticky icons before the normal
 * acceleration action when the bet differs from the recorded one. _currentBet holds the total bet
 * recorded at load and at each acceleration, and the changed-bet checks compare against it.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game181
{
    using System;
    using System.Linq;

    using Solrivex.Machines.Slots.Common;

    using Pulse;
    using Pulse.Actions;
    using Pulse.Fsm;
    using Pulse.Scene;

    using ReelEngine;
    using ReelEngine.Actions;
    using ReelEngine.Actions.Infra;
    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Transitions.Infra;
    using ReelEngine.NetAPI;

    public class Game181SpecialChangeBetComponent
    {
        private readonly Node _gameNode;

        private Game181StickyComponent _stickyComponent;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private SlotSession _slotSession;

        private double _currentBet;

        public Game181SpecialChangeBetComponent(ServiceContainer container)
        {
            this._gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            this._stickyComponent = container.GetService<Game181StickyComponent>();
            this._slotSession = container.GetService<SlotSession>();
            // A bet index change refreshes the warning, and a newly available bet reruns the
            // restore logic.
            this._slotSession.BetIndexChanged += b => this.ChangeBetIndex();
            this._slotSession.NewBetAvailable += b =>
            {
                this.SetBet();
            };
            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            this._gameStateMachine.Init.Entered += () =>
            {
                // The last bet is restored only when the response carries a Sticky group. An exact
                // match among the machine's bets is applied, and a bet below the first listed one
                // falls back to the minimum. Any other unmatched bet leaves the session bet
                // unchanged.
                if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Sticky"))
                {
                    var newBet = new InternalBet();
                    newBet.Bet = this._gameStateMachine.CurrentResponse.LastBetInfo.Bet.Value;
                    newBet.EffectiveBet = -1;

                    if (this._slotSession.MachinesInfo.Bets.Contains(newBet))
                    {
                        this._slotSession.SetBet(newBet);
                        this._slotSession.ChangeBetIndex(0);
                    }
                    else if (newBet.Bet < this._slotSession.MachinesInfo.Bets[0].Bet)
                    {
                        this._slotSession.SetMinBet();
                        this._slotSession.ChangeBetIndex(0);
                    }
                }

                // Recorded after any restore, so the first acceleration compares against the
                // restored bet.
                this._currentBet = this._slotSession.TotalBet;
            };

            // Each acceleration records the bet in use and hides the warning.
            this._gameStateMachine.Accelerate.Entered += () =>
                {
                    this._currentBet = this._slotSession.TotalBet;
                    this._gameNode.FindById("bet_info").StateMachine.SwitchToState("hide");
                };

            // Wraps the existing enter action so that sticky-icon removal, when needed, runs
            // before it. Removal happens when the total bet differs from _currentBet and the
            // minimum bet times the current lines does not exceed _currentBet. With a minimum bet
            // of 1 and 20 lines, a recorded bet of 40 passes, since 20 is at most 40. Otherwise a
            // zero-length empty interval keeps the sequence going.
            this._gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(() =>
                {
                    if (this._currentBet != this._slotSession.TotalBet
                        && this._slotSession.GetMinBet().Bet * this._slotSession.CurrentLine <= this._currentBet)
                    {
                        return this._stickyComponent.RemoveStickyIcons();
                    }

                    return new Pulse.Actions.Interval.EmptyIntervalAction(0);
                }),
                this._gameStateMachine.Accelerate.EnterAction);
        }

        /// <summary>
        /// Does nothing when no sticky icons remain. Otherwise it restores the last response's bet
        /// as the Init handler does, and also clamps a bet above the last listed bet to the
        /// maximum. Every change it applies resets the bet index to 0.
        /// </summary>
        public void SetBet()
        {
            if (!this._stickyComponent.StickyIcons.Any())
            {
                return;
            }

            var newBet = new InternalBet();
            newBet.Bet = this._gameStateMachine.CurrentResponse.LastBetInfo.Bet.Value;
            newBet.EffectiveBet = -1;
            if (this._slotSession.MachinesInfo.Bets.Contains(newBet))
            {
                this._slotSession.SetBet(newBet);
                this._slotSession.ChangeBetIndex(0);
            }
            else if (newBet.Bet < this._slotSession.MachinesInfo.Bets[0].Bet)
            {
                this._slotSession.SetMinBet();
                this._slotSession.ChangeBetIndex(0);
            }
            else if (newBet.Bet > this._slotSession.MachinesInfo.Bets.Last().Bet)
            {
                this._slotSession.SetMaxBet();
                this._slotSession.ChangeBetIndex(0);
            }
        }

        /// <summary>
        /// The warning shows only with sticky icons present, outside free spins, and under the same
        /// changed-bet and minimum-bet condition that triggers removal at acceleration. Every other
        /// case resets bet_info to its default state.
        /// </summary>
        public void ChangeBetIndex()
        {
            if (this._stickyComponent.StickyIcons.Any() && !this._gameStateMachine.CurrentResponse.IsFreeSpins
                && this._currentBet != this._slotSession.TotalBet
                && this._slotSession.GetMinBet().Bet * this._slotSession.CurrentLine <= this._currentBet)
            {
                this._gameNode.FindById("bet_info").StateMachine.SwitchToState("show");
            }
            else
            {
                this._gameNode.FindById("bet_info").StateMachine.SwitchToState("default");
            }
        }
    }
}

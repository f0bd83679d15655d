/*
 * Keeps the footer total bet display in step with the session bet and the game state machine. Bet
 * and multiplier changes from the session update the view. State machine events switch the view
 * into free spins mode with counters, or back to normal mode when free spins end or gamble
 * finishes outside free spins. Extra bets get their own panel, shown or hidden according to HUD
 * availability, whether bets can change and auto spins. After the max bet exceeded popup, the next
 * Accelerate entry queues one extra bet toast if the current bet is an extra bet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Toasts;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Popups;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
    public class TotalBetController : BaseSlotController<TotalBetView>
    {
        /// <summary>
        /// Set when the max bet exceeded popup is shown and consumed by ShowExtraBetToastIfNeeded,
        /// so at most one toast is queued per popup.
        /// </summary>
        private bool _extraBetToastReset;
        protected readonly SlotSession _slotSession;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IHudCoordinator _hudeCoordinator;
        private readonly GameOperation _gameOperation;
        private readonly ISlotPopupCoordinator _slotPopupCoordinator;
        private readonly IToastShower _toastShower;

        public TotalBetController(TotalBetView view, Pulse.ServiceContainer container) : base(view, container)
        {
            _slotSession = container.GetService<SlotSession>();
            _hudeCoordinator = container.GetService<IHudCoordinator>();
            _gameOperation = container.GetService<GameOperation>();
            _slotPopupCoordinator = container.GetService<ISlotPopupCoordinator>();
            _toastShower = container.GetService<IToastShower>();
            _slotSession.BetChanged += OnBetChanged;
            _slotSession.BetMultiplierChanged += SetBetMultiplier;

            View.SetTotalBet((long) _slotSession.TotalBet);
            View.SetTotalBetState(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);

            View.ExtraBetInfoClicked += OnExtraBetInfoClicked;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
               
            _gameStateMachine.Init.Entering += () => _slotSession.SetBetMultiplier(_slotSession.BetMultiplier);
            // Bonus recovery and scatter share one handler. Free spins, the begin-free-spins popup
            // and free spins recovery share another that shows the full count. Accelerate uses the
            // checked variant that subtracts one.
            _gameStateMachine.BonusRecovery.Entered += OnBonusRecoveryEntered;
            _gameStateMachine.Scatter.Entered += OnBonusRecoveryEntered;
            _gameStateMachine.FreeSpins.Entered += OnBeginFreeSpinsEntered;
            _gameStateMachine.Accelerate.Entered += OnFreeSpinsEntered;
            _gameStateMachine.BeginFreeSpinsPopup.Entered += OnBeginFreeSpinsEntered;
            _gameStateMachine.FreeSpinsRecovery.Entered += OnBeginFreeSpinsEntered;
            _gameStateMachine.EndFreeSpinsPopup.Exited += OnFreeSpinsPopupExited;
            _gameStateMachine.StartGamble.Exited += OnGambleFinished;
            _gameStateMachine.Accelerate.Entering += ShowExtraBetToastIfNeeded;
            // When the HUD returns, an extra bet panel is shown and then UpdateBets refreshes the
            // values. When the HUD goes away, the extra bet panel only gets
            // EnableExtraBetPanelAlpha and is not hidden.
            _hudeCoordinator.Available += () =>
            {
                if (_slotSession.CurrentBet.IsExtraBet)
                {
                    View.ShowExtraBet();
                }

                UpdateBets();
            };
            _hudeCoordinator.Unavailable += () =>
            {
                if (_slotSession.CurrentBet.IsExtraBet)
                {
                    View.EnableExtraBetPanelAlpha();
                }
            };
            _slotPopupCoordinator.PopupShown += (obj, slotPopupView) =>
            {
                if (obj == SlotPopups.MaxBetExceeded)
                {
                    _extraBetToastReset = true;
                }
            };
        }

        /// <summary>
        /// The flag is cleared before the bet is checked, so a non-extra bet at that Accelerate
        /// entry still uses up the pending toast.
        /// </summary>
        private void ShowExtraBetToastIfNeeded()
        {
            if (_extraBetToastReset)
            {
                _extraBetToastReset = false;

                if (_slotSession.CurrentBet.IsExtraBet)
                {
                    _toastShower.QueryToast(new ExtraBetToast());
                }
            }
        }

        private async void OnExtraBetInfoClicked()
        {
            await _gameOperation.Context.StartChildOperation<ShowExtraBetInfoOperation>(_slotSession.CurrentBet,
                _slotSession.CurrentLine, _slotSession.GameId);
        }

        /// <summary>
        /// Counters update only during running free spins, and only once any respin or multi-spin
        /// sequence in the response has fully played; a multi-spin group with null or empty groups
        /// doesn't block. fsCount is the group count minus one, and the total adds the used spins:
        /// Count 5 and UsedCount 3 show 4 of 8.
        /// </summary>
        protected virtual void OnFreeSpinsEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" &&
                (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalRespinSpecGroup respinSpecGroup) ||
                 respinSpecGroup.RespinStarted && respinSpecGroup.RespinCounter == respinSpecGroup.Groups.Count) &&
                (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalMultiSpinGroup multiSpinGroup) ||
                 multiSpinGroup.Groups == null ||
                 multiSpinGroup.Groups.Count == 0 ||
                 multiSpinGroup.SpinsStarted && multiSpinGroup.SpinCounter == multiSpinGroup.Groups.Count))
            {
                View.SetFreeSpinsMode(
                    fsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                    totalFsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                    isMaxBet: _slotSession.IsMaxBet,
                    extremeBet: _slotSession.IsXtremeBetNow,
                    totalBet: (long) _slotSession.TotalBet,
                    betCalculationType: _slotSession.CurrentBet.CalculationType);
            }
        }

        /// <summary>
        /// Uses the same checks and counts as OnFreeSpinsEntered, but is public so other code can
        /// refresh the counter outside the Accelerate state.
        /// </summary>
        public virtual void UpdateFreeSpinsCount()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" &&
                (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalRespinSpecGroup respinSpecGroup) ||
                 respinSpecGroup.RespinStarted && respinSpecGroup.RespinCounter == respinSpecGroup.Groups.Count) &&
                (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalMultiSpinGroup multiSpinGroup) ||
                 multiSpinGroup.Groups == null ||
                 multiSpinGroup.Groups.Count == 0 ||
                 multiSpinGroup.SpinsStarted && multiSpinGroup.SpinCounter == multiSpinGroup.Groups.Count))
            {
                View.SetFreeSpinsMode(
                    fsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                    totalFsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                    isMaxBet: _slotSession.IsMaxBet,
                    extremeBet: _slotSession.IsXtremeBetNow,
                    totalBet: (long) _slotSession.TotalBet,
                    betCalculationType: _slotSession.CurrentBet.CalculationType);
            }
        }

        /// <summary>
        /// Unlike the checked variants, this skips the free spins and respin checks and shows the
        /// full group count without subtracting one: Count 5 and UsedCount 3 show 5 of 8.
        /// </summary>
        public virtual void UpdateFreeSpinsCountOnBeginFreeSpins()
        {
            View.SetFreeSpinsMode(
                fsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault(),
                totalFsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                isMaxBet: _slotSession.IsMaxBet,
                extremeBet: _slotSession.IsXtremeBetNow,
                totalBet: (long) _slotSession.TotalBet,
                betCalculationType: _slotSession.CurrentBet.CalculationType);
        }


        /// <summary>
        /// Used on entry to free spins, the begin popup and free spins recovery. It reads
        /// FreeSpinsInfo without a null check, so it expects those responses to carry free spins
        /// info.
        /// </summary>
        protected virtual void OnBeginFreeSpinsEntered()
        {
            View.SetFreeSpinsMode(
                fsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault(),
                totalFsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                isMaxBet: _slotSession.IsMaxBet,
                extremeBet: _slotSession.IsXtremeBetNow,
                totalBet: (long) _slotSession.TotalBet,
                betCalculationType: _slotSession.CurrentBet.CalculationType);
        }

        /// <summary>
        /// Shared by bonus recovery and scatter. It does nothing when the response has no free
        /// spins info; otherwise it shows the count minus one, like OnFreeSpinsEntered.
        /// </summary>
        protected virtual void OnBonusRecoveryEntered()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                View.SetFreeSpinsMode(
                    fsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                    totalFsCount: _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                    isMaxBet: _slotSession.IsMaxBet,
                    extremeBet: _slotSession.IsXtremeBetNow,
                    totalBet: (long) _slotSession.TotalBet,
                    betCalculationType: _slotSession.CurrentBet.CalculationType);
            }
        }

        /// <summary>
        /// Normal mode is restored after gamble only when the response has no free spins info; with
        /// free spins info the display is left as is.
        /// </summary>
        protected virtual void OnGambleFinished()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
            }
            else
            {
                View.DisableFreeSpinsMode((long) _slotSession.TotalBet, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);
            }
        }

        /// <summary>
        /// Free spins mode ends only when the end popup closes on a free spins response whose event
        /// is "finished".
        /// </summary>
        protected virtual void OnFreeSpinsPopupExited()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                View.DisableFreeSpinsMode((long) _slotSession.TotalBet, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);
            }
        }

        private void OnBetChanged(InternalBet obj)
        {
            UpdateBets();
        }

        /// <summary>
        /// The extra bet panel updates only while the HUD is available and bets can change. It
        /// shows the bet and the effective bet, each multiplied by CurrentLine, so a bet of 10 with
        /// CurrentLine 20 shows 200. The panel isn't shown during auto spins.
        /// </summary>
        protected virtual void UpdateBets()
        {
            if (_slotSession.CurrentBet.IsExtraBet && _hudeCoordinator.IsAvailable)
            {
                if (_hudeCoordinator.CanChangeBet)
                {
                    var extraBet = _slotSession.CurrentBet.Bet * _slotSession.CurrentLine;
                    var effectBet = _slotSession.CurrentBet.EffectiveBet * _slotSession.CurrentLine;
                    View.SetExtraBet(extraBet, effectBet);

                    if (!_gameStateMachine.IsAutoSpins)
                    {
                        View.ShowExtraBet();
                    }
                }
            }
            else
            {
                // For a normal bet, the panel is hidden and the total bet refreshed when bets can
                // change and either the HUD is available or auto spins are running. This lets auto
                // play keep the total bet current while the HUD is unavailable.
                if (_hudeCoordinator.CanChangeBet &&
                    (_hudeCoordinator.IsAvailable || _gameStateMachine.IsAutoSpins))
                {
                    View.HideExtraBet();
                    View.SetTotalBetState(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);
                    View.SetTotalBet((long) _slotSession.TotalBet);
                }
            }
        }

        public void SetBetMultiplier(int multiplier)
        {
            View.SetBetMultiplier(multiplier);
        }
    }
}

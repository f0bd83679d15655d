/*
 * Watches the bet of a slot game against the qualifying bet for one feature and shows reminder
 * toasts and a qualifying indicator through IQualifyingBetSupport. The constructor pulls the
 * session, bet updater and game state machine from the slot game and subscribes to their events
 * and to the qualifying-bet service. Bet changes update the indicator, and each Accelerate entry
 * advances a spin counter that paces repeated toasts. New totals from the service are pushed into
 * the support object. Dispose must be called to remove the subscriptions.
 */
using System;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Common
{
    public class QualifyingBetBehavior : IDisposable
    {
        private readonly GameOperation _operation;
        private readonly IQualifyingBetSupport _qbSupport;
        /// <summary>
        /// Set once an unqualified bet has been handled, so the toast and the indicator change
        /// happen once per drop below the qualifying bet.
        /// </summary>
        private bool _increaseBetTooltipShown;
        /// <summary>
        /// Counts Accelerate entries since the last toast or reset, compared against the toast
        /// intervals.
        /// </summary>
        private int _spinCounter;

        private readonly SlotSession _slotSession;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IBetUpdaterProvider _betsUpdater;
        private readonly IQualifyingBetService _qbService;

        public QualifyingBetBehavior(
            GameOperation operation,
            IQualifyingBetSupport qbSupport,
            IQualifyingBetService qbService)
        {
            _operation = operation;
            _qbSupport = qbSupport;
            _qbService = qbService;

            // Throws InvalidCastException if the operation's GameView is not a BaseSlotGame.
            var slotGame = (Machines.Slots.BaseSlotGame)_operation.GameView;
            _slotSession = slotGame.SlotServiceContainer.GetService<SlotSession>();
            _betsUpdater = slotGame.SlotServiceContainer.GetService<IBetUpdaterProvider>();
            _gameStateMachine = slotGame.GetGameStateMachine();
            _gameStateMachine.Accelerate.Entered += OnAccelerateEntered;
            _slotSession.BetIndexChanged += OnBetIndexChanged;
            _slotSession.BetChanged += SlotSessionOnBetChanged;
            _betsUpdater.BetsUpdated += OnBetsUpdated;
            _qbService.QualifyingBetChanged += OnQbServiceBetsChanged;
        }

        /// <summary>
        /// The qualifying bet is refreshed before the bet is checked again, so the check uses the
        /// new value.
        /// </summary>
        private async void OnBetsUpdated()
        {
            await _qbSupport.RefreshQb();
            OnBetIndexChanged(false);
        }

        private void SlotSessionOnBetChanged(InternalBet obj)
        {
            OnBetIndexChanged(false);
        }

        private void OnQbServiceBetsChanged()
        {
            // When the dictionary is null or has no entry for this feature, the last total set is
            // kept.
            if (_qbService.FeatureQualifyingBets?.ContainsKey(_qbSupport.QbFeatureName) ?? false)
            {
                _qbSupport.SetTotalQb(_qbService.FeatureQualifyingBets[_qbSupport.QbFeatureName]);
            }
        }

        /// <summary>
        /// Toasts pause and the counter is reset during free spins or a bonus, at max bet, when the
        /// feature is disabled or needs no toasts, or while gauges are locked. Example: with
        /// UnqualifiedBetToastInterval 3 and the counter reset to 1, two spins raise it to 3, and
        /// the third shows the toast and resets it. An interval of 0 or less turns that toast off.
        /// </summary>
        private void OnAccelerateEntered()
        {
            if (_operation.IsFreeSpinsOrBonus() || !BetIsNotMax() || !_qbSupport.IsEnabled() || !_qbSupport.IsBetToastsNeeded() || _qbService.QbGaugesLocked)
            {
                _spinCounter = 1;
                return;
            }

            var betIsQb = BetIsNotQb();
            if (_qbSupport.UnqualifiedBetToastInterval > 0 && _spinCounter >= _qbSupport.UnqualifiedBetToastInterval && betIsQb)
            {
                _qbSupport.ShowUnqualifiedBetToast();
                _spinCounter = 1;
            }
            else if (_qbSupport.NotMaxBetToastInterval > 0 && _spinCounter >= _qbSupport.NotMaxBetToastInterval && !betIsQb)
            {
                _qbSupport.ShowNotMaxBetToast();
                _spinCounter = 1;
            }
            else
            {
                _spinCounter++;
            }
        }

        /// <summary>
        /// The userTriggered argument is not read.
        /// </summary>
        public void OnBetIndexChanged(bool userTriggered)
        {
            if (!_qbSupport.IsEnabled())
            {
                return;
            }

            if (BetIsNotQb())
            {
                if (!_increaseBetTooltipShown)
                {
                    _increaseBetTooltipShown = true;
                    if (!_operation.IsFreeSpinsOrBonus() && _qbSupport.IsBetToastsNeeded() && !_qbService.QbGaugesLocked)
                    {
                        _qbSupport.ShowUnqualifiedBetToast();
                        _spinCounter = 1;
                    }

                    // The indicator is turned off even when the toast is suppressed, for example
                    // during free spins.
                    _qbSupport.DisableIndicator();
                }
            }
            else
            {
                _increaseBetTooltipShown = false;
                _qbSupport.EnableIndicator();
            }
        }

        public bool BetIsNotMax()
        {
            return GetCurrentBet() < _slotSession.GetMaxBet().Bet;
        }

        /// <summary>
        /// During free spins, the bet of the current free-spins group is used, falling back to the
        /// session bet when the response or any link along the way is null.
        /// </summary>
        private double GetCurrentBet()
        {
            if (_operation.IsFreeSpins(false))
            {
                return _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Bet ?? _slotSession.CurrentBet.Bet;
            }

            return _slotSession.CurrentBet.Bet;
        }

        /// <summary>
        /// Coin mode compares the session total bet with GetQb(). Otherwise the current bet is
        /// compared with the multiplier times the default bet. For example, a multiplier of 2 and a
        /// default bet of 50 give 100, so a bet of 80 does not qualify.
        /// </summary>
        public bool BetIsNotQb()
        {
            return _qbSupport.QbInCoins
                ? _slotSession.TotalBet < _qbSupport.GetQb()
                : GetCurrentBet() < (_qbSupport.GetQbMultiplier() * _slotSession.DefaultBet);
        }

        /// <summary>
        /// The bet-updater handler is removed without a null check; the other sources are checked
        /// first.
        /// </summary>
        public void Dispose()
        {
            _betsUpdater.BetsUpdated -= OnBetsUpdated;
            if (_gameStateMachine != null)
            {
                _gameStateMachine.Accelerate.Entered -= OnAccelerateEntered;
            }

            if (_slotSession != null)
            {
                _slotSession.BetIndexChanged -= OnBetIndexChanged;
                _slotSession.BetChanged -= SlotSessionOnBetChanged;
            }

            if (_qbService != null)
            {
                _qbService.QualifyingBetChanged -= OnQbServiceBetsChanged;
            }
        }
    }
}

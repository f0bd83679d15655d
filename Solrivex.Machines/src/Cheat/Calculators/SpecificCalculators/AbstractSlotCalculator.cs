/*
 * Tracks an expected user balance and the per-spin win for a QA readout. Subclasses drive it from
 * slot lifecycle callbacks, and the base handles OnSlotStarted, OnSpinRequest and OnBonus itself.
 * Subclasses compute a win by running the registered win-line calculators over each line, then the
 * registered calculation services over the total, and write results into the shared protected
 * fields. GetQAData turns those fields into display strings and clears IsDirty, so callbacks that
 * change values set IsDirty back to true. The slot session and game state machine are resolved
 * lazily from the service container, while the user info holder is resolved in the constructor.
 */
using Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices;
using Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Cheat.Calculators.SpecificCalculators
{
    public abstract class AbstractSlotCalculator : ITotalWinCalculator
    {
        protected readonly ServiceContainer _container;
        /// <summary>
        /// Chain of services, each given the previous total and the response; registration order is
        /// application order.
        /// </summary>
        protected readonly List<ICalculationService> _calculationServices = new List<ICalculationService>();
        /// <summary>
        /// Per-line calculators. Each receives the previous calculator's line value, so order
        /// matters, and the first one gets 0.
        /// </summary>
        protected readonly List<IWinLineCalculator> _winLineCalculationService = new List<IWinLineCalculator>();

        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected SlotSession _slotSession;
        protected IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Expected balance shown in the QA data, built from _lastUserBalance plus response wins.
        /// </summary>
        protected double _currentUserBalance;
        /// <summary>
        /// Baseline for the next expected-balance update; subclasses set it to the real user
        /// balance after each calculation.
        /// </summary>
        protected double _lastUserBalance;
        protected double _currentTotalWin;
        protected double _currentCollapseResult;
        protected double _totalRespinResult;
        protected double _totalJackpotWin;

        /// <summary>
        /// These flags decide which optional lines GetQAData adds; isRespin and isJackpotWin are
        /// cleared on every spin request.
        /// </summary>
        protected bool isRespin = false;
        protected bool isCollapsed = false;
        protected bool isJackpotWin = false;

        private WinLineResponseConverter _originalWinLineResponseConverter = new WinLineResponseConverter();
        // Basic constructor
        public AbstractSlotCalculator(ServiceContainer container)
        {
            _container = container;
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            IsDirty = true;
            isCollapsed = false;
        }

        /// <summary>
        /// Marks the current cheat dirty if the entire cycle has been completed
        /// </summary>
        public virtual void OnSpinRequest()
        {
            // A snapshot is taken only when a previous response exists and is either a regular
            // spin or a free-spin sequence whose event is "finished". While free spins are
            // running, the expected balance keeps accumulating.
            if (GameStateMachine.CurrentResponse != null && (!GameStateMachine.CurrentResponse.IsFreeSpins || (GameStateMachine.CurrentResponse.FreeSpinsInfo != null && GameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")))
            {
                IsDirty = true;
                // The total bet is subtracted up front: a balance of 1000 and a bet of 50 give
                // 950, to which the next spin's wins are added.
                _currentUserBalance = _userInfoHolder.User.Balance - SlotSession.TotalBet;
                _lastUserBalance = _currentUserBalance;
            }

            // Respin and jackpot totals reset on every request, free spins included, so they
            // describe only the current spin.
            _totalRespinResult = 0;
            _totalJackpotWin = 0;

            isRespin = false;
            isJackpotWin = false;

        }

        public abstract void OnSpinRequestCompleted();
        public abstract void OnCollapse();
        public abstract void OnRespinRequestCompleted();

        /// <summary>
        /// Marks the current cheat dirty if we have started the slot
        /// </summary>
        public virtual void OnSlotStarted()
        {
            IsDirty = true;
            // No bet is subtracted here because no spin has been requested yet.
            _currentUserBalance = _userInfoHolder.User.Balance;
            _lastUserBalance = _currentUserBalance;
        }

        public virtual IEnumerable<string> GetQAData()
        {
            var strings = new List<string>();

            strings.Add(string.Format("Current user balance {0}", NumberFormatter.Format(_currentUserBalance, 2)));
            strings.Add(string.Format("Current total win {0}", NumberFormatter.Format(_currentTotalWin, 2)));

            if (isCollapsed)
                strings.Add(string.Format("Current collapse win {0}", NumberFormatter.Format(_currentCollapseResult, 2)));

            if (isRespin)
                strings.Add(string.Format("Total respin win {0}", NumberFormatter.Format(_totalRespinResult, 2)));

            if (isJackpotWin)
                strings.Add(string.Format("Jackpot win {0}", NumberFormatter.Format(_totalJackpotWin, 2)));

            // Reading the data consumes the dirty flag; the next value change raises it again.
            IsDirty = false;

            return strings;
        }

        public void OnBonus(long bonusWin, long additionalWin, bool isFullWin)
        {
            // When both amounts are zero, all state, including IsDirty, is left untouched.
            if (bonusWin == 0 && additionalWin == 0)
                return;

            double resultBonus;
            // A full win is taken as-is, and additionalWin is ignored.
            if (isFullWin)
                resultBonus = bonusWin;
            else 
            {
                if (SlotSession.BetMultiplier == 1)
                {
                    // With a bet multiplier of 1, bonusWin counts per line: TotalBet 50 over 25
                    // lines is 2 per line, so bonusWin 10 gives 20, plus additionalWin.
                    resultBonus = (SlotSession.TotalBet / SlotSession.CurrentLine) * bonusWin;
                }
                else
                {
                   // Otherwise bonusWin is a multiple of the whole total bet.
                   resultBonus = SlotSession.TotalBet * bonusWin;
                }

                resultBonus += additionalWin;
            }

            // The bonus is added to the expected balance and replaces the shown total win, and the
            // real balance becomes the new baseline.
            _currentUserBalance += resultBonus;
            _lastUserBalance = _userInfoHolder.User.Balance;
            _currentTotalWin = resultBonus;
            IsDirty = true;
        }

        public virtual bool IsDirty { get; protected set; }

        public void RegisterCalculationService(ICalculationService service)
        {
            _calculationServices.Add(service);
        }

        public void RegisterWinLineCalculationService(IWinLineCalculator winLineCalculator)
        {
            _winLineCalculationService.Add(winLineCalculator);
        }

        /// <summary>
        /// Prefers win lines rebuilt from the raw original response; when that yields none, the
        /// parsed response's own lines are used.
        /// </summary>
        protected List<Line> GetWinLines()
        {
            var originalWinLines = CheatCalculationExtensions.GetOriginalWinLines(GameStateMachine.CurrentResponse.OriginalResponse);

            if (originalWinLines == null) return GameStateMachine.CurrentResponse.WinLines;

            return _originalWinLineResponseConverter.ConvertObject(originalWinLines);
        }

        /// <summary>
        /// Both properties resolve their service on first access and cache it in the backing field.
        /// </summary>
        protected SlotSession SlotSession => _slotSession ?? (_slotSession = _container.GetService<SlotSession>());
        protected GameStateMachine<ISpinResponse> GameStateMachine => _gameStateMachine ?? (_gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine);
    }
}

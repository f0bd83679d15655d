using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    /// <summary>
    /// The player's session on one machine: the bet ladder and the selected bet, the line count,
    /// the bet multiplier, the volatility and the tutorial state. The total bet is bet times lines
    /// times the multiplier. Bets past the regular ladder (xtreme bets, extra bets) are "feature"
    /// bets; xtreme bets join the ladder only once the balance reaches their minimum.
    /// </summary>
    public class SlotSession : IDisposable
    {
        protected readonly ServiceContainer _container;
        protected readonly IUserInfoHolder _userInfoHolder;
        protected double _totalBet;

        private readonly ISlotMachineInfo _slotInfo;
        private readonly SlotBetStorageProvider _betStorage;
        private IBetUpdaterProvider _betUpdaterProvider;
        private List<InternalBet> _regularBets = new List<InternalBet>();
        private int _betIndex;

        public event Action<InternalBet> BetChanged;
        public event Action<bool> BetIndexChanged;
        public event Action<bool> SpecialBetIndexChanged;
        public event Action<List<InternalBet>> BetsUpdated;
        public event Action<List<InternalBet>> NewBetAvailable;
        public event Action<List<InternalBet>> UpdateMaxBet;
        public event Action<int> BetMultiplierChanged;
        public event Action<int> VolatilityChanged;
        public event Action XtremeBetEnabled;

        public SlotSession(ISlotMachineInfo slotInfo, ServiceContainer container, string gameId)
        {
            _slotInfo = slotInfo;
            _container = container;
            GameId = gameId;
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _betStorage = container.GetService<SlotBetStorageProvider>();

            if (_slotInfo.Bets == null || _slotInfo.Bets.Count == 0)
            {
                _slotInfo.Bets = new List<InternalBet> { new InternalBet() };
            }
            CurrentLine = _slotInfo.MaxLines;
            CurrentVolatility = _slotInfo.CurrentVolatility;
            Tutorial = _slotInfo.TutorialInfo;
            // Xtreme bets saved from an earlier session mean the player already unlocked them.
            IsXtremeBetEnable = _slotInfo.Bets.Any(b => b.IsXtremeBet);
            if (!IsXtremeBetEnable)
            {
                EnableXtremeBetsIfBalanceAllows();
            }
            MergeXtremeBets();
            UpdateFeatureBetTypes();
            _betIndex = GetInitialBetIndex();
            UpdateTotalBet();

            _betUpdaterProvider = container.GetService<IBetUpdaterProvider>();
            if (_betUpdaterProvider != null)
            {
                _betUpdaterProvider.BetsUpdated += OnServerBetsUpdated;
            }
        }

        public string GameId { get; private set; }

        public ISlotMachineInfo MachinesInfo
        {
            get { return _slotInfo; }
        }

        public InternalBet CurrentBet
        {
            get { return _slotInfo.Bets[_betIndex]; }
        }

        public int CurrentLine { get; private set; }

        public double TotalBet
        {
            get { return _totalBet; }
        }

        public double DefaultBet
        {
            get { return _slotInfo.DefaultBet; }
        }

        public int BetMultiplier
        {
            get { return _slotInfo.BetMultiplier; }
        }

        /// <summary>
        /// Sent with every spin; null leaves the server's default.
        /// </summary>
        public string BetType { get; set; }

        public int CurrentVolatility { get; private set; }

        public List<int> AvailableVolatilities
        {
            get
            {
                return _slotInfo.Volatilities == null
                    ? new List<int>()
                    : _slotInfo.Volatilities.Select(v => v.Id).ToList();
            }
        }

        public TutorialInfo Tutorial { get; set; }

        public bool IsTutorial
        {
            get { return Tutorial != null && !Tutorial.TutorialFinished; }
        }

        public GameStateMachine<ISpinResponse> StateMachine
        {
            get { return _container.GetService<IGameStateMachineProvider>().GameStateMachine; }
        }

        public bool IsXtremeBetEnable { get; private set; }

        public bool IsXtremeBetNow
        {
            get { return CurrentBet.IsXtremeBet; }
        }

        public bool IsMaxBet
        {
            get { return CurrentBet.Equals(GetMaxBet()); }
        }

        public bool IsMaxBetOrGreater
        {
            get { return CurrentBet.Bet >= GetMaxBet().Bet; }
        }

        public bool IsMinBet
        {
            get { return _betIndex == 0; }
        }

        public bool IsMaxXtremeBet
        {
            get
            {
                var maxXtremeBet = _slotInfo.Bets.LastOrDefault(b => b.IsXtremeBet);
                return IsXtremeBetEnable && maxXtremeBet != null && CurrentBet.Equals(maxXtremeBet);
            }
        }

        /// <summary>
        /// The highest regular bet; xtreme and extra bets lie past it.
        /// </summary>
        public InternalBet GetMaxBet()
        {
            return _regularBets.Count > 0 ? _regularBets.Last() : _slotInfo.Bets.Last();
        }

        public InternalBet GetMinBet()
        {
            return _regularBets.Count > 0 ? _regularBets.First() : _slotInfo.Bets.First();
        }

        /// <summary>
        /// The top of the whole ladder, feature bets included.
        /// </summary>
        public InternalBet GetMaxFeatureBet()
        {
            return _slotInfo.Bets.Last();
        }

        public int GetVolatility()
        {
            return CurrentVolatility;
        }

        /// <summary>
        /// Moves the selection by delta steps along the ladder, stopping at either end. A delta of
        /// 0 re-announces the current bet.
        /// </summary>
        public void ChangeBetIndex(int delta, bool userTriggered = false)
        {
            _betIndex = Math.Max(0, Math.Min(_slotInfo.Bets.Count - 1, _betIndex + delta));
            UpdateTotalBet();
            if (userTriggered && _betStorage != null)
            {
                _betStorage.SaveBet(CurrentBet.Bet, CurrentLine);
            }
            BetIndexChanged?.Invoke(userTriggered);
            BetChanged?.Invoke(CurrentBet);
        }

        public void CallBetIndexChanged(bool userTriggered = false)
        {
            BetIndexChanged?.Invoke(userTriggered);
            SpecialBetIndexChanged?.Invoke(userTriggered);
        }

        /// <summary>
        /// Selects the given bet; a bet that is not on the ladder is added to it in order of value.
        /// </summary>
        public void SetBet(InternalBet bet)
        {
            var index = _slotInfo.Bets.IndexOf(_slotInfo.Bets.FirstOrDefault(b => b.Equals(bet)));
            if (index < 0)
            {
                var bets = _slotInfo.Bets.ToList();
                bets.Add(bet);
                _slotInfo.Bets = bets.OrderBy(b => b.Bet).ToList();
                index = _slotInfo.Bets.IndexOf(bet);
            }
            _betIndex = index;
            UpdateTotalBet();
            BetChanged?.Invoke(CurrentBet);
        }

        public void SetMaxBet(bool userTriggered = true)
        {
            SelectBet(GetMaxBet(), userTriggered);
        }

        public void SetMinBet(bool userTriggered = true)
        {
            SelectBet(GetMinBet(), userTriggered);
        }

        public void SetMaxFeatureBet(bool userTriggered = true)
        {
            SelectBet(GetMaxFeatureBet(), userTriggered);
        }

        public void SetXtremeMaxBet()
        {
            var maxXtremeBet = _slotInfo.Bets.LastOrDefault(b => b.IsXtremeBet);
            if (IsXtremeBetEnable && maxXtremeBet != null)
            {
                SelectBet(maxXtremeBet, true);
            }
        }

        /// <summary>
        /// Selects the highest bet whose total the balance covers; false when none does.
        /// </summary>
        public virtual bool SetMaxAvailableBet(bool userTriggered)
        {
            var affordable = _slotInfo.Bets.LastOrDefault(b => b.Bet * CurrentLine * BetMultiplier <= _userInfoHolder.User.Balance);
            if (affordable == null)
            {
                return false;
            }
            SelectBet(affordable, userTriggered);
            return true;
        }

        /// <summary>
        /// Replaces the ladder, keeping the selected bet when the new ladder still holds it.
        /// </summary>
        public void UpdateBets(List<InternalBet> bets)
        {
            var currentBet = CurrentBet;
            _slotInfo.Bets = bets;
            MergeXtremeBets();
            var index = _slotInfo.Bets.IndexOf(_slotInfo.Bets.FirstOrDefault(b => b.Equals(currentBet)));
            _betIndex = index >= 0 ? index : Math.Min(_betIndex, _slotInfo.Bets.Count - 1);
            UpdateTotalBet();
            BetsUpdated?.Invoke(_slotInfo.Bets.ToList());
        }

        /// <summary>
        /// Splits the ladder again into regular bets and feature bets (xtreme or extra).
        /// </summary>
        public void UpdateFeatureBetTypes()
        {
            _regularBets = _slotInfo.Bets.Where(b => !b.IsXtremeBet && !b.IsExtraBet).ToList();
        }

        /// <summary>
        /// True when the given bets reach above the current max regular bet.
        /// </summary>
        public bool CheckBetsForNewMaxBet(List<InternalBet> bets)
        {
            var maxBet = GetMaxBet().Bet;
            return bets.Any(b => !b.IsXtremeBet && !b.IsExtraBet && b.Bet > maxBet);
        }

        /// <summary>
        /// Adds the xtreme bets to the ladder once the balance reaches their minimum; true when they
        /// are enabled now.
        /// </summary>
        public bool TryEnableXtremeBets()
        {
            if (IsXtremeBetEnable || !EnableXtremeBetsIfBalanceAllows())
            {
                return false;
            }
            var currentBet = CurrentBet;
            MergeXtremeBets();
            UpdateFeatureBetTypes();
            _betIndex = _slotInfo.Bets.IndexOf(_slotInfo.Bets.First(b => b.Equals(currentBet)));
            XtremeBetEnabled?.Invoke();
            BetsUpdated?.Invoke(_slotInfo.Bets.ToList());
            return true;
        }

        public void SetLines(int lines)
        {
            CurrentLine = lines;
            UpdateTotalBet();
            BetChanged?.Invoke(CurrentBet);
        }

        public void SetBetMultiplier(int multiplier)
        {
            _slotInfo.BetMultiplier = multiplier;
            UpdateTotalBet();
            BetMultiplierChanged?.Invoke(multiplier);
        }

        public void SetVolatility(int volatility)
        {
            CurrentVolatility = volatility;
            VolatilityChanged?.Invoke(volatility);
        }

        protected virtual void UpdateTotalBet()
        {
            _totalBet = CurrentBet.Bet * CurrentLine * BetMultiplier;
        }

        private void SelectBet(InternalBet bet, bool userTriggered)
        {
            var index = _slotInfo.Bets.IndexOf(bet);
            ChangeBetIndex((index < 0 ? _betIndex : index) - _betIndex, userTriggered);
        }

        private bool EnableXtremeBetsIfBalanceAllows()
        {
            var xtreme = _slotInfo.XtremeBetInfo;
            if (xtreme == null || xtreme.Bets == null || xtreme.Bets.Count == 0 || _userInfoHolder == null ||
                _userInfoHolder.User == null || _userInfoHolder.User.Balance < xtreme.MinBalanceRequired)
            {
                return false;
            }
            IsXtremeBetEnable = true;
            return true;
        }

        private void MergeXtremeBets()
        {
            var xtreme = _slotInfo.XtremeBetInfo;
            if (!IsXtremeBetEnable || xtreme == null || xtreme.Bets == null)
            {
                return;
            }
            var bets = _slotInfo.Bets.ToList();
            bets.AddRange(xtreme.Bets.Where(x => !bets.Any(b => b.IsXtremeBet && b.Equals(x))));
            _slotInfo.Bets = bets.Where(b => !b.IsXtremeBet).Concat(bets.Where(b => b.IsXtremeBet).OrderBy(b => b.Bet)).ToList();
        }

        /// <summary>
        /// The last bet of the restored round, else the saved total bet, else the default bet,
        /// else the lowest bet.
        /// </summary>
        private int GetInitialBetIndex()
        {
            var lastBet = _slotInfo.SpinResult != null && _slotInfo.SpinResult.LastBetInfo != null
                ? _slotInfo.SpinResult.LastBetInfo.Bet
                : null;
            var index = lastBet.HasValue ? IndexOfBetValue(lastBet.Value) : -1;
            if (index < 0 && _betStorage != null && CurrentLine > 0)
            {
                var savedTotalBet = _betStorage.GetSavedBet();
                if (savedTotalBet > 0)
                {
                    index = IndexOfBetValue(savedTotalBet / CurrentLine);
                }
            }
            if (index < 0)
            {
                index = IndexOfBetValue(_slotInfo.DefaultBet);
            }
            return Math.Max(0, index);
        }

        private int IndexOfBetValue(double bet)
        {
            var bets = _slotInfo.Bets;
            for (var i = 0; i < bets.Count; i++)
            {
                if (!bets[i].IsExtraBet && !bets[i].IsXtremeBet && Math.Abs(bets[i].Bet - bet) < double.Epsilon)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// New server bets after a level-up: the ladder is replaced, a higher max bet is announced,
        /// and a player who sat at max bet is told so that the max bet can follow.
        /// </summary>
        private void OnServerBetsUpdated()
        {
            if (_betUpdaterProvider.DefaultBet.HasValue)
            {
                _slotInfo.DefaultBet = _betUpdaterProvider.DefaultBet.Value;
            }
            if (_betUpdaterProvider.XtremeBetInfo != null)
            {
                _slotInfo.XtremeBetInfo = _betUpdaterProvider.XtremeBetInfo;
            }
            var bets = _betUpdaterProvider.Bets;
            if (bets == null || bets.Count == 0)
            {
                return;
            }
            var wasMaxBet = IsMaxBet || IsMaxXtremeBet;
            var hasNewMaxBet = CheckBetsForNewMaxBet(bets);
            UpdateBets(bets.ToList());
            UpdateFeatureBetTypes();
            if (hasNewMaxBet)
            {
                NewBetAvailable?.Invoke(_slotInfo.Bets.ToList());
            }
            if (wasMaxBet)
            {
                UpdateMaxBet?.Invoke(_slotInfo.Bets.ToList());
            }
        }

        public virtual void Dispose()
        {
            if (_betUpdaterProvider != null)
            {
                _betUpdaterProvider.BetsUpdated -= OnServerBetsUpdated;
                _betUpdaterProvider = null;
            }
        }
    }
}

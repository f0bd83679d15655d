/*
 * Decides when the test slot game shows an ad and when the balance button can be pressed.
 * InitializeGameController must run first: it stores the services, picks the middle bet and blocks
 * until the technical data service has initialised. Process reacts to spin lifecycle events by
 * locking the balance button. When a spin stops, it picks an ad trigger from the latest spin
 * responses. A per-frame handler counts time from the last event and shows a timed ad once the
 * interval has passed. Both paths share isStarted, _countSeconds and _reseted.
 */
using System;
using Solrivex.Machines.Helpers;
using Pulse.Scene;
using reelengine.pcl;
using SlotTestEngine.services;
using Pulse;
using ServiceContainer = Pulse.ServiceContainer;

namespace SlotTestEngine
{
    class WindowsGameEventListener : IGameEventListener
    {
        private IPredefinedSlotApiService _predefinedSlotApiService;
        ISlotGame _gameView;
        ITestScreenshotManager _manager;
        private ServiceContainer _container;
        private int indexAds;
        private IPredefinedTechnicalData _predefinedDataService;
        /// <summary>
        /// Seconds counted by the frame handler while isStarted is set; it is zeroed after a timed
        /// ad and when a free spin starts.
        /// </summary>
        private float _countSeconds = 0;
        private bool isStarted = false;
        private float _adsIntervalDuration = 30; // 30sec
        private float _timeElapsed = 0;
        /// <summary>
        /// Set when a free spin starts, so that the timed ad can fire again even if the last
        /// trigger was already AfterTime.
        /// </summary>
        private bool _reseted = false;

        public WindowsGameEventListener(Game game)
        {
            game.FramePulsate += f =>
            {
                if (isStarted)
                {
                    // The frame value is multiplied by 0.001, so a value of 16 adds 0.016 seconds;
                    // the count must pass 30 before the check below runs.
                    _countSeconds += f*0.001f;
                    if (_countSeconds > _adsIntervalDuration)
                    {
                        // A timed ad fires only if the last trigger was not AfterTime or a free
                        // spin has started since then; otherwise the count keeps growing and is
                        // checked again on every frame.
                        if (_predefinedDataService.ShowAdsOrPaymentEnumValue != ShowAdsOrPaymentEnum.AfterTime || _reseted)
                        {
                            _predefinedDataService.ShowAdsOrPaymentEnumValue = ShowAdsOrPaymentEnum.AfterTime;
                            _predefinedDataService.ShowAds();
                            _countSeconds = 0;
                            _reseted = false;
                            // Counting stops until the next Process call sets isStarted again.
                            isStarted = false;
                        }
                    }
                }
            };
        }

        public void InitializeGameController(Node gameView, ServiceContainer container,
            IPredefinedTechnicalData predefinedDataService,
            IPredefinedSlotApiService predefinedSlotApiService,
            ITestScreenshotManager manager, Game game)
        {
            _container = container;
            _predefinedDataService = predefinedDataService;
            _predefinedSlotApiService = predefinedSlotApiService;
            _gameView = gameView as ISlotGame;
            _manager = manager;
            var session = container.GetService<Solrivex.Machines.Slots.Common.SlotSession>();
            // Picks the middle entry of the bet list: with 5 bets the index is 5 / 2 = 2, which is
            // the third bet.
            int index = session.MachinesInfo.Bets.Count / 2;
            session.SetBet(session.MachinesInfo.Bets[index]);
            // Wait() blocks the calling thread until the service's Init task has finished.
            _predefinedDataService.Init().Wait();
        }


        public async void Process(GameEventType eventType)
        {
            bool isResponseProcessed = true;
            // Any event restarts the timer; EndFreeSpin and every ad branch below switch it off
            // again.
            isStarted = true;
            switch (eventType)
            {
                case GameEventType.StartFreeSpin:
                    // The count so far moves to _timeElapsed and restarts from zero.
                    _timeElapsed = _countSeconds;
                    _countSeconds = 0;
                    _reseted = true;
                    _predefinedDataService.BalanceButton.IsTouchable = false;
                    break;
                case GameEventType.EndFreeSpin:
                    isStarted = false;
                    _predefinedDataService.BalanceButton.IsTouchable = false;
                    break;
                case GameEventType.Accelerated:
                    _predefinedDataService.BalanceButton.IsTouchable = false;
                    break;
                // The triggers are checked in a fixed order: finished free spins, then a started
                // bonus, then a big win, then low balance. Only the first one that matches shows
                // an ad and stops the timer. If none matches, the balance button is made touchable
                // again, and this is the only place in the class that does so.
                case GameEventType.Stopped:
                    {
                        _predefinedDataService.BalanceButton.IsTouchable = false;
                        
                        if (IsAfterFreeSpin)
                        {
                            _predefinedDataService.ShowAdsOrPaymentEnumValue = ShowAdsOrPaymentEnum.AfterFreeSpin;
                            _predefinedDataService.ShowAds();
                            isStarted = false;
                        }
                        else if (IsAfterBonus)
                        {
                            _predefinedDataService.ShowAdsOrPaymentEnumValue = ShowAdsOrPaymentEnum.AfterBonus;
                            _predefinedDataService.ShowAds();
                            isStarted = false;
                        }
                        else if (IsAfterBigWin)
                        { 
                            _predefinedDataService.ShowAdsOrPaymentEnumValue = ShowAdsOrPaymentEnum.AfterBigWin;
                            _predefinedDataService.ShowAds();
                            isStarted = false;
                        }
                        else if (IsAfterLowBalance())
                        {
                            _predefinedDataService.ShowAdsOrPaymentEnumValue = ShowAdsOrPaymentEnum.AfterLowBalance;
                            _predefinedDataService.ShowAds();
                            isStarted = false;
                        }
                        else
                        {
                            _predefinedDataService.BalanceButton.IsTouchable = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, each response is null-checked on its own. The
        /// result is true when either balance is below the current total bet, for example a balance
        /// of 40 with a total bet of 50.
        /// </summary>
        private bool IsAfterLowBalance()
        {
            return _predefinedSlotApiService.CurrentResponse != null && _predefinedSlotApiService.CurrentResponse.UserState.UserInfo.Balance < _predefinedDataService.CurrentTotalBet() ||
                   _predefinedSlotApiService.CurrentResponseCollapsing != null && _predefinedSlotApiService.CurrentResponseCollapsing.UserState.UserInfo.Balance < _predefinedDataService.CurrentTotalBet();
        }

        /// <summary>
        /// A big win means the winning name contains "Win" (case-sensitive) in the base or the
        /// collapsing response; a null response or name counts as no match.
        /// </summary>
        private bool IsAfterBigWin
        {
            get
            {
                return _predefinedSlotApiService.CurrentResponseBase != null &&
                       _predefinedSlotApiService.CurrentResponseBase.MachineState.WinningName != null &&
                       _predefinedSlotApiService.CurrentResponseBase.MachineState.WinningName.Contains("Win") ||
                       _predefinedSlotApiService.CurrentResponseCollapsing != null &&
                       _predefinedSlotApiService.CurrentResponseCollapsing.MachineState.WinningName != null &&
                       _predefinedSlotApiService.CurrentResponseCollapsing.MachineState.WinningName.Contains("Win");
            }
        }

        /// <summary>
        /// BonusStarted is read with .Value, so it must hold a value whenever BonusInfo is present.
        /// </summary>
        private bool IsAfterBonus
        {
            get
            {
                return _predefinedSlotApiService.CurrentResponseBase != null &&
                       _predefinedSlotApiService.CurrentResponseBase.MachineState.BonusInfo != null &&
                       _predefinedSlotApiService.CurrentResponseBase.MachineState.BonusInfo.BonusStarted.Value ||
                       _predefinedSlotApiService.CurrentResponseCollapsing != null &&
                       _predefinedSlotApiService.CurrentResponseCollapsing.MachineState.BonusInfo != null &&
                       _predefinedSlotApiService.CurrentResponseCollapsing.MachineState.BonusInfo.BonusStarted.Value;
            }
        }

        /// <summary>
        /// Free spins count as over when FreeSpinsInfo.Event equals "finished" in either response.
        /// </summary>
        private bool IsAfterFreeSpin
        {
            get
            {
                return _predefinedSlotApiService.CurrentResponseBase != null &&
                       _predefinedSlotApiService.CurrentResponseBase.MachineState.FreeSpinsInfo != null &&
                       _predefinedSlotApiService.CurrentResponseBase.MachineState.FreeSpinsInfo.Event != null &&
                       _predefinedSlotApiService.CurrentResponseBase.MachineState.FreeSpinsInfo.Event.Equals("finished") ||
                       _predefinedSlotApiService.CurrentResponseCollapsing != null &&
                       _predefinedSlotApiService.CurrentResponseCollapsing.MachineState.FreeSpinsInfo != null &&
                       _predefinedSlotApiService.CurrentResponseCollapsing.MachineState.FreeSpinsInfo.Event != null &&
                       _predefinedSlotApiService.CurrentResponseCollapsing.MachineState.FreeSpinsInfo.Event.Equals("finished");
            }
        }
        /// <summary>
        /// Does nothing; all setup is done in InitializeGameController.
        /// </summary>
        public void Initialize(ServiceContainer container)
        {
        }
    }
}

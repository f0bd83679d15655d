/*
 * Controls the footer max bet button and its Xtreme bet counterpart. Client properties are read
 * once in the constructor and switch the max bet animation, the tooltips and max bet plus on or
 * off per game id. Session bet events keep the max bet indicator in step. A first click on either
 * button raises the bet to its maximum, and a click once it is already at maximum starts a spin.
 * Enabling Xtreme bet is deferred until free spins, bonus or scatter play ends or until no flows
 * are running, and Dispose removes those pending handlers and the timer.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using System.Linq;
using Autofac;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
    public class MaxBetButtonController : BaseSlotController<MaxBetButtonView>, IDisposable
    {
        /// <summary>
        /// Key in the session stored properties, so the max bet plus tooltip is marked shown at
        /// most once per session.
        /// </summary>
        private const string MaxBetPlusTooltipShown = "MAX_BET_PLUS_TOOLTIP_SHOWN";
        /// <summary>
        /// Key saved for the user in stored properties, so the first-time max bet increase tooltip
        /// appears once per user rather than once per session.
        /// </summary>
        public const string FirstTimeMaxBetTooltipShownStoredProperty = "levelUpMaxBetPopup.onFirstTimeMaxBetIncrease.shown";

        private readonly SlotAnalytics _slotAnalytics;
        private readonly SlotSession _slotSession;
        private SpinViewController _spinViewController;

        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly bool _isMaxBetAimationEnabled = false;
        private readonly bool _isMaxBetTooltipEnabled = false;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly bool _isMaxBetPlusEnabled = false;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IAnalyticsService _analyticsService;
        private GameTimer _gameTimer;
        private readonly bool _isMaxBetTooltipOnFirstTimeMaxBetIncreaseEnabled = false;
        private readonly IStoredProperties _storedProperties;

        public MaxBetButtonController(MaxBetButtonView view, ServiceContainer container) : base(view, container)
        {
            view.MaxBetClicked += OnMaxBetClicked;
            view.XtremeBetClicked += OnXtremeBetClicked;
            _spinViewController = container.GetService<SpinViewController>();
            _slotAnalytics = container.GetService<SlotAnalytics>();
            _slotSession = container.GetService<SlotSession>();
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            var hudCoordinator = container.GetService<IHudCoordinator>();
            hudCoordinator.Available += OnHudAvailable;
            hudCoordinator.Unavailable += OnHudUnavailable;
            _slotSession.NewBetAvailable += SlotSessionOnNewBetAvailable;
            _slotSession.BetIndexChanged += OnBetIndexChanged;
            _slotSession.XtremeBetEnabled += OnXtremeBetEnabled;
            _slotSession.BetChanged += SlotSessionOnBetChanged;
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _clientProperties = container.GetService<IClientProperties>();
            _storedProperties = container.GetService<LobbyFacade>().Resolve<IStoredProperties>();
            _flowCoordinator = container.GetService<IFlowCoordinator>();
            _analyticsService = container.GetService<IAnalyticsService>();
            // Each feature combines a global flag with a comma-separated list of game ids. Spaces
            // are removed before splitting, so "a, b" becomes ["a","b"] and game id "b" matches.
            // The animation and level-up tooltip lists enable games, while the two lists below
            // disable them.
            _isMaxBetAimationEnabled = _clientProperties.Get("features.maxBetAnimation.enabled", false) && _clientProperties.Get("features.maxBetAnimation.enabledPerSlot", string.Empty)
                .Replace(" ", "").Split(',').Contains(_slotSession.GameId);
            _isMaxBetTooltipEnabled = _clientProperties.Get("features.levelUpMaxBetPopup.enabled", false) && _clientProperties.Get("features.levelUpMaxBetPopup.enabledPerSlot", string.Empty)
                .Replace(" ", "").Split(',').Contains(_slotSession.GameId);
            _isMaxBetPlusEnabled = _clientProperties.Get("features.maxBetPlus.enabled", false) && !_clientProperties.Get("features.maxBetPlus.disabledPerSlot", "")
                .Replace(" ", "")
                .Split(',')
                .Contains(_slotSession.GameId);
            // Unlike the other three flags, this one defaults to on when the client property is
            // absent.
            _isMaxBetTooltipOnFirstTimeMaxBetIncreaseEnabled = _clientProperties.Get("features.firstTimeMaxBetIncreaseTooltip.enabled", true) && !_clientProperties.Get("features.firstTimeMaxBetIncreaseTooltip.disabledPerSlot", "")
                .Replace(" ", "")
                .Split(',')
                .Contains(_slotSession.GameId);
            // The indicator is set from the current session state so the button is right before
            // any bet event arrives.
            View.UpdateMaxBetIndicator(_slotSession.IsMaxBet, _slotSession.IsMaxXtremeBet);
        }

        /// <summary>
        /// Any bet change refreshes the indicator through OnBetIndexChanged, passing false for
        /// userTriggered, which that handler ignores.
        /// </summary>
        private void SlotSessionOnBetChanged(InternalBet internalBet)
        {
            OnBetIndexChanged(false);
        }

        /// <summary>
        /// During free spins the max bet plus tooltip is neither shown nor marked, so a later call
        /// in the same session can still show it.
        /// </summary>
        public override void SlotLoadFinished()
        {
            if (_isMaxBetPlusEnabled)
            {
                View.EnableMaxBetPlus();
                if (!_userInfoHolder.SessionStoredProperties.ContainsKey(MaxBetPlusTooltipShown))
                {
                    if (_gameStateMachine.CurrentResponse == null || !_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        View.ShowMaxBetPlusTooltip();
                        _userInfoHolder.SessionStoredProperties[MaxBetPlusTooltipShown] = "shown";
                    }
                }
            }

            // Xtreme bet that is already enabled at load is applied at once, without the deferral
            // used for the XtremeBetEnabled event.
            if (_slotSession.IsXtremeBetEnable)
            {
                EnableXtremeBet();
            }
        }

        private void OnXtremeBetEnabled()
        {
            EnableXtremeBetWhenPossible();
        }

        /// <summary>
        /// This follows one of three paths. During free spins, bonus or scatter it waits for the
        /// next regular or auto spins state. While flows are running it polls with a timer until
        /// they finish. Otherwise it enables Xtreme bet immediately.
        /// </summary>
        private void EnableXtremeBetWhenPossible()
        {
            if (_gameStateMachine.CurrentResponse != null && (_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsBonus || _gameStateMachine.CurrentResponse.IsScatter))
            {
                _gameStateMachine.RegularSpins.Entered += RegularSpinsOnEntered;
                _gameStateMachine.AutoSpins.Entered += RegularSpinsOnEntered;
            }
            else if (_flowCoordinator.HasRunningFlows)
            {
                // Only one timer exists at a time, so repeated enable events while flows run don't
                // start extra timers.
                if (_gameTimer == null)
                {
                    _gameTimer = new GameTimer(500, 500);
                    _gameTimer.Elapsed += GameTimerOnElapsed;
                }
            }
            else
            {
                EnableXtremeBet();
            }
        }

        private void GameTimerOnElapsed()
        {
            // The timer is stopped, unhooked and cleared before enabling, so each timer enables
            // Xtreme bet once.
            if (!_flowCoordinator.HasRunningFlows)
            {
                _gameTimer.Stop();
                _gameTimer.Elapsed -= GameTimerOnElapsed;
                _gameTimer = null;
                EnableXtremeBet();
            }
        }

        /// <summary>
        /// Runs once: it unsubscribes both handlers.
        /// </summary>
        private void RegularSpinsOnEntered()
        {
            EnableXtremeBet();
            _gameStateMachine.RegularSpins.Entered -= RegularSpinsOnEntered;
            _gameStateMachine.AutoSpins.Entered -= RegularSpinsOnEntered;
        }

        private void EnableXtremeBet()
        {
            _analyticsService.TrackEvent(new FluentClientEvent("xtreme_bet", "enable"));
            View.EnableXtremeBet();
            View.UpdateMaxBetIndicator(_slotSession.IsMaxBet, _slotSession.IsMaxXtremeBet);
            // The tooltip is skipped only when a response exists and is in free spins; with no
            // response yet it is shown.
            if (_gameStateMachine.CurrentResponse == null || !_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                View.ShowXtremeBetTooltip();
            }
        }

        private void OnBetIndexChanged(bool userTriggered)
        {
            View.UpdateMaxBetIndicator(_slotSession.IsMaxBet, _slotSession.IsMaxXtremeBet);
        }

        /// <summary>
        /// On a new bet, the first-time tooltip is shown if the feature is enabled and the user
        /// flag isn't "true". The flag is then saved, so later increases skip the tooltip. The
        /// animation and indicator refresh run regardless.
        /// </summary>
        private void SlotSessionOnNewBetAvailable(System.Collections.Generic.List<InternalBet> internalBets)
        {
            if (_isMaxBetTooltipOnFirstTimeMaxBetIncreaseEnabled)
            {
                if (_storedProperties.GetClientProperty(FirstTimeMaxBetTooltipShownStoredProperty, "false") != "true")
                {
                    View.ShowMaxBetPlusTooltip();
                    _storedProperties.SavePropertySafe(FirstTimeMaxBetTooltipShownStoredProperty, "true", BelongsTo.User);
                }
            }
            if (_isMaxBetAimationEnabled)
            {
                View.ShowMaxBetAnim();
            }

            View.UpdateMaxBetIndicator(_slotSession.IsMaxBet, _slotSession.IsMaxXtremeBet);
        }

        /// <summary>
        /// Resolves the controller from the container when the field is null, and caches the result
        /// for later clicks.
        /// </summary>
        private SpinViewController SpinViewController => _spinViewController ?? (_spinViewController = Container.GetService<SpinViewController>());

        /// <summary>
        /// The first click only raises the bet to max, and may show the level-up tooltip if no
        /// other tooltip is active. A click at max bet spins, and analytics is tracked only when
        /// DoSpin returns true.
        /// </summary>
        private void OnMaxBetClicked()
        {
            View.HideMaxBetAnim();
            if (!_slotSession.IsMaxBet)
            {
                _slotSession.SetMaxBet();
                
                if (_isMaxBetTooltipEnabled && !View.HasActiveTooltip)
                {
                    View.ShowMaxBetTooltip();
                }
            }
            else
            {
                if (SpinViewController.DoSpin())
                {
                    _slotAnalytics.Track("MaxBetButton");
                }
            }
        }

        /// <summary>
        /// Uses the same two-step pattern as max bet, for the Xtreme maximum, without the animation
        /// or tooltip.
        /// </summary>
        private void OnXtremeBetClicked()
        {
            if (!_slotSession.IsMaxXtremeBet)
            {
                _slotSession.SetXtremeMaxBet();
            }
            else
            {
                if (SpinViewController.DoSpin())
                {
                    _slotAnalytics.Track("XtremeMaxBetButton");
                }
            }
        }

        private void OnHudUnavailable()
        {
            View.DisableButton();
        }

        private void OnHudAvailable()
        {
            View.EnableButton();
        }

        /// <summary>
        /// Removes the pending spin-state handlers and stops any polling timer, so neither can
        /// enable Xtreme bet after disposal. Nulling _gameStateMachine makes a second call skip
        /// that part.
        /// </summary>
        public void Dispose()
        {
            if (_gameStateMachine != null)
            {
                _gameStateMachine.RegularSpins.Entered -= RegularSpinsOnEntered;
                _gameStateMachine.AutoSpins.Entered -= RegularSpinsOnEntered;
                _gameStateMachine = null;
            }

            if (_gameTimer != null)
            {
                _gameTimer.Stop();
                _gameTimer.Elapsed -= GameTimerOnElapsed;
                _gameTimer = null;
            }

            View.Dispose();
        }
    }
}

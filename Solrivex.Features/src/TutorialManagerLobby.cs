/*
 * Runs the first-login lobby tutorial: steps from a client property are queued, and on each timer
 * tick one step is taken and its tooltip, popup or banner is shown. A step never starts while a
 * popup is shown or another step is still showing. Pausing has two levels: a forced pause sets a
 * flag that only a forced resume clears, while an unforced pause just stops the timer and an
 * unforced resume restarts it unless the flag is set. Initialize loads the config, and Start then
 * begins the queue with a forced resume.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.BaseViews;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Tutorial;
using Solrivex.Network;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features
{
    public class TutorialManagerLobby : ITutorialManagerLobby, IDisposable
    {
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TutorialManager");

        private readonly IClientProperties _clientProperties;
        private readonly ISerializer _serializer;

        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAnalyticsService _analyticsService;

        private readonly IViewFactory _viewFactory;
        private readonly IPopupEvents _popupEvents;

        private TutorialConfigLobby _tutorialConfig;
        private LobbyGamesViewBase _view;
        private IContextHolder _contextHolder;
        private INavigationStack _navigationStack;

        private GameTimer _timer;
        private IGamesScroll _gamesScroll;
        private bool _tutorialEnabled = false;
        
        private readonly object _lock = new object();
        /// <summary>
        /// Forced-pause flag; only Pause(true) sets it and only Resume(true) clears it, and while
        /// it is set Resume(false) leaves the timer stopped.
        /// </summary>
        private bool _isPaused = false;
        /// <summary>
        /// Pending steps in config order; each tick that passes its checks removes the head.
        /// </summary>
        private LinkedList<KeyValuePair<TutorialName, TutorialStep>> _tutorialQueue = new LinkedList<KeyValuePair<TutorialName, TutorialStep>>();
        private bool _isPopup = false;
        /// <summary>
        /// True while a step is on screen; ticks skip the queue until it clears, which for a
        /// treasure step with no duration takes a call to ContinueTutorial.
        /// </summary>
        private bool _isShowingStep = false;
        /// <summary>
        /// The treasure step divides this by 3,600,000 (milliseconds in an hour) to show hours;
        /// SetHourlyBonus replaces it.
        /// </summary>
        private long _hourlyBonus = 120;

        public TutorialManagerLobby(IClientProperties clientProperties,
            ISerializer serializer,
            IAnalyticsService analyticsService,
            IAuthorizationHolder authorizationHolder,
            IContextHolder contextHolder,
            IViewFactory viewFactory,
            INavigationStack navigationStack,
            IPopupEvents popupEvents)
        {
            _clientProperties = clientProperties;
            _serializer = serializer;
            _authorizationHolder = authorizationHolder;
            _analyticsService = analyticsService;
            _contextHolder = contextHolder;
            _viewFactory = viewFactory;
            _navigationStack = navigationStack;
            _popupEvents = popupEvents;
            
            
            _timer = new GameTimer(1000, 500);
            _timer.Elapsed += OnTimerElapsed;
            // The timer is stopped with the forced flag set, so no step runs until Start calls
            // Resume(true).
            _timer.Stop();
            _isPaused = true;
            // A shown popup stops the timer and a hidden one restarts it, unless a forced pause is
            // in effect.
            _popupEvents.PopupShown += PopupShown;
            _popupEvents.PopupHidden += PopupHidden;
        }

        private void PopupHidden(IOperation obj)
        {
            _isPopup = false;
            Resume(false);
        }

        private void PopupShown(IOperation obj)
        {
            _isPopup = true;
            Pause(false);
        }

        public bool IsTutorialShouldBeShown { get; private set; }

        public void Pause(bool forced)
        {
            lock (_lock)
            {
                _timer.Stop();
                if (forced)
                {
                    _isPaused = true;
                }
            }
        }

        public void Resume(bool forced)        
        {
            lock (_lock)
            {
                if (forced)
                {
                    _isPaused = false;
                }

                // Example: after Stop, a popup closing calls Resume(false), which finds _isPaused
                // true and leaves the timer stopped.
                if (!_isPaused)
                {
                    _timer.Start();
                }
            }
        }
        
        
        private void OnTimerElapsed()
        {
            // A step is only taken with no popup and no step on screen; otherwise it stays queued
            // for a later tick. Removing by value drops the first matching node, which is the head
            // just read.
            if (_tutorialQueue?.First != null && !_isPopup && !_isShowingStep)
            {
                var item = _tutorialQueue.First.Value;
                _tutorialQueue.Remove(item);

                // Scene names are compared exactly; a step matching none of these four names is
                // removed with no effect. The Start methods' tasks are not awaited, so the tick
                // returns while a step is still showing.
                if (item.Value.SceneName == "AvatarTutorial")
                {
                    StartProfile(item.Value);
                }
                if (item.Value.SceneName == "GwheelsTutorial")
                {
                    StartGwheels(item.Value);
                }
                if (item.Value.SceneName == "TreasureTutorial")
                {
                    StartTreasure(item.Value);
                }
                if (item.Value.SceneName == "sceneBannerTutorial")
                {
                    StartBanner(item.Value);
                }
            }
        }

        public bool Enabled => _tutorialEnabled;

        public void Initialize(LobbyGamesViewBase view, IGamesScroll scroll)
        {
            _view = view;
            _gamesScroll = scroll;
            LoadTutorialLobbyConfig();
        }

        public void LoadTutorialLobbyConfig()
        {
            // The tutorial is enabled only when the property is true and this is the first login.
            _tutorialEnabled = _clientProperties.Get("application.tutorial.enabled", false) &&
                               _authorizationHolder.IsFirstLogin;
            
            IsTutorialShouldBeShown = false;
                
            if (_tutorialEnabled)
            {
                try
                {
                    // Any failure while reading, parsing or queuing, including a missing
                    // LobbyFlow, disables the tutorial and is reported to analytics; steps are
                    // appended after whatever is already queued.
                    var rawConfig = _clientProperties.Get("application.tutorial.configLobby", string.Empty);
                    _tutorialConfig = _serializer.Deserialize<TutorialConfigLobby>(rawConfig);
                    
                    foreach (var tutorialStep in _tutorialConfig.LobbyFlow)
                    {
                        _tutorialQueue.AddLast(tutorialStep);
                    }
                }
                catch (Exception e)
                {
                    _tutorialEnabled = false;
                    _analyticsService.LogException(e);
                    Log.Warn("Error during parsing tutorial config lobby", null);
                }
            }
        }

        public void Start(ITutorialManager tutorialManager)
        {
            // When disabled, Start leaves the timer stopped, so queued steps never run.
            if (_tutorialEnabled)
            {
                tutorialManager.SkipTutorialByName(TutorialName.LobbyBtnTutorial); //force skip, tutorial in lobby is passed
                Resume(true);
            }
        }

        private PopupstutorialTreasureTutorialViewBase _treasureView;

        
        private async Task StartTreasure(TutorialStep step)
        {
            _isShowingStep = true;
            _treasureView = _viewFactory.CreateView<PopupstutorialTreasureTutorialViewBase>(null);
            _view.AddChild(_treasureView);
            // Example: SetHourlyBonus(5400000) gives 1.5 and the text "1.5"; the default 120 gives
            // about 0.00003, shown as "0".
            _treasureView.HoursTxt.Text = (_hourlyBonus / 3600000.0).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture);
            _treasureView.tutorial_show_Sync(true);
            // With a positive duration the popup hides itself and clears _isShowingStep; otherwise
            // it stays up, the timer stops and _isShowingStep stays set until ContinueTutorial.
            if (step.Duration > 0)
            {
                await Task.Delay((int)step.Duration);
                _treasureView.tutorial_hide_Sync(true);
                _isShowingStep = false;
            }
            else
            {
                Pause(false);
            }
        }

        public void HideTreasureTutorial()
        {
            // Hides only the view; it neither clears _isShowingStep nor restarts the timer, which
            // ContinueTutorial does.
            _treasureView?.tutorial_hide_Sync(true);
        }

        public void ContinueTutorial()
        {
            _isShowingStep = false;
            Resume(false);
        }
        
        private async Task StartGwheels(TutorialStep step)
        {
            // Stopping the timer first means no tick fires during the tooltip; Resume(false)
            // afterwards restarts it unless a forced pause came in meanwhile.
            Pause(false);

            _isShowingStep = true;
            _view.gwheelsTooltipController_gwheelsTooltipController_tutorialShow_Sync(true);
            // A zero or negative duration falls back to 4000 ms; the value is cast to int for
            // Task.Delay.
            await Task.Delay((int)(step.Duration > 0 ? step.Duration : 4000));
            _view.gwheelsTooltipController_gwheelsTooltipController_tutorialHide_Sync(true);
            _isShowingStep = false;
            Resume(false);
        }
        
        private async Task StartProfile(TutorialStep step)
        {
            Pause(false);

            _isShowingStep = true;
            _view.avatarTooltipController_avatarTooltipController_tutorialShow_Sync(true);
            await Task.Delay((int) (step.Duration > 0 ? step.Duration : 4000));
            _view.avatarTooltipController_avatarTooltipController_tutorialHide_Sync(true);
            _isShowingStep = false;
            Resume(false);
        }

        private async Task StartBanner(TutorialStep step)
        {
            // The banner neither sets _isShowingStep nor stops the timer, so the next queued step
            // may start while it is still shown.
            var bannerView = _viewFactory.CreateView<PopupstutorialBannerTutorialViewBase>(null);
            bannerView.BoundingRect = new Rectangle(0, 0, 100, 100);
            _view.GamesScrollingArea.AddChild(bannerView);
            bannerView.TransformModel.Position = _gamesScroll.GetFirstElementPosition();
            
            bannerView.Modes_show_left_Sync(true);
            await Task.Delay((int) (step.Duration > 0 ? step.Duration : 4000));
            bannerView.Modes_hide_left_Sync(true);
        }


        public void Dispose()
        {
            _timer.Elapsed -= OnTimerElapsed;
            _popupEvents.PopupShown -= PopupShown;
            _popupEvents.PopupHidden -= PopupHidden;
        }

        public void SetHourlyBonus(long hourlyBonus)
        {
            // Read only when a treasure step is shown, so a change affects only treasure steps
            // shown after it.
            _hourlyBonus = hourlyBonus;
        }
        
        public void Stop()
        {
            // A forced pause: popups closing later won't restart the timer, and only Resume(true),
            // as Start calls it, does.
            Pause(true);
        }
    }
}

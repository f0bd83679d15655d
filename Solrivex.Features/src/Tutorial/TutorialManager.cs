/*
 * Decides which tutorial steps to show and hands them to a TutorialShower. LoadTutorialConfig
 * enables tutorials only when the client property is on and this is the first login, then parses
 * the JSON config; any failure disables them. _skippedTutorials collects names that were skipped
 * explicitly and names already passed to the shower. The flow starters drop those names before
 * enqueuing, so a name is handed over at most once while this instance lives. Popup shown and
 * hidden events pause and resume the shower, and Dispose detaches those handlers and clears the
 * shower.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Network;
using MetroLog;
using Newtonsoft.Json;
using ReelEngine.Utils;

namespace Solrivex.Features.Tutorial
{
    public class TutorialManager : ITutorialManager, IDisposable
    {
        static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TutorialManager");

        readonly IClientProperties _clientProperties;
        bool _tutorialEnabled = false;
        readonly ISerializer _serializer;
        readonly IAuthorizationHolder _authorizationHolder;
        readonly TutorialShower _tutorialShower;
        readonly IPopupEvents _popupEvents;
        readonly IAnalyticsService _analyticsService;

        TutorialConfig _tutorialConfig;
        /// <summary>
        /// Nothing here removes names from this set; Clear and LoadTutorialConfig keep it.
        /// </summary>
        HashSet<TutorialName> _skippedTutorials = new HashSet<TutorialName>();

        /// <summary>
        /// Recomputed by CheckShownSteps; reset to false on each LoadTutorialConfig.
        /// </summary>
        public bool IsTutorialShouldBeShown { get; private set; }

        public TutorialManager(IClientProperties clientProperties, ISerializer serializer, IAnalyticsService analyticsService, IAuthorizationHolder authorizationHolder,  
            IContextHolder contextHolder, IPopupEvents popupEvents, INavigationStack navigationStack)
        {
            _clientProperties = clientProperties;
            _serializer = serializer;
            _authorizationHolder = authorizationHolder;
            _popupEvents = popupEvents;
            _analyticsService = analyticsService;
            _tutorialShower = new TutorialShower(contextHolder, navigationStack);
            // The config is loaded before the popup handlers are attached.
            LoadTutorialConfig();
            _popupEvents.PopupShown += PopupShown;
            _popupEvents.PopupHidden += PopupHidden;
        }

        public void LoadTutorialConfig()
        {
            // IsFirstLogin is checked again on every reload.
            _tutorialEnabled = _clientProperties.Get("application.tutorial.enabled", false) && _authorizationHolder.IsFirstLogin;
            IsTutorialShouldBeShown = false;

            if (_tutorialEnabled)
            {
                // Exceptions from deserialization and from CheckShownSteps both land in the catch
                // below.
                try
                {
                    var config = _clientProperties.Get("application.tutorial.config", string.Empty);
                    _tutorialConfig = _serializer.Deserialize<TutorialConfig>(config);
                    CheckShownSteps();
                }
                catch (Exception e)
                {
                    // With tutorials disabled, every start, skip, pause and resume method does
                    // nothing. _tutorialConfig may still hold a config loaded earlier.
                    _tutorialEnabled = false;
                    _analyticsService.LogException(e);
                    Log.Warn("Error during parsing tutorial config");
                }
            }
        }

        public void SkipTutorialByName(TutorialName tutorial)
        {
            if (_tutorialEnabled)
            {
                // Recorded even if the tutorial is not queued yet, so a later flow start leaves it
                // out. The shower also removes it from its queue, or ends it if it is on screen.
                _skippedTutorials.Add(tutorial);
                _tutorialShower.DequeueTutorial(tutorial);
            }
        }

        public Task StartSpinTutorial()
        {
            // The spin tutorial is not queued: it starts at once. With fromTimer false, the
            // shower's stopped flag does not block it.
            if (_tutorialEnabled && !_skippedTutorials.Contains(TutorialName.SpinTutorial))
            {
                var tutorials = new KeyValuePair<TutorialName, TutorialStep>(
                    TutorialName.SpinTutorial,
                    _tutorialConfig.SpinTutorial);
                // Marked before starting, so a second call returns the completed task below.
                _skippedTutorials.Add(TutorialName.SpinTutorial);
                return _tutorialShower.StartTutorial(tutorials, fromTimer: false);
            }
            return Task.FromResult<object>(null);
        }

        public void StartBackLobbyTutorialFlow()
        {
            if (_tutorialEnabled)
            {
                StartTutorialFlowInternal(_tutorialConfig.BackTolobbyFlow);
            }
        }

        public void StartSlotTutorialFlow()
        {
            if (_tutorialEnabled)
            {
                StartTutorialFlowInternal(_tutorialConfig.SlotMachineFlow);
            }
        }

        /// <summary>
        /// Example: a config of {A, B, C} with {B} skipped enqueues A and C and leaves {A, B, C} in
        /// the skipped set. The dictionary is the config field itself, so Remove edits the loaded
        /// config. A null config enqueues nothing.
        /// </summary>
        private void StartTutorialFlowInternal(Dictionary<TutorialName, TutorialStep> config)
        {
            var tutorials = config;
            _skippedTutorials
                .ForEach(t => tutorials?.Remove(t));
            tutorials?.ForEach(t => _skippedTutorials.Add(t.Key));
            if (tutorials?.Count > 0)
            {
                _tutorialShower.EnqueueTutorial(tutorials);
            }
        }

        /// <summary>
        /// Stops and empties the shower but keeps the skipped set, then recomputes
        /// IsTutorialShouldBeShown.
        /// </summary>
        public void Clear()
        {
            _tutorialShower.Clear();
            CheckShownSteps();
        }

        private void CheckShownSteps()
        {
            if (_tutorialConfig != null)
            {
                // Example: a SlotMachineFlow of 3 steps plus a SpinTutorial gives a limit of 4.
                // The flag stays true while at most 4 names are skipped, and names from the
                // back-to-lobby flow count toward that.
                var featuresCount = _tutorialConfig.SlotMachineFlow?.Count ?? 0;
                var spinWinCount = _tutorialConfig.SpinTutorial == null ? 0 : 1;

                IsTutorialShouldBeShown = _skippedTutorials.Count <= featuresCount + spinWinCount;
            }
        }

        public void Pause(bool forced = false)
        {
            if (_tutorialEnabled)
            {
                // A forced pause sets the shower's paused flag, so only a forced Resume restarts
                // it.
                _tutorialShower.Pause(forced);
                Log.Warn("TutorialManager paused");
            }
        }

        public void Resume(bool forced = false)
        {
            // While a popup is shown, even a forced resume is ignored.
            if (_tutorialEnabled && !_popupEvents.IsPopupShown)
            {
                _tutorialShower.Resume(forced);
                Log.Warn("TutorialManager resumed");
            }
        }

        /// <summary>
        /// Popup pauses are not forced, so the PopupHidden resume restarts the shower unless a
        /// forced pause is in effect.
        /// </summary>
        private void PopupShown(IOperation operation)
        {
            Pause();
        }

        public void PopupHidden(IOperation operation)
        {
            Resume();
        }

        public void Dispose()
        {
            _popupEvents.PopupShown -= PopupShown;
            _popupEvents.PopupHidden -= PopupHidden;
            _tutorialShower.Clear();
        }
    }

    public class TutorialConfig
    {
        [JsonProperty("backTolobbyFlow")]
        public Dictionary<TutorialName, TutorialStep> BackTolobbyFlow;

        [JsonProperty("slotMachineFlow")]
        public Dictionary<TutorialName, TutorialStep> SlotMachineFlow;

        [JsonProperty("SpinTutorial")]
        public TutorialStep SpinTutorial;
    }

    public class TutorialConfigLobby
    {
        [JsonProperty("lobbyFlow")]
        public Dictionary<TutorialName, TutorialStep> LobbyFlow;
    }

    /// <summary>
    /// ShowState and HideState are sent as events to the view's state machine. Duration is passed
    /// to the step's timer, and a value of 0 or less means the step never hides by itself.
    /// </summary>
    public class TutorialStep
    {
        [JsonProperty("sceneName")]
        public string SceneName;

        [JsonProperty("showState")]
        public string ShowState;

        [JsonProperty("hideState")]
        public string HideState;

        [JsonProperty("duration")]
        public float Duration;
    }

}

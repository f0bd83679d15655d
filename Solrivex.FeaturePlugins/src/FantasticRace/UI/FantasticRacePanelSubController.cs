using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Network.Api.Fanrace.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    /// <summary>
    /// Drives the race panel shared by the lobby and the slot: hides it when the race is off or
    /// over, shows the countdown and the envelope count, toggles the indicator between the regular
    /// and the challenge timer, and raises the ending and challenge reminder tooltips. The panel's
    /// owner handles its click.
    /// </summary>
    public class FantasticRacePanelSubController : OperationControllerBase<IOperation, Node>
    {
        private const string EndingTooltipShown = "FantasticRaceEndingTooltipShownV1";

        private readonly IFantasticRaceManager _featureManager;
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        private readonly IAppState _appState;
        private readonly IViewFactory _viewFactory;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;

        private FantasticRace_panelTooltipEndViewBase _tooltip;
        private bool _endingTooltipShown;
        private bool _endHandled;
        private bool _challengeTooltipsRunning;

        public FantasticRacePanelSubController(Node view, IOperation operation,
            IFantasticRaceManager featureManager, IFantasticRaceClientEvents featureClientEvents,
            IAppState appState, IViewFactory viewFactory, IUserInfoHolder userInfoHolder, IClientProperties clientProperties)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _appState = appState;
            _viewFactory = viewFactory;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
        }

        public IFantasticRacePanel Panel => (IFantasticRacePanel)View;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _tooltip = CreateTooltip();
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, UpdateView);

            UpdateView();
            Panel.OnUpdate += OnUpdate;
            // The first switch to the challenge timer comes only after a regular period.
            _featureManager.ChallengeShownLastTime = DateTime.Now;
        }

        protected override void OnStop()
        {
            base.OnStop();
            Panel.OnUpdate -= OnUpdate;
        }

        /// <summary>
        /// The ending tooltip goes on the topmost node, so the panel does not clip it.
        /// </summary>
        private FantasticRace_panelTooltipEndViewBase CreateTooltip()
        {
            var tooltip = _viewFactory.CreateView<FantasticRace_panelTooltipEndViewBase>();
            tooltip.Initialize();
            tooltip.DrawOrder = int.MaxValue;
            var root = View.GetRoot();
            View.Marshal(() => root.AddChild(tooltip));
            return tooltip;
        }

        public void UpdateView()
        {
            View.Hidden = !_featureManager.Enabled || _featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0 ||
                          _appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id);
            if (View.Hidden)
                return;

            Panel.SetEnvelopesCount(_featureManager.EnvelopesCount);
        }

        private void OnUpdate()
        {
            if (View.Hidden || _endHandled)
                return;

            var time = _featureManager.TimeToEnd;
            if (_featureManager.ShowTimer)
                Panel.TimerBGStatestimerStatestimerTxt.Text = TimeUtils.FormatFeatureTimer(time);
            else
                Panel.TimerBGStates.SendEventIfNeeded("timer_hide");

            // The session key keeps the ending tooltip to once a session, across panels.
            if (time.TotalSeconds < _featureManager.EndingToastSecondsBeforeEnd && !_endingTooltipShown &&
                !_userInfoHolder.SessionStoredProperties.ContainsKey(EndingTooltipShown))
            {
                _endingTooltipShown = true;
                _userInfoHolder.SessionStoredProperties[EndingTooltipShown] = "shown";
                _featureClientEvents.IndicatorEvent(FantasticRacePanelEventValue.BeforeEndToast);
                _tooltip.tooltipType_tooltipType_reminder_Sync(true);
                _tooltip.tooltip_show_tooltip_Sync(true);
            }
            if (_tooltip.Tooltip.AnyActiveState("show_tooltip"))
                _tooltip.TimerTxt.Text = TimeUtils.FormatFeatureTimer(time);

            // When the race runs out the ending is reported once and the panel hides.
            if (time.TotalMilliseconds < 0)
            {
                _endHandled = true;
                _featureClientEvents.IndicatorEvent(FantasticRacePanelEventValue.EndingToast);
                Panel.Hide();
                View.Hidden = true;
                return;
            }

            TryToSwitchIndicator();
            TryToShowChallengeTooltips();
        }

        /// <summary>
        /// While a challenge runs the indicator shows its timer for the challenge duration, then
        /// the regular timer for the regular duration, in turn.
        /// </summary>
        private void TryToSwitchIndicator()
        {
            var challenge = GetActiveChallenge();
            if (challenge == null)
            {
                ShowRegular();
                return;
            }

            var regularSeconds = _clientProperties.Get(FantasticRaceConstants.ClientProperties.RegularDurationInSeconds, 10);
            if (_featureManager.ChallengeShownLastTime.AddSeconds(regularSeconds) < DateTime.Now)
                ShowChallenge();
            else if (_featureManager.ChallengeShownLastTime < DateTime.Now)
                ShowRegular();

            Panel.TimerBGStatesChallengetimerStatestimerTxt.Text = TimeUtils.FormatFeatureTimer(_featureManager.GetChallengeTimeToEnd(challenge));
        }

        private void ShowRegular()
        {
            if (Panel.IndicatorSwitcher.StateIn("regular", "regular_anim", "challenge_regular"))
                return;
            Panel.IndicatorSwitcher.SendEventIfNeeded("challenge_regular");
        }

        private void ShowChallenge()
        {
            var challengeSeconds = _clientProperties.Get(FantasticRaceConstants.ClientProperties.ChallengeDurationInSeconds, 5);
            _featureManager.ChallengeShownLastTime = DateTime.Now.AddSeconds(challengeSeconds);
            if (Panel.IndicatorSwitcher.StateIn("challenge", "challenge_anim", "regular_challenge"))
                return;
            Panel.IndicatorSwitcher.SendEventIfNeeded("regular_challenge");
        }

        /// <summary>
        /// The end tooltip of the first unrewarded challenge once it has run out, else the warning
        /// before its end: each once per challenge, and none while the race popup is open.
        /// </summary>
        private async void TryToShowChallengeTooltips()
        {
            if (_featureManager.IsFeatureOpened || _challengeTooltipsRunning)
                return;

            _challengeTooltipsRunning = true;
            try
            {
                var challenge = _featureManager.State?.WormHoles?.FirstOrDefault(p => p.Rewarded != true);
                if (challenge == null)
                    return;

                var timeToEnd = _featureManager.GetChallengeTimeToEnd(challenge);
                if (timeToEnd <= TimeSpan.Zero)
                {
                    if (await _featureManager.ChallengeEndTooltipIsShown(challenge))
                        return;
                    _tooltip.tooltipType_tooltipType_challenge_timer_end();
                    _tooltip.tooltip_show_tooltip();
                    await Task.Delay(4000);
                    return;
                }

                var warningSeconds = _clientProperties.Get(FantasticRaceConstants.ClientProperties.WarningTooltipChallengeBeforeEnd, 900);
                if (timeToEnd.TotalSeconds >= warningSeconds || await _featureManager.ChallengeWarningTooltipIsShown(challenge))
                    return;

                // The last minute has its own tooltip; before it the minutes left are shown,
                // rounded up.
                if (timeToEnd.TotalSeconds < 60)
                {
                    Panel.tooltip_show_game_challengeOneMinTooltip();
                }
                else
                {
                    Panel.TooltipTimer.Text = Math.Ceiling(timeToEnd.TotalMinutes).ToString();
                    Panel.tooltip_show_game_challengeTimeTooltip();
                }
                await Task.Delay(4000);
            }
            finally
            {
                _challengeTooltipsRunning = false;
            }
        }

        private WormHoleDTO GetActiveChallenge() =>
            _featureManager.State?.WormHoles?.FirstOrDefault(p => p.Rewarded != true && _featureManager.GetChallengeTimeToEnd(p).TotalMilliseconds > 0);
    }
}

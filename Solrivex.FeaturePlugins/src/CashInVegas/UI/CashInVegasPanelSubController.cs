/*
 * Drives the Cash in Vegas panel. It decides whether the panel is visible, shows the regular and
 * challenge chip counts, swaps the indicator between the regular and challenge displays, and shows
 * the timer and challenge tooltips. OnInitialize creates a shared end tooltip under the root of
 * the scene tree. It then wires the panel button, the manager's InfoUpdated and the tooltip's OK
 * button, renders once, and subscribes OnUpdate to the panel, a subscription that OnStop removes.
 * Each update runs the feature-end handling and the indicator switch, then starts the async
 * challenge tooltip sequence.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Pulse.Scene;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Network.Api.Cashinvegas.Dto;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasPanelSubController : OperationControllerBase<IOperation, Node>
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ICashInVegasManager _cashInVegasManager;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;
        private readonly IAppState _appState;
        private readonly IViewFactory _viewFactory;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Created in OnInitialize and shared by the feature-end and challenge-end messages; later
        /// members use it without a null check.
        /// </summary>
        private CIVTooltipEndViewBase _tooltip;
        /// <summary>
        /// Set once the feature-end toast has started, so later updates don't replay it; nothing in
        /// this class resets it.
        /// </summary>
        private bool _tooltipShown = false;
        /// <summary>
        /// Re-entrancy guard for TryToShowChallengeTooltips: it is true while a sequence is
        /// awaiting and is cleared in that method's finally block.
        /// </summary>
        private bool _challengeTooltipShown = false;

        /// <summary>
        /// Raised after the map flow started by a panel click has finished.
        /// </summary>
        public event Action FeatureClosed = () => { };

        public CashInVegasPanelSubController(Node view, IOperation operation, IFlowCoordinator flowCoordinator, ICashInVegasManager cashInVegasManager, ICashInVegasClientEvents cashInVegasClientEvents, IAppState appState, IViewFactory viewFactory, IClientProperties clientProperties) : base(view, operation)
        {
            _flowCoordinator = flowCoordinator;
            _cashInVegasManager = cashInVegasManager;
            _cashInVegasClientEvents = cashInVegasClientEvents;
            _appState = appState;
            _viewFactory = viewFactory;
            _clientProperties = clientProperties;
        }
        /// <summary>
        /// Casts the Node passed to the constructor, which must implement ICashInVegasPanel or the
        /// cast throws.
        /// </summary>
        public ICashInVegasPanel Panel => (ICashInVegasPanel)View;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Must come before the handler setup below, because the OK-button subscription reads
            // _tooltip.
            _tooltip = CreateTooltip();

            SetupEventHandler(
                act => Panel.civBtnClicked += act,
                act => Panel.civBtnClicked -= act,
                Clicked
            );
            SetupActionEventHandler<bool>(
                act => _cashInVegasManager.InfoUpdated += act,
                act => _cashInVegasManager.InfoUpdated -= act,
                HeadlineInfoUpdated
            );
            SetupActionEventHandler(
                act => _tooltip.okBtnClicked += act,
                act => _tooltip.okBtnClicked -= act,
                OkClicked
            );
            // Initial render; later renders come from InfoUpdated and from the click flow.
            UpdateView();

            // Subscribed directly rather than through the Setup helpers, so OnStop has to remove
            // it by hand.
            Panel.OnUpdate += OnUpdate;
        }

        private CIVTooltipEndViewBase CreateTooltip()
        {
            var tooltip = _viewFactory.CreateView<CIVTooltipEndViewBase>();
            tooltip.Initialize();
            // Highest possible draw order, so the tooltip is ordered after anything else under the
            // root.
            tooltip.DrawOrder = int.MaxValue;
            var root = GetRootNode(View);
            // The attach is passed to View.Marshal rather than done inline, and the tooltip is
            // returned either way.
            View.Marshal(() =>
            {
                root?.AddChild(tooltip);
            });

            return tooltip;
        }

        /// <summary>
        /// Follows Parent links recursively up to the node that has no parent; a view with no
        /// parent returns itself.
        /// </summary>
        private BaseNode GetRootNode(BaseNode node)
        {
            var parent = node.Parent;
            return parent == null ? node : GetRootNode(parent);
        }

        protected override void OnStop()
        {
            base.OnStop();
            Panel.OnUpdate -= OnUpdate;
        }

        private void OkClicked()
        {
            // Drives the tooltip into its hide state, which ProcessTimerEnd then sees and uses to
            // hide the panel for good.
            _tooltip?.tooltip_hide_tooltip_Sync(true);
        }

        private void OnUpdate()
        {
            // Timer handling runs first; each call returns early on its own guards.
            ProcessTimerEnd();
            TryToShowChallengeTooltips();
        }

        private void ProcessTimerEnd()
        {
            // Does nothing while the panel is hidden, including after the end sequence below sets
            // Hidden.
            if (View.Hidden) return;

            if (_cashInVegasManager.TimeToEnd.TotalMilliseconds < 0)
            {
                // While the end tooltip is still in its show state, the rest of this method,
                // including the indicator switch, is skipped.
                if (_tooltip.Tooltip.AnyActiveState("show_tooltip")) return;
                // On the first pass, it logs the ending toast, hides the panel and shows the
                // regular timer-end message. View.Hidden is not set yet, so later updates keep
                // coming here until the tooltip is dismissed.
                if (!_tooltipShown)
                {
                    _cashInVegasClientEvents.CashInVegasPanel(CashInVegasPanelEventValue.EndingToast);
                    Panel.Hide();
                    _tooltipShown = true;
                    _tooltip.endTooltip_show_regular_timer_end();
                    _tooltip.tooltip_show_tooltip_Sync(true);
                }

                // Reached once OkClicked has moved the tooltip to hide_tooltip; setting Hidden
                // makes the early return above stop all further processing.
                if (_tooltip.Tooltip.AnyActiveState("hide_tooltip"))
                {
                    View.Hidden = true;
                }
            }
            // Also runs on every visible update while time remains.
            TryToSwitchIndicator();
        }

        public void UpdateView(bool chipsCollected = false)
        {
            var view = View;
            // The panel is hidden when the feature is disabled, the state is null, time is up, or
            // the active machine is in SlotWithAllFeaturesDisabled. Because && binds tighter than
            // ||, the machine test only applies when a machine is active.
            view.Hidden = !_cashInVegasManager.Enabled || _cashInVegasManager.State == null || _cashInVegasManager.TimeToEnd.TotalSeconds <= 0 || _appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id);
            if (View.Hidden) return;
            Panel.SetChipsCount(_cashInVegasManager.ChipCount, chipsCollected);

            // With no active challenge the challenge count is 0, and SetChallengeChipsCount then
            // hides that indicator.
            var challenge = GetActiveChallenge();
            Panel.SetChallengeChipsCount((int)(challenge?.ChipAmount ?? 0));
        }

        private void TryToSwitchIndicator()
        {

            // With no unrewarded challenge that has time left, the indicator falls back to the
            // regular display.
            var challenge = GetActiveChallenge();
            if (challenge == null)
            {
                ShowRegular();
                return;
            }

            var timeToEnd = _cashInVegasManager.GetChipChallengeTimeToEnd(challenge);

            var indicatorRegularDurationClientProperty = _clientProperties.Get<int>("cash_in_vegas.indicator.regularDurationInSeconds", 10);
            // ChipChallengeShownLastTime holds the end of the current challenge display, set by
            // ShowChallenge. With the defaults of 5 and 10 seconds, a challenge shown at t=0 sets
            // the mark to t=5. Nothing changes before t=5, the regular display shows from t=5 to
            // t=15, and after t=15 the challenge display shows again.
            if (_cashInVegasManager.ChipChallengeShownLastTime.AddSeconds(indicatorRegularDurationClientProperty) < DateTime.Now)
                ShowChallenge();
            else if (_cashInVegasManager.ChipChallengeShownLastTime < DateTime.Now)
                ShowRegular();

            // The chip type and challenge countdown are refreshed on every update, whichever
            // display is active.
            Panel.Chip_type.SendEventIfNeeded(challenge.ChipType);
            Panel.TimerChallengeText.Text = TimeUtils.FormatFeatureTimer(timeToEnd, "");
        }

        public void ShowRegular()
        {
            // The event is skipped when the switcher is already regular or already moving there.
            if (Panel.IndicatorSwitcher.StateIn("regular", "challenge_regular"))
                return;

            Panel.IndicatorSwitcher.SendEventIfNeeded("challenge_regular");
        }

        public void ShowChallenge()
        {
            var indicatorChallengeDurationClientProperty = _clientProperties.Get<int>("cash_in_vegas.indicator.challengeDurationInSeconds", 5);
            // The end time is recorded before the state check, so each call restarts the challenge
            // period from now even if the switcher is already showing it.
            _cashInVegasManager.ChipChallengeShownLastTime = DateTime.Now.AddSeconds(indicatorChallengeDurationClientProperty);
            if (Panel.IndicatorSwitcher.StateIn("challenge", "regular_challenge"))
                return;

            Panel.IndicatorSwitcher.SendEventIfNeeded("regular_challenge");
        }

        /// <summary>
        /// Called on every update as async void, so no caller awaits it or sees its exceptions.
        /// Setting the flag before the first await keeps overlapping updates from starting a second
        /// sequence.
        /// </summary>
        public async void TryToShowChallengeTooltips()
        {
            // Skipped entirely while the feature window is open.
            if (_cashInVegasManager.IsFeatureOpened) return;
            if (_challengeTooltipShown)
            {
                return;
            }
            _challengeTooltipShown = true;
            try
            {
                // Unlike GetActiveChallenge, this also picks an expired unrewarded challenge,
                // which lets that challenge get its end tooltip.
                var challenge = _cashInVegasManager.State?.ChipChallenges?.FirstOrDefault(p => !p.Rewarded.GetValueOrDefault());
                if (challenge == null)
                {
                    return;
                }

                // The end tooltip is tried first; the warnings below apply only while time
                // remains.
                await TryToShowEndChallengeTooltip(challenge);

                var timeToEnd = _cashInVegasManager.GetChipChallengeTimeToEnd(challenge);
                if (timeToEnd <= TimeSpan.Zero)
                {
                    return;
                }

                // The warnings are awaited in order, so a tooltip that is shown holds the sequence
                // for its 4-second delay before the next check.
                await TryToShowFirstWarningChallengeTooltip(challenge);
                await TryToShowSecondWarningChallengeTooltip(challenge);
            }
            finally
            {
                // Cleared on every exit, so the next update can start a new pass; whether a
                // tooltip repeats is left to the manager's IsShown calls.
                _challengeTooltipShown = false;
            }
        }

        /// <summary>
        /// Only for a challenge whose time has run out. If the manager reports the end tooltip as
        /// not yet shown, it shows the challenge-end variant of the shared tooltip and waits 4
        /// seconds.
        /// </summary>
        private async Task TryToShowEndChallengeTooltip(CashInVegasChipChallengeDTO challenge)
        {
            var timeToEnd = _cashInVegasManager.GetChipChallengeTimeToEnd(challenge);
            if (timeToEnd > TimeSpan.Zero)
            {
                return;
            }

            if (await _cashInVegasManager.ChallengeEndTooltipIsShown(challenge))
            {
                return;
            }

            _tooltip.endTooltip_show_challenge_timer_end();
            _tooltip.tooltip_show_tooltip();
            await Task.Delay(4000);
        }

        /// <summary>
        /// Returns true only when it shows the keep-track tooltip. That needs an unrewarded
        /// challenge with time left, an active machine outside SlotWithAllFeaturesDisabled, and a
        /// manager that reports the tooltip as not yet shown.
        /// </summary>
        public async Task<bool> TryToShowKeepTrackTooltip()
        {
            var challenge = _cashInVegasManager.State?.ChipChallenges?.FirstOrDefault(p => !p.Rewarded.GetValueOrDefault() && _cashInVegasManager.GetChipChallengeTimeToEnd(p).TotalSeconds > 0);
            if (challenge == null)
            {
                return false;
            }
            if (_appState.ActiveMachine == null || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id))
            {
                return false;
            }

            if (await _cashInVegasManager.ChallengeKeepTrackTooltipIsShown(challenge))
            {
                return false;
            }

            Panel.chipsTooltip_show_game_keepTrackTooltip();
            return true;
        }

        private async Task TryToShowFirstWarningChallengeTooltip(CashInVegasChipChallengeDTO challenge)
        {
            var timeToEnd = _cashInVegasManager.GetChipChallengeTimeToEnd(challenge);

            var showFirstWarningTooltipInSeconds = _clientProperties.Get<int>("cash_in_vegas.firstWarningTooltipChallengeBeforeEnd", 900);

            // Shown only once the time left drops below the threshold, which defaults to 900
            // seconds.
            if (timeToEnd.TotalSeconds >= showFirstWarningTooltipInSeconds)
            {
                return;
            }

            if (await _cashInVegasManager.ChallengeFirstWarningTooltipIsShown(challenge))
            {
                return;
            }

            // The seconds are divided by 60 as integers before the cast, so the minutes are
            // truncated: 900 gives "15", and 930 also gives "15".
            Panel.MinstimerMinsTooltip.Text = Math.Floor((decimal)(showFirstWarningTooltipInSeconds / 60)).ToString(CultureInfo.InvariantCulture);
            Panel.chipsTooltip_show_game_endMinsTooltip();
            await Task.Delay(4000);
        }

        private async Task TryToShowSecondWarningChallengeTooltip(CashInVegasChipChallengeDTO challenge)
        {
            var timeToEnd = _cashInVegasManager.GetChipChallengeTimeToEnd(challenge);

            var showSecondWarningTooltipInSeconds = _clientProperties.Get<int>("cash_in_vegas.secondWarningTooltipChallengeBeforeEnd", 300);

            // Shown only once the time left drops below the threshold, which defaults to 300
            // seconds.
            if (timeToEnd.TotalSeconds >= showSecondWarningTooltipInSeconds)
            {
                return;
            }

            if (await _cashInVegasManager.ChallengeSecondWarningTooltipIsShown(challenge))
            {
                return;
            }

            // Integer division as above, so the default of 300 gives "5".
            Panel.TimerLastMinsTooltip.Text = Math.Floor((decimal)(showSecondWarningTooltipInSeconds / 60)).ToString(CultureInfo.InvariantCulture);

            // Below 120 seconds the text truncates to 1 or 0, so the single-minute tooltip is
            // used; for example, 90 gives "1".
            if (showSecondWarningTooltipInSeconds < 120)
            {
                Panel.chipsTooltip_show_game_lastMinTooltip();
            }
            else
            {
                Panel.chipsTooltip_show_game_lastMinsTooltip();
            }
            await Task.Delay(4000);
        }

        /// <summary>
        /// Returns the first challenge in list order that is unrewarded (a null Rewarded counts as
        /// unrewarded) and still has time left; a missing or empty list gives null.
        /// </summary>
        private CashInVegasChipChallengeDTO GetActiveChallenge()
        {
            var chipChallenges = _cashInVegasManager.State?.ChipChallenges;
            if (chipChallenges == null || chipChallenges.Count == 0)
            {
                return null;
            }
            var challenge = chipChallenges.FirstOrDefault(p => !p.Rewarded.GetValueOrDefault() && _cashInVegasManager.GetChipChallengeTimeToEnd(p).TotalMilliseconds > 0);
            return challenge;
        }

        private void HeadlineInfoUpdated(bool chipsCollected)
        {
            UpdateView(chipsCollected);
        }

        /// <summary>
        /// Logs the click and waits for the whole map flow to finish. It then re-renders the panel
        /// and only afterwards raises FeatureClosed.
        /// </summary>
        private async Task Clicked()
        {
            _cashInVegasClientEvents.CashInVegasPanel(CashInVegasPanelEventValue.Clicked);
            await _flowCoordinator.ExecuteFlow(new FlowDescription("cash_in_vegas.map", new FlowActionDescription("cash_in_vegas.map")));
            UpdateView();
            FeatureClosed();
        }
    }
}

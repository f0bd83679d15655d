/*
 * Drives the feature's panel node. On initialize it builds an end-of-event tooltip on the scene
 * root, hooks the panel click and the manager's info updates, and refreshes visibility and chip
 * count. Each panel update tick runs ProcessTimerEnd, which refreshes the timer text and shows the
 * ending tooltip once per session. It hides the panel when time runs out, then alternates the
 * indicator between regular and worm-hole states using the WormHoleShownLastTime timestamp kept on
 * the manager. TryToShowWormHoleTooltips plays the end, warning and stable worm-hole tooltips in
 * order, each gated by remaining time and the manager's already-shown checks.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.Network.Api.GalacticAdventure.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticPanelSubController : OperationControllerBase<IOperation, Node>
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IGalacticManager _featureManager;
        private readonly IGalacticClientEvents _featureClientEvents;
        private readonly IAppState _appState;
        private readonly IViewFactory _viewFactory;
        private readonly IUserInfoHolder _userInfoHolder;

        private GalacticAdventure_panelTooltipEndViewBase _tooltip;
        private bool _tooltipShown;

        private string GalacticEndingTooltipShown = "GalacticEndingTooltipShownV1";

        public GalacticPanelSubController(Node view, IOperation operation,
            IFlowCoordinator flowCoordinator, IGalacticManager featureManager, IGalacticClientEvents featureClientEvents,
            IAppState appState, IViewFactory viewFactory, IUserInfoHolder userInfoHolder) : base(view, operation)
        {
            _flowCoordinator = flowCoordinator;
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _appState = appState;
            _viewFactory = viewFactory;
            _userInfoHolder = userInfoHolder;
        }

        public IGalacticPanel Panel => (IGalacticPanel) View;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The tooltip is created before the first UpdateView so ProcessTimerEnd can always use
            // it.
            _tooltip = CreateTooltip();
            SetupEventHandler(act => Panel.panelBtnClicked += act, act => Panel.panelBtnClicked -= act, Clicked);
            SetupActionEventHandler<bool>(act => _featureManager.InfoUpdated += act, act => _featureManager.InfoUpdated -= act, HeadlineInfoUpdated);

            UpdateView();
            // OnUpdate is subscribed directly rather than through SetupEventHandler, so OnStop
            // must remove it by hand.
            Panel.OnUpdate += OnUpdate;
            // Seeds the indicator alternation: until RegularDurationInSeconds have passed from
            // now, an active worm hole still shows the regular indicator.
            _featureManager.WormHoleShownLastTime = DateTime.Now;
        }

        private GalacticAdventure_panelTooltipEndViewBase CreateTooltip()
        {
            var tooltip = _viewFactory.CreateView<GalacticAdventure_panelTooltipEndViewBase>();
            tooltip.Initialize();
            // The maximum draw order keeps the tooltip above every sibling once it is attached to
            // the root.
            tooltip.DrawOrder = int.MaxValue;
            var root = GetRootNode(View);
            View.Marshal(() =>
            {
                root?.AddChild(tooltip);
            });
            return tooltip;
        }

        /// <summary>
        /// Walks Parent links recursively and returns the topmost ancestor, or the node itself when
        /// it has no parent.
        /// </summary>
        private BaseNode GetRootNode(BaseNode node)
        {
            var parent = node.Parent;
            return parent == null
                ? node
                : GetRootNode(parent);
        }

        protected override void OnStop()
        {
            base.OnStop();
            Panel.OnUpdate -= OnUpdate;
        }

        private void OnUpdate()
        {
            ProcessTimerEnd();
        }

        private void ProcessTimerEnd()
        {
            // Once time runs out this method sets View.Hidden, so later ticks stop here and do no
            // further work.
            if (View.Hidden)
                return;

            var time = _featureManager.TimeToEnd;

            if (_featureManager.ShowTimer)
            {
                Panel.TimerBGTxt.Text = TimeUtils.FormatFeatureTimer(time);
            } else
            {
                Panel.TimerBGAnimStates.SendEventIfNeeded("timer_static_hide");
            }

            // Two guards apply: the session property stops a repeat across controllers in the same
            // session, and _tooltipShown stops a repeat within this instance. Example: with
            // EndingToastSecondsBeforeEnd 3600 and 59 minutes left, 3540 < 3600, so the tooltip
            // shows once.
            if (time.TotalSeconds < _featureManager.EndingToastSecondsBeforeEnd &&
                !_userInfoHolder.SessionStoredProperties.ContainsKey(GalacticEndingTooltipShown))
            {
                if (!_tooltipShown)
                {
                    _tooltipShown = true;
                    _userInfoHolder.SessionStoredProperties[GalacticEndingTooltipShown] = "shown";
                    _featureClientEvents.IndicatorEvent(GalacticPanelEventValue.BeforeEndToast);
                    _tooltip.endTooltip_show_regular_timer_end_Sync(true);
                    _tooltip.tooltip_show_tooltip_Sync(true);
                }
            }
            // While the tooltip is in its show state, its countdown is refreshed on every tick.
            if (_tooltip.Tooltip.AnyActiveState("show_tooltip"))
            {
                _tooltip.TimerTxt.Text = TimeUtils.FormatFeatureTimer(time);
            }

            if (time.TotalMilliseconds < 0)
            {
                Panel.Hide();
                View.Hidden = true;
            }

            // Runs even on the tick that hid the panel.
            TryToSwitchIndicator();
        }

        private void TryToSwitchIndicator()
        {
            var wh = GetActiveWormHole();
            if (wh == null)
            {
                ShowRegular();
            }
            else
            {
                var wormHoleTimeToEnd = _featureManager.GetWormHoleTimeToEnd(wh);

                var durationInSeconds = _featureManager.RegularDurationInSeconds;

                // The worm-hole indicator shows once the regular window has elapsed. ShowWormHole
                // pushes the timestamp into the future, so neither branch fires until it passes,
                // and then the regular window starts again. Example: regular 10 s and worm hole 5
                // s from t0 gives regular until t0+10, worm hole until t0+15, then regular until
                // t0+25.
                if (_featureManager.WormHoleShownLastTime.AddSeconds(durationInSeconds) < DateTime.Now)
                {
                    ShowWormHole();
                }
                else if (_featureManager.WormHoleShownLastTime < DateTime.Now)
                {
                    ShowRegular();
                }

                Panel.TimerBHTxt.Text = TimeUtils.FormatFeatureTimer(wormHoleTimeToEnd);
            }           
        }

        public void ShowRegular()
        {
            // The event is sent only from the listed switcher states; any other state is left
            // untouched.
            if (!Panel.IndicatorSwitcher.StateIn("BH_default", "BH_anim", "BH_dis", "regular_BH"))
                return;
            Panel.IndicatorSwitcher.SendEventIfNeeded("BH_regular");
        }

        public void ShowWormHole()
        {
            var durationInSeconds = _featureManager.WormHoleDurationInSeconds;
            // The timestamp moves even when the state check below skips the transition.
            _featureManager.WormHoleShownLastTime = DateTime.Now.AddSeconds(durationInSeconds);
            
            if (!Panel.IndicatorSwitcher.StateIn("regular_default", "regular_anim", "regular_dis", "BH_regular"))
                return;
            Panel.IndicatorSwitcher.SendEventIfNeeded("regular_BH");
        }

        private bool _wormHoleTooltipShown;
        public async void TryToShowWormHoleTooltips()
        {
            if (_featureManager.IsFeatureOpened)
                return;

            // Re-entry guard: it is reset in the finally block, so a later call can run the
            // sequence again after this one finishes.
            if (_wormHoleTooltipShown)
                return;

            _wormHoleTooltipShown = true;

            try
            {
                // A worm hole whose Rewarded is null also counts as not rewarded.
                var wormHole = _featureManager.State?.WormHoles?.FirstOrDefault(p => p.Rewarded != true);
                if (wormHole == null)
                    return;

                await TryToShowEndWormHoleTooltip(wormHole);
                var timeToEnd = _featureManager.GetWormHoleTimeToEnd(wormHole);
                // The end tooltip is the only one shown for an expired worm hole; warning and
                // stable tooltips need positive time left.
                if (timeToEnd <= TimeSpan.Zero)
                    return;
                
                // Minutes are rounded up, so 90 seconds left displays "2".
                Panel.TooltipTimer.Text = Math.Ceiling(timeToEnd.TotalMinutes).ToString();
                await TryToShowWarningWormHoleTooltip(wormHole);
                await TryToShowStableWormHoleTooltip(wormHole);
            }
            finally
            {
                _wormHoleTooltipShown = false;
            }
        }

        private async Task TryToShowEndWormHoleTooltip(WormHoleDTO wormHole)
        {
            var timeToEnd = _featureManager.GetWormHoleTimeToEnd(wormHole);
            if (timeToEnd > TimeSpan.Zero)
                return;

            var isShown = await _featureManager.WormHoleEndTooltipIsShown(wormHole);
            if (isShown)
                return;

            _tooltip.endTooltip_show_BH_timer_end();
            _tooltip.tooltip_show_tooltip();
            // The 4000 ms delay keeps this tooltip on screen before the next one in the sequence
            // starts.
            await Task.Delay(4000);
        }

        private async Task TryToShowWarningWormHoleTooltip(WormHoleDTO wormHole)
        {
            var timeToEnd = _featureManager.GetWormHoleTimeToEnd(wormHole);
            var showWarningTooltipWormHoleInSeconds = _featureManager.ShowWarningTooltipWormHoleInSeconds;

            // The warning shows only when remaining seconds are strictly below the configured
            // threshold.
            if (timeToEnd.TotalSeconds >= showWarningTooltipWormHoleInSeconds)
                return;

            var isShown = await _featureManager.WormHoleWarningTooltipIsShown(wormHole);
            if (isShown)
                return;

            Panel.tooltip_show_game_hurryTooltip();
            await Task.Delay(4000);
        }

        private async Task TryToShowStableWormHoleTooltip(WormHoleDTO wormHole)
        {
            var timeToEnd = _featureManager.GetWormHoleTimeToEnd(wormHole);
            var showStableTooltipWormHoleInSeconds = _featureManager.ShowStableTooltipWormHoleInSeconds;

            if (timeToEnd.TotalSeconds >= showStableTooltipWormHoleInSeconds)
                return;

            var isShown = await _featureManager.WormHoleStableTooltipIsShown(wormHole);
            if (isShown)
                return;

            Panel.tooltip_show_game_keepSpinningTooltip();
            await Task.Delay(4000);
        }

        private WormHoleDTO GetActiveWormHole()
        {
            var list = _featureManager.State?.WormHoles;
            if (list == null || list.Count == 0)
                return null;

            // Returns the first worm hole that is not rewarded and has positive time left, or null
            // when none qualifies.
            var wormHole = list.FirstOrDefault(p => p.Rewarded != true && _featureManager.GetWormHoleTimeToEnd(p).TotalMilliseconds > 0);
            return wormHole;
        }

        public void UpdateView()
        {
            // The panel is hidden when the feature is disabled, has no state or has no time left,
            // or when the active machine's Id is in SlotWithAllFeaturesDisabled.
            View.Hidden = !_featureManager.Enabled || _featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0 || (_appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id));
            if (View.Hidden)
                return;
            Panel.SetChipsCount(_featureManager.ChipCount);
        }

        private void HeadlineInfoUpdated(bool chipsWasCollected)
        {
            // The collected-chips flag is ignored; any update triggers a full refresh.
            UpdateView();
        }

        private async Task Clicked()
        {
            _featureClientEvents.IndicatorEvent(GalacticPanelEventValue.Clicked);
            await _flowCoordinator.ExecuteFlow(
                new FlowDescription("galactic.map",
                    new FlowActionDescription("galactic.map")));

            // Refreshes visibility and chip count after the map flow has finished.
            UpdateView();
        }
    }
}

/*
 * Controls the PuzzleHl panel inside a host view: it sets visibility and chip count from service
 * state, runs the puzzle popup flow on a panel click, and handles the about-to-end tooltip and the
 * end popup. Each panel Update calls OnUpdate, which refreshes the timer and then runs
 * ProcessTimerEnd; InfoUpdated and the return from the popup flow rerun UpdateView.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Common.Controllers;
    using Common.Flows;
    using Common.Operations;
    using Common.Services;
    using Common.View;
    using Common.Util;
    using Features.Common;
    using FeaturePlugins.PuzzleHl.ClientEvents;
    using FeaturePlugins.PuzzleHl.Services;
    using Machines;
    using Pulse;
    using Pulse.Scene;

    internal class PuzzleHlPanelSubController : OperationControllerBase<IOperation, Node>
    {
        private readonly IPuzzleHlService _puzzleHlService;
        private readonly IPuzzleHlClientEvents _puzzleHlClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IAppState _appState;
        private readonly IViewFactory _viewFactory;
        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// Set when the end popup flow starts, so it starts only once.
        /// </summary>
        private bool _endTooltipShown;
        private PuzzleEndTooltip _aboutToEndTooltip;
        /// <summary>
        /// Set when the end toast is sent, so it is shown only once.
        /// </summary>
        private bool _aboutToEndTooltipShown;

        /// <summary>
        /// Throws if the view node does not implement IPuzzleHlPanel.
        /// </summary>
        public IPuzzleHlPanel Panel => (IPuzzleHlPanel)View;

        public PuzzleHlPanelSubController(Node view, IOperation operation, IPuzzleHlService puzzleHlService, IPuzzleHlClientEvents puzzleHlClientEvents, IFlowCoordinator flowCoordinator, IAppState appState, IViewFactory viewFactory, IClientProperties clientProperties)
            : base(view, operation)
        {
            _puzzleHlService = puzzleHlService;
            _puzzleHlClientEvents = puzzleHlClientEvents;
            _flowCoordinator = flowCoordinator;
            _appState = appState;
            _viewFactory = viewFactory;
            _clientProperties = clientProperties;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _aboutToEndTooltip = CreateAboutToEndTooltip();

            SetupActionEventHandler(
                act => _puzzleHlService.InfoUpdated += act,
                act => _puzzleHlService.InfoUpdated -= act,
                InfoUpdated);

            SetupEventHandler(
                act => Panel.panelBtnClicked += act,
                act => Panel.panelBtnClicked -= act,
                OnPanelButtonClicked);

            // Removed by hand in OnStop.
            Panel.OnUpdate += OnUpdate;

            UpdateView();
        }

        private void InfoUpdated()
        {
            UpdateView();
        }

        protected override void OnStop()
        {
            base.OnStop();

            Panel.OnUpdate -= OnUpdate;
        }

        /// <summary>
        /// Raised after the puzzle popup flow finishes.
        /// </summary>
        public event Action PuzzlePopupClosed = () =>
        {
        };

        private PuzzleEndTooltip CreateAboutToEndTooltip()
        {
            // Placed on the panel's topmost ancestor with int.MaxValue draw order, so it draws
            // above that tree.
            var tooltip = _viewFactory.CreateView<PuzzleEndTooltip>(null);
            tooltip.Initialize();
            tooltip.DrawOrder = int.MaxValue;
            var root = GetRootNode(View);
            View.Marshal(() => { root?.AddChild(tooltip); });
            return tooltip;
        }

        /// <summary>
        /// Follows Parent links upward; for example, panel→screen→root returns root.
        /// </summary>
        private BaseNode GetRootNode(BaseNode node)
        {
            var parent = node.Parent;
            return parent == null ? node : GetRootNode(parent);
        }

        private async Task OnPanelButtonClicked()
        {
            _puzzleHlClientEvents.Panel(PuzzleHlPanelEventValue.Clicked);
            // Awaited, so the refresh and PuzzlePopupClosed wait for the flow to finish.
            await _flowCoordinator.ExecuteFlow(new FlowDescription("puzzle_hl.puzzle_popup", new[] { new FlowActionDescription("puzzle_hl.puzzle_popup") }));
            UpdateView();
            PuzzlePopupClosed();
        }

        private void OnUpdate()
        {
            Panel.SetupTimer(_puzzleHlService.TimeToEnd, true);
            ProcessTimerEnd();
        }

        /// <summary>
        /// A null IsHighRollerRoom counts as not high-roller; a non-GameOperation or a missing
        /// controller counts as not being in a high-roller game.
        /// </summary>
        public void UpdateView()
        {
            // Hidden unless the feature is on, state exists, time remains (or ran out while shown
            // and the end popup still waits for the resource bundle), the active machine is
            // not in the all-features-disabled group, and a high-roller event only shows inside a
            // high-roller game controller.
            var isEnabled = _puzzleHlService.Enabled &&
                _puzzleHlService.State != null &&
                (_puzzleHlService.TimeToEnd.TotalSeconds > 0 || (_puzzleHlService.TimeToEnd.TotalMilliseconds < 0 && !_puzzleHlService.IsResourceBundleReady && !View.Hidden)) &&
                (_appState.ActiveMachine == null || !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id)) &&
                (_puzzleHlService.State.IsHighRollerRoom is not true || (Operation as GameOperation)?.Controller?.IsHrr is true);

            // Example: a TimeToEnd of exactly zero fails both time checks and hides the panel; at
            // -2 s with no bundle ready, a shown panel stays shown and a hidden one stays hidden.
            View.Hidden = !isEnabled;
            if (View.Hidden)
            {
                return;
            }

            Panel.SetChipsCount(_puzzleHlService.ChipCount);
        }

        private void ProcessTimerEnd()
        {
            // Hidden panels get neither the toast nor the end popup; UpdateView keeps a shown
            // panel visible past zero until the bundle loads, so this method can still reach the
            // end check.
            if (View.Hidden)
            {
                return;
            }

            // Minutes from client properties, default 30: with 12 minutes left the branch runs,
            // and negative time also qualifies.
            var toastTimeToEnd = _clientProperties.Get("puzzleHl.toasts.minutes_to_end_toast", 30);
            if (_puzzleHlService.TimeToEnd.TotalMinutes < toastTimeToEnd)
            {
                // While the tooltip is showing, only its timer refreshes; this return also skips
                // the end-popup check for this update.
                if (_aboutToEndTooltip.Tooltip.AnyActiveState("show_tooltip"))
                {
                    _aboutToEndTooltip.SetupTimer(_puzzleHlService.TimeToEnd, false);
                    return;
                }

                // The first time below the threshold, it sends EndToast, sets the timer-end mode
                // and shows the tooltip.
                if (!_aboutToEndTooltipShown)
                {
                    _puzzleHlClientEvents.Panel(PuzzleHlPanelEventValue.EndToast);
                    _aboutToEndTooltipShown = true;
                    _aboutToEndTooltip.endTooltip_show_regular_timer_end();
                    _aboutToEndTooltip.tooltip_show_tooltip_Sync(true);
                }
            }

            // The end popup waits for the resource bundle; a shown panel stays shown with a
            // negative time until then (see UpdateView), and the flow starts once.
            if (_puzzleHlService.IsResourceBundleReady && _puzzleHlService.TimeToEnd.TotalMilliseconds < 0)
            {
                if (_endTooltipShown)
                {
                    return;
                }

                _endTooltipShown = true;
                Panel.Hide();
                // Not awaited: this method does not wait for the end popup flow or observe its
                // exceptions.
                Task.Run(async () => await _flowCoordinator.ExecuteFlow(new FlowDescription("puzzle_hl.end_popup", new[] { new FlowActionDescription("puzzle_hl.end_popup") })).ConfigureAwait(false));
            }
        }
    }
}

/*
 * Drives the fishing panel indicator, which shows the total hook count and an optional countdown
 * timer, hides itself when the subclass reports the indicator as disabled, and runs the
 * "open_fishing" flow when the panel is tapped. Fishing service state changes and a one-second
 * timer feed OnStateChanged and OnTimerElapsed. Both of these pass through
 * EnsureThatIndicatorIsActive, so the timer runs only while the indicator is enabled.
 * SetHiddenState remembers the last value it applied and ignores repeats. The timer settings are
 * read from client properties once, in the constructor.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.UI.Indicators;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.Fishing.BaseViews;
using Solrivex.FeaturePlugins.Fishing.Services;
using Pulse;


namespace Solrivex.FeaturePlugins.Fishing.UI
{
    public abstract class FishingPanelControllerBase<TOperation,TView> : OperationControllerBase<TOperation, TView>
        where TOperation : IOperation
        where TView : Fishing_panel_oldViewBase
    {
        private readonly IBalanceIndicatorPresenter _balanceIndicatorPresenter;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly bool _isTimerEnabled;
        private readonly TimerController _timerController;
        protected readonly IFishingService FishingService;
        /// <summary>
        /// Last hook total passed to UpdateCount; SetTimerState makes the timer flash when it is
        /// nonzero.
        /// </summary>
        private long _count;
        /// <summary>
        /// Nullable so that the first SetHiddenState call always applies a mode, whether it hides
        /// or shows.
        /// </summary>
        private bool? _isHidden;
        private bool _isIndicatorEnabled;

        private GameTimer _timer;

        protected FishingPanelControllerBase(
            TView view,
            TOperation operation,
            IFlowCoordinator flowCoordinator,
            IFishingService fishingService,
            IClientProperties clientProperties, 
            IBalanceIndicatorPresenter balanceIndicatorPresenter)
            : base(view, operation)
        {
            _flowCoordinator = flowCoordinator;
            FishingService = fishingService;
            _balanceIndicatorPresenter = balanceIndicatorPresenter;

            // When a property is missing the defaults are 60, 5 and 2, and the timer stays off
            // unless features.fishing.showTimer is set.
            double flashingTimerMinutes = clientProperties.Get("features.fishing.flashingTimerMinutes", 60d);
            double showTimerIndicatorSeconds = clientProperties.Get("features.fishing.showTimerIndicatorSeconds", 5d);
            double hideTimerIndicatorSeconds = clientProperties.Get("features.fishing.hideTimerIndicatorSeconds", 2d);
            _isTimerEnabled = clientProperties.Get("features.fishing.showTimer", false);
            _timerController = new TimerController(flashingTimerMinutes,
                showTimerIndicatorSeconds,
                hideTimerIndicatorSeconds,
                View.TimerText,
                View.TimerStates,
                View.TimerPanelStates);

            View.DrawOrder = 970;
           
        }


        #region Interface
        public bool IsHidden { get; set; }
        public Pulse.Scene.Node IndicatorView => View;
        public bool IsMinimized { get; set; }
        public void HideIndicator()
        {
            View.Modes_modes_hide();
        }

        public void ShowIndicator()
        {
            View.Modes_modes_show();
        }

        public void EmptyIndicator()
        {
        }

        #endregion

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            SetupEventHandler(x => View.panelBtnClicked += x, x => View.panelBtnClicked -= x, OnPanelBtnClicked);
            SetupActionEventHandler(x => FishingService.StateChanged += x, x => FishingService.StateChanged -= x, OnStateChanged);
            SetupActionEventHandler(
                act => View.arrowBtnClicked += act,
                act => View.arrowBtnClicked -= act,
                CollapseRestoreClicked);
            // Runs once right away, so the panel matches the current service state without waiting
            // for the first StateChanged.
            OnStateChanged();

        }

        protected override void OnStart()
        {
            base.OnStart();
            // The timer ticks once a second and only runs while the indicator is enabled: it starts
            // here if the indicator already is, and EnsureThatIndicatorIsActive starts or stops it
            // when that changes.
            _timer = new GameTimer(1000, 1000);
            _timer.Stop();
            _timer.Elapsed += OnTimerElapsed;
            if (_isIndicatorEnabled)
                _timer.Start();
            EnsureThatIndicatorIsActive();
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The handler is detached as well as stopped; the next OnStart builds a fresh timer.
            _timer.Elapsed -= OnTimerElapsed;
            _timer.Stop();
        }

        protected void UpdateCount(long count)
        {
            _count = count;
            _balanceIndicatorPresenter.ChangeBalanceIndicatorState(View.Indicator, count, false);
            View.Value.Text = NumberFormatter.FormatCoinsShortTwoDigits(count);
        }

        protected void CollapseRestoreClicked()
        {
            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                // Any of the three expanded states counts as expanded and collapses the panel; any
                // other state, such as minimized, restores it to maximize.
                if (View.CollapsePanelStates.AnyActiveState("default") || View.CollapsePanelStates.AnyActiveState("maximize") || View.CollapsePanelStates.AnyActiveState("maximize_bonus"))
                {
                    View.collapsePanelStates_minimize_Sync();
                    View.arrowBtn_up2_Sync();
                    IsMinimized = true;
                }
                else
                {
                    View.collapsePanelStates_maximize_Sync();
                    View.arrowBtn_up_Sync();
                    IsMinimized = false;
                }
            });
        }

        #region Methods

        void OnTimerElapsed()
        {
            SetTimerState();
            EnsureThatIndicatorIsActive();
        }

        async Task OnPanelBtnClicked()
        {
            await _flowCoordinator.ExecuteFlow(
                new FlowDescription(
                    "open_fishing",
                    new FlowActionDescription("open_fishing"))).ConfigureAwait(false);

            // Refreshes once the flow has completed. Because of ConfigureAwait(false) this can run
            // off the original context, and only the count and timer updates inside OnStateChanged
            // go through View.MarshalAsync.
            OnStateChanged();
        }

        void SetTimerState()
        {
            if (_isTimerEnabled)
            {
                // For example, a count of 3 makes the timer flash and a count of 0 does not.
                var isFlashing = _count != 0;
                _timerController.Update(FishingService.TimeToEnd, isFlashing);
            }
            else
            {
                // With the timer disabled, the timer panel is hidden on every refresh and tick.
                View.TimerPanelStates.Hidden = true;
            }
        }

        void EnsureThatIndicatorIsActive()
        {
            var isIndicatorEnabled = IsIndicatorEnabled();
            // Returns early when nothing changed, so the mode switch and the timer start or stop
            // happen only on transitions. The field starts false, so a first result of false
            // changes nothing here.
            if (isIndicatorEnabled.Equals(_isIndicatorEnabled))
                return;

            _isIndicatorEnabled = isIndicatorEnabled;
            SetHiddenState(!isIndicatorEnabled);

            if (isIndicatorEnabled)
            {
                _timer?.Start();
            }
            else
            {
                _timer?.Stop();
            }
        }

        protected abstract bool IsIndicatorEnabled();

        protected void OnStateChanged()
        {
            // Hidden state is also applied directly, because EnsureThatIndicatorIsActive skips it
            // when the enabled flag has not changed, for example on a first call that returns
            // false.
            SetHiddenState(!IsIndicatorEnabled());
            EnsureThatIndicatorIsActive();
            // Without a valid state, the count and the timer keep whatever they last showed.
            if (!FishingService.HasValidState)
                return;

            // Null counts are taken as 0, so hooks with counts 2, null and 5 give 7. The sum is
            // taken before marshalling, so the lambda captures a number rather than reading
            // service state later.
            var hooksCount = FishingService.State.Hooks.Sum(x => x.Count ?? 0L);
            View.MarshalAsync(() =>
            {
                UpdateCount(hooksCount);
                SetTimerState();
            });
        }

        void SetHiddenState(bool isHidden)
        {
            // Repeated calls with the same value do nothing, so modes are not replayed on every
            // state change or tick.
            if (_isHidden == isHidden)
                return;

            _isHidden = isHidden;

            if (isHidden)
            {
                View.Modes_modes_empty();
                View.ArrowBtn.Hidden = true;
            }
            else
            {
                View.Modes_modes_default();
                View.ArrowBtn.Hidden = false;
            }
        }
        #endregion
    }
}

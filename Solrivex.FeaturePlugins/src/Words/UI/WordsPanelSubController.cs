/*
 * Drives a small panel that shows a countdown and a count badge for a feature. The panel hides
 * itself when the feature manager is disabled, has no state or has run out of time, or when the
 * active machine is in the group with all features disabled. On initialize it subscribes to the
 * panel's button and to the manager's info and bag events, refreshes the view, hooks the panel's
 * update callback and fills the badge. A click records an indicator event, awaits a popup flow,
 * then refreshes. OnStop removes the update callback that OnInitialize added by hand.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsPanelSubController : OperationControllerBase<IOperation, Node>
    {
        public IWordsPanel Panel => (IWordsPanel) View;

        public event Action<int, int> AfterClick = (a, b) => { };

        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IWordsManager _headlineManager;
        private readonly IWordsClientEvents _headlineClientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAppState _appState;
        private string WordsEndingTooltipShown = "WordsEndingTooltipShown";
        private static bool _tooltipShown;
        private static bool _endingTooltipShown;
        private int _beforeEndToastSeconds = 0;

        public WordsPanelSubController(Node view, IOperation operation, IFlowCoordinator flowCoordinator, IWordsManager  headlineManager, 
            IWordsClientEvents headlineClientEvents, IClientProperties clientProperties, IUserInfoHolder userInfoHolder, IAppState appState) : base(view,
            operation)
        {
            _flowCoordinator = flowCoordinator;
            _headlineManager = headlineManager;
            _headlineClientEvents = headlineClientEvents;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _appState = appState;
            // Seconds-before-end threshold for the ending toast, falling back to 600 when the
            // property gives no other value.
            _beforeEndToastSeconds = _clientProperties.Get("words.toasts.endingToast.secondsBeforeEnd", 600);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupEventHandler(act => Panel.wordsBtnClicked += act, act => Panel.wordsBtnClicked -= act, Clicked);
            SetupActionEventHandler(act => _headlineManager.InfoUpdated += act, act => _headlineManager.InfoUpdated -= act, HeadlineInfoUpdated);
            // The bag type argument is ignored: any bag arrival simply recounts the badge.
            SetupActionEventHandler<WordsBagType>(act => _headlineManager.BagsReceived += act, act => _headlineManager.BagsReceived -= act, p => FillIndicatorCount());
            
            UpdateView();
            // Added by hand rather than through a Setup helper, so OnStop must remove it.
            Panel.OnUpdate += OnUpdate;
            View.Hidden = false;
            FillIndicatorCount();
        }

        private void FillIndicatorCount()
        {
            // Without state there is nothing to count, and the badge keeps whatever it showed
            // before.
            if (_headlineManager.State == null)
                return;
            
            var currentCount = _headlineManager.State.Bags.Sum(p => p.Count);
             // The badge is capped at two digits, e.g. bags of 40 and 70 sum to 110 and show
             // "99+", while a sum of 99 shows "99".
             Panel.Value.Text =  currentCount <= 99 ?  currentCount.ToString() : "99+";
            // A zero total hides the indicator and any other total shows it.
            Panel.Indicator.SendEventIfNeeded(currentCount == 0 ? "hide" : "show");
        }

        private void HeadlineInfoUpdated()
        {
            // Same visibility rule as UpdateView; while hidden, both the badge and the timer are
            // left untouched.
            View.Hidden = 
                !_headlineManager.Enabled ||
                _headlineManager.State == null ||
                _headlineManager.TimeToEnd.TotalSeconds <= 0 ||
                _appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id);
            if (View.Hidden)
                return;
            FillIndicatorCount();
            UpdateView();
        }

        protected override void OnStop()
        {
            base.OnStop();
            Panel.OnUpdate -= OnUpdate;
        }
        
        private void OnUpdate()
        {
            UpdateView();
        }

        public void UpdateView()
        {
            // && binds tighter than ||, so the machine-group check applies only when there is an
            // active machine; any one true condition hides the panel.
            View.Hidden = 
                !_headlineManager.Enabled ||
                _headlineManager.State == null ||
                _headlineManager.TimeToEnd.TotalSeconds <= 0 ||
                _appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id);
            
            if (View.Hidden)
                return;
            
            // With ShowTimer off, the timer text is not written and the static timer background is
            // told to hide instead.
            if (_headlineManager.ShowTimer)
            {
                var time = _headlineManager.TimeToEnd;
                Panel.TimerTxt.Text = TimeUtils.FormatFeatureTimer(time);
            }
            else
            {
                Panel.TimerBGStates.SendEventIfNeeded("timer_static_hide");
            }
        }

        private async Task Clicked()
        {
            // The click is recorded before the popup flow starts, so it is logged even if the flow
            // fails.
            _headlineClientEvents.IndicatorEvent(WordsPanelEventValue.Clicked);
                // UpdateView refreshes the panel after the popup closes.
                await _flowCoordinator.ExecuteFlow(new FlowDescription("words.popup", new[] { new FlowActionDescription("words.popup") }));
                UpdateView();
        }
    }
}

/*
 * Drives the lobby icon from a repeating timer. Each tick reads the service and switches between
 * the default and purchased modes, updating the multiplier, the countdown and its colour, and the
 * ready-booster count. When the countdown goes negative, the icon starts compensation collection
 * through the flow coordinator and then resets its tooltip rules. One tooltip view is created,
 * added as a child and given to a single rule. The rules are initialized before the first refresh,
 * applied right after it, prompted on each tick while time remains, and deinitialized on teardown.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;


using Pulse;
using Pulse.Scene;

using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.BuzzerBooster.Actions;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Shop;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using System.Linq;
using Solrivex.Features.Shop.UI;
using System.Collections.Generic;
using Solrivex.Common.UI.Tooltips;
using Solrivex.Machines.BuzzerBooster.Tooltips;

namespace Solrivex.Features.BuzzerBooster.UI
{
    public class BuzzerBoosterIcon : Solrivex.BaseViews.Popups.PopupsBuzzerBoosterInLobbyBuzzBoosterViewBase, IUpdateableScrollIcon
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IBuzzerBoosterService _buzzerBoosterService;
        private readonly ClientEvents.IBuzzerBoosterClientEvents _clientEvents;
        private GameTimer _refreshTimer;

        /// <summary>
        /// Created once in the constructor and shared with the rule that decides when to show it.
        /// </summary>
        private readonly PopupsBuzzerBoosterInLobbyTooltipViewBase _timeAboutToEndTooltipView;

        /// <summary>
        /// Records whether the count indicator is visible, so its show and hide animations run only
        /// when that state changes.
        /// </summary>
        private bool _availableCountIndicatorShown;

        /// <summary>
        /// Countdown threshold in seconds, read from client properties with a default of 300. Below
        /// it the timer blinks red.
        /// </summary>
        private readonly int _secondsToRedTimer;

        private readonly List<IInfoTooltipRule> _infoTooltipRules = new List<IInfoTooltipRule>();

        public BuzzerBoosterIcon(Node root, IFlowCoordinator flowCoordinator, 
                                IBuzzerBoosterService buzzerBoosterService,
                                IViewFactory viewFactory,
                                IClientProperties clientProperties,
                                ClientEvents.IBuzzerBoosterClientEvents clientEvents)
            : base(root)
        {
            _flowCoordinator = flowCoordinator;
            _buzzerBoosterService = buzzerBoosterService;
            _clientEvents = clientEvents;

            _timeAboutToEndTooltipView = viewFactory.CreateView<PopupsBuzzerBoosterInLobbyTooltipViewBase>();

            AddChild(_timeAboutToEndTooltipView);

            _infoTooltipRules.Add(new BuzzerBoosterTimeAboutToEndTooltipRule(buzzerBoosterService, clientProperties, clientEvents, _timeAboutToEndTooltipView));

            _secondsToRedTimer = clientProperties.Get("features.buzzerBooster.showRedTimerSecondsToEnd", 300);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            DrawOrder = 10000;

            _timeAboutToEndTooltipView.okBtnClicked += InfoTooltipOkButtonClicked;

            _infoTooltipRules.DoForEach(r => r.Initialize());

            _refreshTimer = new GameTimer(1000, 1000);
            _refreshTimer.Elapsed += OnRefreshTimerElapsed;
            _refreshTimer.Start();
            // Refreshes once immediately so the icon shows the current state without waiting for
            // the first tick. The rules are initialized above because this refresh can call
            // TryShowTooltip.
            OnRefreshTimerElapsed();

            _infoTooltipRules.DoForEach(r => r.TryApplyRule());
        }
        protected override void OnDeinitialize()
        {
            // The timer is stopped and its handlers detached before the rules are deinitialized
            // and the base tears down.
            _refreshTimer.Stop();

            _timeAboutToEndTooltipView.okBtnClicked -= InfoTooltipOkButtonClicked;

            _refreshTimer.Elapsed -= OnRefreshTimerElapsed;

            _infoTooltipRules.DoForEach(r => r.Deinitialize());

            base.OnDeinitialize();
        }

        private void InfoTooltipOkButtonClicked()
        {
            _timeAboutToEndTooltipView.toast_default_toast();
        }

        private void OnRefreshTimerElapsed()
        {
            UpdateViewState();
        }

        private async void UpdateViewState()
        {
            // The icon keeps its last state when the service is disabled, or when there is neither
            // an active booster nor a campaign end time.
            if (!_buzzerBoosterService.Enabled || (_buzzerBoosterService.ActiveBoosterInfo?.Value==null && _buzzerBoosterService.CampaignInfo?.TimeToEndMs==null) )
                return;

            if(_buzzerBoosterService.ActiveBoosterInfo?.Value!=null)
            {
                 // With at least one ready booster, the indicator shows the ready count plus one;
                 // for example, two ready boosters display 3.
                 if(_buzzerBoosterService.ReadyBoostersInfo != null && _buzzerBoosterService.ReadyBoostersInfo.Count>0)
                {
                    this.IndicatorTxt.Text = NumberFormatter.Format(_buzzerBoosterService.ReadyBoostersInfo.Count + 1); 
                    if(!_availableCountIndicatorShown)
                    {
                        this.indicator_show_indicator_Sync();
                        _availableCountIndicatorShown = true;
                    }
                }

                // Hides the indicator, if it was shown, once the ready list is null or empty.
                if(_availableCountIndicatorShown && (_buzzerBoosterService.ReadyBoostersInfo==null || !_buzzerBoosterService.ReadyBoostersInfo.Any() ))
                {
                    this.indicator_hide_indicator_Sync();
                    _availableCountIndicatorShown = false;
                }

                this.Modes_booster_purchase_Sync();
                BoostBtn.SendEventIfNeeded("upPurchase");

                // A missing multiplier is shown as 0.
                this.MultTxt.Text = NumberFormatter.Format(_buzzerBoosterService.ActiveBoosterInfo.Value.Multiplier.GetValueOrDefault(), 1);
                var timeToEnd = _buzzerBoosterService.TimeToEnd;
                // Zero still counts as remaining time. Only a negative TimeToEnd takes the
                // collection branch.
                if (timeToEnd.TotalSeconds >= 0)
                {
                    this.TurboTimer.Text = timeToEnd.FormatFeatureTimer();

                    // With the default of 300, 299 seconds left blinks red while 300 stays white.
                    if (timeToEnd.TotalSeconds < _secondsToRedTimer)
                    {
                        TimerStates.SendEventIfNeeded("timer_blink");
                        TimerColors.SendEventIfNeeded("red");
                    }
                    else
                    {
                        TimerStates.SendEventIfNeeded("timer_regular");
                        TimerColors.SendEventIfNeeded("white");
                    }

                    _infoTooltipRules.DoForEach(r => r.TryShowTooltip());
                }
                else
                {
                    // The tooltip rules are reset only after the collection flow returns.
                    await _flowCoordinator.CollectBuzzerBoosterCompensation().ConfigureAwait(false);
                    _infoTooltipRules.DoForEach(r => r.Reset());
                }
            }
            else
            {
                // No active booster but a campaign end time: the icon shows the default mode with
                // the plain up button state.
                this.Modes_booster_default_Sync();
                BoostBtn.SendEventIfNeeded("up");
            }
        }

        protected override void OnBoostBtnClicked()
        {
            _clientEvents.LobbyIcon(ClientEvents.BuzzerLobbyIconEventValue.BoostClicked);
            // Boost opens the coins page of the shop, recording the lobby icon as the initiator.
            _flowCoordinator.ShowShop(PaymentPageInitiator.BuzzerBoosterInLobby, ShopPage.Coins); 
        }

        protected override void OnInfoBtnClicked()
        {
            _clientEvents.LobbyIcon(ClientEvents.BuzzerLobbyIconEventValue.InfoClicked);
            // Starts a one-step flow whose flow name and single action are both
            // "buzzer_booster_info".
            _flowCoordinator.StartFlow(new FlowDescription("buzzer_booster_info", new[] { new FlowActionDescription("buzzer_booster_info") }));
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Any icon built on the same base view type counts as a match, including other
            // instances of this class.
            return updateCandidate is PopupsBuzzerBoosterInLobbyBuzzBoosterViewBase;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {

        }
    }
}

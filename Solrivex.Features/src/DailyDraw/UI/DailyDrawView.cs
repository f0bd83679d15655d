/*
 * Lobby scroll icon for the daily draw. Each Update refreshes a countdown from the service's
 * TimeToEnd and, once a config exists, the ticket count. The main button opens the shop on the
 * coins page with DailyDraw as the initiator, and the info button starts the "daily_draw.info"
 * flow; both report client events. When scrolled icons are refreshed, it matches only another
 * DailyDrawView with the same IsDefault value, and UpdateFrom copies nothing.
 */
using System;
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse;
using Pulse.Scene;
using Node = Pulse.Scene.Node;
using Solrivex.Common.Util;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.DailyDraw.Services;
using Solrivex.Features.DailyDraw.ClientEvents;
using Solrivex.Features.Shop;
using Solrivex.Features.Shop.UI;

namespace Solrivex.Features.DailyDraw.UI
{
    public class DailyDrawView : DailyDrawlobby_iconViewBase, IUpdateableScrollIcon
    {
        private readonly IDailyDrawService _dailyDrawService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IDailyDrawClientEvents _dailyDrawClientEvents;

        public DailyDrawView(Node root, IDailyDrawService dailyDrawService, IFlowCoordinator flowCoordinator, IDailyDrawClientEvents dailyDrawClientEvents) : base(root)
        {
            _dailyDrawService = dailyDrawService;
            _flowCoordinator = flowCoordinator;
            _dailyDrawClientEvents = dailyDrawClientEvents;
            // Both texts stay blank until the first Update fills them.
            _timerText.Text = "";
            _counterText.Text = "";
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            var timeToEnd = _dailyDrawService.TimeToEnd;
            // Negative remaining time is clamped to zero, so an expired draw shows 00:00:00
            // instead of negative parts.
            if (timeToEnd.TotalMilliseconds < 0)
            {
                timeToEnd = TimeSpan.Zero;
            }
            // Hours come from TotalHours, so time beyond a day stays in the hour field: 1 day 2 h
            // 3 min 4 s shows as 26:03:04.
            _timerText.Text = $"{(int) timeToEnd.TotalHours:D2}:{timeToEnd.Minutes:D2}:{timeToEnd.Seconds:D2}";

            if (_dailyDrawService.Config != null)
            {
           	    // While Config is null, the counter keeps its last text. A null TicketsCount is
           	    // shown as 0.
           	    _counterText.Text = NumberFormatter.Format(_dailyDrawService.Config.TicketsCount.GetValueOrDefault(),2);
            }
        }

        public bool IsDefault { get; set; }

        protected override void OnDailyDrawBtnClicked()
        {
            base.OnDailyDrawBtnClicked();
            _dailyDrawClientEvents.ButtonClicked();
			_flowCoordinator.ShowShop(PaymentPageInitiator.DailyDraw, ShopPage.Coins);
        }

        protected override void OnInfoBtnClicked()
        {
            base.OnInfoBtnClicked();
            _flowCoordinator.StartFlow(new FlowDescription("daily_draw.info", new FlowActionDescription("daily_draw.info")));
            _dailyDrawClientEvents.InfoClicked();
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // The check compares only the type and the IsDefault flag, not the timer or the
            // counter.
            return updateCandidate is DailyDrawView && ((DailyDrawView) updateCandidate).IsDefault == IsDefault;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }
    }
}

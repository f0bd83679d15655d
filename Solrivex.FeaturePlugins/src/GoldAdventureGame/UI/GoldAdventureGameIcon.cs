/*
 * Lobby banner icon for the board game that refreshes itself from the game service on a repeating
 * timer. Each refresh sends a banner state event, sets the progress bar and, while time remains,
 * the countdown text and timer style. The timer is started in OnInitialize with an immediate first
 * refresh, and is stopped and unsubscribed in OnDeinitialize. The play button starts the board
 * game flow and the info button starts the info action, each logging a banner client event first.
 * CanBeUpdated lets the scroll keep an icon on the same page; UpdateFrom does nothing, so a kept
 * icon relies on its own refresh.
 */
using Pulse;
using System;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameIcon : BoardGamesInLobbyBannerViewBase, IUpdateableScrollIcon
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;
        private GameTimer _refreshTimer;
      
        /// <summary>
        /// Compared in CanBeUpdated; icons on different pages are not interchangeable.
        /// </summary>
        public int Page { get; set; }

        public GoldAdventureGameIcon(Node root,
            IGoldAdventureGameService goldAdventureGameService,
            IGoldAdventureGameClientEvents goldAdventureGameClientEvents,
            IFlowCoordinator flowCoordinator,
            IClientProperties clientProperties):base(root)
        {
            _goldAdventureGameService = goldAdventureGameService;
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // True only for another GoldAdventureGameIcon with the same Page.
            return updateCandidate is GoldAdventureGameIcon && ((GoldAdventureGameIcon) updateCandidate).Page == Page;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
           
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            DrawOrder = 10000;

            _refreshTimer = new GameTimer(1000f, 1000f);
            _refreshTimer.Elapsed += OnRefreshTimerElapsed;
            _refreshTimer.Start();
            // Called directly so the banner shows data before the first timer tick.
            OnRefreshTimerElapsed();
        }

        protected override void OnDeinitialize()
        {
            // Stopping and unsubscribing keeps a deinitialized icon from being refreshed.
            _refreshTimer.Stop();
            _refreshTimer.Elapsed -= OnRefreshTimerElapsed;

            base.OnDeinitialize();
        }

        // called every second
        private void OnRefreshTimerElapsed()
        {
            // With the feature off or no state, the banner keeps whatever it last showed.
            if(!_goldAdventureGameService.Enabled || _goldAdventureGameService.State == null) return;
            
            // Any positive spin count counts as finished; a null progress or a zero or null count
            // counts as active.
            if(_goldAdventureGameService.State.BoardGameProgress != null && _goldAdventureGameService.State.BoardGameProgress.SpinsCount > 0)
                BannerController.SendEventIfNeeded("finished");
            else
                BannerController.SendEventIfNeeded("active");
            
            // A positive spin count gives a full bar; otherwise Progress divided by Goal when Goal
            // is positive, and 0 when progress is missing, Goal is not positive or the quotient is
            // null.
            double pbarValue = (_goldAdventureGameService.State.BoardGameProgress != null && _goldAdventureGameService.State.BoardGameProgress.SpinsCount.HasValue && _goldAdventureGameService.State.BoardGameProgress.SpinsCount > 0) ?
                1 : (_goldAdventureGameService.State.BoardGameProgress != null && _goldAdventureGameService.State.BoardGameProgress.Goal > 0)
                    ? (_goldAdventureGameService.State.BoardGameProgress.Progress / _goldAdventureGameService.State.BoardGameProgress.Goal) ?? 0 : 0;
            BoardGame_pbar.Numeric.Value = (float) pbarValue;

            TimeSpan progressionTimeToEnd = _goldAdventureGameService.TimeToEnd;

            // Once the remaining time is negative, the text and timer style stay as last set.
            if (progressionTimeToEnd.TotalSeconds >= 0)
            {
                Timer.Text = TimeUtils.FormatFeatureTimer(progressionTimeToEnd);
                // Below the configured hour threshold, 24 by default, the last-day style is used;
                // e.g. 5 hours left with the default gives last_day_timer.
                TimerStates.SendEvent(progressionTimeToEnd.TotalHours < _clientProperties.Get("goldAdventureGame.timer.flashingTimerHoursToEnd", 24) ? "last_day_timer" : "default_timer");
            }
        }

        protected override void OnplayBtnClicked()
        {
            base.OnplayBtnClicked();

            _goldAdventureGameClientEvents.Banner(GoldAdventureBannerEventValue.PlayClicked);
            
            _flowCoordinator.ExecuteFlow(new FlowDescription("goldAdventureGame.boardGame", new[] { new FlowActionDescription("goldAdventureGame.boardGame") }));
        }

        protected override void OninfoBtnClicked()
        {
            base.OninfoBtnClicked();
            _goldAdventureGameClientEvents.Banner(GoldAdventureBannerEventValue.InfoClicked);
            _flowCoordinator.StartAction("goldAdventureGame.info");
        }
        
    }
}

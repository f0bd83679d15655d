/*
 * Drives the lobby banner for the Hot Reels feature, refreshed from the per-frame Update.
 * UpdateHotReels reads the manager's state, switches the banner between hide, show and marketing
 * modes, and fills the timer, round and reward texts. When a later round is reached it starts a
 * GameTimer whose ticks alternate the timer display with a touchable collect button; it removes
 * that timer when play is back on the first round. UpdateProgress then redraws the three round
 * progress bars, but only when the current round's progress value has changed since its last run,
 * using _currentProgress as the cached value. The info, spin and collect buttons start flows
 * through the flow coordinator.
 */
using System;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.HotReels.BaseViews;
using Solrivex.FeaturePlugins.HotReels.ClientEvents;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Pulse.Scene;
using Pulse;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Network.Api.CrmCampaign.Dto;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    public class HotReelsIcon : HotReelsInLobbyBannerViewBase
    {
        private readonly IHotReelsManager _hotReelsManager;
        private readonly IFlowCoordinator _flowCoordinator;
        /// <summary>
        /// Each of these properties re-reads the client property on every access, falling back to
        /// 60 minutes, 3 seconds and 3 seconds when the property is absent.
        /// </summary>
        public int FlashingTimerMinutes => _clientProperties.Get<int>("features.hotReels.flashingTimerMinutes", 60);
        public int ShowTimerIndicatorSeconds => _clientProperties.Get<int>("features.hotReels.showTimerIndicatorSeconds", 3);

        public int HideTimerIndicatorSeconds => _clientProperties.Get<int>("features.hotReels.hideTimerIndicatorSeconds", 3);
        
        /// <summary>
        /// Starts at -1 so that the first UpdateProgress call never matches a real progress value
        /// and always draws. UpdateHotReels also reads it, so there it sees the value left by the
        /// previous frame's UpdateProgress.
        /// </summary>
        private double _currentProgress = -1;

        private readonly IClientProperties _clientProperties;
        private readonly IHotReelsClientEvents _hotReelsClientEvents;
        
        /// <summary>
        /// Non-null only while a round after the first is current; each Elapsed tick counts down
        /// _indicatorAnimationDuration.
        /// </summary>
        private GameTimer _collectAnimationTimer;
        private bool _isCollectButtonVisible = false;
        /// <summary>
        /// Ticks left before the timer/button display toggles again. It is reloaded from the show
        /// or hide duration at every toggle.
        /// </summary>
        private int _indicatorAnimationDuration = 0;

        public HotReelsIcon(Node root, 
            IHotReelsManager hotReelsManager, 
            IFlowCoordinator flowCoordinator,
            IClientProperties clientProperties,
            IHotReelsClientEvents hotReelsClientEvents) : base(root)
        {
           
            _hotReelsManager = hotReelsManager;
            this._flowCoordinator = flowCoordinator;
            this._clientProperties = clientProperties;
            this._hotReelsClientEvents = hotReelsClientEvents;
            // The collect button stays untouchable until the first toggle shows it, and the
            // countdown starts from the hide duration.
            this.CollectBtn.IsTouchable = false;
            this._indicatorAnimationDuration = HideTimerIndicatorSeconds;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            UpdateHotReels();
            base.Update(time, transformModel, customModels);
        }
        
        private void UpdateHotReels()
        {
            var state = _hotReelsManager.State;
            // With the feature disabled, no state, or an empty task list, the banner is hidden and
            // none of the texts or progress bars are touched.
            if (!_hotReelsManager.Enabled || state == null || !state.Tasks.Any())
            {
                Modes.SendEventIfNeeded("hide");
                return;
            }
            
            Modes.SendEventIfNeeded("show");

            // The current round is the first task whose goal is still above its progress. If every
            // task is complete the index is set to 3, which still falls into the collect branch
            // below.
            var currentRound = state.Tasks.FirstOrDefault(e => e.Goal > e.Progress);
            var currentIndex = currentRound != null ? state.Tasks.IndexOf(currentRound) : 3;

            TimerTxt.Text = TimeUtils.FormatTimerHHmm(_hotReelsManager.TimeToEnd);
            // This text is the ceiling of the current (or last) task's progress, not a count of
            // remaining rounds. Progress 2.3 gives "3 ROUNDS" and progress 1 gives "1 ROUND".
            var restRounds = Math.Ceiling((currentRound ?? state.Tasks.LastOrDefault()).Progress.Value).ToString();
            RoundTxt.Text = restRounds == "1" ? "1 ROUND" : restRounds + " ROUNDS";

            if (currentRound == null)
            {
                currentRound = state.Tasks.LastOrDefault();
            }
            
            // Index 1 or higher, or 3 when all rounds are done, means a prize can be collected.
            // The toggle timer is created once and then left running across frames.
            if (currentIndex > 0)
            {
                //Prize collectable
                FsTxt.Text = currentRound.Reward.ToString();
                
                if (_collectAnimationTimer == null)
                {
                    _collectAnimationTimer = new GameTimer(0.0f, 1000.0f);
                    _collectAnimationTimer.Elapsed += CollectAnimationTimerElapsed;
                    _collectAnimationTimer.Start();
                }
            }
            else
            {
                // The cast truncates before comparing. With the default of 60, 59.9 minutes left
                // becomes 59 and the timer blinks.
                if ((int)_hotReelsManager.TimeToEnd.TotalMinutes < FlashingTimerMinutes)
                {
                    TimerBtnController.SendEventIfNeeded("timer_blink");
                }

                // A progress value above zero from the previous frame shows the current round's
                // reward. Zero progress, or the initial -1, shows the last task's reward and
                // switches the banner to marketing mode.
                if (_currentProgress > 0)
                {
                    FsTxt.Text = currentRound.Reward.ToString();
                }
                else
                {
                    var nextTask = state.Tasks.LastOrDefault();
                    FsTxt.Text = nextTask.Reward.ToString();
                    Modes.SendEventIfNeeded("show_marketing");
                }

                // Leaving the collect state switches the button back to the timer and detaches the
                // handler before dropping the timer, so no later tick can toggle the button.
                if (_collectAnimationTimer != null)
                {
                    TimerBtnController.SendEventIfNeeded("button_to_timer");
                    
                    _collectAnimationTimer.Stop();
                    _collectAnimationTimer.Elapsed -= CollectAnimationTimerElapsed;
                    _collectAnimationTimer = null;
                }
            }
            
            // The returned task is not awaited, and the method runs synchronously to completion
            // because it contains no await.
            UpdateProgress();
        }
        
        protected override void OnDeinitialize()
        {
            // The handler is detached so that a timer still running cannot call into a
            // deinitialized view.
            if (_collectAnimationTimer != null)
            {
                _collectAnimationTimer.Stop();
                _collectAnimationTimer.Elapsed -= CollectAnimationTimerElapsed; 
                _collectAnimationTimer = null;
            }
            
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// With both durations at 3: after 3 ticks the button shows and becomes touchable, and
        /// after 3 more it is hidden again. On the way back it either blinks the timer or returns
        /// to it, depending on how much time is left.
        /// </summary>
        private void CollectAnimationTimerElapsed()
        {
            _indicatorAnimationDuration--;
            if (_indicatorAnimationDuration <= 0)
            {
                if (_isCollectButtonVisible)
                {
                    _isCollectButtonVisible = false;
                    
                    if ((int)_hotReelsManager.TimeToEnd.TotalMinutes < FlashingTimerMinutes)
                    {
                        TimerBtnController.SendEventIfNeeded("timer_blink");
                    }
                    else
                    {
                        TimerBtnController.SendEventIfNeeded("button_to_timer");
                    }
                    
                    CollectBtn.IsTouchable = false;
                    _indicatorAnimationDuration = HideTimerIndicatorSeconds;
                }
                else
                {
                    _isCollectButtonVisible = true;
                    TimerBtnController.SendEventIfNeeded("timer_to_button");
                    CollectBtn.IsTouchable = true;
                    _indicatorAnimationDuration = ShowTimerIndicatorSeconds;
                }
            }
        }
        
        private async Task UpdateProgress()
        {
            var state = _hotReelsManager.State;
            if (state == null)
            {
                return;
            }
            
            // This selects the same round as UpdateHotReels, falling back to the last task when
            // all are complete. Only an empty task list returns early here.
            var currentRound = state.Tasks.FirstOrDefault(e => e.Goal > e.Progress);
            
            if (currentRound == null)
            {
                currentRound = state.Tasks.LastOrDefault();
            }
            
            if (currentRound == null)
            {
                return;
            }
            
            var currentIndex = state.Tasks.IndexOf(currentRound);
            // The previous round's goal is the baseline for this round's bar, and it is 0 for the
            // first round.
            var prevRoundGoal = currentIndex != 0 ? state.Tasks.ElementAt(currentIndex - 1).Goal.Value : 0.0;

            // A progress value that has not changed skips all node updates, so the bars are
            // redrawn only on change.
            if (currentRound.Progress.GetValueOrDefault() == _currentProgress) 
            {
                return;
            }
            
            _currentProgress = currentRound.Progress.GetValueOrDefault();
            
            // On the first round with no progress, only the button is forced back to the timer and
            // the bars are left as they are.
            if (currentIndex == 0 && _currentProgress == 0)
            {
                TimerBtnController.SendEventIfNeeded("button_to_timer");
                CollectBtn.IsTouchable = false;
                return;
            }
            
            // Progress on the first round clears all three bars and indicators and stops any
            // toggle timer, so a new cycle starts from a blank display.
            if (currentIndex == 0)
            {
                //Reset to state 0
                TimerBtnController.SendEventIfNeeded("button_to_timer");

                if (_collectAnimationTimer != null)
                {
                    _isCollectButtonVisible = false;
                    CollectBtn.IsTouchable = false;
                    
                    _collectAnimationTimer.Stop();
                    _collectAnimationTimer.Elapsed -= CollectAnimationTimerElapsed;
                    _collectAnimationTimer = null;
                }
                
                // The layout is expected to have fill_0 through fill_2 and levelIndicator_0
                // through levelIndicator_2.
                for (var i = 0; i <= 2; i++)
                {
                    var progressBar = FindById<ProgressBarNode>($"fill_{i}");
                    progressBar.Numeric.SetValues(0, 0, 1);
 
                    var levelIndicator = FindById($"levelIndicator_{i}");
                    levelIndicator.SendEventIfNeeded("levelIndicator_off");
                }
            }

            // Every round before the current one is shown as full and lit.
            for(var i = 0; i < currentIndex; i++)
            {
                var progressBar = FindById<ProgressBarNode>($"fill_{i}");
                progressBar.Numeric.SetValues(0, 1, 1);
                
                var levelIndicator = FindById($"levelIndicator_{i}");
                levelIndicator.SendEventIfNeeded("levelIndicator_on");
            }
            
            var currentProgressBar = FindById<ProgressBarNode>($"fill_{currentIndex}");

            // Progress can equal the goal only on the last task, because any earlier one would not
            // have been picked as current. That case lights its indicator.
            if (currentRound.Progress == currentRound.Goal)
            {
                var levelIndicator = FindById($"levelIndicator_{currentIndex}");
                levelIndicator.SendEventIfNeeded("levelIndicator_on");
            }

            // The fill is the fraction of this round's span. With goals 1, 3, 6, the current index
            // 1 and progress 2, the fill is (2−1)/(3−1) = 0.5.
            currentProgressBar.Numeric.SetValues(0,
                 (float)((currentRound.Progress - prevRoundGoal) / (currentRound.Goal - prevRoundGoal)),
                1f);
        }

        protected override void OninfoBtnClicked()
        {
            base.OninfoBtnClicked();
            
            _hotReelsClientEvents.TrackHotReelsInfoClicked();
            _flowCoordinator.ExecuteFlow(new FlowDescription("open_hot_reels_info_action", new FlowActionDescription("open_hot_reels_info_action")));
        }

        /// <summary>
        /// The spin button records the same info-click event and opens the same info flow as the
        /// info button.
        /// </summary>
        protected override void OnspinBtnClicked()
        {
            base.OnspinBtnClicked();
            
            _hotReelsClientEvents.TrackHotReelsInfoClicked();
            _flowCoordinator.ExecuteFlow(new FlowDescription("open_hot_reels_info_action", new FlowActionDescription("open_hot_reels_info_action")));
        }
        
        protected override void OncollectBtnClicked()
        {
            base.OncollectBtnClicked();
            
            _flowCoordinator.ExecuteFlow(new FlowDescription("open_hot_reels_collect_prize_action", new FlowActionDescription("open_hot_reels_collect_prize_action")));
        }
    }
}

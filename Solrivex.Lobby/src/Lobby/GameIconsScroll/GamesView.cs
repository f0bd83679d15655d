/*
 * Runs the lobby games screen on top of LobbyGamesViewBase. It builds the game scroll through
 * IGamesScrollProvider and builds it again, on demand, when the provider's tiled mode changes. It
 * wraps the chest coin animation so the top panel is drawn below the coins while they play. It
 * drives the time bonus, challenges, contests and profile/VIP buttons by sending events to their
 * state machines, many of them through ContextMarshaller on Game. Each Update refreshes the VIP
 * promotion countdown and drops the boosted tier once the end time has passed.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using System;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Actions.Interval;
using Solrivex.Shared;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
    public class GamesView : LobbyGamesViewBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(GamesView));

        private readonly IGamesScrollProvider _gamesScrollProvider;
        private readonly IViewFactory _viewFactory;

        /// <summary>
        /// Tiled mode at the time _table was last built; GetCurrentGameScroll compares it with the
        /// provider's current mode.
        /// </summary>
        private bool _isGridScroll;

        private IGamesScroll _table;

        /// <summary>
        /// Null when no VIP promotion countdown is running. The boost overload of
        /// SetupProfileButton sets it and the plain overload clears it.
        /// </summary>
        private DateTime? _vipPromoEndTime;
        /// <summary>
        /// Base tier without boost, kept so the countdown can go back to it when the promotion
        /// ends.
        /// </summary>
        private int _curTierIndex;
        private readonly int _topPanelDrawOrder;

        public Size AvatarSize => _avatar.BoundingRect.Size;

        /// <summary>
        /// Starts with an empty delegate, so raising it with no subscribers does not throw.
        /// </summary>
        public event Action ChestAnimationCompleted = () => { };

        public GamesView(Node root,
            IGamesScrollProvider gamesScrollProvider,
            IViewFactory viewFactory)
            : base(root)
        {
            _gamesScrollProvider = gamesScrollProvider;
            _viewFactory = viewFactory;

            // These handlers are removed again in Dispose.
            _touch1.TouchEvent += NodeExtensions.AcceptTouch;
            _touch2.TouchEvent += NodeExtensions.AcceptTouch;

            _table = InitGameTableView();
            _isGridScroll = _gamesScrollProvider.IsTiledView();
            GetGameScrollingArea().AddChild((Node)_table);

            _tipgifts.Hidden = true;
            _tipchallenge.Hidden = true;
            _numberChallenge.Text = "1";


            // Read before the chest state is wrapped, so OnChestAnimationCompleted can put back
            // the panel's own draw order.
            _topPanelDrawOrder = _topPanelContainer.DrawOrder;

            InitInbox(viewFactory);

            WrapChestButtonState(CoinAnim.StateMachine.GetChildState("showCoins"),
                OnChestAnimationStarting,
                OnChestAnimationCompleted);
        }

        private void InitInbox(IViewFactory viewFactory)
        {
        }

        public Node ChallengeBadge => _tipchallenge;


        /// <summary>
        /// Replaces the state's enter action with a sequence of beforeHandler, the old action, then
        /// afterHandler. If the enter action is not an AbstractIntervalAction, it only logs and
        /// leaves the state as it was, so neither handler ever runs.
        /// </summary>
        private void WrapChestButtonState(AbstractState state, Action beforeHandler, Action afterHandler)
        {
            var oldAction = state.EnterAction as AbstractIntervalAction;
            if (oldAction == null)
            {
                Log.Info("Failed to setup action");
                return;
            }

            state.EnterAction = new SequenceIntervalAction(
                new FuncIntervalAction(beforeHandler),
                oldAction,
                new FuncIntervalAction(afterHandler)
            );
        }

        private void OnChestAnimationStarting()
        {
            // Puts the top panel one draw order below the coin animation for as long as the coins
            // play.
            _topPanelContainer.DrawOrder = CoinAnim.DrawOrder - 1;
            Log.Info("Chest AnimationStarted");
        }

        private void OnChestAnimationCompleted()
        {
            _topPanelContainer.DrawOrder = _topPanelDrawOrder;
            Log.Info("Chest AnimationCompleted");
            ChestAnimationCompleted();
            // Runs after subscribers have been told the animation is complete.
            CoinAnim_hideCoins_Sync(true);
        }

        protected override void OnInitialize()
        {
            // TimeMeter reports the elapsed time when the using block ends, so the log covers only
            // base.OnInitialize.
            using (new TimeMeter(t => Log.Info(">> init timing GamesView " + t.TotalMilliseconds)))
            {
                base.OnInitialize();
            }
        }

        public void StartWait(bool isLastCollection)
        {
            Log.Info("Chest wait");
            if (isLastCollection)
            {
                TimeBonusBtn_dis_last_Sync(true);
            }
            else
            {
                TimeBonusBtn_dis_Sync(true);
            }
        }

        public IGamesScroll GetCurrentGameScroll()
        {
            // Builds the scroll again only when the tiled mode differs from the one _table was
            // built with; otherwise it returns the cached scroll.
            bool isCurrentGridScroll = _gamesScrollProvider.IsTiledView();
            if (_isGridScroll != isCurrentGridScroll)
            {
                var sw = System.Diagnostics.Stopwatch.StartNew();
                _table = InitGameTableView();
                _isGridScroll = _gamesScrollProvider.IsTiledView();
                sw.Stop();
                Log.Info("Initialize game table " + sw.ElapsedMilliseconds);
            }
            return _table;
        }

        private IGamesScroll InitGameTableView()
        {
            // The view passes itself as the last argument, together with the scroll buttons and
            // containers.
            return _gamesScrollProvider.CreateScroll(
                Game,
                ContentManager,
                _scrollingLeftBtn,
                _scrollingRightBtn,
                GetGameScrollingArea(),
                _pageIndicatorPlace,
                this);
        }

        private Node GetGameScrollingArea()
        {
            return _gamesScrollingArea;
        }

        /// <summary>
        /// World-space centre of the button's touchable area. For example, world X 100, area X 10
        /// and width 40 give 100 + 10 + 20 = 130.
        /// </summary>
        public Vector2D ChestButtonPosition =>
                new Vector2D(_timeBonusBtn.TransformModel.WorldPosition.X + _timeBonusBtn.TouchableArea.X + 0.5f * _timeBonusBtn.TouchableArea.Width,
                _timeBonusBtn.TransformModel.WorldPosition.Y + _timeBonusBtn.TouchableArea.Y + 0.5f * _timeBonusBtn.TouchableArea.Height);


        public void EnableCollectButton(double calcWinAmount)
        {
            UpdateCollectCoinsAmount(calcWinAmount);
        }

        public void UpdateCollectCoinsAmount(double calcWinAmount)
        {
            TimeBonusBtnBonusCoinsText.Text = NumberFormatter.Format(calcWinAmount);
        }

        public bool IsChestButtonEnabled()
        {
            // Matches on a substring, so any active state whose id contains "up" (such as
            // "uppromo") counts as enabled.
            return TimeBonusBtn.StateMachine.AnyActiveState(st => st.Id.Contains("up"));
        }

        public void SetTimeBonusProgress(int numberOfCollected, long timeLeft, long collectPeriod)
        {
            // Each collection counts as a fifth, plus the part of the current period already
            // elapsed. For example, 2 collected with 30 of 60 left gives (2 + 0.5) / 5 = 0.5. The
            // result is capped at 1, and the division is done in float, so a zero collectPeriod
            // does not throw.
            _countdownProgress.Numeric.Value = Math.Min(1.0f, (numberOfCollected + (1 - (float)timeLeft / collectPeriod)) / 5.0f);
        }

        public void SetCountDown(double winAmount, int hours, int minutes, int seconds, bool isLastCollection)
        {
            // With hours of 1 or more the text reads like "01:05:09"; below that it reads "05:09".
            // Any but the last collection then gets " in " in front.
            Hours.Text = hours >= 1 ? $"{hours:D2}:{minutes:D2}:{seconds:D2}" : $"{minutes:D2}:{seconds:D2}";
            if (!isLastCollection)
            {
                Hours.Text = " in " + Hours.Text;
            }

            BonusMsgText.Text = NumberFormatter.FormatLongCoins(winAmount);
        }

        /// <summary>
        /// Any exception from unsubscribing or from base disposal is swallowed, so Dispose never
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                _touch1.TouchEvent -= NodeExtensions.AcceptTouch;
                _touch2.TouchEvent -= NodeExtensions.AcceptTouch;
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        public void SetChallengeAnim(bool active)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Keeps the multiplier variant if a "mult" state is active. The active flag then
                // picks the promo or the plain variant.
                bool inMultAnim = ChallengesBtn.StateMachine.AnyActiveState(st => st.Id.Contains("mult"));
                if (inMultAnim)
                {
                    ChallengesBtn.SendEventIfNeeded(active ? "uppromomult" : "upmult");
                }
                else
                {
                    ChallengesBtn.SendEventIfNeeded(active ? "uppromo" : "up");
                }
            });
        }

        public void SetGiftsAnim(bool active)
        {
        }

        public void SetContestsAnim(bool active)
        {
            ContextMarshaller.Marshal(Game, () => _contestsBtn.SendEventIfNeeded(active ? "uppromo" : "up"));
        }

        public void DisableChallenges()
        {
            ChallengesBtn_dis();
        }

        public void EnableChallenges()
        {
            ChallengesBtn_up();
        }

        public void SetupProfileButton(int curTierIndex, bool promo)
        {
            // Runs asynchronously on the game context, so the fields change only once the lambda
            // has run.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _curTierIndex = curTierIndex;
                // Clearing the end time stops UpdateVipPromotionTimer from touching the timer
                // texts.
                _vipPromoEndTime = null;
                _profileBtn.SendEventIfNeeded("up");
                _tierStates.SendEventIfNeeded("tier_" + curTierIndex);
            });
        }

        public void SetupProfileButton(int curTierIndex, int tierBoost, DateTime endTime)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _curTierIndex = curTierIndex;
                _vipPromoEndTime = endTime;
                _profileBtn.SendEventIfNeeded("uppromo");
                // Shows the boosted tier but stores the base one. For example, tier 2 with boost 1
                // shows "tier_3" and goes back to "tier_2" when the promotion expires.
                _tierStates.SendEventIfNeeded("tier_" + (curTierIndex + tierBoost));
                // Fills in the timer text at once instead of waiting for the next Update.
                UpdateVipPromotionTimer();
            });
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            UpdateVipPromotionTimer();
            base.Update(time, transformModel, customModels);
        }

        private void UpdateVipPromotionTimer()
        {
            if (_vipPromoEndTime.HasValue)
            {
                // Compared with DateTime.Now, so endTime is read as local time.
                var diff = _vipPromoEndTime.Value - DateTime.Now;
                if (diff.TotalMilliseconds < 0)
                {
                    // On expiry it falls back to the plain overload, which clears the end time and
                    // shows the stored base tier.
                    SetupProfileButton(_curTierIndex, false);
                }
                else
                {
                    // Uses TotalHours, so the hours can go past 24. For example, 1 day 2 h 3 m
                    // shows "26" with minutes "03".
                    _hoursText.Text = string.Format("{0:D2}", (int)diff.TotalHours);
                    _minutesText.Text = string.Format("{0:D2}", diff.Minutes);
                    _secondsText.Text = string.Format("{0:D2}", diff.Seconds);
                }
            }
        }

        public void TimeBonusTimerSubscription()
        {
            ContextMarshaller.Marshal(Game, () => _timeBonusBtn.SendEvent("timerSpeedUp"));
        }


        public bool HourlyBonusToastDisplayed()
        {
            bool res = false;
            // res is read after Marshal returns, so it shows the state check only if the lambda
            // has run by then; otherwise it stays false.
            ContextMarshaller.Marshal(Game, () =>
            {
                res = TimeBonusBtn.StateMachine.AnyActiveState("show_tip");
            });
            return res;
        }

        public void ShowChallengesMultiplier()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Turns "uppromo" into "uppromomult" and "up" into "upmult"; any other state is
                // left as it is. HideChallengesMultiplier does the reverse.
                if (ChallengesBtn.StateMachine.AnyActiveState("uppromo"))
                {
                    ChallengesBtn_uppromomult_Sync(false);
                }
                else if (ChallengesBtn.StateMachine.AnyActiveState("up"))
                {
                    ChallengesBtn_upmult_Sync(false);
                }
            });
        }

        public void HideChallengesMultiplier()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                if (ChallengesBtn.StateMachine.AnyActiveState("uppromomult"))
                {
                    ChallengesBtn_uppromo_Sync(false);
                }
                else if (ChallengesBtn.StateMachine.AnyActiveState("upmult"))
                {
                    ChallengesBtn_up_Sync(false);
                }
            });
        }

        public void SetContestsLockTooltipState(bool isShown)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Activates the state directly rather than sending an event.
                _lockTooltipController.StateMachine.ActivateState(isShown ? "lockTooltipController_show" : "lockTooltipController_hide");
            });
        }

        public void SetContestsLockLevel(int lockLevel)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // The same formatted level goes into all three lock level texts.
                ContestsBtnLevelLockText.Text = NumberFormatter.Format(lockLevel);
                LevelText.Text = NumberFormatter.Format(lockLevel);
                LevelTxt.Text = NumberFormatter.Format(lockLevel);
            });
        }
    }
}

/*
 * Drives the lobby and game top panel: the coin balance, the experience bar and level, the XP
 * booster badge and timer, the buy button and panel mode, the piggy bank button and the inbox
 * badge. Balance and experience changes are either written at once or animated through
 * ActionActivator instances, which interpolate from the last shown value to a stored target.
 * Repeated calls with the same target are ignored while an animation runs. Panel mode and piggy
 * bank changes are sent as state machine events, mostly marshalled onto the view's game context.
 * The panel's Updated event refreshes booster state on every tick until Dispose unsubscribes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.Coins;
using Solrivex.Features.Common.UI;
using Solrivex.Features.DoubleXP;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby {
    public class TopPanelControllerHelper {
        readonly ITopPanelView _view;
        readonly ITopPanel _panel;
        readonly INavigationStack _navigationStack;
        readonly ICoinsHolder _coinsHolder;
        readonly IViewFactory _viewFactory;
        /// <summary>
        /// Chooses between the "lobby" and "game" event prefixes in LobbyMode; set through
        /// SetPanelMode.
        /// </summary>
        TopPanelContainerType _type = TopPanelContainerType.Lobby;

        /// <summary>
        /// Value currently on screen, rounded; each new balance animation starts from it, so an
        /// interrupted animation resumes from wherever it stopped.
        /// </summary>
        double _lastShownBalance;
        double _lastShownXp;
        /// <summary>
        /// It is balance that user will see after animation.
        /// </summary>
        double _targetBalance;
        /// <summary>
        /// It is experience that user will see after animation.
        /// </summary>
        double _targetXp;

        /// <summary>
        /// Runs balance animations; stopping it before each new balance leaves only one count-up
        /// active.
        /// </summary>
        readonly ActionActivator _activator;
        readonly ActionActivator _xpActivator;
        readonly ActionActivator _inboxActivator;
        /// <summary>
        /// Not readonly because ResetXpTooltipActivator replaces it so the tooltip can run again.
        /// </summary>
        ActionActivator _xpTooltipActivator;
        /// <summary>
        /// Level bounds last passed to SetExperience; SetUser compares them with the new level's
        /// start to tell a level-up from progress within the same level.
        /// </summary>
        double _lastStartXp;
        double _lastNextXp;
        readonly XpBoosterInfoHolder _xpBoosterInfoHolder;
        readonly IClientProperties _clientProperties;
        readonly bool _xpBadgeAvailable;
        readonly int _xpTooltipDuration;

        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TopPanel");

        bool _isHighRollerLabel = false;
        /// <summary>
        /// Template for XpToLevelText, captured from the view's initial text on first use, because
        /// that text is overwritten afterwards.
        /// </summary>
        string _format = null;
        readonly IOrientationConfiguration _orientationConfiguration;
        static int _abbreviationMaxCount => 9;
        bool _buyButtonMgapLabelEnabled = false;
        bool _buyButtonShopGiftLabelEnabled = false;
        public bool IsHighRollerMode { get { return _isHighRollerLabel; } }

        public TopPanelControllerHelper(ITopPanelView sceneRoot, ITopPanel panel, XpBoosterInfoHolder xpBoosterInfoHolder, INavigationStack navigationStack, ICoinsHolder coinsHolder,
            IClientProperties clientProperties, IOrientationConfiguration orientationConfiguration, IViewFactory viewFactory) {
            // Creates four activators on the view's game, reads the booster badge flag and the
            // tooltip duration (default 2000), and subscribes Update to the panel's Updated event;
            // Dispose must be called to remove that subscription.
            _view = sceneRoot;
            _panel = panel;
            _activator = new ActionActivator(_view.Game);
            _xpActivator = new ActionActivator(_view.Game);
            _inboxActivator = new ActionActivator(_view.Game);
            _xpTooltipActivator = new ActionActivator(_view.Game);
            _xpBoosterInfoHolder = xpBoosterInfoHolder;
            _navigationStack = navigationStack;
            _coinsHolder = coinsHolder;
            _clientProperties = clientProperties;
            _orientationConfiguration = orientationConfiguration;
            _viewFactory = viewFactory;
            _xpBadgeAvailable = clientProperties.Get<bool>("features.experienceBoosters.badge.enabled", false);
            _xpTooltipDuration = clientProperties.Get<int>("features.experienceBoosters.tooltip.duration", 2000);
            _panel.Updated += Update;
        }

        public void SetPanelMode(TopPanelContainerType type) {
            _type = type;
        }

        public void SetHighRollerRoomMode(bool enabled) {
            _isHighRollerLabel = enabled;
        }

        public void DisplayXpBoosterTooltip()
        {
            // While the activator still holds an action, further calls do nothing, so the tooltip
            // cannot be restarted until ResetXpTooltipActivator swaps the activator. It also needs
            // booster info and a live view.
            if (!_view.IsDisposed && _xpBoosterInfoHolder.XpBoosterInfo != null && _xpTooltipActivator.Action == null)
            {
                // Show, wait _xpTooltipDuration, then play the hide animation, in that order.
                _xpTooltipActivator.Action = new SequenceAction(new AbstractAction[] {
                    new FuncIntervalAction(_view.XpBlastTooltip_show, true),
                    new EmptyIntervalAction(_xpTooltipDuration),
                    new FuncIntervalAction(_view.XpBlastTooltip_hide_anim, true)
                });
                _xpTooltipActivator.Start();
            }
        }

        public void ResetXpTooltipActivator()
        {
            // Stops any running tooltip sequence before replacing the activator, so the old
            // sequence cannot hide the tooltip later.
            _xpTooltipActivator?.Stop();
            _xpTooltipActivator = new ActionActivator(_view.Game);
        }

        /// <summary>
        /// Runs on every panel update tick. An active booster shows its remaining time as hh:mm:ss
        /// and the booster colours. In every other case, including missing info, the bar falls back
        /// to the default colour and timer state.
        /// </summary>
        public void UpdateXpBoosterInfo() {
            var boosterInfo = _xpBoosterInfoHolder.XpBoosterInfo;
            if (boosterInfo != null)
            {
                SetupBoosterCount(boosterInfo);
                if (boosterInfo.State.IsActive()) {
                    _view.LevelStructureController.SendEventIfNeeded("levelStructureController_xpBoostTimer");
                    _view.XpBoosterTimerTxt.Text = boosterInfo.State.GetLeftTime().ToString(@"hh\:mm\:ss");
                    _view.ProgressColor_booster_color_Sync(false);
                    _view.xpBoostTimerController_xpBoostTimerController_show_Sync(false);
                    // The return keeps the default-state calls below from overriding the booster
                    // visuals.
                    return;
                }
            }

            _view.ProgressColor_default_color_Sync(false);
            _view.xpBoostTimerController_xpBoostTimerController_default_Sync(false);
            _view.LevelStructureController.SendEventIfNeeded("levelStructureController_default");
        }

        public void SetupBoosterCount(XpBoosterInfo boosterInfo)
        {
            // Small and big booster counts are added together. The label reads "1" only when the
            // sum is exactly one, and "1+" for any other sum.
            var count = boosterInfo.State.Value.GetBoostersCount(XpBoosterType.Small);
            count += boosterInfo.State.Value.GetBoostersCount(XpBoosterType.Big);

            _view.NumberXpBoosters.Text = count == 1 ? "1" : "1+";
            // The badge shows only if the feature flag is on and at least one booster exists;
            // otherwise "hide" is sent.
            _view.XpBadge.SendEventIfNeeded(_xpBadgeAvailable && count > 0 ? $"show" : "hide");
        }

        public void Update(TimeSpan time) {
            UpdateXpBoosterInfo();
        }

        /// <summary>
        /// It is balance that user will see after animation.
        /// </summary>
        public double TargetBalance { get { return _targetBalance; } }

        public void Dispose() {
            _panel.Updated -= Update;
        }

        public event Action XpProgressLongTouch = () => { };

        public event Action XpProgressClicked = () => { };

        /// <summary>
        /// Writes the bar directly without animation and records the bounds used later by SetUser.
        /// The percent is truncated to an int: experience 150 in a level from 100 to 300 gives
        /// (50*100/200) = 25.
        /// </summary>
        public void SetExperience(double experience, double curLevelExp, double nextLevelExp) {
            _lastShownXp = experience;
            _lastStartXp = curLevelExp;
            _lastNextXp = nextLevelExp;
            _view.LevelPercent.Text = ((int)((experience - curLevelExp) * 100 / (nextLevelExp - curLevelExp))).ToString();
            _view.ProgressBar.Numeric.SetValues((float)curLevelExp, (float)experience, (float)nextLevelExp);
            _view.ProgressBarBooster.Numeric.SetValues((float)curLevelExp, (float)experience, (float)nextLevelExp);
        }

        /// <summary>
        /// Rounds before storing, so _lastShownBalance always holds a whole number. Portrait uses
        /// the short format with _abbreviationMaxCount (9); landscape shows the full formatted
        /// number.
        /// </summary>
        void DisplayBalance(double balance) {
            balance = Math.Round(balance);
            _lastShownBalance = balance;
            _view.Coins.Text = _orientationConfiguration.IsPortrait
                                   ? NumberFormatter.FormatValueShortDown(balance, _abbreviationMaxCount)
                                   : NumberFormatter.Format(balance);
        }

        public void SetLevel(int value) {
            _view.Skill.Text = NumberFormatter.Format(value);
        }

        public void SetOfferTimer(string timerText) {
            _view.TimerText.Text = timerText;
        }

        /// <summary>
        /// Balance after update animation.
        /// </summary>
        public double GetShownBalance() {
            // Returns the animation's end value, not the value on screen mid-animation, so callers
            // see the balance as if the count-up had finished.
            return _targetBalance;
        }

        public void SetUser(UserDTO info, LevelConfigDTO curLevelConfig, LevelConfigDTO nextLevelConfig, bool animate) {

            // A call for the same experience (within 0.1) while the bar is already animating is
            // dropped, so the running animation is not restarted.
            if (AlreadyUpdatingExperienceToTarget(info.Experience)) {
                return;
            }
            if (!_view.IsInitialized) {
                animate = false;
            }

            // Stops the previous bar animation before the target changes; the next one starts from
            // whatever _lastShownXp it left.
            _xpActivator.Stop();
            _targetXp = info.Experience;
            // The "XP to next level" text and the level-up rewards update immediately, even when
            // the bar animates.
            UpdateLevelInfo(info, nextLevelConfig);

            // shouldLevelUp means the previously drawn next-level threshold equals the new current
            // level start, i.e. one level was crossed. curLevelUpdating means the level is
            // unchanged. In any other case, such as several levels jumped or no prior draw, the
            // bar snaps.
            var shouldLevelUp = Math.Abs(_lastNextXp - curLevelConfig.StartExperience) < 0.1;
            var curLevelUpdating = Math.Abs(_lastStartXp - curLevelConfig.StartExperience) < 0.1;
            if (!shouldLevelUp && !curLevelUpdating) {
                animate = false;
            }
            // No visible change (within 0.1) also snaps instead of animating.
            if (Math.Abs(_lastShownXp - _targetXp) < 0.1) {
                animate = false;
            }

            if (!animate) {
                SetExperience(info.Experience, curLevelConfig.StartExperience, nextLevelConfig.StartExperience);
                SetLevel(info.Level);
            } else {
                var state = _view.ProgressBarBoosterlight.StateMachine.GetChildState("anim");
                // The count-up takes the duration of the light effect's "anim" enter action so
                // both finish together. The cast throws if that enter action is not an
                // AbstractIntervalAction.
                var animateDuration = ((AbstractIntervalAction)state.EnterAction).Duration;
                var whiteAction = new InterpolateIntervalAction<double> {
                    Duration = animateDuration,
                    StartValue = _lastShownXp,
                    EndValue = _targetXp,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };
                // The animate branch is reached only when shouldLevelUp or curLevelUpdating is
                // true, so the returned callback is never null here.
                var expirienceValueAction = CreateExperienceAction(curLevelConfig, nextLevelConfig, shouldLevelUp,
                                                                   curLevelUpdating);
                whiteAction.ValueChange += expirienceValueAction;

                var boosterState = new FuncIntervalAction(() => _view.ProgressBarBoosterlight.SendEventIfNeeded("anim"), true);
                if (_xpBoosterInfoHolder.XpBoosterInfo != null &&
                    _xpBoosterInfoHolder.XpBoosterInfo.State.IsActive())
                {
                    boosterState = new FuncIntervalAction(() => _view.ProgressBarBoosterlight.SendEventIfNeeded("anim"), true);
                }

                // The light effect event fires first, then the interpolation drives the experience
                // callback each frame.
                _xpActivator.Action = new SequenceIntervalAction(boosterState, whiteAction);
                _xpActivator.Start();
            }
        }

        public void SetBuyButtonMgapLabelEnabled(bool mgapLabelEnabled)
        {
            _buyButtonMgapLabelEnabled = mgapLabelEnabled;
        }

        public void SetBuyButtonShopGiftLabelEnabled(bool shopGiftLabelEnabled)
        {
            _buyButtonShopGiftLabelEnabled = shopGiftLabelEnabled;

            // Turning the gift label off hides the bonus at once; turning it on only takes effect
            // at the next UpdateBuyBtnState.
            if(!_buyButtonShopGiftLabelEnabled)
            {
                _view.BuyBtn_hide_PPBonus();
            }
        }

        /// <summary>
        /// Builds the per-frame callback for the bar animation. For a level-up, values below the
        /// new level start are drawn against the old bounds with the previous level number, and
        /// values above against the new level. The old bounds are copied into locals because each
        /// SetExperience call inside the callback overwrites _lastStartXp and _lastNextXp. It
        /// returns null when neither flag is set.
        /// </summary>
        Action<double> CreateExperienceAction(LevelConfigDTO curLevelConfig, LevelConfigDTO nextLevelConfig,
                                              bool levelUp, bool curlevel) {
            Action<double> action = null;
            if (levelUp) {
                var lastStartXp = _lastStartXp;
                var lastNextXp = _lastNextXp;
                action = value => {
                    if (value < curLevelConfig.StartExperience) {
                        SetExperience(value, lastStartXp, lastNextXp);
                        SetLevel(curLevelConfig.LevelNumber - 1);
                    } else {
                        SetExperience(value, curLevelConfig.StartExperience,
                            nextLevelConfig.StartExperience);
                        SetLevel(curLevelConfig.LevelNumber);
                    }
                };
            }
            else if (curlevel) {
                action = value => {
                    SetExperience(value, curLevelConfig.StartExperience,
                        nextLevelConfig.StartExperience);
                    SetLevel(curLevelConfig.LevelNumber);
                };
            }

            return action;
        }

        void UpdateLevelInfo(UserDTO info, LevelConfigDTO nextLevelConfig) {
            // Reads the template only once; later calls reuse the cached _format instead of the
            // already formatted text.
            _format = _format ?? _view.XpToLevelText.Text;
            // The first placeholder gets the experience still needed (next level start minus
            // current experience), the second the next level number.
            _view.XpToLevelText.Text = string.Format(_format,
                                                    NumberFormatter.Format(
                                                    nextLevelConfig.StartExperience - info.Experience),
                                                    NumberFormatter.Format(nextLevelConfig.LevelNumber));
            _view.LevelupBonus.Text = NumberFormatter.FormatCoins(nextLevelConfig.BalanceBonus);
            // A missing contribution points value shows as 0.
            _view.LoyaltyPoints.Text = NumberFormatter.Format(nextLevelConfig.ContributionPoints.GetValueOrDefault());
        }

        public void SetBalance(double balance, Vector2D startPosition, CoinType coinType) {
            // Before the view is initialized, there is no fly animation; the other overload writes
            // the value directly.
            if (!_view.IsInitialized) {
                SetBalance(balance, false);
                return;
            }

            _targetBalance = balance;

            // Resetting the coins holder happens before a coin is chosen, so the coin set is in
            // its reset state for ChooseCoinByDistance.
            _coinsHolder.ResetCoins();

            // Unlike the other overload, there is no duplicate-target check; every call stops the
            // running animation and starts a new flight.
            _activator.Stop();
            var coin = _coinsHolder.ChooseCoinByDistance(coinType, startPosition, _view.Cointop.TransformModel.WorldPosition);

            var flyAction = CoinAnimator.PrepareCoinFlyAction(coin, startPosition, _view.Cointop.TransformModel.WorldPosition,
                                                              coin.FlyDuration);

            var coinsChangeAction = new InterpolateIntervalAction<double> {
                StartValue = _lastShownBalance,
                EndValue = balance,
                Duration = 500,
                InterpolateFunction = (start, end, amount) => start + (end - start) * amount
            };
            coinsChangeAction.ValueChange += val => DisplayBalance(Math.Round(val));

            // Order: pause, fly to the top coin icon while playing its end state, pause, reset the
            // coin, then count the balance up over 500 ms. The number changes only after the coin
            // lands.
            _activator.Action = new SequenceIntervalAction(
                new EmptyIntervalAction(coin.PauseBeforeFlying),
                new ParallelIntervalAction(flyAction, new FuncIntervalAction(() => coin.Root_end(), true)),
                new EmptyIntervalAction(coin.PauseAfterFlying),
                new FuncIntervalAction(() => coin.Root_default(), true),
                coinsChangeAction
                );

            // The coin is put in its default state and then its anim state before the sequence
            // starts.
            coin.Root_default();
            coin.Root_anim();
            _activator.Start();
        }

        public void SetBalance(double balance, bool animate) {
            // A call for the same balance (within 0.1) while a count-up runs is ignored. For
            // example, a call with 1000.05 during an animation to 1000 returns here.
            if (AlreadyUpdatingBalanceToTarget(balance)) {
                return;
            }
            if (!_view.IsInitialized) {
                animate = false;
            }
            _activator.Stop();
            // The target is set before either branch, so GetShownBalance reports the new value
            // even during the animation.
            _targetBalance = balance;
            if (!animate) {
                DisplayBalance(balance);

            } else {
                var action = new InterpolateIntervalAction<double> {
                    Duration = 500,
                    StartValue = _lastShownBalance,
                    EndValue = balance,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };
                // Each frame's value is rounded before display; DisplayBalance rounds again and
                // records it as the last shown balance.
                action.ValueChange += value => DisplayBalance(Math.Round(value));
                _activator.Action = action;
                _activator.Start();
            }
        }

        bool AlreadyUpdatingBalanceToTarget(double balance) {
            // True only while the activator runs and its target lies within 0.1 of the requested
            // balance.
            return _activator.Started && Math.Abs(_targetBalance - balance) < 0.1;
        }

        bool AlreadyUpdatingExperienceToTarget(double xp) {
            return _xpActivator.Started && Math.Abs(_targetXp - xp) < 0.1;
        }

        public void EnablePersonalOffer(bool showTimer = true) {
            Log.Info($"EnablePersonalOffer: {showTimer}");
            // On the game context, the panel mode is chosen from the state machine: any active
            // state whose id contains "lobby_screens" selects the screen variant. Either mode is
            // entered with sale enabled, and the deal text state follows.
            ContextMarshaller.Marshal(_view.Game, () =>
            {
                var result = _view.TopPanelMode.StateMachine.GetFirstActiveState(st => st.Id.Contains("lobby_screens"));
                if (result != null)
                {
                    LobbyScreenMode(true);
                }
                else
                {
                    LobbyMode(true);
                }

                ChangeTimerTextState(showTimer);
            });
        }

        private void ChangeTimerTextState(bool showTimer)
        {
            // The flag selects between the timed and untimed deal text events.
            var eventName = showTimer ? "deal_with_timer" : "deal_without_timer";

            Log.Info("ChangeTimerTextState: " + eventName);
            _view.DealTextStates.SendEventIfNeeded(eventName);
        }

        public void DisablePersonalOffer() {
            Log.Info("DisablePersonalOffer");
            // Mirrors EnablePersonalOffer but re-enters the current mode without the sale suffix
            // and leaves the deal text state as it is.
            ContextMarshaller.Marshal(_view.Game, () =>
            {
                var result = _view.TopPanelMode.StateMachine.GetFirstActiveState(st => st.Id.Contains("lobby_screens"));
                if (result != null)
                {
                    LobbyScreenMode();
                }
                else
                {
                    LobbyMode();
                }
            });
        }

        public void LobbyScreenMode(bool sale = false)
        {
            // The event name is assembled from the flags at call time, before marshalling. For
            // example, high roller with sale gives "lobby_screens_highRollerRoom_sale".
            var _eventString = "lobby_screens";
            _eventString = _isHighRollerLabel ? _eventString + "_highRollerRoom" : _eventString;
            var result = sale ? _eventString + "_sale" : _eventString;

            ContextMarshaller.Marshal(_view.Game, () =>
            {
            Log.Info("Switching toppanel state: " + result);

            // The buy button is set before the mode event is sent, on the same context.
            UpdateBuyBtnState(sale);

            _view.TopPanelMode.StateMachine.SendEvent(new ParamEvent<string>(result));
          });
        }

        /// <summary>
        /// Sale parameter defines if special text for a sale should be displayed near buy button
        /// </summary>
        public void LobbyMode(bool sale = false) {
            // Same suffix rules as LobbyScreenMode but with a "lobby" or "game" prefix. For
            // example, a game panel without high roller and without sale sends "game".
            var _eventString = _type == TopPanelContainerType.Lobby ? "lobby" : "game";
            _eventString     = _isHighRollerLabel ? _eventString + "_highRollerRoom" : _eventString;
            var result = sale ? _eventString + "_sale" : _eventString;

            ContextMarshaller.Marshal(_view.Game, () =>
            {
                Log.Info("Switching toppanel state: " + result);

                UpdateBuyBtnState(sale);

                _view.TopPanelMode.StateMachine.SendEvent(new ParamEvent<string>(result));
            });
        }

        /// <summary>
        /// The MGAP label takes precedence: when it is enabled, the shop gift bonus is never shown.
        /// The bonus is only ever shown here; hiding it happens in
        /// SetBuyButtonShopGiftLabelEnabled.
        /// </summary>
        private void UpdateBuyBtnState(bool sale)
        {
            if(sale)
            {
                if (_buyButtonMgapLabelEnabled)
                {
                    _view.BuyBtn_up_sale_MGAP();
                }
                else
                {
                    _view.BuyBtn_up_sale();

                    if (_buyButtonShopGiftLabelEnabled)
                    {
                        _view.BuyBtn_show_PPBonus();
                    }
                }
            }
            else
            {
                if (_buyButtonMgapLabelEnabled)
                {
                    _view.BuyBtn_up_MGAP();
                }
                else
                {
                    _view.BuyBtn_up();

                    if (_buyButtonShopGiftLabelEnabled)
                    {
                        _view.BuyBtn_show_PPBonus();
                    }
                }
            }
        }

        /// <summary>
        /// top panel for piggy
        /// </summary>
        public void LockPiggyBank(IPiggyBankManager piggyBankManager)
        {
            // Acts only when the manager reports the bank as locked; an unlocked bank leaves the
            // button unchanged.
            ContextMarshaller.Marshal(_view.Game, () =>
            {
                if (piggyBankManager.Locked)
                {
                    _view.PiggyBankBtn_piggy_dis_Sync(false);
                    _view.LevelLockText.Text = NumberFormatter.Format(piggyBankManager.UnlockLevel);

                    _view.PiggyBankBtn_lock_show_Sync(false);
                }
            });
        }

        public void UnlockPiggyBank()
        {
            ContextMarshaller.Marshal(_view.Game, () =>
            {
                // Each reset event is sent only if the matching state is active, so calling this
                // on an already unlocked button changes nothing.
                if (_view.PiggyBankBtn.AnyActiveState("piggy_dis"))
                {
                    _view.PiggyBankBtn_piggy_default_Sync(false);
                }

                if (_view.PiggyBankBtn.AnyActiveState("lock_show"))
                {
                    _view.PiggyBankBtn_lock_hide_Sync(false);
                }
            });
        }

        public void DisplayPiggyBank(IPiggyBankManager piggyBankManager, bool isHighRollerRoom)
        {
            ContextMarshaller.Marshal(_view.Game, () =>
            {
                Log.Info("FeaturePanelStates -> piggyBankOn");
                // Any lock display is cleared first, then one visual is chosen in priority order:
                // continuous purchase, then no applicable promotion, then the promotion type.
                UnlockPiggyBank();
                PiggyBankPromotionDTO promotion = piggyBankManager.GetActivePromotion();

                if (piggyBankManager.PiggyBank.PiggyBankContinuousPurchase != null)
                {
                    // Shows the multiplier as a bonus percentage: a multiplier of 1.5 gives (0.5 *
                    // 100) = 50.
                    _view.MoreCoinsText.Text = NumberFormatter.Format((piggyBankManager.PiggyBank.PiggyBankContinuousPurchase.CurrentMultiplier.GetValueOrDefault() - 1.0) * 100.0);
                    _view.PiggyBankBtn_more_Sync(false);
                }
                else if ((promotion == null) || (promotion.PromotionTypeEnum() == PiggyPromotion.None) ||
                    (promotion.PromotionTypeEnum() == PiggyPromotion.SaveMore 
                    && promotion.HighRollerOnly.GetValueOrDefault() && !isHighRollerRoom)) 
                {
                    _view.PiggyBankBtn_ribon_hide_Sync(false);

                    // The full state shows only when RealPercent, as a float, equals 1.
                    if (Math.Abs((float)piggyBankManager.RealPercent - 1.0f) < float.Epsilon)
                    {
                        _view.PiggyBankBtn_full_show_Sync(false);
                    }
                    else
                    {
                        _view.PiggyBankBtn_full_hide_Sync(false);
                    }
                }
                else if (promotion.PromotionTypeEnum() == PiggyPromotion.CollectMore)
                {
                    _view.MoreCoinsText.Text = NumberFormatter.Format((promotion.Multiplier.GetValueOrDefault() - 1.0) * 100.0);
                    _view.PiggyBankBtn_more_Sync(false);
                }
                else if (promotion.PromotionTypeEnum() == PiggyPromotion.PriceDiscount)
                {
                    _view.PiggyBankBtn_sale_Sync(false);
                }
                else if (promotion.PromotionTypeEnum() == PiggyPromotion.SaveMore)
                {
                    _view.PiggyBankBtn_piggy_rush_Sync(false);
                }
                else if (promotion.PromotionTypeEnum() == PiggyPromotion.InitialBalanceMore)
                {
                    _view.PiggyBankBtn_rocket_Sync(false);
                }
            });
        }


        /// <summary>
        /// Adds a coin only when not animating and the bank is not at 100%; with animate set, this
        /// does nothing.
        /// </summary>
        public void PiggyAnim(float newPercent, bool animate)
        {
            if (!animate && (Math.Abs(newPercent - 1.0f) > 0.0000001))
            {
                _view.PiggyBankBtn_piggy_add_coin_Sync(true);
            }
        }

        public void ShowPiggyTutorial()
        {
            _view.PiggyBankBtn_tooltip_tutorial();
            // The panel is registered on the navigation stack after the tooltip is shown.
            _navigationStack.Register(_panel);
        }

        public void Show(int count, bool isAnyFsUnfinished, bool isAnyBgUnfinished) {
            ContextMarshaller.Marshal(_view.Game, () => {
                // The badge cap comes from client properties and defaults to 25.
                var maxCount = _clientProperties.Get("inbox.maxCount", 25);
                _view.SetNumberNotifications(count, maxCount);
                _view.ShowInboxNotification(count);

                // Both unfinished kinds together get their own state; otherwise FS is checked
                // before BG, and with neither flag the plain up state is used.
                if (isAnyFsUnfinished && isAnyBgUnfinished) {
                    _view.InboxBtn_upBGFS();
                }
                else if (isAnyFsUnfinished) {
                    _view.InboxBtn_upFS();
                }
                else if (isAnyBgUnfinished) {
                    _view.InboxBtn_upBG();
                }
                else {
                    _view.InboxBtn_up();
                }
            });
        }
    }
}

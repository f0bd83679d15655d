/*
 * Drives the top bar in the lobby and in games: the coin balance, the experience bar and level,
 * challenge progress, the piggy bank, the jackpot panel and winner toast, and the buy-button sale
 * modes. Setters either write values straight to the nodes or hand an interpolating action to one
 * of four ActionActivators (balance, experience, challenge, piggy). Each activator is stopped
 * before it gets a new action, so a new target replaces a running animation. Many state-machine
 * reads and transitions run through ContextMarshaller on the Game context. The XP info popup,
 * jackpot go panel and piggy tutorial register with the navigation stack, and the first two also
 * add an outside-click filter to the scene root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Solrivex.BaseViews.Panels.Top;
using Solrivex.Common.Api;
using Solrivex.Common.Machines;
using Solrivex.Common.Network;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.Factory;
using Solrivex.Features.Common.UI;
using Solrivex.Features.Coins;
using Solrivex.Features.DoubleXP;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.PiggyBank;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Features.ProgressiveJackpot.Toasts;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Machines.Contests;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Machines.Dto;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Graphics;
using Pulse.Scene;
using TweenSharp.Factory;

namespace Solrivex.Lobby.Lobby
{
    public class TopPanel : TopViewBase, IBackHandler, IProgressiveJackpotWinnerToast, ILevelUpNotificationView
    {
        #region Constants

        /// <summary>
        /// Total length in milliseconds of an animated challenge update. When the task changes,
        /// this time is split between finishing the old bar and filling the new one, in proportion
        /// to the distance each covers.
        /// </summary>
        private const int ChallengeAnimDuration = 600;

        #endregion

        #region Static Fields and Constants

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TopPanel");

        #endregion

        #region Fields

        /// <summary>
        /// Chooses between the "lobby" and "game" mode prefix in LobbyMode. It keeps its default
        /// value until SetPanelMode is called.
        /// </summary>
        private TopPanelContainerType _type;

        #endregion

        #region Fields

        private readonly IViewFactory _viewFactory;

        private readonly INavigationStack _navigationStack;

        private readonly ICoinsHolder _coinsHolder;

        private readonly IShareSheetService _shareSheetService;

        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;

        /// <summary>
        /// Filter currently installed on the scene root to close the XP info popup, or null when
        /// none is installed. Removal swaps it out atomically, so it is removed at most once.
        /// </summary>
        private ClickedOutsideEventFilter _eventFilterInfo;

        /// <summary>
        /// Same role as the info filter, for the jackpot go panel. The two are kept in separate
        /// fields so each popup can be closed without removing the other's filter.
        /// </summary>
        private ClickedOutsideEventFilter _eventFilterJackpot;

        /// <summary>
        /// The _lastShown values hold what the nodes currently display and are the start points of
        /// the next animation. The _target values are the end points of the latest request and are
        /// compared with new requests to skip duplicates.
        /// </summary>
        private double _lastShownBalance,
                       _lastShownXp,
                       _targetBalance,
                       _targetXp;

        /// <summary>
        /// Activators for the balance counter, the experience bar and the challenge bar. Each runs
        /// one action at a time, so Stop followed by a new Action replaces whatever was animating.
        /// </summary>
        private readonly ActionActivator _activator,
                                         _xpActivator,
                                         _challengeProgressActivator;

        private TreasurePlace _treasurePlace;

        /// <summary>
        /// Piggy progress activator, kept separate so a piggy update never cancels a balance, XP or
        /// challenge animation.
        /// </summary>
        private readonly ActionActivator _piggyBankActionActivator;

        /// <summary>
        /// Buy-button label flags read by UpdateBuyBtnState. When both are set, the MGAP label wins
        /// over the shop gift label.
        /// </summary>
        private bool _buyButtonMgapLabelEnabled;

        private bool _buyButtonShopGiftLabelEnabled;

        /// <summary>
        /// First piggy bank threshold from the client properties. UpdatePiggyBankProgress never
        /// draws the bar below 66% of this value.
        /// </summary>
        private readonly double _minPiggyThreshold;

        /// <summary>
        /// Draw order of the feature panel, captured at construction. Update raises it by 100 while
        /// the piggy tutorial tooltip is shown and restores this value otherwise.
        /// </summary>
        private readonly int _featurePanelDrawOrder;

        /// <summary>
        /// Template text of the XP-to-level label. It is read from the node once and then reused,
        /// because each update overwrites the node text with the formatted result.
        /// </summary>
        private string _format;

        /// <summary>
        /// Level bounds the XP bar was last drawn against. SetUser compares them with the new
        /// level's start to tell a level-up apart from progress within the same level.
        /// </summary>
        private double _lastStartXp, _lastNextXp;

        /// <summary>
        /// Time the description button switched the challenge description on, or null while no
        /// timed description is showing. Update switches it back after five seconds and clears this
        /// value.
        /// </summary>
        private DateTime? _descriptionShowTime;

        /// <summary>
        /// _lastChallengeState is the state last drawn with a task and is the start point of the
        /// next animation. _targetChallengeState is the latest requested state and is used to
        /// ignore repeated requests.
        /// </summary>
        private ChallengeState _lastChallengeState, _targetChallengeState;

        /// <summary>
        /// Latest booster info. When it is active, SetUser flashes the booster bar's light instead
        /// of the default one.
        /// </summary>
        private XpBoosterInfo _boosterInfo;

        private DateTime? _piggyBankEnd;

        #endregion

        #region Ctor

        /// <summary>
        /// Binds the four activators to the game and subscribes the touch handlers that Dispose
        /// later removes. It also builds the single treasure place and reads the piggy threshold.
        /// </summary>
        public TopPanel(Node sceneRoot, INavigationStack navigationStack,
                        ICoinsHolder coinsHolder, ITreasureBox treasureBox,
                        IClientProperties clientProperties,
                        IShareSheetService shareSheetService,
                        IProgressiveJackpotClientEvents progressiveJackpotClientEvents,
                        IViewFactory viewFactory)
            : base(sceneRoot)
        {
            _activator = new ActionActivator(Game);
            _xpActivator = new ActionActivator(Game);
            _challengeProgressActivator = new ActionActivator(Game);
            _piggyBankActionActivator = new ActionActivator(Game);

            _navigationStack = navigationStack;
            _viewFactory = viewFactory;
            _coinsHolder = coinsHolder;
            _shareSheetService = shareSheetService;
			_progressiveJackpotClientEvents = progressiveJackpotClientEvents;

            Id = "TopPanel";
            // Touches on the info node go through AcceptInfoTouch, which accepts them only while
            // the popup is shown.
            _info.IsTouchable = true;
            _info.TouchEvent += AcceptInfoTouch;
            _piggyBankTouch.TouchEvent += NodeExtensions.AcceptTouch;
            _progressBarBtn.TouchEvent += XpProgess_Touch;


            InitTreasurePlaces();

            // 0.5 is passed as the default value for the first piggy threshold.
            _minPiggyThreshold = clientProperties.Get("piggyBank.thresholds.first", 0.5);

            // used to overlay tutorial items
            _featurePanelDrawOrder = FeaturePanelStates.DrawOrder;

			_touchPanel.TouchEvent += NodeExtensions.AcceptTouch;
        }

        /// <summary>
        /// Only LobbyMode reads this value, so it must be set before LobbyMode runs for the prefix
        /// to match the container.
        /// </summary>
        public void SetPanelMode(TopPanelContainerType type)
        {
            _type = type;
        }

        private void InitTreasurePlaces()
        {
            _treasurePlace = new TreasurePlace(this, _treasureBoxPlaceTop0, new TreasurePlaceDescription(Places.Top0), false);
        }

        #endregion


        #region Overrides

        protected override void OnInitialize()
        {
            // Logs how long base initialization takes. TimeMeter reports the elapsed time when the
            // using block disposes it.
            using (new TimeMeter(t => Log.Info(">> init timing TopPanel " + t.TotalMilliseconds)))
            {
                base.OnInitialize();
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action XpProgressLongTouch = () => { },
                            XpProgressClicked = () => { };

        /// <summary>
        /// Stores the info for later SetUser calls and switches the progress colour at once. Null
        /// or an inactive state falls back to the default colour.
        /// </summary>
        public void UpdateXpBoosterInfo(XpBoosterInfo boosterInfo)
        {
            _boosterInfo = boosterInfo;
            if (boosterInfo != null && boosterInfo.State.IsActive())
            {
                ProgressColor_booster_color();
            }
            else
            {
                ProgressColor_default_color();
            }
        }

        /// <summary>
        /// Runs each frame. It expires the timed challenge description, keeps the feature panel
        /// above tutorial items while the piggy tooltip is up, and then passes the elapsed time to
        /// Updated subscribers.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            if (_descriptionShowTime.HasValue)
            {
                // Five seconds after the description was switched on, the first frame at or past
                // that point switches it back and stops the timer.
                if ((DateTime.Now - _descriptionShowTime.Value).TotalSeconds >= 5d)
                {
                    _descriptionShowTime = null;
                    SwitchDescription();
                }
            }
            // Adding 100 lifts the panel while the tooltip tutorial state is active. The else
            // branch restores the stored value, so the lift never accumulates across frames.
            if (PiggyBankBtn.StateMachine.AnyActiveState("tooltip_tutorial"))
            {
                FeaturePanelStates.DrawOrder = _featurePanelDrawOrder + 100;
            }
            else
            {
                FeaturePanelStates.DrawOrder = _featurePanelDrawOrder;
            }

            Updated(time.ElapsedTime);
        }

        public event Action<TimeSpan> Updated = c => { };

        /// <summary>
        /// Returns the end value of the latest balance request, not the digits on screen, which lag
        /// behind during an animation.
        /// </summary>
        public double TargetBalance
        {
            get
            {
                return _targetBalance;
            }
        }

        /// <summary>
        /// Touches on the info node are accepted only while the popup is shown. AcceptTouch then
        /// also checks visibility and cancel events.
        /// </summary>
        private void AcceptInfoTouch(Node sender, AbstractTouchEvent e)
        {
            if (!IsInfoHidden())
            {
                AcceptTouch(sender, e);
            }
        }

        /// <summary>
        /// A long touch raises XpProgressLongTouch. A release closes the jackpot go panel if it is
        /// open and then toggles the XP info popup.
        /// </summary>
        private void XpProgess_Touch(Node sender, AbstractTouchEvent e)
        {
            if (e is LongTouchEvent)
            {
                XpProgressLongTouch();
            }
            if (e is UpEvent)
            {
                if (IsJackpotGoPanelDisplayed())
                {
                    HideJackpotPanel();
                }
                // Opening notifies subscribers, shows the popup, and installs an outside-click
                // filter with the progress bar and the popup as the nodes it checks clicks
                // against.
                if (IsInfoHidden())
                {
                    XpProgressClicked();
                    Info_show_info_Sync();
                    RegisterOutsideClickListenerInfo(
                        OnClickedOutsideXpInfo, _progressBar, _info);
                }
                else
                {
                    // Closing on a second tap uses the same path as an outside click, so the
                    // filter and the navigation-stack registration are removed too.
                    OnClickedOutsideXpInfo();
                }
            }
        }

        /// <summary>
        /// Queries the info node's state machine on the game context. The answer is written into a
        /// captured local, which is returned after Marshal returns.
        /// </summary>
        private bool IsInfoHidden()
        {
            var res = false;
            ContextMarshaller.Marshal(Game, () => {
                                                      res = _info.StateMachine.GetActiveStates().Any(st => st.Id == "hide_info");
            });
            return res;
        }

        /// <summary>
        /// Accepts the touch only when the node is neither hidden nor invisible, and never accepts
        /// a cancel event.
        /// </summary>
        private void AcceptTouch(Node sender, AbstractTouchEvent e)
        {
            if (!sender.Hidden && sender.Visible && !(e is CancelTouchEvent))
            {
                e.Accept();
            }
        }

        /// <summary>
        /// Hides the popup and removes its filter and navigation-stack registration. Outside
        /// clicks, second taps and the back key all share this path.
        /// </summary>
        private void OnClickedOutsideXpInfo()
        {
            Info_hide_info_Sync();
            UnregisterOutsideClickListenerInfo();
        }
        /// <summary>
        /// Unsubscribes exactly the four handlers the constructor added, after base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _info.TouchEvent -= AcceptInfoTouch;
            _piggyBankTouch.TouchEvent -= NodeExtensions.AcceptTouch;
            _progressBarBtn.TouchEvent -= XpProgess_Touch;
            _touchPanel.TouchEvent -= NodeExtensions.AcceptTouch;
        }

        /// <summary>
        /// Removes any earlier info filter first, so repeated opens never leave two filters on the
        /// root. It also registers with the navigation stack so the back key reaches HandleBackKey.
        /// </summary>
        private void RegisterOutsideClickListenerInfo(Action clickedOutsideHandler, params Node[] nodes)
        {
            UnregisterOutsideClickListenerInfo();
            _navigationStack.Register(this);
            var filter = new ClickedOutsideEventFilter(clickedOutsideHandler, nodes);
            _eventFilterInfo = filter;
            GetRoot().EventFilters.Add(filter);
        }

        private void UnregisterOutsideClickListenerInfo()
        {
            _navigationStack.Unregister(this);
            // Interlocked.Exchange takes the current filter and nulls the field in one step, so a
            // second unregister finds null and removes nothing.
            var filter = Interlocked.Exchange(ref _eventFilterInfo, null);
            if (filter != null)
            {
                GetRoot().EventFilters.Remove(filter);
            }
        }

        /// <summary>
        /// Jackpot version of the info registration. It has its own field, so the two filters are
        /// added and removed independently.
        /// </summary>
        private void RegisterOutsideClickListenerJackpot(Action clickedOutsideHandler, params Node[] nodes)
        {
            UnregisterOutsideClickListenerJackpot();
            _navigationStack.Register(this);
            var filter = new ClickedOutsideEventFilter(clickedOutsideHandler, nodes);
            _eventFilterJackpot = filter;
            GetRoot().EventFilters.Add(filter);
        }

        /// <summary>
        /// HideJackpotPanel calls this even when nothing was registered. The null check makes that
        /// a no-op on the root filters, but the navigation stack still receives an Unregister.
        /// </summary>
        private void UnregisterOutsideClickListenerJackpot()
        {
            _navigationStack.Unregister(this);
            var filter = Interlocked.Exchange(ref _eventFilterJackpot, null);
            if (filter != null)
            {
                GetRoot().EventFilters.Remove(filter);
            }
        }

        /// <summary>
        /// Draws experience against the given level bounds and records them as the last shown
        /// values that SetUser compares against. The percent is the integer share of the level
        /// completed: 1500 with bounds 1000 and 2000 gives (500 × 100) / 1000 = 50. Both bars get
        /// the same values, so whichever one is visible shows the same progress.
        /// </summary>
        public void SetExperience(double experience, double curLevelExp, double nextLevelExp)
        {
            _lastShownXp = experience;
            _lastStartXp = curLevelExp;
            _lastNextXp = nextLevelExp;
            _levelPercent.Text = ((int)(((experience - curLevelExp) * 100d) / (nextLevelExp - curLevelExp))).ToString();
            _progressBar.Numeric.SetValues((float)curLevelExp, (float)(experience), (float)nextLevelExp);
            _progressBarBooster.Numeric.SetValues((float)curLevelExp, (float)(experience), (float)nextLevelExp);
        }

        /// <summary>
        /// Rounds to whole coins and records the result as the start point of the next balance
        /// animation.
        /// </summary>
        private void DisplayBalance(double balance)
        {
            balance = Math.Round(balance);
            _lastShownBalance = balance;
            _coins.Text = NumberFormatter.Format(balance);
        }

        /// <summary>
        /// Closes whichever of the XP info, jackpot go panel and piggy tutorial is open, then
        /// reports the key as handled in every case.
        /// </summary>
        public bool HandleBackKey()
        {
            if (!IsInfoHidden())
            {
                OnClickedOutsideXpInfo();
            }
            if (IsJackpotGoPanelDisplayed())
            {
                HideJackpotPanel();
            }
            // The tutorial has no click filter, so only the navigation-stack registration made by
            // ShowPiggyTutorial is undone here.
            if (!IsPiggyBankTutorialHidden())
            {
                _navigationStack.Unregister(this);
                PiggyBankBtn_tooltip_hide();
            }
            return true;
        }

        public void SetLevel(int value)
        {
            _skill.Text = NumberFormatter.Format(value);
        }

        public void SetOfferTimer(string timerText)
        {
            _timerText.Text = timerText;
        }

        /// <summary>
        /// Like TargetBalance, returns the latest requested balance rather than the value currently
        /// on screen.
        /// </summary>
        public double GetShownBalance()
        {
            return _targetBalance;
        }

        /// <summary>
        /// On the game context, sends "dis" when the share sheet is supported and "dis_uwp"
        /// otherwise. EnableInviteBtn follows the same pattern with "up" and "up_uwp".
        /// </summary>
        public void DisableInviteBtn()
        {
            ContextMarshaller.Marshal(Game, () => {
                                                      _inviteModeBtn.SendEvent(_shareSheetService.ShareSheetSupported ? "dis" : "dis_uwp");
            });
        }


        public void EnableInviteBtn()
        {
            ContextMarshaller.Marshal(Game, () => {
                                                      _inviteModeBtn.SendEvent(_shareSheetService.ShareSheetSupported ? "up" : "up_uwp");
            });
        }

        /// <summary>
        /// Updates the XP bar and level from a user snapshot. A request matching the running target
        /// is ignored; every other call refreshes the level texts. The bar jumps when the panel is
        /// not initialized, when the last drawn bounds fit neither a level-up nor the same level,
        /// or when the shown XP already equals the target. Otherwise it flashes the progress light
        /// and then interpolates from the shown XP to the target.
        /// </summary>
        public void SetUser(User info, LevelConfig curLevelConfig, LevelConfig nextLevelConfig, bool animate)
        {
            if (AlreadyUpdatingExperienceToTarget(info.Experience))
            {
                return;
            }

            if (!IsInitialized)
            {
                animate = false;
            }

            // Stopping first means a replacement animation starts from whatever _lastShownXp the
            // interrupted one reached.
            _xpActivator.Stop();

            _targetXp = info.Experience;

            UpdateLevelInfo(info, nextLevelConfig);

            // levelUp means the last bar ended where the new level starts, for example a bar drawn
            // from 1000 to 2000 with the new level starting at 2000. curlevel means the last bar
            // started at the new level's start, so the level is unchanged. The 0.1 tolerance
            // absorbs floating-point drift.
            var levelUp = Math.Abs(_lastNextXp - curLevelConfig.StartExperience) < 0.1;
            var curlevel = Math.Abs(_lastStartXp - curLevelConfig.StartExperience) < 0.1;

            // With neither match, there is no single path from the old bar to the new one to
            // animate along, so the bar jumps.
            if (!levelUp && !curlevel)
            {
                animate = false;
            }

            if (Math.Abs(_lastShownXp - _targetXp) < 0.1)
            {
                animate = false;
            }

            if (!animate)
            {
                SetExperience(info.Experience, curLevelConfig.StartExperience, nextLevelConfig.StartExperience);
                SetLevel(info.Level);
                return;
            }
            // Reuses the duration of the light's "anim" state, so the numbers take as long as the
            // flash. The cast expects that state's enter action to be an interval action.
            var duration = ((AbstractIntervalAction)_progressBarlight.StateMachine.GetChildState("anim").EnterAction).Duration;

            var expAction = new InterpolateIntervalAction<double>
            {
                Duration = duration,
                StartValue = _lastShownXp,
                EndValue = _targetXp,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };
            expAction.ValueChange += CreateExperienceAction(curLevelConfig, nextLevelConfig, levelUp, curlevel);

            var progressBar = new FuncIntervalAction(() =>
                                                         {
                                                             _progressBarlight.SendEventIfNeeded("anim");
            }, needsMarshalling: true);

            // With an active booster, the booster bar's light flashes instead.
            if (_boosterInfo != null && _boosterInfo.State.IsActive())
            {
                progressBar = new FuncIntervalAction(() =>
                                                         {
                                                             _progressBarBoosterlight.SendEventIfNeeded("anim");
                }, needsMarshalling: true);
            }

            // The light action only sends the state event; the XP interpolation runs after it.
            _xpActivator.Action = new SequenceIntervalAction(progressBar, expAction);
            _xpActivator.Start();
        }

        /// <summary>
        /// A click while the timer is running switches back and cancels it; a click with no timer
        /// switches and starts it. Both paths call SwitchDescription, which flips whichever of goal
        /// and description is currently showing.
        /// </summary>
        protected override void OnDescriptionBtnClicked()
        {
            base.OnDescriptionBtnClicked();
            if (_descriptionShowTime.HasValue)
            {
                _descriptionShowTime = null;
                SwitchDescription();
            }
            else
            {
                _descriptionShowTime = DateTime.Now;
                SwitchDescription();
            }
        }

        private void SwitchDescription()
        {
            ContextMarshaller.Marshal(Game, () => {
                if (ChallengePanelsStates.StateMachine.AnyActiveState("goal"))
                {
                    ChallengePanelsStates_description_Sync(false);
                }
                else
                {
                    ChallengePanelsStates_goal_Sync(false);
                }
            });
        }

        /// <summary>
        /// Updates the challenge widget. With no challenge, or no task and nothing shown, it
        /// empties the widget. A claimable reward with no task shows the win badge and carries on,
        /// and a request equal to the running target is ignored. Otherwise it refreshes the prize
        /// and multiplier and draws the progress directly or animates it from the last shown state.
        /// </summary>
        public void SetChallengeProgress(ChallengeState challengeState, bool animate)
        {
            if (challengeState.NoChallenge)
            {
                Log.Info("SetChallengeProgress: Hiding progress, because there is no challenge");
                ChallengeProgressModes_empty_Sync(false);
                return;
            }

            // A reward without a task and no previous state switches to the win badge but does not
            // return. The steps below still run and record this state as the target.
            if (challengeState.CurrentTask == null && _lastChallengeState == null)
            {
                if (challengeState.RewardAvailable)
                {
                    _challengeGoal.Text = "";
                    _challengeDescription.Text = "";
                    Log.Info("SetChallengeProgress: Show challenge badge");
                    EnableChallengeWinState();
                }
                else
                {
                    Log.Info("SetChallengeProgress: Hiding progress, because current and last task are null");
                    ChallengeProgressModes_empty_Sync(false);
                    return;
                }
            }

            if (AlreadyUpdatingProgressToTarget(challengeState))
            {
                Log.Info("SetChallengeProgress: Do nothing, already updating to target " 
                    + challengeState.CurrentNumber + "/" + challengeState.TotalNumber);
                return;
            }

            // Leaving the empty mode only when no reward is pending keeps the plain progress view
            // from replacing the win badge.
            if (!challengeState.RewardAvailable)
            {
                if (ChallengeEmpty())
                {
                    Log.Info("ChallengeProgressModes_show_Sync");
                    ChallengeProgressModes_show_Sync(false);
                }
            }

            Log.Info("SetChallengeProgress:starting update to " 
                    + challengeState.CurrentNumber + "/" + challengeState.TotalNumber);

            if (!IsInitialized)
            {
                animate = false;
            }

            _challengeProgressActivator.Stop();

            _targetChallengeState = challengeState;

            _challengePrize.Text = challengeState.GetReward().FormatCoinsShort2();

            // A multiplier within 0.0001 of 1 counts as none. Any larger one is shown with two
            // decimal places, for example 1.25.
            if (challengeState.Multipler > 1.0001)
            {
                ContextMarshaller.Marshal(Game, () => MultiplierStates.SendEventIfNeeded("multiplier_show"));
                ChallengeMultiplierText.Text = NumberFormatter.Format(challengeState.Multipler, 2);
            }
            else
            {
                ContextMarshaller.Marshal(Game, () => MultiplierStates.SendEventIfNeeded("multiplier_hide"));
            }

            if (!animate)
            {
                // Without animation, the bar jumps to current/total; for example, 3 of 10 draws
                // 0.3.
                DisplayChallengeProgress(challengeState, challengeState.CurrentNumber, (float) (challengeState.CurrentNumber / (float) challengeState.TotalNumber));
                return;
            }

            var actions = CreateChallengeProgressAnimation(challengeState, ChallengeAnimDuration);

            _challengeProgressActivator.Action = new SequenceIntervalAction(actions);
            _challengeProgressActivator.Start();
        }

        /// <summary>
        /// The mode checks group states into simple expanded and collapsed, disabled, win expanded
        /// and collapsed, and empty. Each group includes its transition states, so a mode is
        /// recognised mid-animation.
        /// </summary>
        private bool ChallengeSimpleExpanded()
        {
            return ChallengeProgressModes.StateMachine.AnyActiveState("show") || 
                ChallengeProgressModes.StateMachine.AnyActiveState("show_anim");
        }

        private bool ChallengeSimpleCollapsed()
        {
            return ChallengeProgressModes.StateMachine.AnyActiveState("hide") ||
                ChallengeProgressModes.StateMachine.AnyActiveState("hide_anim");
        }

        private bool ChallengeDisCollapsed()
        {
            return ChallengeProgressModes.StateMachine.AnyActiveState("dis") ||
                ChallengeProgressModes.StateMachine.AnyActiveState("dis_anim");
        }

        private bool ChallengeWinExpanded()
        {
            return ChallengeProgressModes.StateMachine.AnyActiveState("win") ||
                ChallengeProgressModes.StateMachine.AnyActiveState("show_anim_win") ||
                ChallengeProgressModes.StateMachine.AnyActiveState("show_collect");
        }

        private bool ChallengeWinCollapsed()
        {
            return ChallengeProgressModes.StateMachine.AnyActiveState("hide_collect");
        }

        private bool ChallengeEmpty()
        {
            return ChallengeProgressModes.StateMachine.AnyActiveState("empty");
        }

        /// <summary>
        /// Leaves the disabled mode by animating back to the expanded simple view. It does nothing
        /// in any other mode.
        /// </summary>
        public void ExitChallengeDisState()
        {
            if (ChallengeDisCollapsed())
            {
                ChallengeProgressModes_show_anim();
            }
        }

        /// <summary>
        /// A win badge is never disabled. From the expanded simple view, the change animates unless
        /// forced; from any other mode, or when forced, it jumps straight to disabled.
        /// </summary>
        public void EnterChallengeDisState(bool force)
        {
            if (ChallengeWinExpanded() || ChallengeWinCollapsed())
            {
                return;
            }

            if (ChallengeSimpleExpanded() && !force)
            {
                ChallengeProgressModes_dis_anim();
            }
            else
            {
                ChallengeProgressModes_dis();
            }
        }

        /// <summary>
        /// Does nothing if the win badge is already showing, expanded or collapsed. Otherwise it
        /// animates in from the collapsed simple view and jumps in from any other mode.
        /// </summary>
        private void EnableChallengeWinState()
        {
            if (ChallengeWinExpanded() || ChallengeWinCollapsed())
            {
                return;
            }
            
            if (ChallengeSimpleCollapsed())
            {
                Log.Info("ChallengeProgressModes_show_anim_win_Sync");
                ChallengeProgressModes_show_anim_win_Sync(false);
            }
            else
            {
                Log.Info("ChallengeProgressModes_win_Sync");
                ChallengeProgressModes_win_Sync(false);
            }
        }

        /// <summary>
        /// The slide button toggles between expanded and collapsed within the current mode,
        /// checking the win modes before the simple ones. Empty and disabled modes are left
        /// unchanged.
        /// </summary>
        protected override void OnSlideBtnClicked()
        {
            base.OnSlideBtnClicked();

            if (ChallengeWinCollapsed())
            {
                Log.Info("ChallengeProgressModes_show_collect_Sync");
                ChallengeProgressModes_show_collect_Sync(false);
            }
            else if (ChallengeWinExpanded())
            {
                Log.Info("ChallengeProgressModes_hide_collect_Sync");
                ChallengeProgressModes_hide_collect_Sync(false);
            }
            else if (ChallengeSimpleCollapsed())
            {
                Log.Info("ChallengeProgressModes_show_anim_Sync");
                ChallengeProgressModes_show_anim_Sync(false);
            } 
            else if (ChallengeSimpleExpanded())
            {
                Log.Info("ChallengeProgressModes_hide_anim_Sync");
                ChallengeProgressModes_hide_anim_Sync(false);
            }
        }

        public void SetBuyButtonMgapLabelEnabled(bool mgapLabelEnabled)
        {
            _buyButtonMgapLabelEnabled = mgapLabelEnabled;
        }

        /// <summary>
        /// Disabling hides the gift label at once. Enabling only records the flag, and the label
        /// appears at the next UpdateBuyBtnState.
        /// </summary>
        public void SetBuyButtonShopGiftLabelEnabled(bool shopGiftLabelEnabled)
        {
            _buyButtonShopGiftLabelEnabled = shopGiftLabelEnabled;
            if (!_buyButtonShopGiftLabelEnabled)
            {
                BuyBtn_hide_PPBonus();
            }
        }

        /// <summary>
        /// Builds the animation steps from the last drawn challenge state to the new one, using one
        /// of four cases. With no previous state, it resets to zero and fills, shows the win badge,
        /// or empties the widget. With the same task id, it fills from the old fraction to the new
        /// one. When a reward was just claimed, it jumps to the new state. Otherwise the task
        /// changed: the old bar finishes and the new one fills from zero, sharing the duration.
        /// </summary>
        private List<AbstractIntervalAction> CreateChallengeProgressAnimation(ChallengeState challengeState, int duration)
        {
            var actions = new List<AbstractIntervalAction>();
            if (_lastChallengeState == null)
            {
                if (challengeState.CurrentTask != null)
                {
                    actions.Add(new FuncIntervalAction(() =>
                                                           {
                        DisplayChallengeProgress(challengeState, 0, 0);
                        EnableChallengeShowState();
                    }, needsMarshalling: true));

                    var action = CreateChallengeProgressAction(duration, challengeState, 0, challengeState.CurrentNumber / (float)challengeState.TotalNumber);
                    actions.Add(action);
                }
                else if (challengeState.RewardAvailable)
                {
                    actions.Add(new FuncIntervalAction(() =>
                                                           {
                        _lastChallengeState = null;
                        EnableChallengeWinState();
                    }, needsMarshalling: true) );
                }
                else
                {
                    actions.Add(new FuncIntervalAction(() => ChallengeProgressModes_empty_Sync(false), needsMarshalling: true));
                }
            }
            else if (_lastChallengeState.CurrentTask != null && challengeState.CurrentTask != null &&
                     challengeState.CurrentTask.Id == _lastChallengeState.CurrentTask.Id)
            {
                // Both fractions use the new total; for example, 3 then 7 of 10 animates from 0.3
                // to 0.7 over 600 ms.
                var action = CreateChallengeProgressAction(duration, challengeState,
    _lastChallengeState.CurrentNumber / (float)challengeState.TotalNumber,
    challengeState.CurrentNumber / (float)challengeState.TotalNumber);
                actions.Add(action);
            }
            else if (_lastChallengeState.RewardAvailable && !challengeState.RewardAvailable)
            {
                var firstAction = new FuncIntervalAction(() =>
                                                             {
                    DisplayChallengeProgress(challengeState, challengeState.CurrentNumber, challengeState.CurrentNumber / (float) challengeState.TotalNumber);
                    EnableChallengeShowState();
                }, needsMarshalling: true);
                actions.Add(firstAction);
            }
            else
            {
                // Splits the duration by the distance each part covers. With the old task at 6/10
                // and the new at 2/8, coef1 = 0.4 and coef2 = 0.25. The old bar fills from 0.6 to
                // 1 in (int)(0.4 / 0.65 × 600) = 369 ms, and the new one from 0 to 0.25 in 230 ms.
                var coef1 = (_lastChallengeState.TotalNumber - _lastChallengeState.CurrentNumber) /
                            (float) _lastChallengeState.TotalNumber;
                var coef2 = challengeState.CurrentTask != null
                    ? challengeState.CurrentNumber/(float) challengeState.TotalNumber
                    : 0f;
                var coef = coef1 + coef2;

                // The old bar is drawn with the old state, so its goal text keeps the old task's
                // numbers until it fills.
                var action = CreateChallengeProgressAction((int) ((coef1 / coef) * duration), _lastChallengeState, _lastChallengeState.CurrentNumber / (float)_lastChallengeState.TotalNumber, 1);
                actions.Add(action);

                if (challengeState.CurrentTask != null)
                {
                    var action2 = CreateChallengeProgressAction((int) ((coef2 / coef) * duration), challengeState, 0,
                                                                challengeState.CurrentNumber/(float) challengeState.TotalNumber);
                    actions.Add(action2);
                }
                else if (challengeState.RewardAvailable)
                {
                    actions.Add(new FuncIntervalAction(() =>
                                                           {
                        _lastChallengeState = null;
                        EnableChallengeWinState();
                    }, needsMarshalling: true) );
                }
                else if (!challengeState.RewardAvailable)
                {
                    actions.Add(new FuncIntervalAction(() =>
                                                           {
                        _lastChallengeState = null;
                        ChallengeProgressModes_empty_Sync(false);
                    }, needsMarshalling: true));
                }
            }
            return actions;
        }

        /// <summary>
        /// Moves to the expanded simple view from empty or from the expanded win badge, and to the
        /// collapsed simple view from the collapsed win badge, so expanded or collapsed is kept.
        /// Other modes are left as they are.
        /// </summary>
        private void EnableChallengeShowState()
        {
            if (ChallengeEmpty())
            {
                Log.Info("ChallengeProgressModes_show_Sync");
                ChallengeProgressModes_show_Sync(false);
            }
            else if (ChallengeWinCollapsed())
            {
                Log.Info("ChallengeProgressModes_hide_Sync");
                ChallengeProgressModes_hide_Sync(false);
            }
            else if (ChallengeWinExpanded())
            {
                Log.Info("ChallengeProgressModes_show_Sync");
                ChallengeProgressModes_show_Sync(false);
            }
        }

        /// <summary>
        /// Each interpolated fraction is turned back into a count by rounding fraction × total; for
        /// example, 0.33 of 9 gives 2.97, shown as 3.
        /// </summary>
        private InterpolateIntervalAction<float> CreateChallengeProgressAction(int duration, ChallengeState challengeState,
                                                          float startPercent, float endPercent)
        {
            Action<float> changeProgress =
                val => DisplayChallengeProgress(challengeState, (long)Math.Round(val * challengeState.TotalNumber), val);

            return CreateProgressAction(duration, startPercent, endPercent, changeProgress);
        }

        /// <summary>
        /// Interpolates linearly from the start to the end fraction over duration milliseconds and
        /// calls the callback with each new value.
        /// </summary>
        private static InterpolateIntervalAction<float> CreateProgressAction(int duration, float startPercent,
                                                                             float endPercent,
                                                                             Action<float> actionOnValueChange)
        {
            var progressBar = new InterpolateIntervalAction<float>();
            progressBar.Duration = duration;
            progressBar.StartValue = startPercent;
            progressBar.EndValue = endPercent;
            progressBar.InterpolateFunction = MathHelper.LinearInterpolation;
            progressBar.ValueChange += actionOnValueChange;
            return progressBar;
        }

        /// <summary>
        /// Uses the state's Equals, so a different but equal instance counts as the same target.
        /// </summary>
        private bool AlreadyUpdatingProgressToTarget(ChallengeState challengeState)
        {
            return
            _targetChallengeState != null &&
            _targetChallengeState.Equals(challengeState);
        }

        /// <summary>
        /// Draws the bar, prize and texts for a state. A state without a task clears the texts and
        /// returns before it is recorded, so _lastChallengeState keeps the last state that had a
        /// task. The goal text reads as current/total followed by the task's short description, for
        /// example "3/10" plus the description.
        /// </summary>
        private void DisplayChallengeProgress(ChallengeState challengeState, long currentNumber, float percent)
        {
            _challengeProgress.Numeric.SetValues(0, percent, 1);

            _challengePrize.Text = challengeState.GetReward().FormatCoinsShort2();

            if (challengeState.CurrentTask == null)
            {
                _challengeGoal.Text = "";
                _challengeDescription.Text = "";
                return;
            }

            _lastChallengeState = challengeState;

            // A finished count leaves the mode unchanged, so a completed bar is not forced back
            // into the show state.
            if (currentNumber < challengeState.TotalNumber)
            {
                EnableChallengeShowState();
            }

            var goalPrefix = challengeState.CurrentTask != null ? challengeState.CurrentTask.GetShortDescription() : "";
            _challengeGoal.Text = string.Format("{0}/{1} {2}", ((double) currentNumber).FormatCoinsShort2(), ((double) challengeState.TotalNumber).FormatCoinsShort2(), goalPrefix);
            _challengeDescription.Text = challengeState.CurrentTask == null ? "" : challengeState.CurrentTask.Description ?? "";
        }

        /// <summary>
        /// Returns the per-value callback for SetUser's XP animation. On a level-up, values below
        /// the new level's start are drawn against the old bounds with the previous level number,
        /// and later values against the new bounds. The old bounds are copied first because
        /// SetExperience overwrites the fields. For bounds 1000–2000 then 2000–3000, animating 1800
        /// to 2300 shows the previous level at 1900 and the new one at 2100. Null is returned only
        /// when neither flag is set, a case SetUser never animates.
        /// </summary>
        private Action<double> CreateExperienceAction(LevelConfig curLevelConfig, LevelConfig nextLevelConfig, 
            bool levelUp, bool curlevel)
        {
            Action<double> action = null;
            if (levelUp)
            {
                var lastStartXp = _lastStartXp;
                var lastNextXp = _lastNextXp;
                action = value =>
                             {
                    if (value < curLevelConfig.StartExperience)
                    {
                        SetExperience(value, lastStartXp, lastNextXp);
                        SetLevel(curLevelConfig.LevelNumber - 1);
                        return;
                    }

                    SetExperience(value, curLevelConfig.StartExperience, nextLevelConfig.StartExperience);
                    SetLevel(curLevelConfig.LevelNumber);
                };
            }
            else if (curlevel)
            {
                action = value =>
                             {
                    SetExperience(value, curLevelConfig.StartExperience, nextLevelConfig.StartExperience);
                    SetLevel(curLevelConfig.LevelNumber);
                };
            }
            return action;
        }

        /// <summary>
        /// Fills the next-level texts. Placeholder {0} receives the XP still needed and {1} the
        /// next level number; for example, a next level starting at 3000 with 2300 XP gives 700.
        /// Missing contribution points show as 0.
        /// </summary>
        private void UpdateLevelInfo(User info, LevelConfig nextLevelConfig)
        {
            _format = _format ?? _xpToLevelText.Text;

            _xpToLevelText.Text = string.Format(
                _format,
                NumberFormatter.Format(nextLevelConfig.StartExperience - info.Experience),
                NumberFormatter.Format(nextLevelConfig.LevelNumber));

            _levelupBonus.Text = NumberFormatter.FormatCoins(nextLevelConfig.BalanceBonus);

            _freeCoins.Text = NumberFormatter.FormatCoins(Math.Round(nextLevelConfig.ProgressiveBonusBet));
            _dailyBonus.Text = NumberFormatter.FormatCoins(nextLevelConfig.DailyBonusBet);

            _loyaltyPoints.Text = NumberFormatter.Format(nextLevelConfig.ContributionPoints ?? 0);
        }

        /// <summary>
        /// Before initialization, this falls back to the plain setter without animation. Otherwise,
        /// after a 500 ms pause a coin flies from startPosition to the coin icon, and then the
        /// counter rolls from the last shown value to the new balance over 500 ms. The target is
        /// stored first, so TargetBalance reports it immediately. Unlike the other overload, this
        /// one does not filter repeats.
        /// </summary>
        public void SetBalance(double balance, Vector2D startPosition, CoinType coinType)
        {
            if (!IsInitialized)
            {
                SetBalance(balance, false);
                return;
            }
            _targetBalance = balance;
            _coinsHolder.ResetCoins();

            _activator.Stop();

            var nodeCoin = _coinsHolder.ChooseCoinByDistance(coinType, startPosition, _cointop.TransformModel.WorldPosition);

            var coinAnimation = CoinAnimator.PrepareCoinFlyAction(nodeCoin, startPosition, _cointop.TransformModel.WorldPosition, 616);

            var coinBalanceTextAnimation = new InterpolateIntervalAction<double>
                                            {
                                                StartValue = _lastShownBalance,
                                                EndValue = balance
                                            };

            coinBalanceTextAnimation.Duration = 500;
            coinBalanceTextAnimation.InterpolateFunction =
                (start, end, amount) => start + (end - start)*amount;

            coinBalanceTextAnimation.ValueChange += val => DisplayBalance(Math.Round(val));

            _activator.Action = new SequenceIntervalAction(new EmptyIntervalAction(500), coinAnimation, coinBalanceTextAnimation);

            // Resets the chosen coin to its default state before entering its animation state, so
            // the animation starts from the default state.
            nodeCoin.Root_default();
            nodeCoin.Root_anim();
            _activator.Start();
        }
        /// <summary>
        /// Ignores a request within 0.1 of the running target. Otherwise it stops the balance
        /// activator and either shows the value at once or rolls the counter linearly from the last
        /// shown value over 500 ms.
        /// </summary>
        public void SetBalance(double balance, bool animate)
        {
            if (AlreadyUpdatingBalanceToTarget(balance))
            {
                return;
            }

            if (!IsInitialized)
            {
                animate = false;
            }

            _activator.Stop();
            _targetBalance = balance;

            if (!animate)
            {
                DisplayBalance(balance);
                return;
            }

            var action = new InterpolateIntervalAction<double>();

            action.Duration = 500;
            action.StartValue = _lastShownBalance;
            action.EndValue = balance;
            action.InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount;

            action.ValueChange += value => DisplayBalance(Math.Round(value));
            _activator.Action = action;
            _activator.Start();
        }

        /// <summary>
        /// Only a running activator counts; once it has finished, the same balance is applied
        /// again.
        /// </summary>
        private bool AlreadyUpdatingBalanceToTarget(double balance)
        {
            return _activator.Started && Math.Abs(_targetBalance - balance) < 0.1;
        }

        private bool AlreadyUpdatingExperienceToTarget(double xp)
        {
            return _xpActivator.Started && Math.Abs(_targetXp - xp) < 0.1;
        }


        /// <summary>
        /// Keeps the current family of modes. If any active state id contains "lobby_screens", the
        /// screen mode is used; otherwise the lobby or game mode is used. The sale flag is on here
        /// and off in DisablePersonalOffer.
        /// </summary>
        public void EnablePersonalOffer()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                    if ( _topPanelMode.StateMachine.GetFirstActiveState(st => st.Id.Contains("lobby_screens")) != null)
                    {
                        LobbyScreenMode(true);
                        return;
                    }
                    LobbyMode(true);
            });
        }

        public void DisablePersonalOffer()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                if (_topPanelMode.StateMachine.GetFirstActiveState(st => st.Id.Contains("lobby_screens")) != null)
                {
                    LobbyScreenMode(false);
                    return;
                }
                LobbyMode(false);
            });
        }

        /// <summary>
        /// Sends "lobby_screens" or "lobby_screens_sale" as the panel mode and updates the buy
        /// button to match.
        /// </summary>
        public void LobbyScreenMode(bool sale = false)
        {
            var modeName = sale ? "lobby_screens_sale" : "lobby_screens";

            ContextMarshaller.Marshal(Game, () =>
            {
                Log.Info("Switching toppanel state: " + modeName);
                UpdateBuyBtnState(sale);
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>(modeName));
            });
        }

        /// <summary>
        /// The mode name is the prefix chosen by SetPanelMode, plus "_sale" when on sale; for
        /// example, "game_sale".
        /// </summary>
        public void LobbyMode(bool sale = false)
        {
            var prefix = _type == TopPanelContainerType.Lobby ? "lobby" : "game";
            var modeName = sale ? prefix + "_sale" : prefix;

            ContextMarshaller.Marshal(Game, () => 
            {
                Log.Info("Switching toppanel state: " + modeName);
                UpdateBuyBtnState(sale);
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>(modeName));
            });
        }

        /// <summary>
        /// Picks the sale or regular buy-button state. The MGAP variant takes precedence, and the
        /// gift label is shown only with the non-MGAP variant when its flag is set.
        /// </summary>
        private void UpdateBuyBtnState(bool sale)
        {
            if (sale)
            {
                if (_buyButtonMgapLabelEnabled)
                {
                    BuyBtn_up_sale_MGAP();
                }
                else
                {
                    BuyBtn_up_sale();
                    if (_buyButtonShopGiftLabelEnabled)
                    {
                        BuyBtn_show_PPBonus();
                    }
                }
            }
            else
            {
                if (_buyButtonMgapLabelEnabled)
                {
                    BuyBtn_up_MGAP();
                }
                else
                {
                    BuyBtn_up();
                    if (_buyButtonShopGiftLabelEnabled)
                    {
                        BuyBtn_show_PPBonus();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the go panel. Opening shows it, reports Show to the client events and installs
        /// an outside-click filter over the touch area; closing goes through HideJackpotPanel. The
        /// base handler runs afterwards in both cases.
        /// </summary>
        protected override void OnJackpotBtnClicked()
        {
            if (IsJackpotGoPanelDisplayed())
            {
                HideJackpotPanel();
            }
            else
            {
                Jackpot_go_panel_show_Sync();
                _progressiveJackpotClientEvents.JackpotPanel(JackpotPanelEventValue.Show);
                RegisterOutsideClickListenerJackpot(OnClickedOutsideJackpot, GoPanelTouchArea);
            }
            base.OnJackpotBtnClicked();
        }

        protected override void OnGoBtnClicked()
        {
            base.OnGoBtnClicked();
            HideJackpotPanel();
        }

        private void OnClickedOutsideJackpot()
        {
            HideJackpotPanel();
        }

        /// <summary>
        /// Always reports Hide and unregisters, even when the panel is not open, because
        /// OnGoBtnClicked calls it unconditionally.
        /// </summary>
        private void HideJackpotPanel()
        {
            _progressiveJackpotClientEvents.JackpotPanel(JackpotPanelEventValue.Hide);
            Jackpot_go_panel_hide_Sync();
            UnregisterOutsideClickListenerJackpot();
        }

        /// <summary>
        /// Reads the jackpot state on the game context and returns the value the marshalled call
        /// wrote, which stays false if it was never set.
        /// </summary>
        public bool IsJackpotHidden()
        {
            var res = false;
            ContextMarshaller.Marshal(Game, () => {
                                                      res = Jackpot.AnyActiveState("hide");
            });
            return res;
        }


        public bool IsJackpotGoPanelDisplayed()
        {
            var res = false;
            ContextMarshaller.Marshal(Game, () => {
                                                      res = Jackpot.AnyActiveState("go_panel_show");
            });
            return res;
        }

        public void SetExperienceBoosterAnim(bool active)
        {
            if (active)
            {
                XPBoostBtn_uppromo();
            }
            else
            {
                XPBoostBtn_up();
            }
        }

        /// <summary>
        /// On the game context, switches the feature panel on, draws the progress, and then picks
        /// the button state from the active promotion. With no promotion, the full badge shows only
        /// at exactly 100%.
        /// </summary>
        public void DisplayPiggyBank(IPiggyBankManager piggyBank)
        {
            ContextMarshaller.Marshal(Game, () =>
                                                {
                Log.Info("FeaturePanelStates -> piggyBankOn");
                _featurePanelStates.SendEvent("piggyBankOn");
                UpdatePiggyBankProgress((float) piggyBank.ThresholdPercent);
                var promo = piggyBank.GetActivePromotion();
                if (promo == null || promo.PromotionTypeEnum() == PiggyPromotion.None)
                {
                    PiggyBankBtn_ribon_hide_Sync(false);
                    if (Math.Abs((float) piggyBank.ThresholdPercent - 1f) < float.Epsilon)
                    {
                        PiggyBankBtn_full_show_Sync(false);
                    }
                    else
                    {
                        PiggyBankBtn_full_hide_Sync(false);
                    }
                    return;
                }
                if (promo.PromotionTypeEnum() == PiggyPromotion.ShopMore)
                {
                    // Shows the extra percentage; for example, a multiplier of 1.5 gives 50.
                    MoreCoinsText.Text = NumberFormatter.Format((promo.Multiplier.GetValueOrDefault() - 1) * 100);
                    PiggyBankBtn_more_Sync(false);
                    return;
                }
                if (promo.PromotionTypeEnum() == PiggyPromotion.ShopSale)
                {
                    PiggyBankBtn_sale_Sync(false);
                    return;
                }
                if (promo.PromotionTypeEnum() == PiggyPromotion.Rush)
                {
                    PiggyBankBtn_piggy_rush_Sync(false);
                    return;
                }
                if (promo.PromotionTypeEnum() == PiggyPromotion.Rocket)
                {
                    PiggyBankBtn_rocket_Sync(false);
                }
            });
        }

        /// <summary>
        /// Without animation, the progress jumps and the add-coin effect plays unless the bank is
        /// full (percent 1). With animation, the bar glides there over one second.
        /// </summary>
        public void PiggyAnim(float newPercent, bool animate)
        {
            if (!animate)
            {
                UpdatePiggyBankProgress(newPercent);
                if (Math.Abs(newPercent - 1) > 0.0000001)
                {
                    PiggyBankBtn_piggy_add_coin_Sync();
                }
                
            }
            else
            {
                AnimatePiggyProgress(newPercent);
            }
        }

        /// <summary>
        /// Starts from the value currently drawn, so an interrupted animation continues from where
        /// it stopped. An unchanged value starts nothing.
        /// </summary>
        public void AnimatePiggyProgress(float newPercent)
        {
            float value = _piggyProgress.Numeric.Value;
            if (Math.Abs(value - newPercent) < 0.00000001)
            {
                return;
            }
            _piggyBankActionActivator.Stop();
            _piggyBankActionActivator.Action = CreateProgressAction(1000, value, newPercent, UpdatePiggyBankProgress);
            _piggyBankActionActivator.Start();
        }

        /// <summary>
        /// Keeps the bar at least 66% of the first threshold. With the default of 0.5 the minimum
        /// is 0.33, so 0.1 is drawn as 0.33.
        /// </summary>
        private void UpdatePiggyBankProgress(float value)
        {
            _piggyProgress.Numeric.SetValues(0, (float)Math.Max(_minPiggyThreshold * 0.66, value), 1);
        }

        /// <summary>
        /// The close, piggy and tutorial buttons all dismiss the tutorial tooltip after their base
        /// handling.
        /// </summary>
        protected override void OnCloseBtnClicked()
        {
            base.OnCloseBtnClicked();
            PiggyBankBtn_tooltip_hide();
        }

        protected override void OnPiggyBankBtnClicked()
        {
            base.OnPiggyBankBtnClicked();
            PiggyBankBtn_tooltip_hide();
        }

        protected override void OnTutorialBtnClicked()
        {
            base.OnTutorialBtnClicked();
            PiggyBankBtn_tooltip_hide();
        }

        /// <summary>
        /// Returns true unless the tooltip tutorial state is active.
        /// </summary>
        private bool IsPiggyBankTutorialHidden()
        {
            var result = true;
            ContextMarshaller.Marshal(Game, () =>
            {
                result = !PiggyBankBtn.StateMachine.AnyActiveState("tooltip_tutorial");
            });
            return result;
        }

        /// <summary>
        /// Registers with the navigation stack so the back key reaches HandleBackKey, which hides
        /// the tooltip.
        /// </summary>
        public void ShowPiggyTutorial()
        {
            PiggyBankBtn_tooltip_tutorial();
            _navigationStack.Register(this);
        }

        /// <summary>
        /// Fills the winner toast and then enters "win_&lt;jackpotType&gt;_show". The holders are
        /// emptied first so repeated toasts don't stack, and every WinText node gets the short sum.
        /// A texture avatar is used when one is given; otherwise one is built from the user id. The
        /// boost multiplier shows only when it is positive.
        /// </summary>
        public void DisplayJackpotWinner(double sum,
                                         string jackpotType,
                                         string userId,
                                         string userName,
                                         double crmMultiplier,
                                         Texture2D userAva,
                                         Node machineIcon)
        {
            UserAva.RemoveAllChildren();
            MachineIconHolder.RemoveAllChildren();

            Jackpot.FindAllById<BitmapTextNode>("WinText").DoForEach(
                winText => winText.Text = NumberFormatter.FormatCoinsShort(sum));

            var contestAvatarView = _viewFactory.CreateView<ContestAvatarView>();
            contestAvatarView.Initialize();
            if (userAva != null)
            {
                contestAvatarView.SetFacebookAvatar(userAva);
            }
            else
            {
                contestAvatarView.SetStandaloneAvatar(userId);
            }
            UserAva.AddChild(contestAvatarView);

            if (machineIcon != null)
            {
                machineIcon.RemoveMask();
                MachineIconHolder.AddChild(machineIcon);
            }
            if (crmMultiplier > double.Epsilon)
            {
                MultiplierText.Text = NumberFormatter.Format(crmMultiplier);
                JackpotBoosted_show_multiplier_Sync(false);
            }
            else
            {
                JackpotBoosted_hide_multiplier_Sync(false);
            }

            string firstName;
            string secondName;
            NameDisplayHelper.SplitNameInTwo(userName, out firstName, out secondName);
            // Shows the first part plus the initial of the second; for example, parts "Ann" and
            // "Lee" give "Ann L.". A blank second part leaves only the first.
            Name.Text = firstName + (string.IsNullOrWhiteSpace(secondName) ? "" : (" " + secondName[0] + "."));

            Jackpot.SendEvent("win_" + jackpotType + "_show");
        }

        /// <summary>
        /// Hides whichever of the minor, major or grand winner states is active, and does nothing
        /// if none is.
        /// </summary>
        public void RemoveJackpotWinner()
        {
            if (Jackpot.StateMachine.AnyActiveState("win_minor_show"))
            {
                Jackpot_win_minor_hide_Sync();
            }
            else if (Jackpot.StateMachine.AnyActiveState("win_major_show"))
            {
                Jackpot_win_major_hide_Sync();
            }
            else if (Jackpot.StateMachine.AnyActiveState("win_grand_show"))
            {
                Jackpot_win_grand_hide_Sync();
            }
        }

        #region ILevelUpNotificationView

        /// <summary>
        /// Explicit interface members that forward to the base view, so level-up notification code
        /// reaches these nodes and transitions through ILevelUpNotificationView.
        /// </summary>
        bool ILevelUpNotificationView.IsInitialized
        {
            get { return IsInitialized; }
        }

        Node ILevelUpNotificationView.LevelUpInfoStates
        {
            get { return base.LevelUpInfoStates; }
        }

        BitmapTextNode ILevelUpNotificationView.WinCoinsText
        {
            get { return base.WinCoinsText; }
        }

        BitmapTextNode ILevelUpNotificationView.LevelToUnlockText
        {
            get { return base.LevelToUnlockText; }
        }

        ButtonNode ILevelUpNotificationView.ShareBtn
        {
            get { return base.ShareBtn; }
        }

        BitmapTextNode ILevelUpNotificationView.LoyaltyPointsText
        {
            get { return base.LoyaltyPointsText; }
        }

        CheckBoxNode ILevelUpNotificationView.ShareCheckbox
        {
            get { return base.ShareCheckbox; }
        }

        Node ILevelUpNotificationView.IconHolder
        {
            get { return base.IconHolder; }
        }

        BitmapTextNode ILevelUpNotificationView.LevelPercent
        {
            get { return base.LevelPercent; }
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_show_unlocked()
        {
            base.LevelUpInfoStates_LevelUpInfo_show_unlocked();
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_show_unlocked_Sync(bool marshal)
        {
            base.LevelUpInfoStates_LevelUpInfo_show_unlocked_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_show_coins()
        {
            base.LevelUpInfoStates_LevelUpInfo_show_coins();
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_show_coins_Sync(bool marshal)
        {
            base.LevelUpInfoStates_LevelUpInfo_show_coins_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_hide_coins()
        {
            base.LevelUpInfoStates_LevelUpInfo_hide_coins();
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(bool marshal)
        {
            base.LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_hide_unlocked()
        {
            base.LevelUpInfoStates_LevelUpInfo_hide_unlocked();
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_hide_unlocked_Sync(bool marshal)
        {
            base.LevelUpInfoStates_LevelUpInfo_hide_unlocked_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_show_next_game()
        {
            base.LevelUpInfoStates_LevelUpInfo_show_next_game();
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_show_next_game_Sync(bool marshal)
        {
            base.LevelUpInfoStates_LevelUpInfo_show_next_game_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_hide_next_game()
        {
            base.LevelUpInfoStates_LevelUpInfo_hide_next_game();
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_hide_next_game_Sync(bool marshal)
        {
            base.LevelUpInfoStates_LevelUpInfo_hide_next_game_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_default()
        {
            base.LevelUpInfoStates_LevelUpInfo_default();
        }

        void ILevelUpNotificationView.LevelUpInfoStates_LevelUpInfo_default_Sync(bool marshal)
        {
            base.LevelUpInfoStates_LevelUpInfo_default_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpPanel_levelup_panel_show_Sync(bool marshal)
        {
            base.LevelUpPanel_levelup_panel_show_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpPanel_levelup_panel_show()
        {
            base.LevelUpPanel_levelup_panel_show();
        }

        void ILevelUpNotificationView.LevelUpPanel_levelup_panel_hide_Sync(bool marshal)
        {
            base.LevelUpPanel_levelup_panel_hide_Sync(marshal);
        }

        void ILevelUpNotificationView.LevelUpPanel_levelup_panel_hide()
        {
            base.LevelUpPanel_levelup_panel_hide();
        }

        #endregion
        #endregion
    }
}

/*
 * Coordinates a machine's contest panels. It hosts a solo and a group contest controller, each
 * with its own boosters controller, and keeps the current contest tracker in a holder that it
 * shares with both boosters controllers. A game timer polls that holder on every tick. When the
 * holder is empty, the tick starts tracking a running contest for the machine; otherwise it
 * refreshes the matching panel, or finishes the contest once its time has run out. Spin pauses
 * take the same path after each spin. Stopping unsubscribes from the service events, drops the
 * tracker and hands tracking back to the running-contests tracker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.Features.Bonus;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Machines.Contests.Controllers.Boosters;
using Solrivex.Machines.Contests.Views;
using Pulse;
using Pulse.Scene;
using ExternalBonusService = Solrivex.Features.Bonus.ExternalBonusService;

namespace Solrivex.Machines.Contests.Controllers
{
    /// <summary>
    /// Acts as the contest state listener for solo trackers, as a spin-pause processor that does
    /// its work after the pause, and as the panel controller that callers query for visibility and
    /// maximized state.
    /// </summary>
    public class CompositeContestController : CompositeController<GameOperation, Node>, IContestStateListener, ISpinPauseProcessor,
        IContestPanelController
    {
        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action OnContestStarted = () => { };
        public event Action OnContestEnded = () => { };
        public event Action PanelStateChanged  = () => { };

        private ContestController _contestController;
        private GroupContestController _groupContestController;
        private BoostersControllerBase _boostersController;
        private GroupBoostersController _groupBoostersController;
        /// <summary>
        /// Holds at most one tracker, or null when no contest is tracked. The same instance is
        /// passed to both boosters controllers, so they always see the tracker set here.
        /// </summary>
        private readonly ContestStateTrackingControllerHolder _trackerHolder = new ContestStateTrackingControllerHolder();

        private readonly IContestManager _contestManager;
        private readonly IContestRewardManager _contestRewardManager;
        private readonly IFlowFacade _flowFacade;
        private readonly ISlotsApiService _slotApiService;
        private readonly IContestSettings _contestSettings;
        private readonly ILifetimeScope _lifeTimeScope;
        private readonly IBonusService _bonusService;
        private readonly IPriceFormatter _priceFormatter;
        private readonly Features.Bonus.ExternalBonusService _externalBonusService;
        private readonly IGiftService _giftService;
        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Fetched in OnInitialize. It stays null before that, which is why callers reach it
        /// through null-conditional access.
        /// </summary>
        private IRunningContestsTracker _runningContestTracker;
        private GameTimer _timer;
        /// <summary>
        /// Separate guards make child creation and own initialization each run once, even if the
        /// framework calls them again.
        /// </summary>
        private bool _isChildsInitialized = false;
        private bool _isInitialized = false;

        public CompositeContestController(Node view, GameOperation operation, IContestManager contestManager,
            IContestRewardManager contestRewardManager, IFlowFacade flowFacade, ISlotsApiService slotApiService,
            IContestSettings contestSettings, ILifetimeScope lifeTimeScope, IBonusService bonusService,
            IPriceFormatter priceFormatter, Features.Bonus.ExternalBonusService externalBonusService, IGiftService giftService, IUserInfoHolder userInfoHolder) :
            base(view, operation)
        {
            _lifeTimeScope = lifeTimeScope;
            _slotApiService = slotApiService;
            _flowFacade = flowFacade;
            _contestManager = contestManager;
            _contestRewardManager = contestRewardManager;
            _contestSettings = contestSettings;
            _bonusService = bonusService;
            _priceFormatter = priceFormatter;
            _externalBonusService = externalBonusService;
            _giftService = giftService;
            _priceFormatter = priceFormatter;
            _userInfoHolder = userInfoHolder;
        }

        protected override async Task OnInitializeAsync()
        {
            // The flag is set before the await, so a second call made while base initialization is
            // still pending does not create the children twice.
            if (!_isChildsInitialized)
            {
                _isChildsInitialized = true;
                await base.OnInitializeAsync();
            }
        }

        /// <summary>
        /// Creating a boosters controller reads its contest controller's view, so each contest
        /// controller is listed before its boosters controller.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                return new[]
                {
                    new CompositeChildRegistration(typeof(ContestController)),
                    new CompositeChildRegistration(typeof(GroupContestController)),
                    new CompositeChildRegistration(typeof(BoostersController)),
                    new CompositeChildRegistration(typeof(GroupBoostersController)),
                };
            }
        }

        /// <summary>
        /// A boosters controller is built by hand so that its view can be attached as a child of
        /// the matching contest panel. Autofac's positional parameters fill constructor slots 0 to
        /// 2 with the operation, the shared tracker holder and that view. Every other child type
        /// goes through the base creation.
        /// </summary>
        protected override IController InitCompositeChild(CompositeChildRegistration childRegistration, Node root, GameOperation operation)
        {
            if(childRegistration.ChildType == typeof(BoostersController))
            {
                var contestView = GetChild<ContestController>().View;
                var boostersView = new BoostersView(contestView.Game, _priceFormatter);
                contestView.AddChild(boostersView);
                var controller = _lifeTimeScope.Resolve<BoostersController>(
                    new PositionalParameter(0, operation),
                    new PositionalParameter(1, _trackerHolder),
                    new PositionalParameter(2, boostersView)
                );
                return controller;
            }

            if(childRegistration.ChildType == typeof(GroupBoostersController))
            {
                var contestView = GetChild<GroupContestController>().View;
                var boostersView = new BoostersView(contestView.Game, _priceFormatter);
                contestView.AddChild(boostersView);
                var controller = _lifeTimeScope.Resolve<GroupBoostersController>(
                    new PositionalParameter(0, operation),
                    new PositionalParameter(1, _trackerHolder),
                    new PositionalParameter(2, boostersView)
                );
                return controller;
            }

            return base.InitCompositeChild(childRegistration, root, operation);
        }

        protected override void OnStop()
        {
            // Removes exactly the handlers that OnInitialize added, so service events no longer
            // reach this stopped controller.
            _slotApiService.Won -= OnWon;
            _externalBonusService.Won -= ResetBoostersUpdateTime;
            _bonusService.MegaBonusWon -= ResetBoostersUpdateTime;
            _giftService.CompensationCollected -= ResetBoostersUpdateTime;
            
            // The contest tracker is dropped first, and only then does the running-contests
            // tracker resume scanning for contests.
            UnregisterTracker();
            _runningContestTracker?.StartTrackingContests();
            DestroyTimer();
            base.OnStop();
        }

        /// <summary>
        /// Caches the children, wires tutorial and panel events, subscribes to the win and bonus
        /// services, and starts the timer. Both panels are hidden until a contest is actually
        /// tracked.
        /// </summary>
        protected override void OnInitialize()
        {
            if (!_isInitialized)
            {
                _isInitialized = true;
                // 900 is the normal draw order; while a boosters tutorial is shown it rises to
                // 1100.
                View.DrawOrder = 900;

                _contestController = GetChild<ContestController>();
                _groupContestController = GetChild<GroupContestController>();
                _boostersController = GetChild < BoostersController>();
                _groupBoostersController = GetChild < GroupBoostersController>();

                var dontShowAnimations = true;
                if (dontShowAnimations)
                {
                    _contestController.View.ToStaticMinimize();
                    _groupContestController.View.ToStaticMinimize();
                }

                View.DrawOrder = 900;

                // The tutorial events from both boosters views share two handlers, so the whole
                // composite is raised while a tutorial is open and lowered when it closes.
                SetupEventHandler(act => _boostersController.View.TutorialShown += act,
                                  act => _boostersController.View.TutorialShown -= act,
                                  TutorialShown);
                SetupEventHandler(act => _boostersController.View.TutorialClosed += act,
                                  act => _boostersController.View.TutorialClosed -= act,
                                  TutorialClosed);
                SetupEventHandler(act => _groupBoostersController.View.TutorialShown += act,
                                  act => _groupBoostersController.View.TutorialShown -= act,
                                  TutorialShown);
                SetupEventHandler(act => _groupBoostersController.View.TutorialClosed += act,
                                  act => _groupBoostersController.View.TutorialClosed -= act,
                                  TutorialClosed);

                // Panel display and expanded-state changes are all forwarded as PanelStateChanged,
                // so listeners need only one event.
                SetupActionEventHandler(act => _contestController.View.PanelDisplayed += act, 
                    act => _contestController.View.PanelDisplayed -= act, PanelDisplayed);
                SetupActionEventHandler(act => _groupContestController.View.PanelDisplayed += act,
                    act => _groupContestController.View.PanelDisplayed -= act, PanelDisplayed);
                SetupActionEventHandler(act => _contestController.ExpandedStateChanged += act,
                    act => _contestController.ExpandedStateChanged -= act, PanelDisplayed);

                _contestController.View.Hidden = true;
                _contestController.View.Hidden = true;

                _slotApiService.Won += OnWon;
                _externalBonusService.Won += ResetBoostersUpdateTime;
                _giftService.CompensationCollected += ResetBoostersUpdateTime;
                _bonusService.MegaBonusWon += ResetBoostersUpdateTime;
                // Fetched before the timer starts, because the first tick may need it to look up a
                // running contest.
                _runningContestTracker = _contestManager.GetRunningContestsTracker();

                InitContestTimer();
                StartTimer();
                // Hiding raises PanelStateChanged only for a panel that was visible, so this
                // initial hide is silent when both panels start hidden.
                Hide();
            }
        }

        /// <summary>
        /// Returns an already-completed task, because the draw-order change happens synchronously.
        /// </summary>
        private Task TutorialShown()
        {
            View.DrawOrder = 1100;
            return Task.FromResult(VoidType.Value);
        }

        private Task TutorialClosed()
        {
            View.DrawOrder = 900;
            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// A slot win resets the opponents' update time of the tracked contest; it does nothing
        /// when no contest is tracked.
        /// </summary>
        private void OnWon()
        {
            var tracker = _trackerHolder.GetTracker();
            tracker?.ResetOpponentsUpdateTime();
        }

        /// <summary>
        /// Bonus, mega-bonus and compensation events ask the contest manager for fresh booster info
        /// for the tracked contest id.
        /// </summary>
        private void ResetBoostersUpdateTime()
        {
            var tracker = _trackerHolder.GetTracker();
            if(tracker != null)
                _contestManager.DoRequest(new GetBoosterInfoRequest(tracker.ContestId));
        }

        private void InitContestTimer()
        {
            _timer = new GameTimer(1000, 500);
            _timer.Elapsed += OnTimerElapsed;
        }

        private void StartTimer()
        {
            _timer.Start();
        }

        private void StopTimer()
        {
            _timer.Stop();
        }

        /// <summary>
        /// The timer reference is cleared here, so calling StartTimer afterwards requires
        /// InitContestTimer first.
        /// </summary>
        private void DestroyTimer()
        {
            StopTimer();
            _timer.Elapsed -= OnTimerElapsed;
            _timer = null;
        }

        private void OnTimerElapsed()
        {
            var tracker = _trackerHolder.GetTracker();

            if (tracker == null)
            {
                // Passing true starts tracking only in game states accepted by CanUpdateContest.
                // In any other state OnContestStarted still fires, but the holder stays empty, the
                // re-read below returns null, and the next tick tries again.
                StartContestIfExist(true);
                tracker = _trackerHolder.GetTracker();
            }

            if (tracker != null)
            {
                var contestInfo = tracker.GetContestInfo();
                // Missing contest info or a level lock hides both panels but keeps the tracker
                // registered.
                if (contestInfo != null && !_contestSettings.LockedByLevel)
                {
                    // The contest counts as finished only when the left time is negative. For
                    // example, -1 seconds finishes it, while exactly 0 still updates the view.
                    var finished = ContestView.GetLeftTime(contestInfo, tracker.GetOpponentsAndPrize(ContestManager.Range)).TotalSeconds < 0;
                    if (finished)
                    {
                        FinishContest(contestInfo);
                        // The finished contest's id is handed to the user-contests tracker so it
                        // keeps following that contest after the panel closes.
                        _contestManager.GetUserContestsTracker().TrackUserContest(contestInfo.Id);
                    }
                    else
                    {
                        UpdateContestView(tracker, CanUpdateContest());
                    }
                }
                else
                {
                    Hide();
                }
            }

            // Rewards are checked on every tick, whether or not a contest is tracked.
            // RewardPrepared is started without awaiting it, so the tick returns at once.
            if (_contestRewardManager.GetUnrewardedContests().Count > 0 && Operation.CanShowRewardPopup())
            {
                RewardPrepared().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Works in two phases. The first call with unrewarded contests only prepares the rewards;
        /// a later call that finds prepared contests runs the reward flow. For example, a first
        /// tick with 1 unrewarded and 0 prepared calls PrepareRewards, and a later tick with 1
        /// prepared runs the flow.
        /// </summary>
        private async Task RewardPrepared()
        {
            if (_contestRewardManager.GetPreparedContests().Count > 0)
            {
                await _flowFacade.RewardUnrewardedContests().ConfigureAwait(false);
            }
            else
            {
                _contestRewardManager.PrepareRewards();
            }
        }

        /// <summary>
        /// True when the game is in any of the listed states. Contest panels may refresh their data
        /// only while the game is in one of these states.
        /// </summary>
        private bool CanUpdateContest()
        {
            return Operation.GameInState("idle",
                                         "VerifyBalance",
                                         "stop",
                                         "regularSpin",
                                         "scatter",
                                         "bonusRecovery");
        }

        /// <summary>
        /// Clears the holder and then unregisters the tracker from the contest manager. When no
        /// tracker is held it does nothing, so a repeated call has no effect.
        /// </summary>
        private void UnregisterTracker()
        {
            var tracker = _trackerHolder.GetTracker();
            if (tracker != null)
            {
                _trackerHolder.SetTracker(null);
                _contestManager.UnregisterOpponentsTracker(tracker);
            }
        }

        private void FinishContest(RunningContestInfo contest)
        {
            // A null contest type marks a solo contest; any other value routes to the group
            // controller, and the same rule is used when tracking starts and when views are
            // updated.
            if (contest.Info.Type == null)
            {
                _contestController.FinishContest(contest);
            }
            else
            {
                _groupContestController.FinishContest(contest);
            }
            // The running-contests tracker resumes, the tracker is dropped, and both views lose
            // their current contest before the panels hide and the ended event fires.
            _runningContestTracker.StartTrackingContests();
            UnregisterTracker();
            _contestController.View.UpdateCurrentContest(null, null);
            _groupContestController.View.UpdateCurrentContest(null, null);
            Hide();
            OnContestEnded();
        }

        private void Hide()
        {
            HideContestPanel();
            HideGroupContestPanel();
        }

        #region ISpinPauseProcessor

        /// <summary>
        /// Neither blocks the UI nor interrupts, and ProcessSpinPause lets the pause continue
        /// immediately; the real work happens in the post-process task.
        /// </summary>
        public bool IsUiBlocking => false;
        public bool IsInterrupting => false;
        
        public Task<bool> ProcessSpinPause()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Both flags are ignored, and the same post-pause work runs in every case.
        /// </summary>
        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            return () => PostProcessSpinPause();
        }

        private async Task PostProcessSpinPause()
        {
            // Switches to the game's context first, because everything below reads trackers and
            // updates views.
            await SwitchContext.To(View.Game);
            var runningTracker = _trackerHolder.GetTracker();
            if (runningTracker == null)
            {
                // Passing false starts tracking whatever the game state is, unlike the timer path.
                StartContestIfExist(false); 
                runningTracker = _trackerHolder.GetTracker();
            }

            if (runningTracker != null)
            {
                UpdateContestView(runningTracker, true);
            }

            // Unlike the timer path, this awaits the reward step and does not check
            // CanShowRewardPopup.
            if (_contestRewardManager.GetUnrewardedContests().Count > 0)
            {
                await RewardPrepared().ConfigureAwait(false);
            }
        }

        #endregion

        /// <summary>
        /// Returns without acting when the machine has no running contest, when its time has run
        /// out, or when the user's level is below MinLevel. For example, with MinLevel 10 a level-9
        /// user gets nothing. Otherwise it stops scanning for contests and raises OnContestStarted,
        /// even if tracking is held back by the game state.
        /// </summary>
        private void StartContestIfExist(bool checkForCanUpdate)
        {
            var contestInfo = _runningContestTracker?.GetRunningContestForMachine(Operation.MachineInfo);
            // A null running-contests tracker yields null contest info, so the return here also
            // protects the StopTrackingContests call below.
            if(contestInfo == null || contestInfo.LeftTime.TotalSeconds < 0 || _contestSettings.MinLevel > _userInfoHolder.User.Level)
                return;
            
            _runningContestTracker.StopTrackingContests();
            if (!checkForCanUpdate || CanUpdateContest())
            {
                StartTrackingContest(contestInfo);
            }
            OnContestStarted();
        }

        private void StartTrackingContest(RunningContestInfo contestInfo)
        {
            var contestTracker = (IContestStateTrackingController)null;
            if(contestInfo.Info.Type == null)
            {
                // A solo tracker is registered with the contest manager, with this controller as
                // its state listener.
                contestTracker = _contestManager.RegisterOpponentsTracker(contestInfo.Info.Id, this);
                _boostersController.Reload();
            }
            else
            {
                // A group tracker is built locally, refreshing at the configured rate in seconds,
                // and must be added to the manager's schedule before it receives data.
                contestTracker = new GroupContestsTracker(
                    TimeSpan.FromSeconds(_contestSettings.OpponentsRefreshRate),
                    _contestSettings, 
                    contestInfo,
                    Operation.MachineInfo.Id
                );
                _contestManager.AddToSchedule((IScheduledRequest)contestTracker);
                _groupBoostersController.Reload();
            }
            // The tracker is stored before the first view update, so the boosters controllers read
            // the new tracker from the shared holder.
            _trackerHolder.SetTracker(contestTracker);
            UpdateContestView(contestTracker, true);
        }

        /// <summary>
        /// Returns without drawing until both contest info and booster info are available, and the
        /// next tick retries. Showing one kind of panel hides the other, so at most one of them is
        /// shown after an update.
        /// </summary>
        private void UpdateContestView(IContestStateTrackingController tracker, bool canUpdateContest)
        {
            var contestInfo = tracker.GetContestInfo();
            if (contestInfo == null)
                return;

            var booster = tracker.GetBoosterInfo();
            if(booster == null)
                return;
            
            if(contestInfo.Info.Type == null)
            {
                _contestController.UpdateContestView(tracker, canUpdateContest);
                _boostersController.UpdateContestView(tracker, _contestController.PlayerModel, true);
                HideGroupContestPanel();
            }
            else
            {
                // UserInTeam is a nullable flag in which null counts as false. For example, teams
                // with null, false and true give true.
                var userInTeam = contestInfo.Info.TeamsInfo.Any(t => t.UserInTeam.GetValueOrDefault());
                _groupContestController.UpdateContestView(tracker, canUpdateContest, userInTeam);
                _groupBoostersController.UpdateContestView(tracker, _groupContestController.PlayerModel, userInTeam);
                HideContestPanel();
            }
        }

        /// <summary>
        /// PanelStateChanged is raised only on a real visible-to-hidden change, not on repeated
        /// hides.
        /// </summary>
        private void HideGroupContestPanel()
        {
            if (!_groupContestController.View.Hidden)
            {
                _groupContestController.View.Hide();
                PanelStateChanged();
            }
        }

        private void HideContestPanel()
        {
            if (!_contestController.View.Hidden)
            {
                _contestController.View.Hide();
                PanelStateChanged();
            }
        }

        private void PanelDisplayed()
        {
            PanelStateChanged();
        }

        /// <summary>
        /// Visible when either panel is shown.
        /// </summary>
        public bool IsVisible()
        {
            return !_contestController.View.Hidden || !_groupContestController.View.Hidden;
        }
        /// <summary>
        /// The maximized state of both scenes is read through the game's context, and true is
        /// returned if either scene is maximized.
        /// </summary>
        public  bool IsMaximized()
        {
            bool res = false;
            ContextMarshaller.Marshal(View.Game, () =>
            {
                res = _contestController.View.IsSceneMaximized() || _groupContestController.View.IsSceneMaximized();
            });
            return res;
        }
    }
}

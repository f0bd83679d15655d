/*
 * Drives a lobby leaderboard popup with two tabs, regular contests and the high roller room, plus
 * a this-week/last-week toggle. Enter fetches both leaderboard responses from IContestService and
 * picks the starting tab. Each rebuild turns the chosen week's user list into a podium of up to
 * three models, a scroll list of the rest and a model for the current player, then starts avatar
 * downloads for every model that TryGetIconNode could not fill. Tab and week switches rebuild on a
 * pool thread under _rebuildLock, while podium slot updates are marshalled onto View.Game. Exit
 * stops downloads, disposes avatar nodes that were never attached and reports how long the popup
 * was open; HandleBackKey closes the info panel, then the rules, then the mode.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Pulse.MVC;
using Pulse.Scene;
using MetroLog;
using System.Linq;
using System.Collections.Generic;
using Solrivex.Common.Scroll;
using Solrivex.Common.Downloading;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Avatars;
using Solrivex.Features.Common;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Contests.Network;
using Solrivex.Lobby.Lobby.Modes.Contests;
using Solrivex.Lobby.Lobby.Modes.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.Tutorial;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Downloading.Icons;
using Newtonsoft.Json;
using Pulse;
using LobbyFailedActionEvent = Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.LobbyFailedActionEvent;
using LobbySucceedActionEvent = Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.LobbySucceedActionEvent;
using LobbyEventValue = Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.LobbyEventValue;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    /// <summary>
    /// Lobby mode for the contests and high roller room leaderboards. It implements IBackHandler so
    /// that, once Enter registers it on the navigation stack, HandleBackKey receives the back key
    /// until Exit unregisters it.
    /// </summary>
    public class ContestsLeaderboardMode : IconScrollModeBase, IBackHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestsLeaderboardMode");

        /// <summary>
        /// Analytics vocabulary: every FluentClientEvent sent here uses
        /// ContestLeaderboardsEventType as its type, one of the event names below, and one of the
        /// values below.
        /// </summary>
        private const string TutorialShown = "contestLeaderboards.tutorialShown";
        private const string ContestLeaderboardsEventType = "contest_leaderboards";
        private const string RulesEventName = "rules";
        private const string ClosedEventValue = "closed";
        private const string OpenedEventValue = "opened";
        private const string InfoEventName = "info";
        private const string PopupEventName = "popup";
        private const string FailedEventValue = "failed";

        /// <summary>
        /// Size of the high roller room list, podium included, read from client properties on every
        /// access with a default of 10; only SetupHighRollerRoomLeaderboardScroll reads it.
        /// </summary>
        private int HrrLeadersCount => _clientProperties.Get("contestLeaderboards.hrrLeadersCount", 10);

        /// <summary>
        /// The same controller passed to the base constructor, kept under its own interface so
        /// Enter can read IsHighRollerRoom.
        /// </summary>
        private ILobbyController _lobbyController;

        #region DependencyInjection

        private readonly IContestService _contestService;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IClientProperties _clientProperties;
        protected readonly IViewFactory ViewFactory;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly INavigationStack _navigationStack;
        private readonly IAnalyticsService _analytics;

        #endregion

        #region Data

        /// <summary>
        /// Scroll model of the current build; it is replaced on every rebuild, and Setup sets it to
        /// null.
        /// </summary>
        private ContestsLeaderboardScrollModel _leadersScrollModel;
        /// <summary>
        /// Created lazily by CreateScrollBinding on the first rebuild and then reused by both tabs
        /// until Setup resets it to null.
        /// </summary>
        private DataViewBinding _leadersScrollBinding;
        private ChildViewCreator<LeaderboardItemView> _childViewCreator;

        /// <summary>
        /// Podium models (at most three) from the last build of either tab; Display*Leaderboard
        /// reads them back instead of rebuilding them.
        /// </summary>
        private List<ILeaderBoardModel> _topLeaders;
        /// <summary>
        /// Every model created by the last build, the current player's included. This is not only
        /// the models that still need downloads. Exit uses it to dispose their icon nodes.
        /// </summary>
        private List<ILeaderBoardModel> _usersToLoadIcons;
        /// <summary>
        /// Responses from the last successful load; _leaders feeds the contests tab and _hrrLeaders
        /// the high roller room tab. Both stay null until Enter or a retry loads them.
        /// </summary>
        private GetContestLeaderBoardResponse _leaders;
        private GetContestLeaderBoardResponse _hrrLeaders;

        /// <summary>
        /// Set in Enter. It serves as the base for both countdown timers and as the start of the
        /// popup duration reported on Exit.
        /// </summary>
        private DateTime _enterTime;
        private DateTime _openInfoTime;
        private DateTime _openRulesTime;
        private ContestLeaderboardWeek _topWeek;

        private LeaderBoardTab _currentTab;
        /// <summary>
        /// Serializes the background rebuilds started by the TopWeek setter and the two tab
        /// buttons, so two switches never interleave their view updates.
        /// </summary>
        private readonly object _rebuildLock = new object();

        /// <summary>
        /// Selected week. Reading it is plain, but assigning it starts a background rebuild of the
        /// active tab.
        /// </summary>
        public ContestLeaderboardWeek TopWeek
        {
            get { return _topWeek; }
            set
            {
                // Task.Run is not awaited, so the setter returns before the rebuild runs, and the
                // getter still returns the old week until the task takes the lock and assigns
                // _topWeek.
                Task.Run(
                    () =>
                    {
                        lock (_rebuildLock)
                        using (Operation.Context.ViewContext.SpinningSection())
                        {
                            Operation.Context.ViewContext.ShowSpinner();
                            // Must be assigned before the Setup* calls below, because they read
                            // TopWeek to pick which week's list to build.
                            _topWeek = value;

                            SetTopWeekNodeStates(value);

                            // _currentTab is read inside the lock, so a tab switch that holds the
                            // lock finishes first and this rebuild then targets the new tab.
                            if (_currentTab == LeaderBoardTab.Contests)
                            {
                                SetupContestsLeaderboardScroll();
                                DisplayContestLeaderboard();
                                LeadersView.SetContestsPage();
                            }

                            if (_currentTab == LeaderBoardTab.HighRollerRoom)
                            {
                                SetupHighRollerRoomLeaderboardScroll();
                                DisplayHighRollerRoomLeaderboard();
                                LeadersView.SetHighRollerRoomPage();
                            }
                        }
                    });
            }
        }

        #endregion

        /// <summary>
        /// Stores the injected services. No view or network work happens here; that waits for Setup
        /// and Enter.
        /// </summary>
        public ContestsLeaderboardMode(
            LobbyController controller,
            // dependencies
            IContestService contestService,
            IUserAvatarSceneProvider userAvatarSceneProvider,
            IClientProperties clientProperties,
            IViewFactory viewFactory,
            IUserInfoHolder userInfoHolder,
            IDownloadTaskCreator downloadTaskCreator,
            INavigationStack navigationStack,
            ScrollIconDownloader downloader,
            IAnalyticsService analytics) : base(controller, downloader)
        {
            _lobbyController = controller;
            _contestService = contestService;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _clientProperties = clientProperties;
            ViewFactory = viewFactory;
            _navigationStack = navigationStack;
            _userInfoHolder = userInfoHolder;
            _downloadTaskCreator = downloadTaskCreator;
            _analytics = analytics;
        }

        /// <summary>
        /// Makes the two week checkboxes act as a pair, with exactly one pressed. The countdown
        /// timer is only shown for the running week, because last week's board is already closed.
        /// Any other enum value throws NotImplementedException.
        /// </summary>
        private void SetTopWeekNodeStates(ContestLeaderboardWeek leaderboardWeek)
        {
            switch (leaderboardWeek)
            {
                case ContestLeaderboardWeek.ThisWeek:
                    LeadersView.ThisWeekCbx.Down = true;
                    LeadersView.LastWeekCbx.Down = false;
                    LeadersView.timerController_timerController_show();
                    break;
                case ContestLeaderboardWeek.LastWeek:
                    LeadersView.ThisWeekCbx.Down = false;
                    LeadersView.LastWeekCbx.Down = true;
                    LeadersView.timerController_timerController_hide();
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Ensures the leaderboard view exists, then drops the scroll model and binding. This
        /// forces the next rebuild to create a new binding against that view before the button
        /// handlers are attached.
        /// </summary>
        public override void Setup()
        {
            InitView();

            _leadersScrollModel = null;
            _leadersScrollBinding = null;

            SetupEvents();
        }

        /// <summary>
        /// Each line passes a subscribe lambda, an unsubscribe lambda and the handler to the base's
        /// SetupEventHandler. The week checkboxes go through ChangeLeaderboardWeek, and therefore
        /// through the TopWeek setter, instead of rebuilding directly.
        /// </summary>
        protected virtual void SetupEvents()
        {
            Log.Info("Setup");

            SetupEventHandler(act => View.MessageViewRetryBtnClicked += act, act => View.MessageViewRetryBtnClicked -= act, RetryBtnClicked);
            SetupEventHandler(act => LeadersView.RulesBtnClicked += act, act => LeadersView.RulesBtnClicked -= act, MoreInfo);
            SetupEventHandler(act => LeadersView.CloseBtnClicked += act, act => LeadersView.CloseBtnClicked -= act, CloseRulesClicked);
            SetupEventHandler(act => LeadersView.CurrentPlayerButtonClicked += act, act => LeadersView.CurrentPlayerButtonClicked -= act, CurrentPlayerButtonClicked);
            SetupEventHandler(act => LeadersView.ContestBtnClicked += act, act => LeadersView.ContestBtnClicked -= act, OnContestClicked);
            SetupEventHandler(act => LeadersView.ThisWeekCbx.Clicked += act, act => LeadersView.ThisWeekCbx.Clicked -= act, () => ChangeLeaderboardWeek(ContestLeaderboardWeek.ThisWeek));
            SetupEventHandler(act => LeadersView.LastWeekCbx.Clicked += act, act => LeadersView.LastWeekCbx.Clicked -= act, () => ChangeLeaderboardWeek(ContestLeaderboardWeek.LastWeek));
            SetupEventHandler(act => LeadersView.leaderboardContestBtnClicked += act, act => LeadersView.leaderboardContestBtnClicked -= act, OnContestLeaderbordButtonClicked);
            SetupEventHandler(act => LeadersView.HRRContestBtnClicked += act, act => LeadersView.HRRContestBtnClicked -= act, OnHighRollerRoomLeaderbordButtonClicked);
        }

        /// <summary>
        /// Switches to the contests tab. The check outside the lock makes a click on the tab that
        /// is already shown a no-op without a spinner.
        /// </summary>
        private async Task OnContestLeaderbordButtonClicked()
        {
            if (_currentTab == LeaderBoardTab.Contests)
            {
                return;
            }

            await Task.Run(() =>
            {
                lock (_rebuildLock)
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    Operation.Context.ViewContext.ShowSpinner();
                    // The tab is assigned before the rebuild, inside the lock, so a TopWeek
                    // rebuild queued behind this one rebuilds the contests tab.
                    _currentTab = LeaderBoardTab.Contests;
                    SetupContestsLeaderboardScroll();
                    LeadersView.SetContestsPage();
                    DisplayContestLeaderboard();
                }
            });
        }

        /// <summary>
        /// Mirror of the contests tab handler. It sets the tab, rebuilds from _hrrLeaders, switches
        /// the page and redraws the podium, all under _rebuildLock with a spinner.
        /// </summary>
        private async Task OnHighRollerRoomLeaderbordButtonClicked()
        {
            if (_currentTab == LeaderBoardTab.HighRollerRoom)
            {
                return;
            }

            await Task.Run(() =>
            {
                lock (_rebuildLock)
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    Operation.Context.ViewContext.ShowSpinner();
                    _currentTab = LeaderBoardTab.HighRollerRoom;
                    SetupHighRollerRoomLeaderboardScroll();
                    LeadersView.SetHighRollerRoomPage();
                    DisplayHighRollerRoomLeaderboard();
                }
            });
        }

        private async Task OnContestClicked()
        {
            await Controller.OpenContests();
        }

        /// <summary>
        /// Assigning TopWeek only starts the background rebuild, so the returned task completes
        /// before the leaderboard has changed.
        /// </summary>
        private Task ChangeLeaderboardWeek(ContestLeaderboardWeek leaderboardWeek)
        {
            TopWeek = leaderboardWeek;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Asks the view to scroll the list to the current player's entry; the mode does no lookup
        /// of its own.
        /// </summary>
        private Task CurrentPlayerButtonClicked()
        {
            LeadersView.ScrollToMe();
            return Task.FromResult(true);
        }

        /// <summary>
        /// Reports how long the rules were open (now minus _openRulesTime, in whole milliseconds)
        /// and then redraws the podium with the contests layout.
        /// </summary>
        private Task CloseRulesClicked()
        {
            var totalMilliseconds = (long)(DateTime.Now - _openRulesTime).TotalMilliseconds;
            _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, RulesEventName)
                .WithEventValue(ClosedEventValue)
                .WithAdditionalParams(totalMilliseconds.ToString())
                );
            DisplayContestLeaderboard();
            return Task.FromResult(true);
        }

        private Task GreatClicked()
        {
            DisplayContestLeaderboard();
            return Task.FromResult(true);
        }

        /// <summary>
        /// Runs the rules as a child operation of the current one and returns when that operation
        /// completes.
        /// </summary>
        private async Task MoreInfo()
        {
            await Operation.Context.StartChildOperation<ContestRulesOperation>().ConfigureAwait(false);
        }

        /// <summary>
        /// Virtual so a subclass can build a different view; Setup calls it before anything touches
        /// LeadersView.
        /// </summary>
        protected virtual void InitView()
        {
            View.CreateContestLeaderboardViewIfNeeded();
        }

        /// <summary>
        /// Reloads both leaderboards, then rebuilds only the tab that is showing, with the week
        /// already selected. Unlike the tab handlers it takes no lock and shows no spinner.
        /// </summary>
        private async Task RetryBtnClicked()
        {
            try
            {
                // Both requests run in sequence, so a failure in the first leaves _hrrLeaders from
                // the previous load.
                _leaders = await _contestService.GetContestLeaderBoard().ConfigureAwait(false);
                _hrrLeaders = await _contestService.GetHrrContestLeaderBoard().ConfigureAwait(false);
                if (_currentTab == LeaderBoardTab.Contests)
                {
                    SetupContestsLeaderboardScroll();
                    DisplayContestLeaderboard();
                }

                if (_currentTab == LeaderBoardTab.HighRollerRoom)
                {
                    SetupHighRollerRoomLeaderboardScroll();
                    DisplayHighRollerRoomLeaderboard();
                }
            }
            catch (NoInternetException e)
            {
                _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, PopupEventName)
                    .WithEventValue(FailedEventValue)
                    .WithAdditionalParams("no_internet")
                    );
                Controller.GoBack();
                _analytics.TrackEvent("Friends", "ContestsLeaderboardView", "FailedToLoadPlayers");
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.ContestsLeaderboard, e.Message));
            }
            catch (Exception e)
            {
                _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, PopupEventName)
                    .WithEventValue(FailedEventValue)
                    .WithAdditionalParams(e.ToString())
                    );
                // Log
                Log.Error("Exception during loading ContestsLeaderboard scroll", e);

                // Set error
                View.SetError(e);
            }
        }

        /// <summary>
        /// Loads both boards and opens on the high roller room tab only when the controller is in
        /// the high roller room and that board has a current-week list; otherwise it opens on
        /// contests. It returns true even when loading fails, and a failure is handled the same way
        /// as in RetryBtnClicked.
        /// </summary>
        public override async Task<bool> Enter()
        {
            Log.Info("Enter mode");
            // Sets the field rather than the TopWeek property, so no background rebuild starts;
            // the rebuild below runs in this call instead.
            _topWeek = ContestLeaderboardWeek.ThisWeek;
            SetTopWeekNodeStates(_topWeek);

            _enterTime = DateTime.Now;
            _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, PopupEventName)
                .WithEventValue(OpenedEventValue)
                );
            // The spinner spans the network calls and the first rebuild. After
            // ConfigureAwait(false) the rest of the method may continue on a pool thread.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                // Registered before loading, so the back key reaches HandleBackKey even while the
                // requests are pending.
                _navigationStack.Register(this);
                // Load scroll
                try
                {
                    _leaders = await _contestService.GetContestLeaderBoard().ConfigureAwait(false);
                    _hrrLeaders = await _contestService.GetHrrContestLeaderBoard().ConfigureAwait(false);
                    // Example: the controller is in the high roller room, but
                    // _hrrLeaders.CurrentTop is null. The else branch runs, and the popup starts
                    // on the contests tab.
                    if (_lobbyController.IsHighRollerRoom && _hrrLeaders.CurrentTop != null)
                    {
                        _currentTab = LeaderBoardTab.HighRollerRoom;
                        SetupHighRollerRoomLeaderboardScroll();
                        DisplayHighRollerRoomLeaderboard();
                        LeadersView.SetHighRollerRoomPage();
                    }
                    else
                    {
                        _currentTab = LeaderBoardTab.Contests;
                        SetupContestsLeaderboardScroll();
                        DisplayContestLeaderboard();
                        LeadersView.SetContestsPage();
                    }

                    // Switches the host view into the leaderboard presentation only after the
                    // first tab has been built; on failure this call is skipped.
                    View.ContestsLeaderboardMode();
                }
                catch (NoInternetException e)
                {
                    _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, PopupEventName)
                        .WithEventValue(FailedEventValue)
                        .WithAdditionalParams("no_internet")
                        );
                    Controller.GoBack();
                    _analytics.TrackEvent("Friends", "ContestsLeaderboardView", "FailedToLoadPlayers");
                    _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.ContestsLeaderboard, e.Message));
                }
                catch (Exception e)
                {
                    _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, PopupEventName)
                        .WithEventValue(FailedEventValue)
                        .WithAdditionalParams(e.ToString())
                        );
                    // Log
                    Log.Error("Exception during loading ContestsLeaderboard scroll", e);

                    // Set error
                    View.SetError(e);
                }
            }

            return true;
        }

        /// <summary>
        /// Downloads are stopped before the icon nodes are disposed, so a finishing download cannot
        /// deliver to a disposed model. Then the open duration since _enterTime is reported, and
        /// the mode leaves the navigation stack.
        /// </summary>
        public override Task Exit()
        {
            StopDownloadsIfNeeded();
            LeadersView.TryCloseInfo();
            var totalMilliseconds = (long)(DateTime.Now - _enterTime).TotalMilliseconds;
            _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, PopupEventName)
                .WithEventValue(ClosedEventValue)
                .WithAdditionalParams(totalMilliseconds.ToString())
                );
            _navigationStack.Unregister(this);

            // cleanup avatar
            if (_usersToLoadIcons != null)
            {
                foreach (var ava in _usersToLoadIcons) {
                    // Only nodes without a parent are disposed here; nodes already attached to the
                    // view stay, and the view handles them.
                    if (ava.Icon?.Parent == null) // dispose if model only
                    {
                        ava.Icon?.Dispose();
                    }
                }
                _usersToLoadIcons.Clear();
            }

            return base.Exit();
        }

        /// <summary>
        /// Picks the layout from the contests response and redraws the podium from _topLeaders.
        /// When this week's list exists the default layout is shown; when only last week's exists,
        /// the "current unknown" layout is shown with the podium; when both are null, only the
        /// layout is shown. For example, CurrentTop null and PreviousTop non-null gives
        /// CurrentUnknown plus the podium. The layout depends on the contests response whichever
        /// tab is active.
        /// </summary>
        private void DisplayContestLeaderboard()
        {
            if (_leaders.CurrentTop != null && _leaders.PreviousTop != null)
            {
                LeadersView.Default();
                ShowPrizers(_topLeaders);
            }
            else if (_leaders.PreviousTop == null && _leaders.CurrentTop != null)
            {
                LeadersView.Default();
                ShowPrizers(_topLeaders);
            }
            else if (_leaders.PreviousTop != null && _leaders.CurrentTop == null)
            {
                LeadersView.CurrentUnknown();
                ShowPrizers(_topLeaders);
            }
            else
            {
                LeadersView.CurrentUnknown();
            }
        }

        /// <summary>
        /// Same layout choice as DisplayContestLeaderboard, but it reads the high roller room
        /// response; the podium again comes from _topLeaders.
        /// </summary>
        private void DisplayHighRollerRoomLeaderboard()
        {
            if (_hrrLeaders.CurrentTop != null && _hrrLeaders.PreviousTop != null)
            {
                LeadersView.Default();
                ShowPrizers(_topLeaders);
            }
            else if (_hrrLeaders.PreviousTop == null && _hrrLeaders.CurrentTop != null)
            {
                LeadersView.Default();
                ShowPrizers(_topLeaders);
            }
            else if (_hrrLeaders.PreviousTop != null && _hrrLeaders.CurrentTop == null)
            {
                LeadersView.CurrentUnknown();
                ShowPrizers(_topLeaders);
            }
            else
            {
                LeadersView.CurrentUnknown();
            }
        }

        /// <summary>
        /// Virtual accessor for the leaderboard subview of the host view; every view call in this
        /// class goes through it.
        /// </summary>
        protected virtual ContestsLeaderboardView LeadersView => View.ContestsLeaderboardView;

        /// <summary>
        /// Maps the week to the matching list of the contests response. A missing list becomes an
        /// empty one, so the Take/Skip in the rebuild yields an empty podium and scroll instead of
        /// failing; an unknown week throws.
        /// </summary>
        private List<ContestUserDTO> GetContestUsersByWeek(ContestLeaderboardWeek leaderboardTopWeek)
        {
            List<ContestUserDTO> contestTop = null;

            switch (leaderboardTopWeek)
            {
                case ContestLeaderboardWeek.ThisWeek:
                    contestTop = _leaders.CurrentTop;
                    break;
                case ContestLeaderboardWeek.LastWeek:
                    contestTop = _leaders.PreviousTop;
                    break;
                default:
                    throw new NotImplementedException();
            }

            return contestTop ?? new List<ContestUserDTO>();
        }

        /// <summary>
        /// Same mapping as GetContestUsersByWeek, applied to the high roller room response.
        /// </summary>
        private List<ContestUserDTO> GetHighRollerRoomUsersByWeek(ContestLeaderboardWeek topWeek)
        {
            List<ContestUserDTO> highRollerRoomTop = null;

            switch (topWeek)
            {
                case ContestLeaderboardWeek.ThisWeek:
                    highRollerRoomTop = _hrrLeaders.CurrentTop;
                    break;
                case ContestLeaderboardWeek.LastWeek:
                    highRollerRoomTop = _hrrLeaders.PreviousTop;
                    break;
                default:
                    throw new NotImplementedException();
            }

            return highRollerRoomTop ?? new List<ContestUserDTO>();
        }

        /// <summary>
        /// Rebuilds the contests tab for TopWeek. It clears the podium, binds an empty scroll model
        /// so old rows disappear, sets the countdown, builds the podium, scroll and current-player
        /// models, looks up icons, binds the real scroll model and starts downloads for the missing
        /// icons. Both catch blocks keep a failure inside this method, so callers continue with
        /// their display step.
        /// </summary>
        private void SetupContestsLeaderboardScroll()
        {
            // Podium slots are changed on View.Game's context because this method also runs on
            // pool threads from Task.Run.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                LeadersView.SetFirst(null);
                LeadersView.SetSecond(null);
                LeadersView.SetThird(null);
            });

            try
            {
                _leadersScrollBinding = _leadersScrollBinding ?? CreateScrollBinding();

                LeadersView.SetupContestsLeaderboardScroll(
                    new ContestsLeaderboardScrollModel(new List<ILeaderBoardModel>()),
                    _leadersScrollBinding, true);
                
                // The countdown ends TsToEndOfLeaderBoard milliseconds after the popup opened.
                // Example: 90000 gives 90 seconds after Enter. A null value falls back to 0, which
                // puts the end at the enter time.
                LeadersView.SetupTimer(_enterTime.AddMilliseconds(_leaders.TsToEndOfLeaderBoard ?? 0));
                
                var contestTop = GetContestUsersByWeek(TopWeek);

                //first three
                var firstThree = contestTop
                    .Take(3)
                    .Select((cu, i) => (ILeaderBoardModel)new ContestsLeaderboardModel(cu, _userInfoHolder.User.UserId == cu.UserId, false, (LeaderboardPlace)(i + 1)))
                    .ToList();

                // other presenting leaders
                var scrollList = contestTop
                    .Skip(3)
                    .Select(cu => (ILeaderBoardModel)new ContestsLeaderboardModel(cu, _userInfoHolder.User.UserId == cu.UserId, true))
                    .ToList();

                var leaders = firstThree.Concat(scrollList).ToList();
                var meModel = GetMeContestUserByWeek(TopWeek, leaders);
                // GetMeContestUserByWeek falls back to a model built from the local user when none
                // is found, so the current player is always inserted first and gets an icon lookup
                // too.
                if (meModel != null)
                {
                    leaders.Insert(0, meModel);
                }
                var iconCreators = FillIcons(leaders);
                // Keeps all models of this build, including those that already have icons, so Exit
                // can dispose every node created here.
                _usersToLoadIcons = leaders;

                LeadersView.SetupMe(meModel);

                ShowPrizers(firstThree);
                _topLeaders = firstThree;
                
                _leadersScrollModel = new ContestsLeaderboardScrollModel(scrollList);
                LeadersView.SetupContestsLeaderboardScroll(_leadersScrollModel, _leadersScrollBinding, true);
                
                // The wrapper is what places the podium avatars once their downloads finish;
                // scroll rows are updated through the wrapped scroll model.
                StartIconDownloads(iconCreators, new PrizerIconsListenerWrapper(_leadersScrollModel, LeadersView, _topLeaders, meModel));

                _analytics.TrackEvent("Friends", "ContestsLeaderboardView", "Succeed");
                _analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.ContestsLeaderboard));
            }
            catch (NoInternetException e)
            {
                Controller.GoBack();
                _analytics.TrackEvent("Friends", "ContestsLeaderboardView", "FailedToLoadPlayers");
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.ContestsLeaderboard, e.Message));
            }
            catch (Exception e)
            {
                // Log
                Log.Error("Exception during loading ContestsLeaderboard scroll", e);

                // Set error
                View.SetError(e);
            }
        }

        /// <summary>
        /// Rebuilds the high roller room tab with the same steps as the contests tab, but uses the
        /// high roller room models and caps the scroll list by HrrLeadersCount.
        /// </summary>
        private void SetupHighRollerRoomLeaderboardScroll()
        {
            ContextMarshaller.Marshal(View.Game, () =>
            {
                LeadersView.SetFirst(null);
                LeadersView.SetSecond(null);
                LeadersView.SetThird(null);
            });

            try
            {
                _leadersScrollBinding = _leadersScrollBinding ?? CreateScrollBinding();

                LeadersView.SetupContestsLeaderboardScroll(
                    new ContestsLeaderboardScrollModel(new List<ILeaderBoardModel>()),
                    _leadersScrollBinding, true);

                LeadersView.SetupTimer(_enterTime.AddMilliseconds(_hrrLeaders?.TsToEndOfLeaderBoard ?? 0));

                var highRollerRoomTop = GetHighRollerRoomUsersByWeek(TopWeek);
                var firstThree = highRollerRoomTop
                    .Take(3)
                    .Select((cu, i) => (ILeaderBoardModel)new HighRollerRoomLeaderBoardModel(cu, cu.UserId != null && _userInfoHolder.User.UserId == cu.UserId.ToString(), false, (LeaderboardPlace)(i + 1)))
                    .ToList();

                var scrollList = highRollerRoomTop
                    .Skip(3)
                    .Take(HrrLeadersCount > 3 ? HrrLeadersCount - 3 : 0)
                    .Select(cu => (ILeaderBoardModel)new HighRollerRoomLeaderBoardModel(cu, cu.UserId != null && _userInfoHolder.User.UserId == cu.UserId.ToString(), true))
                    .ToList();

                var leaders = firstThree.Concat(scrollList).ToList();
                var me = GetMeHighRollerRoomUserByWeek(TopWeek, leaders);
                if (me != null)
                {
                    leaders.Insert(0, me);
                }
                var iconCreators = FillIcons(leaders);
                _usersToLoadIcons = leaders;

                LeadersView.SetupMe(me);

                ShowPrizers(firstThree);
                _topLeaders = firstThree;
                _leadersScrollModel = new ContestsLeaderboardScrollModel(scrollList);
                LeadersView.SetupContestsLeaderboardScroll(_leadersScrollModel, _leadersScrollBinding, true);
                StartIconDownloads(iconCreators, new PrizerIconsListenerWrapper(_leadersScrollModel, LeadersView, _topLeaders, me));

                _analytics.TrackEvent("Friends", "ContestsLeaderboardView", "Succeed");
                _analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.ContestsLeaderboard));
            }
            catch (NoInternetException e)
            {
                Controller.GoBack();
                _analytics.TrackEvent("Friends", "ContestsLeaderboardView", "FailedToLoadPlayers");
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.ContestsLeaderboard, e.Message));
            }
            catch (Exception e)
            {
                // Log
                Log.Error("Exception during loading ContestsLeaderboard scroll", e);

                // Set error
                View.SetError(e);
            }
        }

        /// <summary>
        /// Builds the current player's model for the selected week. The switch reads the TopWeek
        /// property. This week uses the response's CurrentUser; last week looks for the leader
        /// already flagged IsMe. When neither exists, a model is made from the local user's ids. In
        /// every case the player's own avatar node is fetched, which blocks, and is used as the
        /// icon.
        /// </summary>
        private ILeaderBoardModel GetMeContestUserByWeek(ContestLeaderboardWeek leaderboardTopWeek, List<ILeaderBoardModel> leaders)
        {
            ILeaderBoardModel me = null;

            switch (TopWeek)
            {
                case ContestLeaderboardWeek.ThisWeek:
                    if (_leaders.CurrentUser != null)
                    {
                        me = new ContestsLeaderboardModel(_leaders.CurrentUser, true, true);
                    }
                    break;
                case ContestLeaderboardWeek.LastWeek:
                    me = leaders.FirstOrDefault(p => p.IsMe);
                    break;
                default:
                    throw new NotImplementedException();
            }

            if (me == null)
            {
                me = new ContestsLeaderboardModel(new ContestUserDTO
                {
                    UserId = _userInfoHolder.User.UserId,
                    SocialId = _userInfoHolder.User.SocialId
                }, true, true);
            }

            me.MeIcon = GetMeIcon(me.UserId, me.SocialId);
            me.Icon = me.MeIcon;

            return me;
        }

        /// <summary>
        /// High roller room counterpart of GetMeContestUserByWeek; it reads _hrrLeaders and builds
        /// HighRollerRoomLeaderBoardModel instances.
        /// </summary>
        private ILeaderBoardModel GetMeHighRollerRoomUserByWeek(ContestLeaderboardWeek leaderboardTopWeek, List<ILeaderBoardModel> leaders)
        {
            ILeaderBoardModel me = null;

            switch (TopWeek)
            {
                case ContestLeaderboardWeek.ThisWeek:
                    if (_hrrLeaders.CurrentUser != null)
                    {
                        me = new HighRollerRoomLeaderBoardModel(_hrrLeaders.CurrentUser, true, true);
                    }

                    break;
                case ContestLeaderboardWeek.LastWeek:
                    me = leaders.FirstOrDefault(p => p.IsMe);
                    break;
                default:
                    throw new NotImplementedException();
            }

            if (me == null)
            {
                me = new HighRollerRoomLeaderBoardModel(new ContestUserDTO
                {
                    UserId = _userInfoHolder.User.UserId,
                    SocialId = _userInfoHolder.User.SocialId
                }, true, true);
            }

            me.MeIcon = GetMeIcon(me.UserId, me.SocialId);
            me.Icon = me.MeIcon;

            return me;
        }

        /// <summary>
        /// Fetches the player's avatar node at the size of the view's UserAva frame, using the
        /// local user's avatar id. Task.WaitAny blocks the calling thread until the task ends.
        /// Reading Result then rethrows a failure as an AggregateException, which the rebuild's
        /// general catch turns into a view error.
        /// </summary>
        private Node GetMeIcon(string userId, string socialId)
        {
            var task = _userAvatarSceneProvider.GetIconNode(socialId, userId, LeadersView.UserAva.BoundingRect.Size,
                avatarId: _userInfoHolder.User.Avatar);

            Task.WaitAny(task);

            return task.Result;
        }

        /// <summary>
        /// The child view creator is built once and kept across bindings, so a new binding after
        /// Setup reuses it. Rows are produced by CreateContestsLeaderboardItemView.
        /// </summary>
        protected virtual DataViewBinding CreateScrollBinding()
        {
            if (_childViewCreator == null)
            {
                _childViewCreator = new ChildViewCreator<LeaderboardItemView>(CreateContestsLeaderboardItemView, 20, 40);
            }
            return new ContestsLeaderboardScrollBinding(_childViewCreator);
        }

        /// <summary>
        /// Builds a scroll-row model and marks it as the player when the user ids match. Subclasses
        /// can change the model type through InnerCreateContestsLeaderboardModel.
        /// </summary>
        protected virtual ContestsLeaderboardModel CreateContestsLeaderboardModel(ContestUserDTO user)
        {
            return InnerCreateContestsLeaderboardModel(user, _userInfoHolder.User.UserId == user.UserId, true);
        }

        protected virtual ContestsLeaderboardModel InnerCreateContestsLeaderboardModel(ContestUserDTO user, bool isMe, bool isScroll)
        {
            return new ContestsLeaderboardModel(user, isMe, isScroll);
        }

        /// <summary>
        /// Maps a place to the avatar size the view uses for it. Podium places get their own sizes,
        /// and None, the place of scroll rows, gets the common AvatarSize; any other value throws.
        /// </summary>
        private Size GetIconSizeByLeaderboardPlace(LeaderboardPlace leaderboardPlace)
        {
            switch (leaderboardPlace)
            {
                case LeaderboardPlace.First:
                    return LeadersView.FirstPlaceAvatarSize;
                case LeaderboardPlace.Second:
                    return LeadersView.SecondPlaceAvatarSize;
                case LeaderboardPlace.Third:
                    return LeadersView.ThirdPlaceAvatarSize;
                case LeaderboardPlace.None:
                    return LeadersView.AvatarSize;
                default:
                    throw new NotImplementedException();
            }
        }

        // Returns list of models without icons to be able to start loading them
        private List<ILeaderBoardModel> FillIcons(IEnumerable<ILeaderBoardModel> models)
        {
            // Models without a SocialId get no icon and are not returned, so no download is ever
            // started for them.
            var modelsWithoutIcons = new List<ILeaderBoardModel>();

            foreach (var model in models)
            {
                if (model.SocialId != null)
                {
                    var size = GetIconSizeByLeaderboardPlace(model.TopPlace);

                    model.Icon = _userAvatarSceneProvider.TryGetIconNode(model.SocialId, model.UserId, size, 
                        model.IsMe ? _userInfoHolder.User.Avatar : model.AvatarId);

                    if (model.Icon == null)
                    {
                        modelsWithoutIcons.Add(model);
                    }
                }
            }
            return modelsWithoutIcons;
        }

        protected virtual int FriendsSort(UserDTO user)
        {
            return user.Level;
        }

        private void ShowPrizers(List<ILeaderBoardModel> firstThree)
        {
            if (firstThree.Any(p=>p.SupportPrize))
                LeadersView.prizeController_prizeController_show();
            else
                LeadersView.prizeController_prizeController_hide();
            
            ContextMarshaller.Marshal(View.Game, () =>
            {
                LeadersView.SetFirst(firstThree.Count > 0 ? firstThree[0] : null);
                LeadersView.SetSecond(firstThree.Count > 1 ? firstThree[1] : null);
                LeadersView.SetThird(firstThree.Count > 2 ? firstThree[2] : null);
            });
        }

        private LeaderboardItemView CreateContestsLeaderboardItemView()
        {
            var itemView = ViewFactory.CreateView<LeaderboardItemView>();
            View.AddOwnerhip(itemView);
            return itemView;
        }

        // a wrapper to properly set icon sizes on start downloads
        protected override DownloadTask CreateDownloadTask(IIconModel model)
        {
            // The cast assumes the download pipeline only passes leaderboard models. The model's
            // Size is set to its place's size, while the request itself asks for
            // LeadersView.AvatarSize. A model without a SocialId gets no task.
            var gModel = (ILeaderBoardModel)model;
            if (gModel.SocialId != null)
            {
                var size = GetIconSizeByLeaderboardPlace(gModel.TopPlace);
                model.Size = size;
                return _downloadTaskCreator.GetAvatarBySocialIdTask(gModel.SocialId, LeadersView.AvatarSize);
            }

            return null;
        }

        /// <summary>
        /// Decorator for the scroll model handed to StartIconDownloads. Each update is forwarded to
        /// the wrapped model, and when the updated model belongs on the podium its icon is also
        /// placed in the matching podium slot.
        /// </summary>
        class PrizerIconsListenerWrapper : IUpdatableScrollModel {
            private readonly IUpdatableScrollModel _toWrap;
            private readonly ContestsLeaderboardView _view;
            private readonly List<ILeaderBoardModel> _prizers;
            private readonly ILeaderBoardModel _me;

            public PrizerIconsListenerWrapper(IUpdatableScrollModel toWrap, ContestsLeaderboardView view, List<ILeaderBoardModel> prizers, ILeaderBoardModel me) {
                _toWrap = toWrap;
                _view = view;
                _prizers = prizers;
                _me = me;
            }

            public void UpdateModel(IModel baseModel) {
                var model = baseModel as ILeaderBoardModel;
                if (model == null) {
                    return;
                }
                // Scroll rows are drawn by the wrapped model alone; only podium and player models,
                // created with isScroll false, are checked here.
                if (!model.IsScroll)
                {
                    // check this if user is prizer
                    var prizer = _prizers.FirstOrDefault(t => t.SocialId == model.SocialId);
                    if (prizer != null)
                    {
                        model.Icon?.RemoveMask();
                        var index = _prizers.IndexOf(prizer);
                        switch (index) {
                            case 0:
                                _view.SetFirstAva(model.Icon);
                                break;
                            case 1:
                                _view.SetSecondAva(model.Icon);
                                break;
                            case 2:
                                _view.SetThirdAva(model.Icon);
                                break;
                            default:
                                break;
                        }
                    }
                }
				
                // Forwarded in every case, including after a podium placement, so the wrapped
                // scroll model also sees each update.
                _toWrap.UpdateModel(baseModel);
            }
        }

        /// <summary>
        /// Closes the innermost open layer first: the info panel, then the rules page (redrawing
        /// the contests podium), and otherwise the mode itself. It always returns true, so the back
        /// key never passes on past this mode while it is registered.
        /// </summary>
        public bool HandleBackKey()
        {
            if (LeadersView.TryCloseInfo())
            {
                var totalMilliseconds = (long)(DateTime.Now - _openInfoTime).TotalMilliseconds;
                _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, InfoEventName)
                    .WithEventValue(ClosedEventValue)
                    .WithAdditionalParams(totalMilliseconds.ToString())
                    );
                return true;
            }

            if (LeadersView.IsRules())
            {
                var totalMilliseconds = (long)(DateTime.Now - _openRulesTime).TotalMilliseconds;
                _analytics.TrackEvent(new FluentClientEvent(ContestLeaderboardsEventType, RulesEventName)
                    .WithEventValue(ClosedEventValue)
                    .WithAdditionalParams(totalMilliseconds.ToString())
                    );
                DisplayContestLeaderboard();
                return true;
            }

            Controller.GoBack();
            return true;
        }
    }
}

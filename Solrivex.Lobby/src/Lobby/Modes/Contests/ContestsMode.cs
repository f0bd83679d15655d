/*
 * Drives the lobby's contests screen and keeps its scrolling list of running contests current.
 * Setup reads client properties to configure the leaderboard lock and the rules button, wires the
 * view's buttons, subscribes to the running-contests tracker and starts a repeating timer. Enter
 * then builds the item binding and the scroll model. Each running contest becomes an item with up
 * to eight machines found in the high-roller and default rooms. The list is rebuilt when the
 * tracker reports a contest starting or finishing, or when a timer tick finds a contest with no
 * time left. Setup must run before Enter and TearDown, because both use the tracker that Setup
 * assigns.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Scroll;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Util;
using Solrivex.Features.Contests.Services;
using Solrivex.Machines;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using System.Collections.Generic;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using MetroLog;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestsMode : ControllerMode<LobbyController, LobbyView, ShowLobbyOperation>
    {
        private readonly IContestManager _contestManager;
        private readonly IViewFactory _viewFactory;
        private readonly IContestSettings _contestSettings;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ITreasureBox _treasureBox;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        private readonly IGameNavigator _gameNavigator;
        /// <summary>
        /// Assigned only in Setup, so it is null until Setup has run.
        /// </summary>
        private IRunningContestsTracker _contestsTracker;
        /// <summary>
        /// Replaced on every rebuild; the timer handler reads it to decide whether a rebuild is
        /// due.
        /// </summary>
        private ContestsScrollModel _scrollModel;
        private ContestItemScrollBinding _scrollBinding;
        private GameTimer _timer;
        /// <summary>
        /// Set while the locked-leaderboard tooltip is on screen, so that repeated clicks do not
        /// start overlapping tooltip cycles.
        /// </summary>
        private bool _tooltipShown;
        /// <summary>
        /// Cached here by Setup; IsLockedLeaderBoard treats false as locked, so it must be read
        /// before IsLockedLeaderBoard is called.
        /// </summary>
        private bool _contestLeaderBoardEnabled;

        public ContestsMode(LobbyController controller, IContestManager contestManager, IViewFactory viewFactory,
            IContestSettings contestSettings, IUserInfoHolder userInfoHolder, ITreasureBox treasureBox,
            ILobbyArenaHolder lobbyArenaHolder, IClientProperties clientProperties, IDeviceInfoProvider deviceInfoProvider, IGameNavigator gameNavigator)
            : base(controller)
        {
            _contestManager = contestManager;
            _viewFactory = viewFactory;
            _contestSettings = contestSettings;
            _userInfoHolder = userInfoHolder;
            _treasureBox = treasureBox;
            _lobbyArenaHolder = lobbyArenaHolder;
            _clientProperties = clientProperties;
            _deviceInfoProvider = deviceInfoProvider;
            _gameNavigator = gameNavigator;
        }

        public override void Setup()
        {
            Log.Info("Setup");
            // When a property is missing, the defaults are: leaderboards enabled, minimum level
            // 200, rules shown.
            _contestLeaderBoardEnabled = _clientProperties.Get<bool>("features.contestLeaderboards.enabled", true);
            var contestLeaderBoardsMinLevel = _clientProperties.Get<int>("contestLeaderboards.minLevel", 200);
            var hideRules = _clientProperties.Get<bool>("contests.hideRules", false);
            var lockedLeaderboard = IsLockedLeaderBoard();
            View.ContestsMode(hideRules, lockedLeaderboard);
            View.SetRequiredLevelForLeaderBoard(contestLeaderBoardsMinLevel);
            View.SetLockLevelVisibility(_contestLeaderBoardEnabled);

            base.Setup();

            // The timer is created once and reused; its handler is attached on every Setup and
            // detached in TearDown, so repeated Setup and TearDown pairs do not stack handlers.
            if (_timer == null)
            {
                _timer = new GameTimer(500, 500);
            }
            _timer.Elapsed += OnContestTimerElapsed;
            _timer.Start();

            // Each view event is registered with both its add and its remove action, together with
            // the handler to run.
            SetupEventHandler(act => View.ContestsView.RulesBtnClicked += act, act => View.ContestsView.RulesBtnClicked -= act, RulesClicked);
            SetupEventHandler(act => View.ContestsView.leaderBoardBtnClicked += act, act => View.ContestsView.leaderBoardBtnClicked -= act, OnContestLeaderBoardClicked);

            // A direction of +1 scrolls right and -1 scrolls left.
            SetupEventHandler(act => View.ContestsView.ScrollingRightBtnClicked += act, act => View.ContestsView.ScrollingRightBtnClicked -= act, () => ScrollDirection(1));
            SetupEventHandler(act => View.ContestsView.ScrollingLeftBtnClicked += act, act => View.ContestsView.ScrollingLeftBtnClicked -= act, () => ScrollDirection(-1));

            _contestsTracker = _contestManager.GetRunningContestsTracker();
            _contestsTracker.ContestFinished += OnContestFinished;
            _contestsTracker.ContestStarted += OnContestStarted;

            // The arrows stay hidden until a model with more than two contests is shown.
            View.ContestsView.SetNavigationButtonsVisibility(false);
            View.ContestsView.SetTooltipLevel(contestLeaderBoardsMinLevel);
        }

        private async Task ScrollDirection(int direction)
        {
            // After the scroll, the arrow states are refreshed and the items are realigned to
            // match the new position.
            View.ContestsView.ScrollDirection(direction);
            View.ContestsView.FillNavigationButtonsStates();
            View.ContestsView.AlignContestItems();
            // Everything above runs synchronously; awaiting a task that is already complete only
            // satisfies the async signature.
            await Task.FromResult(true);
        }

        private bool IsLockedLeaderBoard()
        {
            // The minimum level is read again on each call. For example, with the feature enabled
            // and a minimum of 200, a user at level 150 is locked, and a user at level 200 is not,
            // because 200 > 200 is false.
            var contestLeaderBoardsMinLevel = _clientProperties.Get<int>("contestLeaderboards.minLevel", 200);
            return !_contestLeaderBoardEnabled || contestLeaderBoardsMinLevel > _userInfoHolder.User.Level;
        }

        private async Task OnContestLeaderBoardClicked()
        {
            // Clicks do nothing while the tooltip is showing or when the feature is off.
            if(_tooltipShown || !_contestLeaderBoardEnabled) return;

            if (IsLockedLeaderBoard())
            {
                // The flag is set before the 3000 ms wait, so clicks during the wait are dropped;
                // it is cleared only after the tooltip hides.
                _tooltipShown = true;
                View.ContestsView.SetLeaderBoardTooltipState(true);
                await Task.Delay(3000);
                View.ContestsView.SetLeaderBoardTooltipState(false);
                _tooltipShown = false;
            }
            else 
            { 
                await Controller.OpenContestsLeaderboard();
            }
        }

        private async Task RulesClicked()
        {
            // The rules screen runs as a child operation of this mode's current operation context.
            await Operation.Context.StartChildOperation<ContestRulesOperation>().ConfigureAwait(false);
        }

        public override async Task Exit()
        {
            // The base exit completes first. The child item views are then removed on the game
            // thread.
            await base.Exit().ConfigureAwait(false);
            View.Game.Marshal(() =>
            {
                // The null checks allow for a view or scrolling area that is absent, and the count
                // check skips removal when the area is already empty.
                if (View.ContestsView?.ContestsScrollingArea != null && View.ContestsView.ContestsScrollingArea.Children.Count > 0)
                {
                    View.ContestsView.ContestsScrollingArea.RemoveAllChildren();
                }
            });
        }

        public override void TearDown()
        {
            base.TearDown();
            // This relies on Setup having assigned the tracker.
            _contestsTracker.ContestFinished -= OnContestFinished;
            _contestsTracker.ContestStarted -= OnContestStarted;
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Elapsed -= OnContestTimerElapsed;
            }
        }

        /// <summary>
        /// On each tick, the arrow visibility is refreshed. If any displayed contest has run out of
        /// time, the list is rebuilt from the tracker. Because CreateScrollModel drops contests
        /// with no time left, expired contests vanish before the server reports them finished.
        /// </summary>
        private void OnContestTimerElapsed()
        {
            if (_scrollModel != null)
            {
                var contests = _scrollModel.Models;
                var enableShowingButtons = _scrollModel.Models.Count > 2;
                View.ContestsView.SetNavigationButtonsVisibility(enableShowingButtons);

                var expiredContests = contests.Where(rc => rc.ContestInfo.LeftTime.TotalSeconds <= 0).ToList();
                if(expiredContests.Count > 0)
                {
                    // The returned task is not awaited, so the tick handler returns before the
                    // rebuild completes.
                    UpdateScrollModel(_contestsTracker.GetRunningContests(), true);
                }
            }            
        }

        public override async Task<bool> Enter()
        {
            Log.Info("Enter mode");
            // The work runs on a pool thread inside a spinner section. The spinner closes before
            // the treasure tutorial is attempted.
            return await Task.Run(async () =>
            {
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    var hideRules = _clientProperties.Get<bool>("contests.hideRules", false);
                    var lockedLeaderboard = IsLockedLeaderBoard();
                    View.SetTopPanelMode(hideRules, lockedLeaderboard);

                    // This is an exact, case-sensitive string comparison.
                    if(_deviceInfoProvider.ResPlatform == "ios")
                    {
                        View.ContestsView.AppleNote_show();
                    }
                    var runningContests = _contestsTracker.GetRunningContests();
                    // The binding must exist before UpdateScrollModel, because SetupContestsScroll
                    // receives it.
                    _scrollBinding = CreateBinding();

                    await UpdateScrollModel(runningContests, false).ConfigureAwait(false);

                    // The base enter runs only after the list is populated, still inside the
                    // spinner section.
                    await base.Enter().ConfigureAwait(false);
                }
                await _treasureBox.TryDisplayTreasureTutorial().ConfigureAwait(false);
                return true;
            });
        }

        /// <summary>
        /// The model is built on the calling thread, then execution switches to the game thread
        /// before any view call. Enter passes checkState false; the timer and tracker events pass
        /// true.
        /// </summary>
        private async Task UpdateScrollModel(IReadOnlyList<RunningContestInfo> runningContests, bool checkState)
        {
            CreateScrollModel(runningContests);
            await SwitchContext.To(View.Game);

            if (_scrollModel != null)
            {
                // With more than two contests the arrows are shown; with two or fewer they are
                // hidden.
                var enableShowingButtons = _scrollModel.Models.Count > 2;
                View.ContestsView.SetNavigationButtonsVisibility(enableShowingButtons);

                if (_scrollModel.Models.Count == 0)
                {
                    View.ContestsView.ShowContestsNoContests(checkState);
                }
                else
                {
                    View.ContestsView.ShowContestsHaveContests(checkState);
                }
            }

            View.ContestsView.SetupContestsScroll(_scrollModel, _scrollBinding);
            View.ContestsView.AlignContestItems();
        }

        private void CreateScrollModel(IReadOnlyList<RunningContestInfo> runningContests)
        {
            // Contests with no matched machines or no time left are dropped. The rest are ordered:
            // high-roller-labelled first (null labels count as not high-roller), then those that
            // include the current user, then higher TotalWin, then least time left. For example,
            // two unlabelled contests that both include the user, with wins of 500 and 1000, order
            // as 1000 then 500; with equal wins, the one ending sooner comes first.
            var models = runningContests
                .Select(CreateContestItemModel)
                .Where(rc => rc.Machines.Count > 0)
                .Where(rc => rc.ContestInfo.LeftTime.TotalSeconds > 0) // Hide contests whose time has run out before the server reports them finished
                .OrderBy(rc => (rc.ContestInfo.Info.Labels?.Contains(ContestLabel.Highroller.GetDescription()) ?? false) ? 0 : 1)
                .ThenBy(rc => rc.ContestInfo.Info.IncludesCurrentUser.GetValueOrDefault(false) ? 0 : 1)
                .ThenByDescending(rc => rc.ContestInfo.Info.TotalWin)
                .ThenBy(rc => rc.ContestInfo.LeftTime)
                .ToList();

            _scrollModel = new ContestsScrollModel(models);
        }

        private ContestItemModel CreateContestItemModel(RunningContestInfo rc)
        {
            var model = new ContestItemModel(rc, GetMachineList(rc));
            // The lock uses the single contest-wide minimum level, so below that level every item
            // is locked with the same lock level.
            if (_contestSettings.MinLevel > _userInfoHolder.User.Level)
            {
                model.Locked = true;
                model.LockLevel = _contestSettings.MinLevel;
            }
            return model;
        }

        /// <summary>
        /// Item views for the scroll are produced by CreateContestItem through a ChildViewCreator.
        /// </summary>
        private ContestItemScrollBinding CreateBinding() => new ContestItemScrollBinding(
            new ChildViewCreator<ContestItemView>(CreateContestItem, 4, 6));

        private List<Machine> GetMachineList(RunningContestInfo rc)
        {
            // Union removes machines that appear in both rooms, using Machine's default equality.
            // The query is deferred, so it is enumerated again for each contest machine id below.
            var machines = _lobbyArenaHolder.GetHighRollerRoom().Games
                .Union(_lobbyArenaHolder.GetDefaultRoom().Games);

            // Ids with no matching machine are dropped. Order: usable machines first, then those
            // the user's level unlocks. Within those groups, unlocked machines go by higher
            // AvailableFromLevel, locked ones by lower. For example, unlocked levels 10 and 50
            // give 50 then 10; locked levels 300 and 250 get keys -300 and -250, giving 250 then
            // 300. A missing level counts as 0, and at most eight machines are kept.
            var result = rc.Info.Machines
                .Select(id => machines.FirstOrDefault(slot => slot.Id == id))
                .Where(slot => slot != null)
                .OrderBy(slot => AvailableAtAll(slot) ? 0 : 1)
                .ThenBy(slot => AvailableForCurrentLevel(slot) ? 0 : 1)
                .ThenByDescending(slot => _gameNavigator.AvailableForCurrentLevel(slot)
                    ? slot.AvailableFromLevel.GetValueOrDefault()
                    : -slot.AvailableFromLevel.GetValueOrDefault())
                .Take(8)
                .ToList();

            return result;
        }

        private bool AvailableForCurrentLevel(Machine slot) =>
            _gameNavigator.AvailableForCurrentLevel(slot);

        /// <summary>
        /// A machine counts as available at all only if it is supported by the current version and
        /// is neither coming soon nor under maintenance.
        /// </summary>
        private bool AvailableAtAll(Machine slot) =>
            _gameNavigator.AvailableForCurrentVersion(slot)
            && !slot.IsComingSoon()
            && !slot.IsMaintenance();

        private ContestItemView CreateContestItem()
        {
            // Each new item view gets the lobby controller and is registered with the contests
            // view through AddOwnerhip.
            var contestItem = _viewFactory.CreateView<ContestItemView>();
            contestItem.Controller = Controller;
            View.ContestsView.AddOwnerhip(contestItem);
            return contestItem;
        }


        /// <summary>
        /// This is an async void handler, so the tracker cannot observe a failure here. Both start
        /// and finish ignore the event data and rebuild the whole list from the tracker.
        /// </summary>
        private async void OnContestStarted(ContestEventArgs model)
        {
            await UpdateScrollModel(_contestsTracker.GetRunningContests(), true).ConfigureAwait(false);
        }

        private async void OnContestFinished(ContestEventArgs model)
        {
            await UpdateScrollModel(_contestsTracker.GetRunningContests(), true).ConfigureAwait(false);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ContestsMode));
    }
}

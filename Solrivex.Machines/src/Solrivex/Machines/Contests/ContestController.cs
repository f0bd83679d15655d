/*
 * Drives a contest panel for one slot machine, showing the player's standing, the prize pool and
 * nearby opponents from a contest tracker. On initialize it hides the view, subscribes to spin
 * wins, gets the running-contests tracker and starts a timer; each tick either begins tracking the
 * contest running on this machine or refreshes the panel from the opponents tracker. The contest
 * is finished once its time runs out or the server data reports it ended. ProcessSpinPause does
 * the same refresh without checking the game state. The current tracker is read and written under
 * a lock, and _lastOpponents keeps the previous standings so row animations and friend toasts can
 * be worked out from the difference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Toasts;
using Solrivex.Machines.Common;
using Solrivex.Machines.Common.Integration;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Graphics;
using reelengine.pcl;

namespace Solrivex.Machines.Contests
{
    public class ContestController : OperationControllerBase<GameOperation, ContestView>, IContestStateListener
    {
        private readonly IContestManager _contestManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IUserAvatarProvider _userAvatarProvider;
        private readonly IContestToasts _contestToasts;
        private readonly IBalanceRefreshService _balanceRefreshService;
        private readonly ISlotsApiService _slotApiService;
        private readonly IClientProperties _clientProperties;
        private readonly IFriendsRefresher _friendsRefresher;
        private readonly IFriendsHolder _friendsHolder;
        private readonly IContestRewardManager _contestRewardManager;
        private readonly IFlowFacade _flowFacade;
        private readonly IContestSettings _contestSettings;

        private readonly object _syncLock = new object();
        /// <summary>
        /// Time the last catching-up toast was shown, keyed by friend name; used to throttle
        /// repeats of that toast per friend.
        /// </summary>
        private readonly IDictionary<string, DateTime> _nearFriendToastsUpdate = new Dictionary<string, DateTime>();
        /// <summary>
        /// Avatar textures keyed by social id. Only icons that were already available are stored,
        /// so an id whose download is still pending is asked for again on the next model build.
        /// </summary>
        private readonly IDictionary<string, Texture2D> _cachedAvatars = new Dictionary<string, Texture2D>();

        private GameTimer _timer;
        private IRunningContestsTracker _contestTracker;
        /// <summary>
        /// Per-contest opponents tracker, or null while no contest is tracked. It is shared between
        /// timer ticks, spin pauses and win events, so it is only accessed through GetTracker and
        /// SetTracker.
        /// </summary>
        private IContestStateTrackingController _tracker;
        /// <summary>
        /// Standings from the last refresh that was allowed to update opponents. They are compared
        /// with new standings to choose the animation, and reused when the game state forbids
        /// updating.
        /// </summary>
        private OpponentsAndPrize _lastOpponents;

        public ContestController(
            ContestView view,
            GameOperation operation,
            IContestManager contestManager,
            IUserInfoHolder userInfoHolder,
            IUserAvatarProvider userAvatarProvider,
            IContestToasts contestToasts,
            IBalanceRefreshService balanceRefreshService,
            ISlotsApiService slotApiService,
            IClientProperties clientProperties,
            IFriendsRefresher friendsRefresher,
            IFriendsHolder friendsHolder,
            IContestRewardManager contestRewardManager,
            IFlowFacade flowFacade,
            IContestSettings contestSettings) : base(view, operation)
        {
            _contestManager = contestManager;
            _userInfoHolder = userInfoHolder;
            _userAvatarProvider = userAvatarProvider;
            _contestToasts = contestToasts;
            _balanceRefreshService = balanceRefreshService;
            _slotApiService = slotApiService;
            _clientProperties = clientProperties;
            _friendsRefresher = friendsRefresher;
            _friendsHolder = friendsHolder;
            _contestRewardManager = contestRewardManager;
            _flowFacade = flowFacade;
            _contestSettings = contestSettings;
        }

        protected override void OnInitialize()
        {
            // The panel stays hidden until contest data is pushed into it, and it is hidden again
            // by FinishContest.
            View.Hidden = true;
            _slotApiService.Won += OnWon;
            // The running-contests tracker must be set before the timer starts, because the first
            // tick reads it.
            _contestTracker = _contestManager.GetRunningContestsTracker();
            InitContestTimer();
            StartTimer();
        }

        protected override async Task OnInitializeAsync()
        {
            // Friends are loaded only when the contests feature is enabled (the default) and no
            // list is held yet. Friend names are needed to show friend toasts.
            if (_clientProperties.Get("features.contests.enabled", true) && _friendsHolder.Friends == null)
            {
                try
                {
                    await _friendsRefresher.RefreshFriends().ConfigureAwait(false);
                }
                catch (FacebookNoPermissionException)
                {
                    // If the permission is refused, an empty list is stored. Later name lookups
                    // then find nothing, and this load is not tried again.
                    _friendsHolder.Friends = new List<User>();
                }
            }

            await base.OnInitializeAsync().ConfigureAwait(false);
        }

        private void OnWon()
        {
            // A win resets the tracker's update time. This does nothing while no contest is
            // tracked.
            var tracker = GetTracker();
            tracker?.ResetUpdateTime();
        }

        /// <summary>
        /// Switches from watching all running contests to tracking the one running on this machine.
        /// When checkForCanUpdate is true and the game is not in an updatable state, the general
        /// tracking is still stopped but nothing is registered, so the next tick calls this method
        /// again.
        /// </summary>
        private void StartContestIfExist(bool checkForCanUpdate)
        {
            if (_contestTracker == null)
            {
                return;
            }

            var contestInfo = _contestTracker.GetRunningContestForMachine(Operation.MachineInfo);
            // A missing contest, or one whose time left is already negative, leaves everything as
            // it was.
            if (contestInfo == null || contestInfo.LeftTime.TotalSeconds < 0)
            {
                return;
            }

            _contestTracker.StopTrackingContests();
            if (!checkForCanUpdate || CanUpdateOpponents())
            {
                StartTrackingContest(contestInfo);
            }
        }

        private IContestStateTrackingController GetTracker()
        {
            lock (_syncLock)
            {
                return _tracker;
            }
        }

        private void SetTracker(IContestStateTrackingController tracker)
        {
            lock (_syncLock)
            {
                _tracker = tracker;
            }
        }

        #region timer

        private void InitContestTimer()
        {
            // The first tick comes after 500 ms, then one tick every 1000 ms.
            _timer = new GameTimer(interval: 1000, initialInterval: 500);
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
        /// Unsubscribes before dropping the timer reference so that no further ticks reach this
        /// controller. Called from OnStop.
        /// </summary>
        private void DestroyTimer()
        {
            StopTimer();
            _timer.Elapsed -= OnTimerElapsed;
            _timer = null;
        }

        /// <summary>
        /// On each tick, a missing tracker is created first when possible. The contest is then
        /// either finished or rendered, and finally pending contest rewards are handled when the
        /// game is idle or in a regular spin.
        /// </summary>
        private void OnTimerElapsed()
        {
            var needFinish = false;
            var tracker = GetTracker();
            if (tracker == null)
            {
                StartContestIfExist(checkForCanUpdate: true);
                tracker = GetTracker();
            }

            if (tracker != null)
            {
                var contestInfo = tracker.GetContestInfo();
                // Time left is computed from both the contest info and the latest standings. A
                // negative value ends the contest.
                if (ContestView.GetLeftTime(contestInfo, tracker.GetOpponentsAndPrize()).TotalSeconds < 0)
                {
                    // The ended toast is shown only if the contest info marks the user as
                    // included, or the last standings had the user as current and in the contest.
                    if ((contestInfo.Info.IncludesCurrentUser == true) || MyUserIsInContest(_lastOpponents))
                    {
                        _contestToasts.ContestEnded(contestInfo.Info.Name);
                    }

                    needFinish = true;
                }
                else
                {
                    var opponentsObj = tracker.GetOpponentsAndPrize();
                    // Standings that arrived with no value, or that carry the ended flag, also
                    // finish the contest, even when time is left.
                    if (opponentsObj != null && (opponentsObj.Value == null || opponentsObj.Value.ContestEnded))
                    {
                        needFinish = true;
                    }
                    else
                    {
                        UpdateContestView(tracker, CanUpdateOpponents());
                    }
                }

                if (needFinish)
                {
                    FinishContest();
                    // After the panel is cleared, the finished contest id is handed to the
                    // user-contests tracker.
                    _contestManager.GetUserContestsTracker().TrackUserContest(contestInfo.Id);
                }
            }

            if (_contestRewardManager.GetUnrewardedContests().Count > 0 && CanShowRewardPopup())
            {
                RewardPrepared().ConfigureAwait(false);
            }
        }

        private bool MyUserIsInContest(OpponentsAndPrize lastOpponents)
        {
            // True when any opponent model built from the last standings is the current user with
            // a place inside the contest. Null standings give false.
            return (lastOpponents?.Opponents != null)
                && lastOpponents.Opponents.Select(cu => CreateUserPlaceModel(cu, lastOpponents))
                    .Any(cu => cu.IsCurrent && cu.InContest);
        }

        public async Task ProcessSpinPause()
        {
            // Resumes on the game view's context through SwitchContext before the tracker and view
            // are touched.
            await SwitchContext.To(View.Game);

            var tracker = GetTracker();
            if (tracker == null)
            {
                // Unlike the timer path, the game state is not checked here, so the contest starts
                // being tracked and the opponents are refreshed unconditionally.
                StartContestIfExist(checkForCanUpdate: false);
                tracker = GetTracker();
            }

            if (tracker != null)
            {
                UpdateContestView(tracker, canUpdateOpponents: true);
            }

            if (_contestRewardManager.GetUnrewardedContests().Count > 0)
            {
                await RewardPrepared().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Rewards are worked through in two steps. If some contests already have prepared rewards,
        /// the reward flow runs; otherwise preparation is started, and a later tick or spin pause
        /// runs the flow.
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

        public bool CanShowRewardPopup()
        {
            return GameInState("idle", "regularSpin");
        }

        public bool CanUpdateOpponents()
        {
            return GameInState("idle", "VerifyBalance", "stop", "regularSpin", "scatter", "bonusRecovery");
        }

        /// <summary>
        /// True only when the game view is initialized, exposes a state machine, and the root
        /// reports an active state whose Id is one of the given names (or a null state). In every
        /// other case, including a missing state machine, the result is false.
        /// </summary>
        private bool GameInState(params string[] states)
        {
            if (Operation.GameView != null && Operation.GameView.IsInitialized)
            {
                var game = Operation.GameView as ISlotGame;
                var gsm = game.GetGameStateMachine();

                if (gsm != null)
                {
                    if (gsm.RootState.AnyActiveState(st => st == null || states.Contains(st.Id)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        #region utils

        /// <summary>
        /// Renders the tracker's contest onto the view. When no standings value exists yet, only
        /// totals from the contest info are shown. Otherwise the opponents are refreshed when
        /// allowed, or the last standings are redrawn.
        /// </summary>
        private void UpdateContestView(IContestStateTrackingController tracker, bool canUpdateOpponents)
        {
            var contestInfo = tracker.GetContestInfo();
            if (contestInfo == null)
            {
                return;
            }

            var curObject = tracker.GetOpponentsAndPrize(1);

            View.UpdateCurrentContest(contestInfo, curObject);

            // The panel is locked while the user's level is below the contest minimum. For
            // example, with MinLevel 10 and level 7 it shows locked at 10.
            if (_contestSettings.MinLevel > _userInfoHolder.User.Level)
            {
                View.Lock(_contestSettings.MinLevel);
            }
            else
            {
                View.Unlock();
            }

            if (curObject?.Value == null)
            {
                View.UpdatePrizePool((int) contestInfo.Info.TotalWin);
                View.UpdatePlayersCount(contestInfo.Info.UsersCount);
                // Without standings the winners count is 0 for an empty contest and 1 otherwise.
                View.UpdateWinnersCount(Math.Min(1, contestInfo.Info.UsersCount));
                View.UpdateUsers(UserAnimation.None, new List<UserPlaceModel>());
                return;
            }

            if (canUpdateOpponents)
            {
                View.UpdatePrizePool(curObject.Value.PrizePool ?? 0);
                View.UpdatePlayersCount(curObject.Value.TotalUsersCount);
                // Winners are capped by the number of players. For example, 3 players with 10
                // prizes shows 3 winners, and no prize count shows 0.
                View.UpdateWinnersCount(Math.Min(curObject.Value.TotalUsersCount, curObject.Value.NumberOfPrizes ?? 0));

                UpdateOpponentsList(curObject.Value, _lastOpponents);

                // Friend toasts fire only when a new standings object arrives. Later ticks that
                // return the same instance do not repeat them.
                if (!ReferenceEquals(curObject.Value, _lastOpponents))
                {
                    NotifyUserAboutFriends(curObject.Value);
                }

                _lastOpponents = curObject.Value;
            }
            else
            {
                if (_lastOpponents?.Opponents != null)
                {
                    // Redrawing the same standings as both last and current gives equal places, so
                    // PrepareAnimation returns None.
                    UpdateOpponentsList(_lastOpponents, _lastOpponents);
                }
            }
        }

        /// <summary>
        /// Ids that match no held friend, or that give a blank name, are skipped without a toast.
        /// </summary>
        private void ShowFriendsToasts(List<long?> friendCollection, Action<string> showToastAction)
        {
            if (friendCollection != null)
            {
                foreach (var id in friendCollection)
                {
                    var userName = GetFriendName(id);
                    if (!string.IsNullOrWhiteSpace(userName))
                    {
                        showToastAction(userName);
                    }
                }
            }
        }

        private void NotifyUserAboutFriends(OpponentsAndPrize currentOpponents)
        {
            ShowFriendsToasts(
                currentOpponents.NewFriends,
                name => _contestToasts.FriendJoined(new ContestUser { Name = name }));

            ShowFriendsToasts(
                currentOpponents.TopFriends,
                name => _contestToasts.OutpacedByFriend(new ContestUser{Name = name}));

            ShowFriendsToasts(
                currentOpponents.BotFriends,
                name => _contestToasts.OutpacedFriend(new ContestUser{Name = name}));

            ShowFriendsToasts(
                currentOpponents.NearFriends,
                name =>
                {
                    DateTime lastSendToastDate;
                    // A catching-up toast is shown the first time a friend name appears, then
                    // again only once more than NearFriendsTimeout seconds have passed. For
                    // example, with a timeout of 60, a friend toasted at 12:00:00 is silent until
                    // after 12:01:00.
                    var needEnqueue = !_nearFriendToastsUpdate.TryGetValue(name, out lastSendToastDate)
                        || (DateTime.Now - lastSendToastDate).TotalSeconds > _contestSettings.NearFriendsTimeout;
                    if (needEnqueue)
                    {
                        _nearFriendToastsUpdate[name] = DateTime.Now;
                        _contestToasts.FriendCatchingUp(new ContestUser{Name = name});
                    }
                });
        }

        private string GetFriendName(long? userId)
        {
            if (_friendsHolder.Friends != null)
            {
                // Friend ids are held as strings, so the nullable id is compared through its
                // string form.
                var user = _friendsHolder.Friends.FirstOrDefault(fr => fr.UserId == userId.ToString());
                if (user != null)
                {
                    return user.Name;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds at most four rows around the current user and picks the animation from how the
        /// user's place and row changed between the two standings.
        /// </summary>
        private void UpdateOpponentsList(OpponentsAndPrize currentOpponents, OpponentsAndPrize lastOpponents)
        {
            if (currentOpponents?.Opponents == null)
            {
                View.UpdateUsers(UserAnimation.None, new List<UserPlaceModel>());
                return;
            }

            var lastPlace = GetUserPlace(lastOpponents);
            var currentPlace = GetUserPlace(currentOpponents);

            var lastPos = GetUserDisplayPosition(lastOpponents);
            var currentPos = GetUserDisplayPosition(currentOpponents);

            var animation = PrepareAnimation(lastPlace, currentPlace, lastPos, currentPos);

            var result = GetUserPlaceModels(currentOpponents, currentPos);

            // The row list is capped at four entries and any longer list throws.
            if (result.Count > 4)
            {
                throw new Exception("Something went wrong");
            }

            View.UpdateUsers(animation, result);
        }

        /// <summary>
        /// Places are ranks where a lower number is better. The result keeps currentPos-1 users
        /// ranked directly above the current user, then the user, then up to 4-currentPos users
        /// below. For example, with currentPos 3 and four users above, the first two are removed,
        /// leaving two above, the user, and one below.
        /// </summary>
        private List<UserPlaceModel> GetUserPlaceModels(OpponentsAndPrize currentOpponents, int currentPos)
        {
            var opponents = currentOpponents.Opponents;
            var userModels = opponents.Select(cu => CreateUserPlaceModel(cu, currentOpponents)).ToList();
            var myUser = userModels.FirstOrDefault(m => m.IsCurrent);

            // Place 0 means the current user has no rank in the contest.
            if (myUser.User.Place == 0)
            {
                return GetUserPlaceModelsNotInContest(opponents, myUser, currentOpponents);
            }

            var topUsers = userModels
                .Where(m => m.User.Place < myUser.User.Place)
                .OrderBy(m => m.User.Place)
                .ToList();

            var bottomUsers = userModels
                .Where(m => m.User.Place > myUser.User.Place)
                .OrderBy(m => m.User.Place)
                .Take(4 - currentPos)
                .ToList();

            while (topUsers.Count > 0 && topUsers.Count >= currentPos)
            {
                topUsers.Remove(topUsers[0]);
            }

            topUsers.Add(myUser);
            topUsers.AddRange(bottomUsers);
            return topUsers;
        }

        private List<UserPlaceModel> GetUserPlaceModelsNotInContest(
            IEnumerable<ContestUser> opponents,
            UserPlaceModel myUser,
            OpponentsAndPrize currentOpponents)
        {
            // Takes the two opponents with the highest place numbers and puts them in ascending
            // order, then adds the unranked user last. For example, places 1, 2, 7 and 9 give rows
            // 7, 9 and the user.
            var result = opponents
                .Where(op => op.UserId != myUser.User.UserId)
                .OrderByDescending(op => op.Place)
                .Take(2)
                .Reverse()
                .Select(op => CreateUserPlaceModel(op, currentOpponents))
                .ToList();

            result.Add(myUser);
            return result;
        }

        /// <summary>
        /// A smaller place number after the change means the user climbed. Row positions 1 to 3
        /// choose between middle, bottom and top moves, a fourth position gives None, and a zero or
        /// unchanged place gives None. For example, going from place 5 on row 3 to place 2 on row 1
        /// gives BottomTop.
        /// </summary>
        private static UserAnimation PrepareAnimation(
            int lastPlace,
            int currentPlace,
            int lastPos,
            int currentPos)
        {
            var animation = UserAnimation.None;
            if (lastPlace == 0 || currentPlace == 0 || lastPlace == currentPlace)
            {
                animation = UserAnimation.None;
            }
            else if (lastPlace > currentPlace)
            {
                switch (lastPos)
                {
                    case 1:
                        animation = UserAnimation.None;
                        break;
                    case 2:
                        animation = UserAnimation.MiddleUp;
                        break;
                    case 3:
                        if (currentPos == 1)
                        {
                            animation = UserAnimation.BottomTop;
                        }
                        else
                        {
                            animation = UserAnimation.BottomUp;
                        }

                        break;
                }
            }
            else if (lastPlace < currentPlace)
            {
                switch (lastPos)
                {
                    case 3:
                        animation = UserAnimation.None;
                        break;
                    case 2:
                        animation = UserAnimation.MiddleDown;
                        break;
                    case 1:
                        if (currentPos == 3)
                        {
                            animation = UserAnimation.TopBottom;
                        }
                        else
                        {
                            animation = UserAnimation.TopDown;
                        }

                        break;
                }
            }

            return animation;
        }

        /// <summary>
        /// Returns the 1-based row where the current user is drawn, or 0 when there are no
        /// standings or the user is not in them. For example, with two opponents ranked above and
        /// one below, the user is on row 3. A first place gives row 1. A last place gives
        /// rows-before+1, capped at 4.
        /// </summary>
        private int GetUserDisplayPosition(OpponentsAndPrize opponents)
        {
            if (opponents?.Opponents == null)
            {
                return 0;
            }

            var myUser = opponents.Opponents.FirstOrDefault(cu => cu.UserId == _userInfoHolder.User.UserId);
            if (myUser == null)
            {
                return 0;
            }

            if (myUser.Place == 0)
            {
                // An unranked user goes on the last row, after up to three opponents.
                return Math.Min(4, opponents.Opponents.Count);
            }

            var countAfterMe = opponents.Opponents.Where(cu => cu.UserId != myUser.UserId).Count(cu => cu.Place > myUser.Place);
            var countBeforeMe = opponents.Opponents.Where(cu => cu.UserId != myUser.UserId).Count(cu => cu.Place < myUser.Place);
            if (countBeforeMe == 0)
            {
                return 1;
            }

            if (countAfterMe == 0)
            {
                return Math.Min(countBeforeMe + 1, 4);
            }

            if (countBeforeMe >= 2)
            {
                return 3;
            }

            return 2;
        }

        /// <summary>
        /// Returns the current user's place, with 0 for missing standings, a missing user or an
        /// unranked user. A 0 makes PrepareAnimation skip the animation.
        /// </summary>
        private int GetUserPlace(OpponentsAndPrize opponents)
        {
            if (opponents?.Opponents == null)
            {
                return 0;
            }

            var myUser = opponents.Opponents
                .FirstOrDefault(cu => cu.UserId == _userInfoHolder.User.UserId);

            if (myUser != null)
            {
                return myUser.Place;
            }

            return 0;
        }

        /// <summary>
        /// Builds a row for one contest user and marks it current when the user id matches the
        /// logged-in user.
        /// </summary>
        private UserPlaceModel CreateUserPlaceModel(ContestUser op, OpponentsAndPrize opponents)
        {
            var userPlaceModel = new UserPlaceModel(op)
            {
                IsCurrent = op.UserId == _userInfoHolder.User.UserId
            };

            if (op.SocialId == null && userPlaceModel.IsCurrent)
            {
                // Fills in the social id for the logged-in user on the shared ContestUser object
                // so the avatar can be looked up. This change remains on the standings object.
                op.SocialId = _userInfoHolder.User.SocialId;
            }

            if (op.SocialId != null)
            {
                GetFbAvatar(op, userPlaceModel);
            }

            userPlaceModel.Prize = GetPrizeSum(op, opponents);
            // Being in the contest requires a nonzero place no greater than the total player
            // count.
            userPlaceModel.InContest = op.Place != 0 && op.Place <= opponents.TotalUsersCount;
            return userPlaceModel;
        }

        /// <summary>
        /// The cache is checked first. On a miss the provider is asked for the icon at the view's
        /// avatar size, and if the icon is not ready yet a download is started and the row has no
        /// icon.
        /// </summary>
        private void GetFbAvatar(ContestUser op, UserPlaceModel userPlaceModel)
        {
            if (_cachedAvatars.ContainsKey(op.SocialId))
            {
                userPlaceModel.Icon = _cachedAvatars[op.SocialId];
                return;
            }

            userPlaceModel.Icon = _userAvatarProvider.TryGetIcon(op.SocialId, View.AvatarSize);

            if (userPlaceModel.Icon == null)
            {
                _userAvatarProvider.StartDownloadingIcon(op.SocialId, View.AvatarSize);
            }
            else
            {
                _cachedAvatars[op.SocialId] = userPlaceModel.Icon;
            }
        }

        private double GetPrizeSum(ContestUser op, OpponentsAndPrize opponents)
        {
            // A place beyond the number of prizes earns nothing. For example, with 3 prizes, place
            // 4 gets 0. When the prize count is null the comparison is false, so the user's win is
            // returned.
            if (opponents == null || opponents.NumberOfPrizes < op.Place)
            {
                return 0;
            }
            return op.UserWin ?? 0;
        }

        private void StartTrackingContest(RunningContestInfo contestInfo)
        {
            // Registers this controller as the listener for the contest's opponents tracker and
            // draws it at once with opponent updates allowed.
            var tracker = _contestManager.RegisterOpponentsTracker(contestInfo.Info.Id, this);
            SetTracker(tracker);
            UpdateContestView(tracker, canUpdateOpponents: true);
        }

        /// <summary>
        /// Clears the stored standings and resumes tracking all running contests. The per-contest
        /// tracker is then unregistered and the view is emptied and hidden, so the next tick looks
        /// for a new contest.
        /// </summary>
        private void FinishContest()
        {
            _lastOpponents = null;
            _contestTracker.StartTrackingContests();

            UnregisterTracker();

            View.UpdateCurrentContest(null, null);
            View.Hidden = true;
        }

        private void UnregisterTracker()
        {
            // The field is cleared before unregistering, so concurrent readers stop seeing the
            // tracker before it is released.
            var tracker = GetTracker();
            if (tracker != null)
            {
                SetTracker(null);
                _contestManager.UnregisterOpponentsTracker(tracker);
            }
        }

        /// <summary>
        /// Undoes OnInitialize: it unsubscribes from wins, releases the tracker, resumes general
        /// contest tracking and stops the timer.
        /// </summary>
        protected override void OnStop()
        {
            _slotApiService.Won -= OnWon;

            UnregisterTracker();
            _contestTracker.StartTrackingContests();
            DestroyTimer();
        }

        #endregion
    }
}

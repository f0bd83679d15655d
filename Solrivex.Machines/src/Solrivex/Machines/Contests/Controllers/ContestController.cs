/*
 * Drives the contest panel. On initialize it pushes client and stored settings into the view and
 * wires handlers for the view's and the contest manager's events. Minimize and maximize pick
 * animation variants by whether the player is in the contest, on leaderboards and has boosters. An
 * outside caller invokes UpdateContestView with a tracker; from the opponents it gets, a window of
 * at most three entries around the current user is built, PlayerModel is replaced, and friend
 * toasts fire when the snapshot changes. The opponents snapshot, the player models, an avatar node
 * cache and near-friend toast times persist between calls, and OnStop disposes cached avatars.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Avatars;
using Solrivex.Features.Contests.ClientEvents;
using Solrivex.Features.Contests.Services;
using Solrivex.Machines.Contests.Toasts;
using Solrivex.Machines.Contests.Views;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Contests.Controllers
{
    public class ContestController : OperationControllerBase<GameOperation, ContestView>
    {
        /// <summary>
        /// Stored client property key; only the exact value "true" marks the leaderboard tutorial
        /// as already shown.
        /// </summary>
        private const string LeaderBoardTutorialShown = "contests.leaderboardTutorialShown";
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IContestToasts _contestToasts;
        private readonly IClientProperties _clientProperties;
        private readonly IStoredProperties _storedProperties;
        private readonly IContestSettings _contestSettings;
        private readonly IContestClientEvents _contestClientEvents;
        private readonly IContestManager _contestManager;
        /// <summary>
        /// Time, in local clock, of the last catching-up toast per friend name; entries are never
        /// removed.
        /// </summary>
        private readonly IDictionary<string, DateTime> _nearFriendToastsUpdate = new Dictionary<string, DateTime>();
        /// <summary>
        /// Avatar nodes keyed by social id, user id and avatar id joined as text; reused on later
        /// updates and disposed in OnStop if detached.
        /// </summary>
        private readonly IDictionary<string, Node> _cachedAvatars = new Dictionary<string, Node>();
        /// <summary>
        /// Last opponents snapshot applied while updates were allowed. It decides whether friend
        /// toasts fire and is reused when updates are blocked. FinishContest clears it.
        /// </summary>
        private TimedValue<OpponentsAndPrizeDTO> _lastOpponents;

        /// <summary>
        /// Current user's entry in the latest shown list; its Place is set to the index in that
        /// list (0 to 2), not to the contest place.
        /// </summary>
        public UserPlaceModel PlayerModel { get; private set; }
        /// <summary>
        /// UTC time of the last minimize or maximize button click; stays DateTime.MinValue until
        /// the first click.
        /// </summary>
        public DateTime ViewChangedTime { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event Action ExpandedStateChanged = () => { };

        private bool _boostersEnabled;
        /// <summary>
        /// PlayerModel from the update before the current one, used by ApplyAnimationRules to
        /// detect transitions.
        /// </summary>
        private UserPlaceModel _previousPlayerModel;

        public ContestController(ContestView view, GameOperation operation,
            IUserInfoHolder userInfoHolder, IUserAvatarSceneProvider userAvatarSceneProvider,
            IContestToasts contestToasts, IClientProperties clientProperties, IStoredProperties storedProperties, IContestSettings contestSettings,
            IContestClientEvents contestClientEvents, IContestManager contestManager)
            : base(view, operation)
        {
            _userInfoHolder = userInfoHolder;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _contestToasts = contestToasts;
            _clientProperties = clientProperties;
            _storedProperties = storedProperties;
            _contestSettings = contestSettings;
            _contestClientEvents = contestClientEvents;
            _contestManager = contestManager;
        }

        protected override void OnInitialize()
        {
            // Read once here; both flags default to true when the property is absent.
            _boostersEnabled = _clientProperties.Get("features.contests.boosters.enabled", true);
            View.SetBoostersEnabled(_boostersEnabled);
            View.SetCoinsShortening(_clientProperties.Get("contests.useCoinsShortening", true));
            // Any stored value other than "true", including the "false" default, asks the view for
            // the tutorial.
            View.SetNeedLeaderboardTutorial(_storedProperties.GetClientProperty(LeaderBoardTutorialShown, "false") != "true");
            View.panelBottom_show();
            SetupEventHandler(act => View.LeaderboardTutorialShown += act, act => View.LeaderboardTutorialShown -= act, OnLeaderBoardTutorialShown);
            SetupActionEventHandler(act => View.minimizeBtnClicked += act, act => View.minimizeBtnClicked -= act, OnMinimizeBtnClicked);
            SetupActionEventHandler(act => _contestManager.PanelShouldBeMinimized += act, act => _contestManager.PanelShouldBeMinimized -= act, OnPanelShouldBeMinimized);
            SetupActionEventHandler(act => _contestManager.UnlockPanelMinimized += act, act => _contestManager.UnlockPanelMinimized -= act, OnUnlockPanelMinimized);
            View.minimizeBtn_up();
            SetupActionEventHandler(act => View.PanelDisplayed += act, ct => View.PanelDisplayed -= ct, OnPanelDisplayed);
        }

        private void OnPanelDisplayed()
        {
            // Only with v2 toast logic and only while settings say the contest was not shown
            // before. The first-display timestamp is updated, then the first-time toast is shown
            // at the view's tooltip placeholder.
            if (_contestSettings.IsToastLogicV2 && !_contestSettings.WasContestDisplayedBefore)
            {
                _contestSettings.UpdateFirstContestDisplayTimestamp();
                _contestToasts.FirstTimeToast(View.TooltipPlaceholder);
            }
        }

        public void OnPanelShouldBeMinimized()
        {
            // Forced collapse: the view is minimized only if maximized, then the button is hidden
            // and untouchable until OnUnlockPanelMinimized. Unlike a click, the manager is not
            // notified and ViewChangedTime is unchanged.
            if (View.IsSceneMaximized())
            {
                MinimizeView();
            }
            View.minimizeBtn_hide();
            View.MinimizeBtn.IsTouchable = false;
            ExpandedStateChanged();
        }

        public void OnUnlockPanelMinimized()
        {
            // Restores the same button state that OnInitialize sets and makes it touchable again.
            View.minimizeBtn_up();
            View.MinimizeBtn.IsTouchable = true;
        }

        public void OnMinimizeBtnClicked()
        {
            ViewChangedTime = DateTime.UtcNow;
            // Toggles on the current scene state; the manager is told the new state after the view
            // switch is requested.
            if (View.IsSceneMaximized())
            {
                MinimizeView();
                _contestManager.NotifyPanelMinimized();
            }
            else
            {
                MaximizeView();
                _contestManager.NotifyPanelMaximized();
            }
            View.IndicatePlace(PlayerModel, View.ContentPlaceIndicatorStates);

            ExpandedStateChanged();
        }

        private void MaximizeView()
        {
            // The whole block is handed to ContextMarshaller for the game, so each _Sync call
            // passes marshal: false.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                _contestClientEvents.TrackContestBarMaximized();

                View.minimizeBtn_upMinimize_Sync(marshal: false);
                // Variant choice: not in contest → join animations; in contest and on leaderboards
                // → multiplier animations; otherwise the plain contest animations.
                if (PlayerModel.InContest)
                {
                    if (PlayerModel.InContestLeaderboards)
                    {
                        View.contest_multiplier_maximize_Sync(marshal: false);
                        View.content_content_multiplier_maximize_Sync(marshal: false);
                    }
                    else
                    {
                        View.contest_maximize_Sync(marshal: false);
                        View.content_maximize_Sync(marshal: false);
                    }
                }
                else
                {
                    View.contest_join_maximize_Sync(marshal: false);
                    View.content_join_maximize_Sync(marshal: false);
                }
                MaximizePlayerPosition();
            });
        }

        public void MinimizeView()
        {
            ContextMarshaller.Marshal(View.Game, () =>
            {
                _contestClientEvents.TrackContestBarMinimized();

                View.minimizeBtn_up_Sync(marshal: false);
                if (PlayerModel.InContest)
                {
                    if (PlayerModel.InContestLeaderboards)
                    {
                        View.contest_multiplier_minimize_Sync(marshal: false);
                        // Only the minimized multiplier layout has a separate no-booster variant;
                        // the flag comes from OnInitialize.
                        if (_boostersEnabled)
                        {
                            View.panel_minimize_panel_minimize_default_Sync(marshal: false);
                            View.content_content_multiplier_minimize_Sync(marshal: false);
                        }
                        else
                        {
                            View.panel_minimize_panel_minimize_multiplier_no_booster_Sync(marshal: false);
                            View.content_multiplier_minimize_no_booster_Sync(marshal: false);
                        }
                    }
                    else
                    {
                        View.contest_minimize_Sync(marshal: false);
                        View.content_minimize_Sync(marshal: false);
                    }
                }
                else
                {
                    View.contest_join_minimize_Sync(marshal: false);
                    View.content_join_minimize_Sync(marshal: false);
                }
                MinimizePlayerPosition();
            });
        }

        private void MinimizePlayerPosition()
        {
            // Place here is the index in the shown list, so 0, 1 and 2 map to the first, second
            // and third slot animations; a negative value plays none.
            if (PlayerModel.Place == 0)
            {
                View.playerPosition_first_minimize_Sync(marshal: false);
            }
            else if (PlayerModel.Place == 1)
            {
                View.playerPosition_second_minimize_Sync(marshal: false);
            }
            else if (PlayerModel.Place >= 2)
            {
                View.playerPosition_third_minimize_Sync(marshal: false);
            }
        }

        private void MaximizePlayerPosition()
        {
            // Same index-to-slot mapping as MinimizePlayerPosition, with the maximize animations.
            if (PlayerModel.Place == 0)
            {
                View.playerPosition_first_maximize_Sync(marshal: false);
            }
            else if (PlayerModel.Place == 1)
            {
                View.playerPosition_second_maximize_Sync(marshal: false);
            }
            else if (PlayerModel.Place >= 2)
            {
                View.playerPosition_third_maximize_Sync(marshal: false);
            }
        }

        private async Task OnLeaderBoardTutorialShown()
        {
            // A failed save is swallowed, so the property stays unset and the tutorial is
            // requested again on the next initialize.
            try
            {
                await _storedProperties.SaveProperty(LeaderBoardTutorialShown, "true").ConfigureAwait(false);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Builds a model for every opponent and checks whether any is the current user with an
        /// in-range place. CreateUserPlaceModel fills missing ids on the DTOs and loads avatars as
        /// a side effect.
        /// </summary>
        private bool MyUserIsInContest(TimedValue<OpponentsAndPrizeDTO> lastOpponents)
        {
            if (lastOpponents?.Value.Opponents != null)
            {
                return lastOpponents.Value.Opponents
                    .Select(cu => CreateUserPlaceModel(cu, lastOpponents)).Any(cu => cu.IsCurrent && cu.InContest);
            }

            return false;
        }

        private void ApplyAnimationRules()
        {
            // Runs only with both models present and the panel minimized. Either transition plays
            // the place animation: joining the contest, or a win crossing 0.01 after rounding to
            // two decimals. For example, 0.004 rounds to 0.00 and 0.012 rounds to 0.01, which
            // triggers it.
            if (PlayerModel != null && _previousPlayerModel != null && !View.IsSceneMaximized())
            {
                if (!_previousPlayerModel.InContest && PlayerModel.InContest)
                {
                    View.ChangePlaceAnimation_anim();
                }

                if (Math.Round(_previousPlayerModel.User.UserWin ?? 0, 2) < 0.01
                    && Math.Round(PlayerModel.User.UserWin ?? 0, 2) >= 0.01)
                {
                    View.ChangePlaceAnimation_anim();
                }
            }
        }

        public void UpdateContestView(IContestStateTrackingController tracker, bool canUpdateContest)
        {
            // Nothing in the view changes while the tracker has no contest info.
            var contestInfo = tracker.GetContestInfo();

            if (contestInfo == null)
            {
                return;
            }

            // Runs before this call's opponents are applied, so it compares the models set by the
            // two earlier updates.
            ApplyAnimationRules();

            View.SetPrizeFormatting(contestInfo.Info.IsUsd());

            var opponentsAndPrize = tracker.GetOpponentsAndPrize(ContestManager.Range);
            View.UpdateCurrentContest(contestInfo, opponentsAndPrize);
            // Without an opponents snapshot the view falls back to contest totals. The winners
            // count is Math.Min(1, UsersCount), so 0 with no users and 1 otherwise, and the user
            // list is emptied. _lastOpponents is left as it was.
            if (opponentsAndPrize?.Value == null)
            {
                View.UpdatePrizePool(contestInfo.Info.TotalWin);
                View.UpdatePlayersCount(contestInfo.Info.UsersCount);
                View.UpdateWinnersCount(Math.Min(1, contestInfo.Info.UsersCount));
                View.UpdateUsers(new List<UserPlaceModel>());
                return;
            }

            // When updates are blocked, only the previously applied opponents are redrawn; pool
            // and counts keep their last values.
            if (canUpdateContest)
            {
                View.UpdatePrizePool(opponentsAndPrize.Value.PrizePool ?? default);
                View.UpdatePlayersCount(opponentsAndPrize.Value.TotalUsersCount);
                // A missing prize count is treated as 0. For example, 40 users and 50 prizes show
                // 40 winners.
                View.UpdateWinnersCount(Math.Min(opponentsAndPrize.Value.TotalUsersCount, opponentsAndPrize.Value.NumberOfPrizes ?? default));
                UpdateOpponentsList(opponentsAndPrize);

                // Friend toasts fire only when the snapshot differs from the last applied one, so
                // a repeated snapshot does not toast again.
                if (opponentsAndPrize != _lastOpponents)
                {
                    NotifyUserAboutFriends(opponentsAndPrize.Value);
                }
                _lastOpponents = opponentsAndPrize;
            }
            else if (_lastOpponents?.Value.Opponents != null)
            {
                UpdateOpponentsList(_lastOpponents);
            }
        }

        public void FinishContest(RunningContestInfo contest)
        {
            // A null IncludesCurrentUser falls back to the user's presence in the last opponents.
            // Clearing the snapshot afterwards lets the first snapshot of the next contest trigger
            // friend toasts.
            if (contest.Info.IncludesCurrentUser == true || MyUserIsInContest(_lastOpponents))
            {
                _contestToasts.ContestEnded(contest.Info.Name);
            }

            _lastOpponents = null;
        }

        private void ShowFriendsToasts(List<string> friendCollection, Action<string> showToastAction)
        {
            // A null list is ignored, and blank or whitespace names are skipped.
            var namesCollection = friendCollection;
            if (namesCollection != null)
            {
                foreach (var name in namesCollection)
                {
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        showToastAction(name);
                    }
                }
            }
        }

        private void NotifyUserAboutFriends(OpponentsAndPrizeDTO currentOpponents)
        {
            // Joined, outpaced-by and outpaced toasts fire for each listed name on every call;
            // only near friends are throttled.
            ShowFriendsToasts(currentOpponents.NewFriendsNames, name => _contestToasts.FriendJoined(new ContestUserDTO { Name = name }));
            ShowFriendsToasts(currentOpponents.TopFriendsNames, name => _contestToasts.OutpacedByFriend(new ContestUserDTO { Name = name }));
            ShowFriendsToasts(currentOpponents.BotFriendsNames, name => _contestToasts.OutpacedFriend(new ContestUserDTO { Name = name }));
            ShowFriendsToasts(currentOpponents.NearFriendsNames,
                name => {
                    // Toast if the name was never toasted or more than NearFriendsTimeout seconds
                    // have passed. With a timeout of 60, a toast 45 seconds ago suppresses it and
                    // one 61 seconds ago lets it through.
                    if (!_nearFriendToastsUpdate.TryGetValue(name, out var lastToastUpdate) ||
                        (DateTime.Now - lastToastUpdate).TotalSeconds > _contestSettings.NearFriendsTimeout)
                    {
                        _nearFriendToastsUpdate[name] = DateTime.Now;
                        _contestToasts.FriendCatchingUp(new ContestUserDTO { Name = name });
                    }
                });
        }

        private void UpdateOpponentsList(TimedValue<OpponentsAndPrizeDTO> currentOpponents)
        {
            // With no opponent list the view shows no users and PlayerModel keeps its previous
            // value.
            if (currentOpponents?.Value.Opponents == null)
            {
                View.UpdateUsers(new List<UserPlaceModel>());
                return;
            }

            var userPlaceModels = GetUserPlaceModels(currentOpponents);
            // GetUserPlaceModels returns at most two others plus the user, so more than three
            // entries raises an exception.
            if (userPlaceModels.Count > 3)
            {
                throw new Exception("Something went wrong");
            }

            // Shift the old model before replacing it so ApplyAnimationRules can compare the two.
            _previousPlayerModel = PlayerModel;
            PlayerModel = userPlaceModels.First(user => user.IsCurrent);
            PlayerModel.Place = userPlaceModels.IndexOf(PlayerModel);

            View.UpdateUsers(userPlaceModels);
        }

        private List<UserPlaceModel> GetUserPlaceModels(TimedValue<OpponentsAndPrizeDTO>  currentOpponents)
        {
            // First throws if the current user is not among the opponents. Opponents with the same
            // Place as the user fall in neither group.
            var myUser = currentOpponents.Value.Opponents.First(op => op.UserId == _userInfoHolder.User.UserId);
            var otherUsersBelow = currentOpponents.Value.Opponents.Where(op => op.Place < myUser.Place).ToList();
            var otherUsersUp = currentOpponents.Value.Opponents.Where(op => op.Place > myUser.Place).ToList();

            // One smaller-place neighbour is taken normally, two when nobody has a larger place;
            // larger places fill up to two others. User at 5 of 1..9 gives [4,5,6], at 9 gives
            // [7,8,9], at 1 gives [1,2,3].
            var numberOfOpponentsBelow = 1;
            if (otherUsersUp.Count == 0)
            {
                numberOfOpponentsBelow = 2;
            }
            // Taking the closest smaller places in descending order and then reversing keeps the
            // list in ascending Place order.
            otherUsersBelow = otherUsersBelow.OrderByDescending(op => op.Place).Take(numberOfOpponentsBelow).Reverse().ToList();

            var numberOfOpponentsUp = 2 - otherUsersBelow.Count;
            otherUsersBelow.Add(myUser);
            otherUsersBelow.AddRange(otherUsersUp.OrderBy(op => op.Place).Take(numberOfOpponentsUp));

            return otherUsersBelow.Select(op => CreateUserPlaceModel(op, currentOpponents)).ToList();
        }

        private UserPlaceModel CreateUserPlaceModel(ContestUserDTO op, TimedValue<OpponentsAndPrizeDTO> opponents)
        {
            var userPlaceModel = new UserPlaceModel(op)
            {
                IsCurrent = op.UserId == _userInfoHolder.User.UserId,
                InContestLeaderboards = IsInContestLeaderboards(op)
            };

            // The current user's DTO itself is filled with missing social and avatar ids from user
            // info, so the avatar lookup and cache key use them.
            if (op.SocialId == null && userPlaceModel.IsCurrent)
            {
                op.SocialId = _userInfoHolder.User.EffectiveSocialId;
            }

            if (op.AvatarId == null && userPlaceModel.IsCurrent)
            {
                op.AvatarId = _userInfoHolder.User.Avatar;
            }

            GetAvatar(op, userPlaceModel);

            userPlaceModel.Prize = GetPrizeSum(op, opponents.Value);
            // In contest means a place from 1 to TotalUsersCount; with 50 users, place 50 is in
            // while 0 and 51 are out.
            userPlaceModel.InContest = op.Place != 0 && !(op.Place > opponents.Value.TotalUsersCount);
            // The timed snapshot decides the booster state for this opponent.
            userPlaceModel.IsBoosterActive = opponents.IsBoosterActive(op);

            return userPlaceModel;
        }

        /// <summary>
        /// Requires points data, the feature flag (default true) and a level of at least minLevel
        /// (default 200). The level is the local user's, so the level check gives the same answer
        /// for every entry.
        /// </summary>
        private bool IsInContestLeaderboards(ContestUserDTO op)
        {
            if (op.LeaderBoardPointsDto == null)
            {
                return false;
            }

            if (!_clientProperties.Get("features.contestLeaderboards.enabled", true))
            {
                return false;
            }

            if (_userInfoHolder.User.Level < _clientProperties.Get("contestLeaderboards.minLevel", 200))
            {
                return false;
            }

            return true;
        }

        private void GetAvatar(ContestUserDTO op, UserPlaceModel userPlaceModel)
        {
            var key = op.SocialId + op.UserId + op.AvatarId;

            if (_cachedAvatars.ContainsKey(key))
            {
                userPlaceModel.Icon = _cachedAvatars[key];
            }
            else
            {
                // On a cache miss the provider is asked for a node, and its mask is removed. Only
                // a non-null node is cached. Otherwise a download starts and Icon stays null, so a
                // later update can retry.
                userPlaceModel.Icon = _userAvatarSceneProvider.TryGetIconNode(op.SocialId, op.UserId, View.AvatarSize,
                    op.AvatarId);
                userPlaceModel.Icon?.RemoveMask();

                if (userPlaceModel.Icon != null)
                {
                    _cachedAvatars[key] = userPlaceModel.Icon;
                }
                else
                {
                    _userAvatarSceneProvider.StartDownloadingIcon(op.SocialId, View.AvatarSize);
                }
            }
        }

        private double GetPrizeSum(ContestUserDTO op, OpponentsAndPrizeDTO opponents)
        {
            // A null NumberOfPrizes makes the lifted comparison false, so the user's win is
            // returned. With 10 prizes, place 11 gets 0 and place 10 gets UserWin.
            if (opponents?.NumberOfPrizes < op.Place || opponents == null)
            {
                return 0;
            }

            return op.UserWin ?? 0;
        }

        protected override void OnStop()
        {
            // Disposal is queued on the game context over a snapshot of the cache. Only nodes
            // without a parent are disposed; attached nodes are left.
            if (_cachedAvatars != null)
            {
                ContextMarshaller.MarshalAsync(View.Game, () => {
                    foreach (var node in _cachedAvatars.Values.ToList())
                    {
                        if (node.Parent == null)
                        {
                            node.Dispose();
                        }
                    }
                });
            }

            // The base stop runs right after disposal is queued, without waiting for it.
            base.OnStop();
        }
    }
}

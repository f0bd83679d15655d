/*
 * Drives the team contest panel: it reads feature flags once on initialize, toggles the panel
 * between maximized and minimized on button clicks or contest manager requests, and redraws the
 * panel on each tracker update. UpdateContestView rebuilds PlayerModel for the current player from
 * the contest data, keeps the previous model for the join and lead-change animations, and then
 * fills each team's name, percentage and progress bar. The view state names it sends depend on
 * whether the player belongs to a team, the player's team number and whether boosters are enabled.
 * Avatar icons are cached by user identity, FinishContest shows a loss toast, and OnStop disposes
 * the player's icon if it is not attached to a parent node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
using Pulse.Scene;

namespace Solrivex.Machines.Contests.Controllers
{
    public class GroupContestController : OperationControllerBase<GameOperation, ContestView>, IContestStateListener
    {
        /// <summary>
        /// Set to the current UTC time on each minimize button click; it stays DateTime.MinValue
        /// until the first click.
        /// </summary>
        public DateTime ViewChangedTime { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Replaced with a new model on every accepted update; null before the first one.
        /// </summary>
        public UserPlaceModel PlayerModel { get; private set; }

        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IContestToasts _contestToasts;
        private readonly IContestClientEvents _contestClientEvents;
        private readonly IContestManager _contestManager;
        /// <summary>
        /// The model from the update before the current PlayerModel; ApplyAnimationRules compares
        /// the two to decide on animations.
        /// </summary>
        private UserPlaceModel _previousPlayerModel;
        /// <summary>
        /// Holds only icons the provider returned; a missing icon is never cached, so it is asked
        /// for again on the next update.
        /// </summary>
        private readonly IDictionary<string, Node> _cachedAvatars = new Dictionary<string, Node>();
        /// <summary>
        /// Read once in OnInitialize; it selects between state names with and without the
        /// "_no_booster" suffix.
        /// </summary>
        private bool _boostersEnabled;

        public GroupContestController(
            ContestView view,
            GameOperation operation,
            IUserInfoHolder userInfoHolder,
            IClientProperties clientProperties,
            IContestToasts contestToasts,
            IUserAvatarSceneProvider userAvatarSceneProvider,
            IContestClientEvents contestClientEvents,
            IContestManager contestManager)
            : base(view, operation)
        {
            _contestToasts = contestToasts;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _contestClientEvents = contestClientEvents;
            _contestManager = contestManager;
        }

        protected override void OnInitialize()
        {
            _boostersEnabled = _clientProperties.Get("features.contests.boosters.enabled", true);
            View.SetCoinsShortening(_clientProperties.Get("contests.useCoinsShortening", true));
            // The button click toggles the panel; the manager's two events force the panel
            // minimized and lock the button, or unlock it again.
            SetupActionEventHandler(act => View.minimizeBtnClicked += act, act => View.minimizeBtnClicked -= act, OnMinimizeBtnClicked);
            SetupActionEventHandler(act => _contestManager.PanelShouldBeMinimized += act, act => _contestManager.PanelShouldBeMinimized -= act, OnPanelShouldBeMinimized);
            SetupActionEventHandler(act => _contestManager.UnlockPanelMinimized += act, act => _contestManager.UnlockPanelMinimized -= act, OnUnlockPanelMinimized);
            View.minimizeBtn_up();
            base.OnInitialize();
        }

        public void OnPanelShouldBeMinimized()
        {
            // Minimizes only a maximized panel, so an already minimized one is not animated again;
            // the button then stays hidden and untouchable until OnUnlockPanelMinimized runs.
            if (View.IsSceneMaximized())
            {
                MinimizeView();
            }

            View.minimizeBtn_hide();
            View.MinimizeBtn.IsTouchable = false;
        }

        public void OnUnlockPanelMinimized()
        {
            View.minimizeBtn_up();
            View.MinimizeBtn.IsTouchable = true;
        }

        private void OnMinimizeBtnClicked()
        {
            // Recorded on every click, in either direction.
            ViewChangedTime = DateTime.UtcNow;
            if (View.IsSceneMaximized())
            {
                MinimizeView();
                // The manager is told after the view has changed, in both branches.
                _contestManager.NotifyPanelMinimized();
            }
            else
            {
                MaximizeView();
                _contestManager.NotifyPanelMaximized();
            }
        }

        private void MinimizeView()
        {
            _contestClientEvents.TrackContestBarMinimized();
            // PlayerModel is set only by UpdateContestView. Before the first update it is null
            // and the panel takes the join state.
            if (PlayerModel != null && PlayerModel.InContest)
            {
                View.contest_minimize();
                View.content_minimize();
                View.content_team_contest_minimize();
                if (_boostersEnabled)
                {
                    // Team is a 1-based number mapped to a 0-based state name: team 2 gives
                    // "panel_minimize_team_1", or "panel_minimize_team_1_no_booster" with boosters
                    // off.
                    View.Panel_minimize.SendEventIfNeeded("panel_minimize_team_" + (PlayerModel.User.Team.GetValueOrDefault() - 1));
                }
                else
                {
                    View.Panel_minimize.SendEventIfNeeded("panel_minimize_team_" + (PlayerModel.User.Team.GetValueOrDefault() - 1) + "_no_booster");
                }
            }
            else
            {
                View.contest_join_minimize();
                View.content_team_contest_join_minimize();
            }

            View.minimizeBtn_up();
            View.playerPosition_third_minimize();
        }

        private void MaximizeView()
        {
            _contestClientEvents.TrackContestBarMaximized();
            if (PlayerModel != null && PlayerModel.InContest)
            {
                View.contest_maximize();
                View.content_maximize();
                View.content_team_contest_maximize();
                if (_boostersEnabled)
                {
                    // The panel_minimize node gets the same team state as in MinimizeView; only
                    // the contest and content nodes differ between the two directions.
                    View.Panel_minimize.SendEventIfNeeded("panel_minimize_team_" + (PlayerModel.User.Team.GetValueOrDefault() - 1));
                }
                else
                {
                    View.Panel_minimize.SendEventIfNeeded("panel_minimize_team_" + (PlayerModel.User.Team.GetValueOrDefault() - 1) + "_no_booster");
                }
            }
            else
            {
                View.contest_join_maximize();
                View.content_team_contest_join_maximize();
            }

            View.minimizeBtn_upMinimize();
            View.playerPosition_third_maximize();
        }

        public void UpdateContestView(IContestStateTrackingController tracker, bool canUpdateContest, bool joined)
        {
            RunningContestInfo runningContestInfo = tracker.GetContestInfo();
            // Nothing is redrawn, and PlayerModel is left as it was, for a missing contest, a
            // contest that is not a team contest, or when the caller disallows updates; missing
            // booster info stops it the same way.
            if (runningContestInfo?.Info.TeamsConfig == null || !canUpdateContest)
            {
                return;
            }

            TimedValue<ContestBoosterDTO> boosterInfo = tracker.GetBoosterInfo();
            if (boosterInfo == null)
            {
                return;
            }

            // Runs before the models are shifted below, so it compares the models built by the two
            // preceding updates.
            ApplyAnimationRules();

            View.SetPrizeFormatting(runningContestInfo.Info.IsUsd());
            View.UpdatePrizePool(runningContestInfo.Info.TotalWin);
            View.UpdatePlayersCount(runningContestInfo.Info.UsersCount);
            // Caps the winners count at 1: zero users show 0, any positive count shows 1.
            View.UpdateWinnersCount(Math.Min(1, runningContestInfo.Info.UsersCount));
            View.UpdateCurrentContest(runningContestInfo, null);

            _previousPlayerModel = PlayerModel;
            PlayerModel = CreateUserPlaceModel(runningContestInfo.Info.ContestUser);

            // The player's team is the first one flagged with the user; with none, InContest is
            // false and the point fields keep their defaults.
            ContestTeamInfoDTO playerTeam = runningContestInfo.Info.TeamsInfo.FirstOrDefault(t => t.UserInTeam.GetValueOrDefault());
            PlayerModel.InContest = playerTeam != null;
            if (playerTeam != null)
            {
                // First needs at least one team not flagged with the user; if every team is
                // flagged it throws InvalidOperationException.
                var oppositeTeam = runningContestInfo.Info.TeamsInfo.First(t => !t.UserInTeam.GetValueOrDefault());
                PlayerModel.PlayerTeamPts = playerTeam.Pts.GetValueOrDefault();
                PlayerModel.OpponentsTeamPts = oppositeTeam.Pts.GetValueOrDefault();
            }

            PlayerModel.IsBoosterActive = boosterInfo.IsBoosterActive();

            View.UpdateUserInfo(PlayerModel);

            UpdateCurrentContestInternal(runningContestInfo);
        }

        private void ApplyAnimationRules()
        {
            // Animations play only while the panel is minimized and both models exist, which first
            // happens from the third accepted update on.
            if (PlayerModel != null && _previousPlayerModel != null && !View.IsSceneMaximized())
            {
                if (!_previousPlayerModel.InContest && PlayerModel.InContest)
                {
                    View.ChangePlaceAnimation_anim();
                }

                // Fires only when the team moves from strictly behind to strictly ahead: 40 to 60
                // followed by 70 to 65 animates, while reaching a 50 to 50 tie does not.
                if (_previousPlayerModel.PlayerTeamPts < _previousPlayerModel.OpponentsTeamPts && PlayerModel.PlayerTeamPts > PlayerModel.OpponentsTeamPts)
                {
                    View.ChangePlaceAnimation_anim();
                }
            }
        }

        private void UpdateCurrentContestInternal(RunningContestInfo currentContest)
        {
            double totalPts = 0;
            // Sum of all teams' points, with null points counted as 0; it is the base for every
            // percentage and progress bar below.
            currentContest.Info.TeamsInfo.DoForEach(t => totalPts += t.Pts.GetValueOrDefault());

            if (View.Hidden)
            {
                View.Hidden = false;
            }

            View.Panel_player.SendEventIfNeeded("panel_default");
            // Default panel states are sent first; the loop replaces them for the player's own
            // team.
            View.Panel_minimize.SendEventIfNeeded(_boostersEnabled ? "panel_minimize_default" : "panel_minimize_no_booster");
            if (PlayerModel.InContest)
            {
                View.Content.SendEventIfNeeded(View.IsSceneMaximized() ? "team_contest_static" : "team_contest_static_minimize");
            }
            else
            {
                View.Content.SendEventIfNeeded(View.IsSceneMaximized() ? "team_contest_join" : "join_minimize_static");
            }

            // The view must hold nodes named player_i, teamProgress_i and team_percent_i for each
            // team index; only the team name nodes are checked for null.
            for (int i = 0; i < currentContest.Info.TeamsInfo.Count; i++)
            {
                var playerParent = View.BfSearch<Node>("player_" + i);
                playerParent.SendEventIfNeeded("team_" + i);
                var progressBarNode = playerParent.BfSearch<ProgressBarNode>("teamProgress_" + i);
                var percentsBar = progressBarNode.BfSearch<BitmapTextNode>("team_percent_" + i);

                var teamInfo = currentContest.Info.TeamsInfo[i];
                // The 1-based team number is used as a 0-based index into TeamsConfig, so team 1
                // reads TeamsConfig[0] and the configs must be in team-number order.
                int teamId = teamInfo.Team.GetValueOrDefault() - 1;
                GroupsConfigDTO teamConfig = currentContest.Info.TeamsConfig[teamId];
                List<string> teamNameParts = NameDisplayHelper.SplitNameInTwo(teamConfig.Name);
                // Share of the total: 30 and 90 points give 25 and 75 percent; when every team has
                // 0 points each shows 50.
                double percent = totalPts > 0 ? teamInfo.Pts.GetValueOrDefault() * 100 / totalPts : 50;
                // If the second part of the split name is empty, the first part goes into
                // team_name_0; otherwise each part j fills team_name_j where that node exists.
                if (string.IsNullOrEmpty(teamNameParts.Last()))
                {
                    var name = playerParent.BfSearch<MultilineBitmapTextNode>("team_name_0");
                    name.Text = teamNameParts.First();
                }
                else
                {
                    for (int j = 0; j < teamNameParts.Count; j++)
                    {
                        string teamNamePart = teamNameParts[j];
                        var name = playerParent.BfSearch<MultilineBitmapTextNode>("team_name_" + j);
                        if (name != null)
                        {
                            name.Text = teamNamePart;
                        }
                    }
                }

                // Math.Round uses banker's rounding by default, so 12.5 shows as 12 and 13.5 as
                // 14.
                percentsBar.Text = NumberFormatter.Format(Math.Round(percent), 2);

                if (totalPts > 0)
                {
                    // The bar runs from 0 to the total points with the team's points as its value;
                    // with a zero total it is drawn half full.
                    progressBarNode.Numeric.SetValues(0, (float)teamInfo.Pts.GetValueOrDefault(), (float)totalPts);
                }
                else
                {
                    progressBarNode.Numeric.SetValues(0, 0.5f, 1);
                }

                if (teamInfo.UserInTeam.GetValueOrDefault())
                {
                    // Overrides the default panel states sent before the loop, using the same
                    // 0-based teamId as the node names.
                    View.Panel_player.SendEventIfNeeded("panel_team_" + teamId);
                    if (_boostersEnabled)
                    {
                        View.Panel_minimize.SendEventIfNeeded("panel_minimize_team_" + teamId);
                    }
                    else
                    {
                        View.Panel_minimize.SendEventIfNeeded("panel_minimize_team_" + teamId + "_no_booster");
                    }
                }
            }
        }

        private UserPlaceModel CreateUserPlaceModel(ContestUserDTO op)
        {
            // Place is always 0 here; IsCurrent is true when the entry belongs to the logged-in
            // user.
            var userPlaceModel = new UserPlaceModel(op)
            {
                Place = 0,
                IsCurrent = op.UserId == _userInfoHolder.User.UserId
            };
            // For the current user only, missing SocialId and AvatarId are filled from user info
            // by writing them into the DTO itself, before the avatar lookup uses them.
            if (op.SocialId == null && userPlaceModel.IsCurrent)
            {
                op.SocialId = _userInfoHolder.User.EffectiveSocialId;
            }

            if (op.AvatarId == null && userPlaceModel.IsCurrent)
            {
                op.AvatarId = _userInfoHolder.User.Avatar;
            }

            GetAvatar(op, userPlaceModel);
            return userPlaceModel;
        }

        private void GetAvatar(ContestUserDTO op, UserPlaceModel userPlaceModel)
        {
            // A plain string concatenation in which null parts add nothing, so entries differing
            // only in which field is null can share a key.
            string cacheKey = op.SocialId + op.UserId + op.AvatarId;
            if (_cachedAvatars.ContainsKey(cacheKey))
            {
                userPlaceModel.Icon = _cachedAvatars[cacheKey];
            }
            else
            {
                userPlaceModel.Icon =
                    _userAvatarSceneProvider.TryGetIconNode(op.SocialId, op.UserId, View.AvatarSize, op.AvatarId);

                if (userPlaceModel.Icon != null)
                {
                    _cachedAvatars[cacheKey] = userPlaceModel.Icon;
                }
                else
                {
                    // With no icon available, a download is started and Icon stays null for this
                    // update.
                    _userAvatarSceneProvider.StartDownloadingIcon(op.SocialId, View.AvatarSize);
                }
            }
        }

        public void FinishContest(RunningContestInfo contest)
        {
            if (contest.Info.TeamsConfig != null)
            {
                // OrderByDescending is stable, so among teams tied for the lowest points the last
                // one in TeamsInfo order is taken; an empty TeamsInfo makes Last throw.
                var loseTeam =
                    contest.Info.TeamsInfo.OrderByDescending(arg => arg.Pts.GetValueOrDefault()).Last();
                if (loseTeam.UserInTeam.GetValueOrDefault())
                {
                    // The rival is the first config whose Id differs from the losing team's Team
                    // number; the toast appears only when the player's team lost.
                    GroupsConfigDTO competitor = contest.Info.TeamsConfig.First(arg => arg.Id != loseTeam.Team);
                    _contestToasts.GroupContestLose(contest.Info.Name, competitor.Name);
                }
            }
            else
            {
                Log.Warn("TeamsConfig = null");
            }
        }

        protected override void OnStop()
        {
            // Disposes the player's icon only when it has no parent node; with no model or no icon
            // the null-conditional calls do nothing.
            if (PlayerModel?.Icon?.Parent == null)
            {
                PlayerModel?.Icon?.Dispose();
            }

            base.OnStop();
        }

        /// <summary>
        /// Static logger shared by every instance; FinishContest writes its warning through it.
        /// </summary>
        public static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<GroupContestController>();
    }
}

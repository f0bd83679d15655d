/*
 * Wraps the toasts panel base: it fills text nodes and triggers named animation states for
 * jackpot, machine, contest, friend and level toasts. Contest format strings are read from the
 * scene's own text nodes the first time they are needed and cached in fields. Later calls
 * therefore format from the original template rather than from already-formatted text.
 * OnInitialize moves the contest panel through both leaderboard states to capture both sets of
 * templates, then hides it. Avatar and leaderboard updates are marshalled to the game context.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public class ToastsView : PopupsToastsViewBase
    {
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// The target size that SetJackpotAvatar scales incoming avatars to.
        /// </summary>
        public Size JackpotAvatarSize { get { return _avatar.BoundingRect.Size; } }

        private string _contestNameAndPlaceFormat;
        private string _contestPrizeFormulaFormat;
        private string _contestPlaceAndPercentFormat;

        private string _contestPrizeFormulaFormatNoPercent;
        private string _contestPlaceAndPercentFormatNoPercent;

        private readonly PopupsToastsHRRtoastViewBase _hrrUnlockView;

        public ToastsView(Node root, IViewFactory viewFactory)
            : base(root)
        {
            _viewFactory = viewFactory;
            _clickDetectBtn.Hidden = true;

            // Created by the view factory and added as a child, so the high-roller show and hide
            // methods animate it inside this view.
            _hrrUnlockView = _viewFactory.CreateView<PopupsToastsHRRtoastViewBase>(null);
            AddChild(_hrrUnlockView);
        }

        public void ShowHighRollerUnlock() => _hrrUnlockView.Modes_modes_show();

        public void HideHighRollerUnlock() => _hrrUnlockView.Modes_modes_hide();

        public void SetJackpotAvatar(Node avatarView)
        {
            // Scales the avatar to fill the avatar slot. For example, a 200×100 avatar placed into
            // a 100×100 slot gets scale (0.5, 1.0). The scale is set on the calling thread; only
            // the child swap is marshalled.
            avatarView.TransformModel.Scale = new Vector2D((float)JackpotAvatarSize.Width / avatarView.BoundingRect.Width,
                                              (float)JackpotAvatarSize.Height / avatarView.BoundingRect.Height);

            ContextMarshaller.Marshal(Game, () =>
            {
                _avatar.RemoveAllChildren();
                _avatar.AddChild(avatarView);
            });
        }

        public void SetJackpotWinnerInfo(string name, string prize)
        {
            _nameText.Text = name;
            _jackpotPrizeToast.Text = prize;
        }

        public void SetMachineName2(string title)
        {
            _forMergeMachineName.Text = title;
        }

        public void SetMachineName(string name)
        {
            // Every node with id "MachineName" under _toastMachine gets the same text.
            foreach (var textNode in _toastMachine.FindAllById<TextRendererNode>("MachineName"))
            {
                textNode.Text = name;
            }
        }

        public void ShowWinnerToast(string contestName, int place, double balancePrize)
        {
            _contestNameText.Text = contestName;
            ToastContests_winner();
        }

        public void ShowUnlockAtLevel(int level)
        {
            _level.Text = NumberFormatter.Format(level, 2);
            ToastSituations2_closed_machine();
        }

        public void ShowContestResultToast(string contestName, int place)
        {
            // The scene text is kept as the template on first use. Its {0} receives the formatted
            // place and its {1} receives the contest name.
            _contestNameAndPlaceFormat = _contestNameAndPlaceFormat ?? _contestNameAndPlaceText.Text;

            _contestNameAndPlaceText.Text = string.Format(_contestNameAndPlaceFormat, NumberFormatter.Format(place, 2), contestName);
            ToastContests_rank();
        }

        private void DisplayFriendName(string friendName)
        {
            string firstPart, secondPart;
            NameDisplayHelper.SplitNameInTwo(friendName, out firstPart, out secondPart);

            // Only the first part of the split name is shown, cut to 12 characters plus "...". For
            // example, "ABCDEFGHIJKLMNO" becomes "ABCDEFGHIJKL...".
            if (firstPart.Length > 12)
            {
                firstPart = firstPart.Substring(0, 12) + "...";
            }

            _friendName.Text = firstPart;
        }

        public void ShowContestOutpacedFriendToast(string friendName)
        {
            DisplayFriendName(friendName);
            ToastContests_outpaced_friend();
        }

        public void ShowContestOutpacedByFriendToast(string friendName)
        {
            DisplayFriendName(friendName);
            ToastContests_outpaced_by_friend();
        }

        public void ShowContestFriendJoinedToast(string friendName)
        {
            DisplayFriendName(friendName);
            ToastContests_friend_joined();
        }

        public void ShowContestFriendCatchingUpToast(string friendName)
        {
            DisplayFriendName(friendName);
            ToastContests_friend_catching_up();
        }

        public void ShowContestEndedToast(string contestName)
        {
            _contestNameText.Text = contestName;
            ToastContests_contest_finished();
        }

        public void ShowGroupContestLoseToast(string contestName, string winnersGroup)
        {
            _contestNameText.Text = contestName;
            _teamName.Text = winnersGroup;
            ToastContests_group_contest_lose();
        }

        public void SetChallengeMinutesLeft(int minutesLeft)
        {
            _toastChallengeChallengeEndTimeText.Text = NumberFormatter.Format(minutesLeft, 2);
        }

        public void SetParlayMinutesLeft(int minutesToEnd)
        {
            _toastSituationsChallengeEndTimeText.Text = NumberFormatter.Format(minutesToEnd, 2);
        }

        public void SetLeaderboardLevel(int level)
        {
            _levelToUnlockText.Text = NumberFormatter.Format(level, 2);
        }

        /// <summary>
        /// Order matters here: each SendEvent switches the panel so that the text nodes hold that
        /// state's templates before they are cached. This must run before ContestEndedLeaderboard
        /// or ContestEndedLeaderboardNoPercent, or their format strings are null.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            _toastContests.SendEvent("contest_end_leaderboard");

            _contestPrizeFormulaFormat = _contestPrizeFormulaFormat ?? _contestPrizeFormulaText.Text;
            _contestPlaceAndPercentFormat = _contestPlaceAndPercentFormat ?? _contestPlaceAndPercentText.Text;

            _toastContests.SendEvent("contest_end_leaderboard_no_percent");

            _contestPrizeFormulaFormatNoPercent = _contestPrizeFormulaFormatNoPercent ?? _contestPrizeFormulaText.Text;
            _contestPlaceAndPercentFormatNoPercent = _contestPlaceAndPercentFormatNoPercent ?? _contestPlaceAndPercentText.Text;

            _toastContests.SendEvent("hide");
        }

        public void ContestEndedLeaderboard(UserContestHistoryDTO history)
        {
            ContextMarshaller.Marshal(
                Game, 
                () =>
                {
                    _toastContests.SendEvent("contest_end_leaderboard");
                    // Placeholders are {0} place, {1} total users, {2} top percentile × 100 and
                    // {3} multiplier. A TopPercentile of 0.05 shows as 5, and a null value becomes
                    // 0 through the lifted multiplication and ??. LeaderBoardPoints itself must
                    // not be null.
                    _contestPlaceAndPercentText.Text = string.Format(_contestPlaceAndPercentFormat,
                                                                     NumberFormatter.Format(history.Place, 2),
                                                                     NumberFormatter.Format(history.TotalContestUsers ?? 0, 2),
                                                                     NumberFormatter.Format(history.LeaderBoardPoints.TopPercentile * 100 ?? 0, 2),
                                                                     NumberFormatter.Format(history.LeaderBoardPoints.Multiplier ?? 0, 2));
                    _contestPrizeFormulaText.Text = string.Format(_contestPrizeFormulaFormat, NumberFormatter.Format(history.LeaderBoardPoints.Points ?? 0, 2));
                });
        }

        public void ContestEndedLeaderboardNoPercent(UserContestHistoryDTO history)
        {
            ContextMarshaller.Marshal(
                Game,
                () =>
                {
                    _toastContests.SendEvent("contest_end_leaderboard_no_percent");
                    // Same as the percent variant but without the percentile: {0} is place, {1} is
                    // total users and {2} is multiplier, using the templates captured in the
                    // no-percent state.
                    _contestPlaceAndPercentText.Text = string.Format(_contestPlaceAndPercentFormatNoPercent,
                                                                     NumberFormatter.Format(history.Place, 2),
                                                                     NumberFormatter.Format(history.TotalContestUsers ?? 0, 2),
                                                                     NumberFormatter.Format(history.LeaderBoardPoints.Multiplier ?? 0, 2));
                    _contestPrizeFormulaText.Text = string.Format(_contestPrizeFormulaFormatNoPercent, NumberFormatter.Format(history.LeaderBoardPoints.Points ?? 0, 2));
                });
        }

        /// <summary>
        /// Uses the same _level text node as ShowUnlockAtLevel but plays the closed-contests state.
        /// </summary>
        public void ShowContestLeaderboardLocked(int level)
        {
            _level.Text = NumberFormatter.Format(level, 2);
            ToastSituations2_closed_contests();
        }
    }
}

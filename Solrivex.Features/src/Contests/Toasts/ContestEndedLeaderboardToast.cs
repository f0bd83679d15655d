/*
 * Shows a temporary toast when a contest ends, built from a contest history record. It picks
 * either a leaderboard variant with the percentile or one without it. The toast is hidden through
 * the shared contests hide call, after a fixed delay of 4000.
 */
using System;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Toasts
{
    public class ContestEndedLeaderboardToast : TemporaryToast
    {
        private readonly UserContestHistoryDTO _history;

        public ContestEndedLeaderboardToast(UserContestHistoryDTO history)
        {
            _history = history;
        }

        protected override void ShowToast(ToastsView view)
        {
            // The percent is treated as absent when the multiplier is within 0.001 of 1, or the
            // top percentile is within 0.001 of 0. Nulls count as 0. So a null multiplier gives |0
            // − 1| = 1 and does not by itself pick the no-percent variant, while a null percentile
            // does.
            var noPercent = Math.Abs((_history.LeaderBoardPoints.Multiplier ?? 0) - 1) < 0.001
                            || Math.Abs(_history.LeaderBoardPoints.TopPercentile ?? 0) < 0.001;
            if (noPercent)
            {
                view.ContestEndedLeaderboardNoPercent(_history);
            }
            else
            {
                view.ContestEndedLeaderboard(_history);
            }
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastContests_hide();
        }

        protected override int GetDelay(ToastConfig config)
        {
            // The delay is a fixed value, and the config argument is ignored.
            return 4000;
        }
    }
}

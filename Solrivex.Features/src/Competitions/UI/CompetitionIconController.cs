/*
 * Fills a competition lobby icon from the competition service and opens the info popup flow when
 * the icon's info button is clicked. An icon calls Setup once with itself, Update every frame and
 * TearDown when disposed; in between, the controller holds that one icon and its click
 * subscription. Update reads only the active competition's first task and first reward, so both
 * lists must be non-empty.
 */
using System;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Competitions.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionIconController
    {
        private readonly ICompetitionService _competitionService;
        private readonly IFlowCoordinator _flowCoordinator;
        private ICompetitionIcon _competitionIcon;

        public CompetitionIconController(ICompetitionService competitionService, IFlowCoordinator flowCoordinator)
        {
            _competitionService = competitionService;
            _flowCoordinator = flowCoordinator;
        }

        public void Setup(ICompetitionIcon competitionIcon)
        {            
            _competitionIcon = competitionIcon;
            _competitionIcon.InfoBtnClicked += InfoBtnClicked;
        }

        public void Update()
        {
            var competition = _competitionService.Info?.ActiveCompetition;
            // With no info or no active competition the icon keeps whatever it last showed.
            if (competition == null)
                return;
            
            var timeToEnd = _competitionService.TimeToEnd;
            // More than one whole day left adds days, e.g. 1 day 2 h gives TotalDays 1.08 and
            // "1:02:00:00"; 5 h 3 min 7 s gives "05:03:07".
            _competitionIcon.TimerText.Text = timeToEnd.TotalDays > 1
                        ? timeToEnd.ToString(@"d\:hh\:mm\:ss")
                        : timeToEnd.ToString(@"hh\:mm\:ss");
            
            var competitionTask = competition.Tasks[0];
            
            var points = competitionTask.Progress ?? 0.0;
            var maxPoints = competitionTask.Goal ?? 0.0;
            // Example: progress 30 of goal 120 gives 0.25; the percent text formats
            // Math.Floor(25.0) and the progress bar gets 0.25 with bounds 0 and 1.
            var progress = points / maxPoints;
            
            _competitionIcon.PercentText.Text = NumberFormatter.Format(Math.Floor(progress * 100));
            _competitionIcon.ChallengeProgress.Numeric.SetValues(0, (float)progress, 1f);
            _competitionIcon.ChallengeGoalStates.SendEvent(competitionTask.Type);
            _competitionIcon.ChallengeGoal.Text = NumberFormatter.Format(competitionTask.Goal ?? 0.0);
            
            // A CoinsPack reward is formatted as money with any ".00" removed; every other
            // currency uses the plain number format.
            _competitionIcon.RewardText.Text =
                competition.Rewards[0].RewardCurrency == CompetitionRewardCurrency.CoinsPack.GetDescription()
                    ? NumberFormatter.FormatMoney(competition.Rewards[0].RewardValue ?? 0).Replace(".00", "")
                    : NumberFormatter.Format(competition.Rewards[0].RewardValue ?? 0);                        
                        
        }

        public void TearDown()
        {
            _competitionIcon.InfoBtnClicked -= InfoBtnClicked;
        }

        private void InfoBtnClicked()
        {
            // The returned task is not awaited, so the click handler returns at once.
            _flowCoordinator.ExecuteFlow(new FlowDescription(CompetitionConstants.Actions.CompetitionInfo, new [] { new FlowActionDescription(CompetitionConstants.Actions.CompetitionInfo)})).ConfigureAwait(false);
        }
    }
}

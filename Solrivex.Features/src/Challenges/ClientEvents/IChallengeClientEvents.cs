/*
 * Declares the tracking calls for the challenge feature: info, task and button clicks, popups,
 * go-to-task, task skips and failed skips, uncollected tasks, new-challenge starts, and treasure
 * show, activate, collect and tutorial steps. Some calls take only a task id; others take the task
 * model, a treasure place, a treasure task or the challenge manager itself. Optional arguments
 * default to a successful popup, to no extra parameters and to no place.
 */
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Challenges.UI;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.ClientEvents
{
    public interface IChallengeClientEvents
    {
        void TrackInfoClick();
        void TrackTaskClick(ChallengeTaskModel task);
        void TrackTreasureCollect(ITreasurePlace place);
        void TrackTreasureActivate(TreasureTask task);
        void TrackTreasureShow(ITreasurePlace place);

        void TrackButtonClick(IChallengeManager challengeManager);
        void TrackChallengePopup(bool success = true);
        void TrackGoToTask(long taskId);
        void TrackCongratsPopup(CongratsEvent v, string additionalParams = null);
        void TrackSkipClick(long taskId);
        void TrackSkipFail(string error, long taskId);
        void TrackNotCollectedTask(long taskId);
        void TrackStartNewPopup();
        void TrackStartNewClick();
        void TrackStartNewClickFailed(bool recovered, string error);
        void TrackTreasureTutorial(TreasureTutorialState tutorialState, ITreasurePlace treasurePlace = null);
    }

    /// <summary>
    /// Each member carries a lowercase Description text; TrackCongratsPopup takes one of these
    /// values as the popup outcome.
    /// </summary>
    public enum CongratsEvent
    {
        [Description("displayed")]
        Displayed,
        [Description("collected")]
        Collected,
        [Description("closed")]
        Closed,
        [Description("failed")]
        Failed
    }
}

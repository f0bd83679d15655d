/*
 * Describes a competition icon in the games scroll. It extends the updateable scroll icon with
 * scene nodes for the info button, texts, timer, progress bar and goal states, a click event and a
 * settable scene URI.
 */
using System;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.Features.Competitions.UI
{
    public interface ICompetitionIcon: IUpdateableScrollIcon
    {
        ButtonNode InfoBtn { get; }
        BitmapTextNode PercentText { get; }
        BitmapTextNode RewardText { get; }
        TtfTextNode ChallengeGoal { get; }
        BitmapTextNode TimerText { get; }
        ProgressBarNode ChallengeProgress { get; }
        Node ChallengeGoalStates { get; }

        event Action InfoBtnClicked;
        
        string SceneUri { get; set; }
    }
}

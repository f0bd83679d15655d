/*
 * Declares reporting calls for the start, lotto and win popups of the level-up challenge. The
 * lotto and win calls also take a free flag. Each value carries a lowercase Description label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.LevelUpChallenge.ClientEvents
{
    public interface ILevelUpChallengeClientEvents
    {
        void StartPopupEvent(LevelUpChallengeEventValue eventName);
        void LottoPopupEvent(LevelUpChallengeEventValue eventName, bool free);
        void WinPopupEvent(LevelUpChallengeEventValue eventName, bool free);
    }

    public enum LevelUpChallengeEventValue
    {
        [Description("show")]
        Show,
        [Description("close")]
        Close,
        [Description("click")]
        Click,
    }
}

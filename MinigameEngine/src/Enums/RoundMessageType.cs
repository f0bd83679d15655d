/*
 * Lists the kinds of message a round can carry.
 */
namespace MinigameEngine.Enums
{
    public enum RoundMessageType
    {
        Start,

        Restore,

        Finish,

        Init,

        Win,

        /// <summary>
        /// None is 5, not 0, so a default value reads as Start.
        /// </summary>
        None,

        Lose,

        Click,

        Hide,

        Show,

        AfterWin,

        // the message kinds of the external bonus resolvers (Solrivex.Features.Bonus)
        START_ROUND,

        END_ROUND,

        Selected,

        Autoplay,

        TourCompleted,

        BonusCompleted,

        BonusCompletedAndDecreaseBalance
    }
}

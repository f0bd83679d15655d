/*
 * Async hooks awaited around bonus finish, bonus update and win events.
 */
namespace MinigameEngine.Execute.Utils
{
    using System.Threading.Tasks;

    public interface IBonusEventAsyncProcessor
    {
        Task ProcessBeforeBonusFinishEvent();

        Task ProcessAfterBonusFinishEvent();

        Task ProcessBeforeBonusUpdatedEvent();

        Task ProcessBeforeWinEvent();
    }
}

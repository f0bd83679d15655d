/*
 * Reports whether the user's parlay within a bonus has finished.
 */
namespace ReelEngine.NetAPI
{
    public interface IBonusUserParlayInfo
    {
        bool IsUserParlayFinished { get; set; }
    }
}

/*
 * Holds a single flag telling whether the user's parlay has finished.
 */
namespace ReelEngine.NetAPI
{
    public class BonusUserParlayInfo : IBonusUserParlayInfo
    {
        public bool IsUserParlayFinished { get; set; }
    }
}

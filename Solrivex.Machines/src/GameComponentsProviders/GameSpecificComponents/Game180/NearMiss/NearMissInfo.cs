/*
 * Holds one near-miss cell with its anticipated and final icon ids and derives the display values
 * from them.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.NearMiss
{
    public class NearMissInfo
    {
        public int Reel { get; }
        public int Line { get; }
        public int AnticipateIconId { get; }
        public int FinalIconId { get; }
        public bool IsWin => AnticipateIconId == FinalIconId;

        /// <summary>
        /// Example: anticipated id 5 gives near-miss icon 35; a final id of 5 makes IsWin true and
        /// selects the anticipation animation.
        /// </summary>
        public int NearMissIconId => AnticipateIconId + 30;

        public string Animation => IsWin ? "anticipation" : "anticipation_lose";

        public NearMissInfo(int reel, int line, int anticipateIconId, int finalIconId)
        {
            Reel = reel;
            Line = line;
            FinalIconId = finalIconId;
            AnticipateIconId = anticipateIconId;
        }
    }
}

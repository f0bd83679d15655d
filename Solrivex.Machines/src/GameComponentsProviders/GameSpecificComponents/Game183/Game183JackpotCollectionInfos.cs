/*
 * Holds one jackpot collection entry: activator position, jackpot id, jackpot letter id and
 * collected flag, set by the constructor into public fields that stay writable afterwards.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    public class Game183JackpotCollectionInfos
    {
        public int ActivatorPosition;
        public int JackpotId;
        public int JackpotLetterId;
        public bool IsCollected;

        public Game183JackpotCollectionInfos(int activatorPosition, int jackpotId, int jackpotLetterId, bool isCollected)
        {
            ActivatorPosition = activatorPosition;
            JackpotId         = jackpotId;
            JackpotLetterId   = jackpotLetterId;
            IsCollected       = isCollected;
        }
    }
}

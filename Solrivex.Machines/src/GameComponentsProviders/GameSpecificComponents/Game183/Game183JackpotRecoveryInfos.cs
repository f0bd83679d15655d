/*
 * Pairs a jackpot id with a list of jackpot letter ids; the constructor stores the given list
 * reference, so later changes to that list show here.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    using System.Collections.Generic;

    using Solrivex.Machines.Slots.GameComponentsProviders;

    public class Game183JackpotRecoveryInfos
    {
        public int JackpotId;
        public List<int> JackpotLetterId;
        
        public Game183JackpotRecoveryInfos(int jackpotId, List<int> jackpotLetterId)
        {
            JackpotId       = jackpotId;
            JackpotLetterId = jackpotLetterId;
        }
    }
}

/*
 * Builds bonus message lists from a bonus response, with one call for starting a bonus and one for
 * updating it.
 */
using System.Collections.Generic;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Bonus.Interface
{
    public interface IBonusMessageResolver
    {
		List<BonusMessage> StartBonus(IBonusResponse bonusResponse);
		List<BonusMessage> UpdateBonus (IBonusResponse bonusResponse);

        void AddProperties(Dictionary<string, object> props);

        void ClearAdditionalProperties();
    }
}

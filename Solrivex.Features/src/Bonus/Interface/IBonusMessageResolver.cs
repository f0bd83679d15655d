/*
 * Turns a bonus response into lists of bonus messages for the start and for updates. Extra
 * properties can be added and cleared.
 */
using System.Collections.Generic;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Interface
{
    public interface IBonusMessageResolver
    {
        List<BonusMessage> StartBonus(IBonusResponse bonusResponse);
        List<BonusMessage> UpdateBonus(IBonusResponse bonusResponse);
        void AddProperties(Dictionary<string, object> props);
        void ClearAdditionalProperties();
    }
}

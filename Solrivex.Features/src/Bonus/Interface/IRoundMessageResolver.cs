/*
 * Declares building a round message from a bonus context, round and result. It also declares
 * building property dictionaries from the context combined with a round, a result, or both.
 */
using System.Collections.Generic;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Interface
{
    public interface IRoundMessageResolver
    {
        RoundMessage Message(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult);
        Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult);
        Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound);
        Dictionary<string, object> Properties(BonusContext bonusContext, IBonusResult bonusResult);
    }
}

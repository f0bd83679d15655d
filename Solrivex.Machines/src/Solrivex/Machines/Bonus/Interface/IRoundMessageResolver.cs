/*
 * Derives a round message or a property dictionary from a bonus context plus a round, a result, or
 * both; the Properties overloads differ only in which of these they take.
 */
using System.Collections.Generic;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Bonus.Interface
{
    public interface IRoundMessageResolver
    {
        RoundMessage Message (BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult);

        Dictionary<string, object> Properties (BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult);

        Dictionary<string, object> Properties (BonusContext bonusContext, IBonusRound bonusRound);

        Dictionary<string, object> Properties (BonusContext bonusContext, IBonusResult bonusResult);

    }
}

/*
 * Adds the free spins won in the round to the pick-until-fail properties. The count is the value
 * of the first selected button whose type is exactly "FSI", or 0 if there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Bonus.Resolvers.Round
{
    public class PickUntilFailWithFsRoundResolver : PickUntilFailRoundResolver
    {
        public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
        {
            var properties = base.Properties(bonusContext, bonusRound);
            var freeSpinsCount = 0;
            if (bonusRound.selectedButtons != null)
            {
                var freeSpinButton = bonusRound.selectedButtons.FirstOrDefault(button => button.type.Equals("FSI", StringComparison.Ordinal));

                if (freeSpinButton != null)
                {
                    freeSpinsCount = freeSpinButton.value;
                }
            }

            properties.Add("freeSpinsCount", freeSpinsCount);
            // The flag is the string "True" or "False", not a bool. For example, a value of 3
            // gives "True", while 0 or a negative value gives "False".
            properties.Add("wonFreeSpins", freeSpinsCount > 0 ? "True" : "False");
            return properties;
        }
    }
}

/*
 * Extends the pick-until-fail properties with free spins. The value of the first selected button
 * typed "FSI" becomes freeSpinsCount, and wonFreeSpins is "True" when that count is positive. With
 * no such button the count is 0 and the flag is "False".
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Resolvers.Round
{
	public class PickUntilFailWithFsRoundResolver : PickUntilFailRoundResolver
	{
		public override Dictionary<string, object> Properties(MinigameEngine.Messaging.BonusContext bonusContext, IBonusRound bonusRound)
		{
			var result = base.Properties(bonusContext, bonusRound);
			var freeSpins = 0;
			if (bonusRound.selectedButtons != null)
			{
				var fsiButton = bonusRound.selectedButtons.FirstOrDefault(button => button.type.Equals("FSI"));
				if (fsiButton != null)
				{
					freeSpins = fsiButton.value;
				}
			}
			result.Add("freeSpinsCount", freeSpins);
			result.Add("wonFreeSpins", freeSpins > 0 ? "True" : "False");
			return result;
		}
	}
}

/*
 * Turns a bonus round into a minigame message based on the first selected button. An "M" button
 * continues the tour, an "F" button ends the bonus with a balance decrease, and anything else just
 * completes the bonus. For M and F it also adds a cube face whose parity follows the button index:
 * index 0 gives an odd face on a win and an even face on a loss. The two-argument Properties also
 * publishes the bonus win doubled and quadrupled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using MinigameEngine.Enums;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Resolvers.Round
{
	public class InfiniteRoundResolver : DefaultRoundResolver
	{
		private const string WinKey = "M";
		private const string LoseKey = "F";
		private const string CubeKey = "cube";
		private const string DoubleNextWinKey = "nextWin";
		private const string QuadrupleNextWinKey = "quadrupleNextWin";
		private readonly Random _random = new Random();

		private const int MaxCube = 6;

		public override RoundMessage Message(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult)
		{
			var properties = Properties(bonusContext, bonusRound, bonusResult);
			// Null or empty selections fall through to BonusCompleted.
			if (bonusRound.selectedButtons != null && bonusRound.selectedButtons.Any())
			{
				var selectedButton = bonusRound.selectedButtons.First();
				if (selectedButton.type == WinKey)
				{
					properties.Add(CubeKey, "c" +
					                        (selectedButton.index == 0
						                        ? RandomOdd()
						                        : RandomEven()));
					return new RoundMessage(RoundMessageType.TourCompleted, properties);
				}
				if (selectedButton.type == LoseKey)
				{
					properties.Add(CubeKey, "c" +
					                        (selectedButton.index == 0
						                        ? RandomEven()
						                        : RandomOdd()));
					return new RoundMessage(RoundMessageType.BonusCompletedAndDecreaseBalance, properties);
				}
			}
			return new RoundMessage(RoundMessageType.BonusCompleted, properties);
		}

		public override Dictionary<string, object> Properties(BonusContext bonusContext,
			IBonusResult bonusResult)
		{
			var result = base.Properties(bonusContext, bonusResult);
			result.Add(DoubleNextWinKey, NumberFormatter.Format(bonusResult.bonusWin * 2));
			result.Add(QuadrupleNextWinKey, NumberFormatter.Format(bonusResult.bonusWin * 4));
			return result;
		}

		/// <summary>
		/// Next(3) yields 0 to 2, so the result is 1, 3 or 5, and RandomEven likewise gives 2, 4 or
		/// 6.
		/// </summary>
		private int RandomOdd()
		{
			return _random.Next(3) * 2 + 1;
		}

		private int RandomEven()
		{
			return _random.Next(3) * 2 + 2;
		}
	}
}

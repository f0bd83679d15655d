/*
 * Builds the round message for an infinite bonus. The first selected button decides Win or Lose
 * and also chooses a cube face to display, odd or even depending on the outcome and the button
 * index. The result-level properties carry the bonus win doubled and quadrupled as formatted
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Bonus.Resolvers.Round
{
	public class InfiniteRoundResolver : DefaultRoundResolver
	{
		private const string WinKey = "M";
		private const string LoseKey = "F";
		private const string CubeKey = "cube";
		private const string DoubleNextWinKey = "nextWin";
		private const string QuadrupleNextWinKey = "quadrupleNextWin";

		private const int MaxCube = 6;

		private readonly Random _random = new Random();

		public override RoundMessage Message(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult)
		{
			Dictionary<string, object> props = Properties(bonusContext, bonusRound, bonusResult);
			// Only the first selected button counts. With no selection, or with a type that is
			// neither the win key nor the lose key, the message type is None.
			if (bonusRound.selectedButtons != null && bonusRound.selectedButtons.Any())
			{
				IRoundButton rb = bonusRound.selectedButtons.First();
				if (rb.type == WinKey)
				{
					// A win on index 0 shows an odd face and any other index shows an even face. A
					// lose inverts this, so a lose on index 0 gives c2, c4 or c6.
					props.Add(CubeKey, string.Format("c{0}", rb.index == 0 ? RandomOdd() : RandomEven()));
					return new RoundMessage(MinigameEngine.Enums.RoundMessageType.Win, props);
				}
				if (rb.type == LoseKey)
				{
					props.Add(CubeKey, string.Format("c{0}", rb.index == 0 ? RandomEven() : RandomOdd()));
					return new RoundMessage(MinigameEngine.Enums.RoundMessageType.Lose, props);
				}
			}
			return new RoundMessage(MinigameEngine.Enums.RoundMessageType.None, props);
		}

		public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusResult bonusResult)
		{
			Dictionary<string, object> props = base.Properties(bonusContext, bonusResult);
			props.Add(DoubleNextWinKey, NumberFormatter.Format(bonusResult.bonusWin * 2));
			props.Add(QuadrupleNextWinKey, NumberFormatter.Format(bonusResult.bonusWin * 4));
			return props;
		}

		private int RandomOdd()
		{
			// Next(3) returns 0 to 2, which gives faces 1, 3 or 5.
			return _random.Next(MaxCube / 2) * 2 + 1;
		}

		private int RandomEven()
		{
			// Gives faces 2, 4 or 6.
			return _random.Next(MaxCube / 2) * 2 + 2;
		}
	}
}

/*
 * Computes the draw order of reel icons from their draw id. Listed ids go into fixed bands (600,
 * 800, 900, 1000, 2000), offset by the line plus three times the reel. Any other id uses the
 * node's own draw order plus reel and line. A second method does the same for the top layer, where
 * only id 13 gets a band.
 */
using Pulse.Components;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
	class Game120IconDrawOrderCalculator : IconDrawOrderCalculator
	{
		public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
		{
			switch (drawId)
			{
                case 300:
				case 2300:
				case 400:
				case 2400:
				case 500:
				case 2500:
				case 12:
					return 600 + lineIndex + (reelIndex * 3);
				case 17:
					return 1000 + lineIndex + (reelIndex * 3);
				case 1:
				case 31:
				case 32:
				case 33:
					return 900 + lineIndex + reelIndex * 3;
				case 13:
				case 2:
					return 800 + lineIndex + reelIndex * 3;
				case 14:
				case 15:
					return 2000 + lineIndex + reelIndex * 3;
			}
			return iconNode.DrawOrder + reelIndex + lineIndex;
		}
		public override int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
		{
			if (drawId == 13)
			{
				return (1000 - lineIndex) + reelIndex * 3;
			}

			return iconNode.DrawOrder + reelIndex + lineIndex;
		}

	}
}

/*
 * Gives the icons of four draw-id groups fixed order bases of 300, 350 and 400. Every icon,
 * including those using its node's own order, is shifted by reel plus line.
 */
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    internal class Game148IconDrawOrderCalculator : IconDrawOrderCalculator
    {
		public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
		{
			switch(drawId)
			{
				case 14:
				case 34:
				case 54:
				case 74:
					return 400 + lineIndex + reelIndex;
				case 11:
				case 31:
				case 51:
				case 71:
					return 300 + lineIndex + reelIndex;
				case 15:
				case 75: 
					return 350 + lineIndex + reelIndex;
				default:
					return iconNode.DrawOrder + reelIndex + lineIndex;
			}
		}
	}
}

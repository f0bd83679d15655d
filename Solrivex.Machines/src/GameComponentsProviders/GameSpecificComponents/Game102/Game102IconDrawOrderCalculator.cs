/*
 * Computes icon draw order for Game102 reels from reel and line index.
 */
using System.Collections.Generic;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
	class Game102IconDrawOrderCalculator : IconDrawOrderCalculator
	{
		readonly List<int> _specialIconsIds = new List<int>() { 14, 34, 54, 74, 2, 22, 42, 62, 1, 21, 41, 61 };

		public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
		{
			// Listed ids add the node's own DrawOrder to reelIndex + lineIndex; other ids use the
			// sum alone.
			return _specialIconsIds.Contains(drawId) ? lineIndex + reelIndex + iconNode.DrawOrder : lineIndex + reelIndex;
		}
	}
}

using Pulse.Scene;
using Pulse.Components;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
	public class Game115IconDrawOrderCalculator : IIconDrawOrderCalculator
    {
		/// <summary>
		/// Symbol 1 and ids above 30 are lifted by 100 above the other icons; within each group a
		/// lower line is drawn later.
		/// </summary>
		public virtual int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
			if (drawId > 30)
			{
				return iconNode.DrawOrder + lineIndex + 100;
			}
			else if (drawId == 1)
            {
				return iconNode.DrawOrder + lineIndex + 100;
            }
			else
            {
				return iconNode.DrawOrder + lineIndex;
            }	
		}

        public virtual int GetTopIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Top icons are offset by 100000 so they draw above every regular icon, and a later
            // reel draws above an earlier one.
            return iconNode.DrawOrder + lineIndex + reelIndex + 100000;
        }
    }
}

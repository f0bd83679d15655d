/*
 * Gives the total-jackpot counter its own scene pools: the constructor replaces the inherited
 * number, letter and punctuation lists with new ones loaded from the slot content manager. For
 * maxDigitCount 9 it loads 18 number scenes, 2 letter scenes and Math.Round(9 / 3.0) * 2 = 6
 * punctuation scenes.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.SpinningNumbersJackpotProvider;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
    public class Game140TotalJPJackPotSpinActionProvider : JackPotSpinActionProvider
    {
        public Game140TotalJPJackPotSpinActionProvider(ServiceContainer container, Node jackpotNode, int maxDigitCount = 9, bool isNeedCentering = false, bool isNeedPadRight = false):base(container,jackpotNode,maxDigitCount,isNeedCentering,isNeedPadRight)
        {
            _numberScenes = new List<Node>();
            _punctuationScenes = new List<Node>();
            _letterScenes = new List<Node>();
            for (int i = 0; i < maxDigitCount * 2; i++)
            {
                var child = _contentManager.GetSlotContentManager().Load<Node>("number.scene");
                _numberScenes.Add(child);
            }

            for (int i = 0; i < 2; i++)
            {
                var child = _contentManager.GetSlotContentManager().Load<Node>("letter.scene");
                _letterScenes.Add(child);
            }

            // For example, maxDigitCount 10 gives Math.Round(3.33) = 3, which still loads 6
            // punctuation scenes.
            for (int i = 0; i < Math.Round(maxDigitCount / 3d) * 2; i++)
            {
                var child = _contentManager.GetSlotContentManager().Load<Node>("punctuation.scene");
                _punctuationScenes.Add(child);
            }
        }
    }
}

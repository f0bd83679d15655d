/*
 * Decides for anticipation stop behaviour whether a symbol can still reach its required count. It
 * counts earlier reels that show the symbol, reads the minimum count and the eligible reels from
 * the anticipation config, and lowers the minimum by one during free spins past the starting spin.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    public class Game124SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        public Game124SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null) : base(container, skipPositions)
        {
        }


        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var response = _gameStateMachine.CurrentResponse;
            var scatterCountBeforeReel = 0;
            // Counts reels, not symbols: an earlier reel holding the symbol twice adds only one.
            for (var i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Contains(symbolId))
                {
                    scatterCountBeforeReel++;
                }
            }
            // MinIconsForStopBehavior and StopBehaviorReels are indexed by the symbol's position
            // in StopBehaviorIcons.
            var originalMinCount = _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            
            var freeSpinRuleCorrection = 0;
            // Free spins other than the starting spin need one symbol fewer.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                freeSpinRuleCorrection = 1;



            var overallReelCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel); //количество барабанов, на кот этот символ может сработать
            // E.g. a minimum of 3, no correction, 1 found earlier and 1 eligible reel left: 1 >= 3
            // fails and 3 - 1 > 1 holds, so the result is false; with 2 found it becomes true.
            return overallReelCount >= (originalMinCount - freeSpinRuleCorrection) || !(originalMinCount - freeSpinRuleCorrection - scatterCountBeforeReel > overallReelCount);
        }
    }
}

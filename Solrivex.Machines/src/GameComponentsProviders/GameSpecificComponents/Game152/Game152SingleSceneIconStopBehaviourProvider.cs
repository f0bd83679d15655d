/*
 * Decides whether a stop-behaviour effect should play for a symbol landing on a given reel, from
 * earlier reels' hits and how many configured reels are still to come.
 */
using Autofac;
using System;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    public class Game152SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        public Game152SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container, null)
        {
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var response = _gameStateMachine.CurrentResponse;
            // Once a free-spin feature is past its start event, every symbol counts as able to
            // win.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                return true;

            var count = 0;

            for (var i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Contains(symbolId))
                {
                    count++;
                }
            }

            // The symbol must be listed in StopBehaviorIcons, because IndexOf returns -1
            // otherwise.
            var rightReels = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            // Example: minimum 3, one earlier hit and configured reels {1,2,3,4} with reel 3 give
            // rightReels 2, and since 3 - 1 = 2 <= 2 the result is true.
            return rightReels >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] || (_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - count <= rightReels);
        }
    }
}

/*
 * Changes the anticipation test of the single-scene icon stop behaviour. IsWinPossible decides
 * whether a stopping symbol can still reach its configured minimum count, from the symbols already
 * shown on earlier reels and the reels still to stop.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    public class Game130SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        public Game130SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {

        }

        /// <summary>
        /// cnt counts symbolId in rows 0 to LineCount−1 of reels before reel, and rest counts
        /// configured reels from reel on. As cnt ≥ 0, the first test implies the second, so the
        /// result is min − cnt ≤ rest. For min 3, one symbol on reels 0–1 and reels 2–4 left: 2 ≤
        /// 3, true. symbolId must be listed in StopBehaviorIcons.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            var spinResponse = _gameStateMachine.CurrentResponse;
            var cnt = 0;
            for (var i = 0; i < reel; i++)
            {
                for (var j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    if (spinResponse.ViewReels[i][j] == symbolId) cnt++;
                }
            }

            var restSameSymbol = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            return restSameSymbol >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] ||
                _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - cnt <= restSameSymbol;
        }
    }
}

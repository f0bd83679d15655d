/*
 * Decides whether the stop behaviour of a symbol can still lead to a win from a given reel. It
 * compares the icons already seen on earlier reels, plus the stop-behaviour reels still to come,
 * against the icon minimum. Symbol ids are passed through an optional icon map. An option forces
 * true during free spins that are past their start.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    internal class Game133SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        /// <summary>
        /// Optional map from symbol id to the id searched for in the visible reels; null means ids
        /// are used as given.
        /// </summary>
        private Dictionary<int, int> _iconMap;
        private bool _alwaysTriggerOnFreeSpins;

        public Game133SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null,  Dictionary<int, int> iconMap = null,
            bool alwaysTriggerOnFreeSpins = false)
            : base(container, skipPositions)
        {
            _iconMap = iconMap;
            _alwaysTriggerOnFreeSpins = alwaysTriggerOnFreeSpins;
        }

        /// <summary>
        /// Returns the mapped id when the map has an entry, otherwise the key itself; with map
        /// {5:7}, 5 gives 7 and 6 gives 6.
        /// </summary>
        public int GetMappedKey(int key)
        {
            int mappedKey;
            if (_iconMap != null && _iconMap.TryGetValue(key, out mappedKey))
                return mappedKey;
            return key;
        }

        /// <summary>
        /// Counts the earlier reels (0 to reel-1) that show the mapped symbol, and the
        /// stop-behaviour reels at or after reel. Example: minimum 3, reels {0,2,4}, reel 2, symbol
        /// on reel 0 gives a count of 1 and 2 available reels. 2 &gt;= 3 fails, but 3 - 1 = 2 &lt;=
        /// 2 passes, so it returns true.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            if (_alwaysTriggerOnFreeSpins && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                return true;

            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;

            int symbolCount = 0;
            for (int i = 0; i < reel; i++)
            {
                if (spinResponse.ViewReels[i].Contains(GetMappedKey(symbolId)))
                {
                    symbolCount++;
                }
            }

            // Looks up the config for the unmapped symbolId, even though the reels are searched
            // for the mapped id.
            int availableReels = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                .Count(r => r >= reel);

            return availableReels >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] ||
                   _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - symbolCount <= availableReels;
        }
    }
}

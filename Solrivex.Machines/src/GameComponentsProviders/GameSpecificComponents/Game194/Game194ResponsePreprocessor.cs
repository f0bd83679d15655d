/*
 * Rewrites icon ids in each spin response on entering WaitAccelerationComplete. Every id found as
 * a key in the supplied map is replaced with its mapped value. Both the view reels and, when
 * present, the new reels of each collapsing group are changed in place, so later readers of the
 * same response see the substituted ids.
 */
using System.Collections.Generic;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    internal class Game194ResponsePreprocessor
    {
        /// <summary>
        /// Lookup is a single step: with {5→6, 6→7}, an id of 5 becomes 6, not 7.
        /// </summary>
        private readonly Dictionary<int, int> _replaceMap;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game194ResponsePreprocessor(ServiceContainer serviceContainer, Dictionary<int, int> replaceMap)
        {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.WaitAccelerationComplete.Entered += OnWaitAccelerationComplete;
            _replaceMap = replaceMap;
        }

        private void OnWaitAccelerationComplete()
        {
            var response = _gameStateMachine.CurrentResponse;
            var reels = response.ViewReels;

            // Example: the map {5→14} turns a column [3,5,5] into [3,14,14].
            for (var j = 0; j < reels.Count; j++)
            {
                for (var k = 0; k < reels[j].Count; k++)
                {
                    var iconId = reels[j][k];
                    if (_replaceMap.ContainsKey(iconId))
                    {
                        reels[j][k] = _replaceMap[iconId];
                    }
                }
            }

            var additionalData = response.AdditionalData as InternalCollapsingSpecGroup;
            var colgroup = additionalData?.Groups;
            // Responses without collapsing data, or with no groups, stop after the view reels.
            if (colgroup == null)
            {
                return;
            }
            foreach (var cr in colgroup)
            {
                for (var i = 0; i < cr.NewReels.Count; i++)
                {
                    var iconId = cr.NewReels[i];
                    if (_replaceMap.ContainsKey(iconId))
                    {
                        cr.NewReels[i] = _replaceMap[iconId];
                    }
                }
            }
        }
    }
}

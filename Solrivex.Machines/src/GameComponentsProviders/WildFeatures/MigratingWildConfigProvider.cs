/*
 * Supplies configuration for migrating wilds: how many to use on a spin, chosen by whether the
 * current response is in free spins and by the free-spins name, and the line count read from the
 * reel config.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class MigratingWildConfigProvider : IMigratingWildConfigProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        
        private readonly int _regularSpinWildsCount;
        private readonly Dictionary<string, int> _freeSpinsWildsCount;

        public MigratingWildConfigProvider(Pulse.ServiceContainer container, int regularSpinWildsCount,
                                           Dictionary<string, int> freeSpinsWildsCount)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>()
                .GameEngine;
            
            _regularSpinWildsCount = regularSpinWildsCount;
            _freeSpinsWildsCount = freeSpinsWildsCount;
        }
        
        /// <summary>
        /// The regular count applies when the response has no free-spins info or its event is
        /// "finished", so the spin that ends free spins uses the regular count.
        /// </summary>
        public int GetWildsCount()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                return _regularSpinWildsCount;
            }

            var freeSpinType = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;

            // Free-spins names missing from the dictionary give 0 wilds rather than throwing.
            return _freeSpinsWildsCount.ContainsKey(freeSpinType) ? _freeSpinsWildsCount[freeSpinType] : 0;
        }

        public int GetWildsAppearLine()
        {
            // Returns the reel config's LineCount cast to int.
            return (int) _reelsEngine.ReelConfig.LineCount;
        }
    }
}

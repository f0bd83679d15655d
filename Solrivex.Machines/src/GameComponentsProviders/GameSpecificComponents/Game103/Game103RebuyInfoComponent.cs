/*
 * Reports the free-spin count and name for rebuy info from the current spin response, overriding
 * the base results. While a hot group is current, the first group whose name contains Game is
 * reported instead, if one exists; otherwise the current group is reported.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103RebuyInfoComponent : RebuyInfoComponent
    {
        private ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game103RebuyInfoComponent(ServiceContainer c) : base(c)
        {
            _container = c;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// A null UsedCount gives 0 through GetValueOrDefault. A Game group with UsedCount 7
        /// returns 7 even while a hot group is playing.
        /// </summary>
        public override int GetFreeSpinsCount()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.IsFreeSpins &&
                response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name.Contains("hot"))
            {
                if (response.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name.Contains("Game")))
                {
                    var group = response.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(g => g.Name.Contains("Game"));
                    return group.UsedCount.GetValueOrDefault();
                }
            }

            return response.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault();
        }
        
        /// <summary>
        /// Uses the same selection as GetFreeSpinsCount, so the name and the count always describe
        /// the same group.
        /// </summary>
        public override string GetFreeSpinsName()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.IsFreeSpins &&
                response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name.Contains("hot"))
            {
                if (response.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name.Contains("Game")))
                {
                    var group = response.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(g => g.Name.Contains("Game"));
                    return group.Name;
                }
            }

            return response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
        }
    }
}

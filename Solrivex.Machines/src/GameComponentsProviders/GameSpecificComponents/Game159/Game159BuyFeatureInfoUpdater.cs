/*
 * When the incoming extra parameters include a "multiplier" entry, its value is read as an integer
 * and added as a "Multiplier" special symbol group on the state machine's current response. The
 * state machine is fetched from the service container once, in the constructor. The group
 * therefore has to be added while that response is still the current one.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game159BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            if (extraParams.Any(x => x.Key == "multiplier"))
            {
                var multGroup = new SpecialSymbolGroup();
                // The Any check above guarantees a matching entry exists. A value that is not a
                // whole number makes int.Parse throw.
                int multCount = int.Parse(extraParams.FirstOrDefault(x => x.Key == "multiplier").Value);
                multGroup.Type = "Multiplier";
                multGroup.CollectCount = multCount;
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(multGroup);
            }
        }
    }
}

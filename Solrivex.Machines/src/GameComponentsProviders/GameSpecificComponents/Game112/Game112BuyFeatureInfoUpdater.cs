/*
 * Turns the key/value extra parameters of a buy-feature reply into special symbol groups appended
 * to the game state machine's current response, which must already be set when HandleResponse
 * runs. The state machine is looked up once in the constructor and reused on every call.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    public class Game112BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
	{
        private readonly ServiceContainer _container;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game112BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            // When several entries are keyed Multiplier, only the first is read. Its value must be
            // integer text, e.g. "5" gives CollectCount 5; a non-integer value makes int.Parse
            // throw.
            if (extraParams.Any(x=>x.Key== "Multiplier"))
            {
                var multGroup = new SpecialSymbolGroup();
                var multCount = int.Parse(extraParams.FirstOrDefault(x => x.Key == "Multiplier").Value);
                multGroup.Type = "Multiplier";
                multGroup.CollectCount = multCount;
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(multGroup);
            }

            // A ReTrigger group carries only its type; any value on the entry is ignored.
            if (extraParams.Any(x => x.Key == "ReTrigger"))
            {
                var retriggerGroup = new SpecialSymbolGroup();
                retriggerGroup.Type = "ReTrigger";
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(retriggerGroup);
            }

            // The BuyFeature group is added on every call, even for an empty parameter list, and
            // always after any Multiplier and ReTrigger groups.
            var BFGroup = new SpecialSymbolGroup();
            BFGroup.Type = "BuyFeature";
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(BFGroup);
        }

	}
}

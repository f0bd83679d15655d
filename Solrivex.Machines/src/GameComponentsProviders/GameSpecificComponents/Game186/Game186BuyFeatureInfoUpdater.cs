/*
 * Reacts to buy-feature extra parameters. When the first groupName entry has the value freeRespin,
 * it runs a StartMachine flow for the current game with NeedRestart set to true. A missing
 * groupName entry or any other value does nothing.
 */
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Common.Dto;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game186
{
    public class Game186BuyFeatureInfoUpdater : BuyFeature.IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly SlotSession _slotSession;
        protected readonly IFlowCoordinator _flowCoordinator;

        public Game186BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();
            _flowCoordinator = container.GetService<IFlowCoordinator>();
        }

        /// <summary>
        /// Being async void, it returns to the caller at the first await, so the caller does not
        /// wait for the flow to finish. Only the first entry with the key groupName is looked at.
        /// </summary>
        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            var customParamGroupName = extraParams.FirstOrDefault(param => param.Key == "groupName");
            if (customParamGroupName == null) return;
            if (customParamGroupName.Value == "freeRespin")
            {
                await _flowCoordinator.ExecuteFlow(new FlowDescription("StartMachine",
                    new FlowActionDescription("StartMachine", null,
                        _slotSession.GameId,
                        new Dictionary<string, object>() { { "NeedRestart", true } })));
            }
        }
    }
}

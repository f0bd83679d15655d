/*
 * Answers a buy-feature response by requesting a restart of the current machine. Services are
 * resolved once in the constructor, and each call runs a "StartMachine" flow through the flow
 * coordinator for the session's GameId with a NeedRestart flag set to true.
 */
using System.Collections.Generic;
using Solrivex.Common.Flows;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    public class Game191BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly SlotSession _slotSession;
        protected readonly IFlowCoordinator _flowCoordinator;

        /// <summary>
        /// All services are looked up here, so the container must already hold them when this
        /// updater is built.
        /// </summary>
        public Game191BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();
            _flowCoordinator = container.GetService<IFlowCoordinator>();
        }

        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            // The extraParams list is not read, so every response produces the same restart
            // request.
            await _flowCoordinator.ExecuteFlow(new FlowDescription("StartMachine",
                new FlowActionDescription("StartMachine", null,
                    _slotSession.GameId,
                    new Dictionary<string, object>() { { "NeedRestart", true } })));
        }
    }
}

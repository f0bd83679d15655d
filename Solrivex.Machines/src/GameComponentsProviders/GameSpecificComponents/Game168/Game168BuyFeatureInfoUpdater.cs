/*
 * Handles a buy-feature response by restarting the machine. HandleResponse ignores the extra
 * parameters it receives and runs a "StartMachine" flow for the session's game id, with
 * NeedRestart set to true.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders;
using System;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using Pulse;
using reelengine.pcl;
using System.Collections.Generic;
using Solrivex.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Flows;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168
{
    public class Game168BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Machines.Slots.Common.SlotSession _slotSession;
        protected readonly IFlowCoordinator _flowCoordinator;

        public Game168BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<Machines.Slots.Common.SlotSession>();
            _flowCoordinator = container.GetService<IFlowCoordinator>();
        }

        /// <summary>
        /// Because this is async void, callers cannot await the restart flow, and they do not get
        /// back an exception it throws.
        /// </summary>
        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            // The flow and its single action share the name "StartMachine"; the action's only
            // argument is the NeedRestart flag.
            await _flowCoordinator.ExecuteFlow(new FlowDescription("StartMachine", new FlowActionDescription("StartMachine", null, _slotSession.GameId, new Dictionary<string, object>()
                          {
                                {"NeedRestart", true}
                          })));
        }
    }
}

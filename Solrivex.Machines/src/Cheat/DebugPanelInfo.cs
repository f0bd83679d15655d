/*
 * Supplies debug panel text about the current spin. The constructor resolves the QA info service
 * through the lobby facade and takes the game state machine from its provider. Init registers this
 * instance with that service, so the panel only learns of it once Init has run. GetLines reads the
 * state machine's current response fresh on every call.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Cheat.Calculators;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat
{
    public class DebugPanelInfo: IDebugPanelInfo
    {
        private readonly ServiceContainer _container;
        private readonly ISlotQAInfo _debugPanel;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public DebugPanelInfo(ServiceContainer container)
        {
            _container = container;
            _debugPanel = container.GetService<LobbyFacade>().Resolve<ISlotQAInfo>();
            var gameStateMachineProvider = container.GetService<IGameStateMachineProvider>();
            _gameStateMachine = gameStateMachineProvider.GameStateMachine;
        }

        public void Init()
        {
            _debugPanel.RegisterDebugInfoProvider(this);
        }

        public List<string> GetLines()
        {
            var lines = new List<string>();
            // Returns an empty list when the current response has no spin id; otherwise it returns
            // a single line holding that id.
            if (_gameStateMachine.CurrentResponse.SpinId.HasValue)
            {
                lines.Add($"Current Spin:{_gameStateMachine.CurrentResponse.SpinId}");
            }
            return lines;
        }
    }
}

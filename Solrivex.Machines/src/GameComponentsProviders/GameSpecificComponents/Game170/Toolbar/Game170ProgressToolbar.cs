/*
 * Switches the "panel_stm" toolbar node between its respin, free spin and base game states.
 * SwitchToFreespin returns the switch as an action, to run later, while SwitchToRegularspin
 * switches at once.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Toolbar
{
    internal class Game170ProgressToolbar 
    {
        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _toolbarNode;

        public Game170ProgressToolbar(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
            _toolbarNode = container.GetService<ISlotGame>().GameNode.FindById("panel_stm");
           
        }

        public AbstractAction SwitchToFreespin()
        {
            var grpName = _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name;

            // Only the "freeRespin" group shows the respin panel; any other name, or a missing
            // group, shows the free spin panel.
            var state = (grpName == "freeRespin") ? "panel_respin" : "panel_fs";

            return new FuncIntervalAction(() => _toolbarNode.StateMachine.SwitchToState(state));

        }

        public void SwitchToRegularspin()
        {
            // The toolbar stays in its current state when the response carries an error level.
            if (_gameStateMachine.CurrentResponse.ErrorLevel != ErrorLevel.None) return;
            _toolbarNode.StateMachine.SwitchToState("panel_base_game");
        }


    }
}

/*
 * Switches the state machine of the HUD node with id "icons_stm" to the icon layout that matches a
 * respin area size. The node is looked up once in the constructor and reused on every SwitchUi
 * call.
 */
using System;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    class Game170AreaSwitcher
    {
        private readonly Node _hudNode;

        public Game170AreaSwitcher(ServiceContainer container)
        {
            // The lookup runs once, so the HUD node must already exist under the game node when
            // the switcher is constructed.
            _hudNode = container.GetService<ISlotGame>().GameNode.FindById("icons_stm");
        }

        public void SwitchUi(Game170RespinUiState state)
        {
            switch (state)
            {
                case Game170RespinUiState.Regular3x5:
                    _hudNode.StateMachine.SwitchToState("icons_base_game");
                    break;
                case Game170RespinUiState.Area6x5:
                    _hudNode.StateMachine.SwitchToState("icons_respin_2");
                    break;
                case Game170RespinUiState.Area6x10:
                    _hudNode.StateMachine.SwitchToState("icons_respin_4");
                    break;
                default:
                    // Any enum value not mapped above throws, so a new area size needs its own
                    // case here.
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }
    }
}

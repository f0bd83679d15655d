/*
 * Builds the bonus start properties from the spin that is current when the bonus starts, not from
 * the passed bonus response. A single "chooseFsState" entry tells the bonus which free-spin choice
 * state to open. Update calls add nothing.
 */
using System.Collections.Generic;
using Solrivex.Features.Bonus.Interface;
using ReelEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Bonus {
    internal class Game188BonusCustomPropertiesComponent : IBonusCustomPropertiesComponent {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private const string FromMapScatterType = "pickBonusMap";
        private const string FromSymbolScatterType = "pickBonus";

        public Game188BonusCustomPropertiesComponent(ServiceContainer serviceContainer) {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// The state depends on the current spin response. A scatter spin whose scatter type is
        /// "pickBonusMap" gives "map_required". Any other scatter type gives "default". A spin with
        /// no scatter gives "map_optional", which is the path the optional scatter button uses.
        /// </summary>
        public Dictionary<string, object> GetCustomPropertiesOnStart(IBonusResponse bonusResponse) {
            string state = null;
            if (_gameStateMachine.CurrentResponse.IsScatter) {


                if (_gameStateMachine.CurrentResponse.ScatterInfo.type == FromMapScatterType) {
                    state = "map_required";
                } else {
                    state = "default";
                }
            } else
                state = "map_optional";


            return new Dictionary<string, object> {
                { "chooseFsState", state }
            };
        }

        public Dictionary<string, object> GetCustomPropertiesOnUpdate(IBonusResponse bonusResponse) {
            return new Dictionary<string, object>();
        }
    }
}

/*
 * When the start-free-spins popup is shown, switches its "rockets_stm" node to a panel state that
 * reflects which of the red, blue and white rocket features are enabled. This only applies when
 * the current free spins group is named "freeRespin". The feature types are read by
 * Game170ResponseHelper from the response's active feature group. The handler is attached in the
 * constructor, so the provider's view must already exist at that point.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api;
using Pulse;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Respins
{
    internal class Game170StartFreeSpinsPopupChanger
    {
        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ExtendedStartFreeSpinsPopupView _view;
        
        public Game170StartFreeSpinsPopupChanger(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
            var provider = container.GetService<StartFreeSpinsPopupProvider>() as ExtendedStartFreeSpinsPopupProvider;
            _view = provider.View;
            _view.Showed += () => UpdateRocketState();
        }

        private void UpdateRocketState()
        {
            var response = _gameStateMachine?.CurrentResponse;
            // Any null along the chain gives a null name, which also differs from "freeRespin", so
            // the method returns.
            if (response?.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name != "freeRespin") return;
            var feature = Game170ResponseHelper.GetFeatureActiveGroup(response);
            var red = Game170ResponseHelper.GetRedRocketFeatureType(feature);
            var blue = Game170ResponseHelper.GetBlueRocketFeatureType(feature);
            var white = Game170ResponseHelper.GetWhiteRocketFeatureType(feature);

            var mainSceneNode = _view.View.FindById("rockets_stm");

            // !! SendEvent sends event only on first scene, but event has no scene param
            var state = GetPanelState(red, blue, white);
            mainSceneNode.StateMachine.SwitchToState(state);
        }

        /// <summary>
        /// The order of the checks decides the result. All three enabled gives "rockets_4". Two
        /// disabled gives a single-rocket state, and all three disabled reaches "rockets_2" first.
        /// One disabled gives a "rockets_2_x" state; for example, only red disabled gives
        /// "rockets_2_1".
        /// </summary>
        private string GetPanelState(FeatureType red,
            FeatureType blue, FeatureType white)
        {
            if(red != FeatureType.Disable && 
               blue != FeatureType.Disable &&
               white != FeatureType.Disable) return "rockets_4";

            if (blue == FeatureType.Disable &&
                red == FeatureType.Disable) return "rockets_2";
            
            if (red == FeatureType.Disable &&
                white == FeatureType.Disable) return "rockets_3";
                
            if (white == FeatureType.Disable && 
                blue == FeatureType.Disable) return "rockets_1";
            
            if (blue == FeatureType.Disable) return "rockets_2_2";

            if (red == FeatureType.Disable) return "rockets_2_1";
            
            if (white == FeatureType.Disable) return "rockets_2_3";

            return "";
        }

    }
}

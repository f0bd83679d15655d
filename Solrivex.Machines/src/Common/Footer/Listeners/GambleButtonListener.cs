/*
 * Passes two state-machine transitions to the gamble button controller: entering accelerate
 * reports a spin start, and entering scatter reports a gamble start.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    public class GambleButtonListener : StateMachineListener
    {
        private readonly GambleButtonController _gambleButtonController;
        
        public GambleButtonListener(ServiceContainer container, GambleButtonController gambleButtonController) : 
            base(container)
        {
            _gambleButtonController = gambleButtonController;
        }

        /// <summary>
        /// The base handler is not called here.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _gambleButtonController.OnSpinStarted();
        }

        public override void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _gambleButtonController.OnGambleStarted();
        }
    }
}

/*
 * Builds a character spin popup from the root and popup scenes the base provider loads, then
 * registers its controller, which a character spin listener ties to the game state machine.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions.Infra;
namespace Solrivex.Machines.Slots.GameComponentsProviders.CharacterController
{
    using Pulse;
	
    /// <summary>
    /// Registers a single popup controller that reacts to the state machine through a character
    /// spin listener.
    /// </summary>
    internal class CharacterSpinAnimationProvider : BasePopupProvider
    {
        public CharacterSpinAnimationProvider(ServiceContainer container, string sceneName = "scene.scene") : base(container, sceneName)
        {
            var popupView = new CharacterSpinPopupView(RootScene, PopupScene);
            var controller = new CharacterSpinPopupController(popupView, Container);
            // The listener takes the controller itself, so the controller must be created before
            // its listener is built and attached.
            controller.StateMachineListener = new CharacterSpinMachineListener(container, controller);
            Controllers.Add(controller);
        }
    }
}

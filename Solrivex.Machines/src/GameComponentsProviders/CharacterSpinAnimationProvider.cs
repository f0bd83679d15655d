/*
 * Builds the character spin popup: a view over the root and popup scenes, a controller that drives
 * it, and a state machine listener tied to that controller. It then adds the controller to the
 * base provider's controller list.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class CharacterSpinAnimationProvider : BasePopupProvider
    {
        public CharacterSpinAnimationProvider(ServiceContainer container, string sceneName = "scene.scene")
            : base(container, sceneName)
        {
            var view = new CharacterSpinPopupView(RootScene, PopupScene);
            var controller = new CharacterSpinPopupController(view, Container);
            controller.StateMachineListener = new CharacterSpinMachineListener(container, controller);
            Controllers.Add(controller);
        }
    }
}

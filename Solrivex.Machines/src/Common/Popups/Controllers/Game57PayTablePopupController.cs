/*
 * Extends the pay table popup for Game57 by driving the droid character scene. Opening the pay
 * table sends the scene the "paytable" event, and closing it sends "default", each after the base
 * handling. The constructor looks up the character registered under "droid.scene" and its "droid"
 * node, so that character must be loaded before this controller is built.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System.Linq;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    public class Game57PayTablePopupController : PayTablePopupController
    {
        protected readonly CharacterAnimationProvider characterInitializeProvidrer;
        private readonly Node _scene;

        public Game57PayTablePopupController(IPayTablePopupView view, Pulse.ServiceContainer container, bool stopBackgroundSound) : base(view, container, stopBackgroundSound)
        {
            var characterProvider = container.GetService<CharacterInitializeProvider>();
            _scene = characterProvider.Characters.FirstOrDefault(e => e.Key == "droid.scene").Value.FindById("droid");
        }

        protected override void OnShowing()
        {
            base.OnShowing();
            _scene.StateMachine.SendEvent(new ParamEvent<string>("paytable"));
        }
        
        protected override void OnClosed()
        {
            base.OnClosed();
            _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
    }
}

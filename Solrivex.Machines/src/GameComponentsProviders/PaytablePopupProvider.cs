/*
 * Builds the paytable popup lazily. The constructor only captures the game node, the resources
 * provider and the sound flag, then subscribes to the game state machine's Init state. The view
 * and controller are created on the first entry into Init. Deinitialize disposes the controller
 * and clears the reference.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class PaytablePopupProvider : GameComponentProvider
    {
        private bool _initialized;

        protected Node Root { get; private set; }
        protected SolrivexGameResourcesProvider HudProvider { get; private set; }
        protected bool StopBackgroundSound { get; private set; }

        public PaytablePopupProvider(ServiceContainer container, bool stopBackgroundSound = false) : base(container)
        {
            Root = Container.GetService<ISlotGame>().GameNode;
            HudProvider = Container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            StopBackgroundSound = stopBackgroundSound;

            var gameStateMachineProvider = Container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>();
            
            // The _initialized flag stops later entries into Init from building a second view and
            // controller.
            gameStateMachineProvider.GameStateMachine.Init.Entering += () =>
            {
                if (!_initialized)
                {
                    Init();
                    _initialized = true;
                }
            };
        }

        /// <summary>
        /// Null until the first entry into Init, and null again after Deinitialize.
        /// </summary>
        public PayTablePopupController PayTablePopupController { get; protected set; }

        protected virtual void Init()
        {
            // HudProvider is null when the registered resources provider is not a
            // SolrivexGameResourcesProvider, and this line then throws.
            var view = new PayTablePopupView(Container, Root, HudProvider.PayTable);
            // The stopBackgroundSound constructor argument reaches the controller unchanged from
            // here.
            PayTablePopupController = new PayTablePopupController(view, Container, StopBackgroundSound);
        }

        protected override void Deinitialize()
        {
            // Does nothing if Init never ran or the controller was already released.
            if (PayTablePopupController != null)
            {
                PayTablePopupController.Dispose();
                PayTablePopupController = null;
            }
        }
    }
}

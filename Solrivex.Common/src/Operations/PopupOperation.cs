/*
 * CompositeControllerOperation runs a controller through its lifetime: it creates the controller
 * through the factory, initializes the view and then the controller, shows the view through the
 * context's view context, and starts the controller. FinishExecution reverses this by stopping the
 * controller, hiding the view lazily and calling AfterHide, and cancellation stops the controller
 * early. OkCancelPopupOperation turns the back key into a Cancel result.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Pulse.Scene;

namespace Solrivex.Common.Operations {
    public class CompositeControllerOperation<TController, TResult> : AsyncOperationWithResultBase<TResult>
        where TController : ICompositeController, IController<Node> {
        protected readonly IControllerFactory _controllerFactory;

        public CompositeControllerOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context) {
            _controllerFactory = controllerFactory;
        }
        public TController Controller { get; private set; }

        protected override async Task InternalExecute() {
            var controller = InitController();
            // The controller is stored before the first await, so a cancellation that arrives
            // during initialization or showing finds it and stops it.
            Controller = controller;
            Controller.View.Initialize();
            await Controller.Initialize().ConfigureAwait(false);
            await Context.ViewContext.Show(Controller.View,ManualSpinner, ManualFogging).ConfigureAwait(false);
            await Controller.Start().ConfigureAwait(false);
        }

        protected virtual TController InitController() => _controllerFactory.InitComposite<TController>(this);

        protected override void OnCancel() {
            Controller?.Stop();
            base.OnCancel();
        }

        public virtual bool ManualSpinner => false;

        public virtual bool ManualFogging => false;

        protected override async Task FinishExecution() {
            // Controller stays null until InternalExecute has created it, and in that case there
            // is no controller to stop and no view to hide.
            if (Controller != null) {
                await Controller.Stop().ConfigureAwait(false);
                await Context.ViewContext.Hide(Controller.View, lazy:true).ConfigureAwait(false);
                await Controller.AfterHide().ConfigureAwait(false);
            }
        }
    }

    public class OkCancelPopupOperation<TController,TView> : PopupOperation<TController, TView, OkCancelResult> where TController : IController<TView> where TView:Node {
        public OkCancelPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory) {
        }

        /// <summary>
        /// The back key completes the operation with Cancel and then returns true.
        /// </summary>
        public override bool HandleBackKey() {
            Complete(OkCancelResult.Cancel);
            return true;
        }
    }
}

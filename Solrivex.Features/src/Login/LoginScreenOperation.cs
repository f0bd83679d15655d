/*
 * Shows the login screen as a popup that returns no value. InternalExecute creates the controller
 * and view, initializes the view and then the controller, shows the login buttons, displays the
 * view and finally starts the controller, raising each lifecycle hook after its step.
 * FinishExecution stops the controller and hides the view without animation, but only if a
 * controller was created. The back key handler returns false, and OnCancel does nothing.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;

namespace Solrivex.Features.Login
{ 
    using System.Threading.Tasks;
    using Solrivex.Common.Controllers;
    using Solrivex.Common;
    using Solrivex.Common.View.Animations;

    [SuspendAll]
    public class LoginScreenOperation : PopupOperation<LoginScreenController, LoginView, VoidType>
    {
        public LoginScreenOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
                
        protected override async Task InternalExecute()
        {
            InitControllerAndView(out LoginScreenController controller, out LoginView view);
            Controller = controller;
            View = view;
            OnCreated();
                
            View.Initialize();
                
            await Controller.Initialize().ConfigureAwait(false);
            OnInitialized();
                
            // The buttons state is set before the view is displayed, so the screen appears with
            // its buttons already visible.
            View.ShowLoginButtons();
            await Context.ViewContext.Show(View, ManualSpinner, ManualFogging).ConfigureAwait(false);
            OnShown();

            await Controller.Start().ConfigureAwait(false);
            OnStarted();
        }

        protected override async Task FinishExecution()
        {
            // Controller is null when InternalExecute failed before assigning it, and teardown is
            // then skipped.
            if (Controller != null)
            {
                await Controller.Stop().ConfigureAwait(false);
                await Context.ViewContext.Hide(View, new NoAnimationAnimationFactory(), false, ManualSpinner).ConfigureAwait(false);
                Context.ViewContext.HideFogging();
            }
        }

        public override bool HandleBackKey()
        {
            return false;
        }

        protected override void OnCancel()
        {
        }
    }
}

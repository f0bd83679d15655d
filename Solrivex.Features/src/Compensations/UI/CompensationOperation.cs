/*
 * Builds the compensation popup's controller over a view passed in from outside and gives it one
 * compensation through SetCompensation. SetReward is never called here. The controller's OK and
 * close buttons complete this operation through CloseView. The back key bypasses the controller
 * and completes the operation directly.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Compensations.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    /// <summary>
    /// Runs the compensation popup on a view that was already loaded; its result is true only when
    /// OK was pressed.
    /// </summary>
    public class CompensationOperation : PopupOperation<CompensationController, Node, bool>
    {
        private readonly SimpleCompensationDTO _compensation;
        private readonly Node _view;
        private readonly IControllerFactory _controllerFactory;
        private readonly ICompensationClientEvents _compensationClientEvents;
        private readonly IBalanceUpdater _balanceUpdater;

        public CompensationOperation(
            SimpleCompensationDTO compensation, Node view,
            IOperationContext context,
            IControllerFactory controllerFactory,
            ICompensationClientEvents compensationClientEvents,
            IBalanceUpdater balanceUpdater)
            : base(context, controllerFactory)
        {
            _compensation = compensation;
            _view = view;
            _controllerFactory = controllerFactory;
            _compensationClientEvents = compensationClientEvents;
            _balanceUpdater = balanceUpdater;
        }

        protected override void InitControllerAndView(out CompensationController controller, out Node view)
        {
            // The stored view is reused as given; nothing is loaded here.
            view = _view;

            controller = _controllerFactory.CreateWithView<CompensationController>(view, this);
            // Set right after creation because the controller's OnInitialize reads it to fill the
            // view and track Displayed.
            controller.SetCompensation(_compensation);
        }

        /// <summary>
        /// Back counts as a close: it resumes balance updates, tracks Closed and completes with
        /// false.
        /// </summary>
        public override bool HandleBackKey()
        {
            // Unlike the close button, back skips the anim_delay wait and the coin animation and
            // completes immediately.
            _balanceUpdater.ResumeUpdate(true);
            _compensationClientEvents.TrackCompensationPopup(CompensationEventValue.Closed, _compensation);
            Complete(false);
            return true;
        }
    }
}

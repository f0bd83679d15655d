/*
 * Shows the reward popup on a view that was already loaded, with a CompensationController bound to
 * that view and to this operation. The operation completes with a bool. Pressing back closes it
 * with false, but only after balance updates resume and a Closed popup event is tracked for the
 * reward.
 */
namespace Solrivex.Features.Compensations.UI
{
    using Services;

    using Solrivex.Common.Operations;
    using Solrivex.Network.Api.Common.Dto;
    using Pulse.Scene;
    using Solrivex.Features.Compensations.ClientEvents;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Services;

    public class CompensationRewardOperation: PopupOperation<CompensationController, Node, bool>
    {
        private readonly UserRewardDTO _reward;
        private readonly Node _view;
        private readonly IControllerFactory _controllerFactory;
        private readonly ICompensationClientEvents _compensationClientEvents;
        private readonly IBalanceUpdater _balanceUpdater;

        public CompensationRewardOperation(UserRewardDTO reward, Node view, IOperationContext context, IControllerFactory controllerFactory, ICompensationClientEvents compensationClientEvents, IBalanceUpdater balanceUpdater)
            : base(context, controllerFactory)
        {
            _reward = reward;
            _view = view;
            _controllerFactory = controllerFactory;
            _compensationClientEvents = compensationClientEvents;
            _balanceUpdater = balanceUpdater;
        }

        /// <summary>
        /// The view is not created here. The preloaded node passed to the constructor is reused,
        /// and the controller receives the reward right after it is created.
        /// </summary>
        protected override void InitControllerAndView(out CompensationController controller, out Node view)
        {
            view = _view;
            controller = _controllerFactory.CreateWithView<CompensationController>(view, this);
            controller.SetReward(_reward);
        }

        /// <summary>
        /// The order matters: balance updates resume and the close is tracked before
        /// Complete(false) ends the operation. Returning true stops the back key from going any
        /// further.
        /// </summary>
        public override bool HandleBackKey()
        {
            _balanceUpdater.ResumeUpdate(true);
            _compensationClientEvents.TrackCompensationPopup(CompensationEventValue.Closed, _reward);
            this.Complete(false);
            return true;
        }
    }
}

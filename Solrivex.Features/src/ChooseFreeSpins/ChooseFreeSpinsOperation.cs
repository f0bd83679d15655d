/*
 * Opens the choose-free-spins popup around a view that was built before the operation started,
 * instead of creating one. It hands the compensation to the controller made for that view. The
 * back key closes the popup, tracks a Closed event and completes with null.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Compensations.ClientEvents;

namespace Solrivex.Features.ChooseFreeSpins
{
    public class ChooseFreeSpinsOperation : PopupOperation<ChooseFreeSpinsController, ChooseFreeSpinsView, string>
    {
        private readonly Network.Api.Common.Dto.SimpleCompensationDTO _compensation;
        private readonly ICompensationClientEvents _compensationClientEvents;
        private readonly ChooseFreeSpinsView _chooseView;

        public ChooseFreeSpinsOperation(Network.Api.Common.Dto.SimpleCompensationDTO compensation, 
                                        ChooseFreeSpinsView chooseView, 
                                        IOperationContext context, 
                                        IControllerFactory controllerFactory, ICompensationClientEvents compensationClientEvents) : 
            base(context, controllerFactory)
        {
            _compensation = compensation;
            _compensationClientEvents = compensationClientEvents;
            _chooseView = chooseView;
        }

        protected override void InitControllerAndView(out ChooseFreeSpinsController controller, out ChooseFreeSpinsView view)
        {
            view = _chooseView;
            controller = ControllerFactory.CreateWithView<ChooseFreeSpinsController>(view, this);
            controller.SetCompensation(_compensation);
        }

        public override bool HandleBackKey()
        {
            // Returning true tells the caller that the back key was handled, after the close is
            // tracked with an empty extra value.
            _compensationClientEvents.TrackCompensationChooseFsPopup(CompensationEventValue.Closed, _compensation, "");
            Complete(null);
            return true;
        }
    }
}

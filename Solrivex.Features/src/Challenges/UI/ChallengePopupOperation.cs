/*
 * Shows the challenge popup without pausing the game and freezes challenge-manager updates while
 * it is open. Updates are suspended when the controller and view are set up. They are restored in
 * a finally block after the base finish, so they come back even if finishing throws. The back key
 * first tries to close an open info panel and completes the operation with result 0 only when
 * there was nothing to close.
 */
namespace Solrivex.Features.Challenges.UI
{
    using System;
    using System.Threading.Tasks;
    using FeatureSystem;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Features.Common.ExecutionWrappers;
    using Services;

    [SuspendGame(false)]
    public class ChallengePopupOperation : PopupOperation<ChallengePopupController, ChallengePopup, long>
    {
        private readonly ChallengePopup _view;
        private readonly IControllerFactory _controllerFactory;
        private readonly IChallengeManager _challengeManager;

        public ChallengePopupOperation(ChallengePopup view, IOperationContext context, IControllerFactory controllerFactory, IChallengeManager challengeManager) : base(context, controllerFactory)
        {
            _view = view;
            _controllerFactory = controllerFactory;
            _challengeManager = challengeManager;
        }

        protected override void InitControllerAndView(out ChallengePopupController controller, out ChallengePopup view)
        {
            // Set before the controller is created, so the controller's own setup already runs
            // with updates frozen.
            _challengeManager.SuspendUpdates = true;
            view = _view;
            controller = _controllerFactory.CreateWithView<ChallengePopupController>(view, this);
        }

        protected override async Task FinishExecution()
        {
            try
            {
                await base.FinishExecution();
            }
            finally
            {
                _challengeManager.SuspendUpdates = false;
            }
        }

        public override bool HandleBackKey()
        {
            if (!View.TryCloseInfo())
            {
                Complete(0);
            }
            return true;
        }
    }

}

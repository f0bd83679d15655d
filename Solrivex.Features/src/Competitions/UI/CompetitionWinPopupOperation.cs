/*
 * Holds a pre-built win popup view and the reward result, creates the controller and handles the
 * back key. InitControllerAndView passes the view and this operation to the controller factory,
 * then assigns Reward, which the controller reads during initialization. HandleBackKey repeats the
 * collect path's logging and sharing but completes at once, without the coin animation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Competitions.ClientEvents;
using Solrivex.Network.Api.Competition.Dto;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionWinPopupOperation : PopupOperation<CompetitionWinPopupController, CompetitionWinPopupView, VoidType>
    {
        private readonly CompetitionWinPopupView _view;
        private readonly CompetitionRewardResultDTO _reward;
        private readonly IControllerFactory _controllerFactory;
        private readonly ICompetitionClientEvents _competitionClientEvents;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;


        public CompetitionWinPopupOperation(CompetitionWinPopupView view, CompetitionRewardResultDTO reward, IOperationContext context, IControllerFactory controllerFactory, ICompetitionClientEvents competitionClientEvents, IAppSettings appSettings, ISharingManager sharingManager)
            : base(context, controllerFactory)
        {
            _view = view;
            _reward = reward;
            _controllerFactory = controllerFactory;
            _competitionClientEvents = competitionClientEvents;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
        }

        protected override void InitControllerAndView(out CompetitionWinPopupController controller, out CompetitionWinPopupView view)
        {
            view = _view;
            // Passing this lets the factory supply the operation to the controller's constructor.
            controller = _controllerFactory.CreateWithView<CompetitionWinPopupController>(view, new object[] { this });

            // The controller has no other source for Reward, and OnInitializeAsync reads it
            // without a check.
            controller.Reward = _reward;
        }

        public override bool HandleBackKey()
        {
            // Once the operation is completed, the key is consumed without logging or sharing a
            // second time.
            if (IsCompleted)
            {
                return true;
            }

            _competitionClientEvents.WinPopup(CompetitionWinPopupEventValue.Closed);
            
            if (View.SharingChecked)
            {
                _appSettings.Sharing = true;
                // The share task is started but not awaited, and Complete follows immediately.
                _sharingManager.ShareSolrivexChallange(Controller.Reward.CompetitionGift.Id).ConfigureAwait(false);
            }
            
            Complete(VoidType.Value);
            // Both paths return true, so this popup always consumes the back key.
            return true;
        }
    }
}

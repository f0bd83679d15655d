/*
 * Start popup operation. It keeps the challenge progress passed at construction and hands it to
 * the controller through SetupReward as soon as the controller is created.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    [SuspendGame(false)]
    public class LevelUpChallengeStartOperation : PopupOperation<LevelUpChallengeStartController, LevelUpChallengeStartView, VoidType>
    {        
        private LevelUpChallengeProgressDTO _bonusInfo;

        public LevelUpChallengeStartOperation(LevelUpChallengeProgressDTO bonusInfo, IOperationContext context, IControllerFactory controllerFactory): 
            base(context, controllerFactory)
        {
            _bonusInfo = bonusInfo;
        }

        protected override void InitControllerAndView(out LevelUpChallengeStartController controller, out LevelUpChallengeStartView view)
        {
            controller = ControllerFactory.Create<LevelUpChallengeStartController, LevelUpChallengeStartView>(this);
            view = controller.View;

            controller.SetupReward(_bonusInfo);
        }

        /// <summary>
        /// The back key acts like the start button and is always reported as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.OnStartClicked();
            return true;
        }
    }
}

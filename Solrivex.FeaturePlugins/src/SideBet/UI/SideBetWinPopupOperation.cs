/*
 * Carries the side-bet reward to the win popup controller and sets how the popup behaves. The
 * SuspendGame attribute suspends the game, animation and fogging are marked as handled manually,
 * and the back key goes to the controller's collect path.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.SideBets.Dto;

namespace Solrivex.FeaturePlugins.SideBet.UI
{
    [SuspendGame(true)]
    public class SideBetWinPopupOperation : PopupOperation<SideBetWinPopupController, SideBetWinPopupView, VoidType>
    {
        protected override bool ManualAnimation
        {
            get { return true; }
        }

        protected override bool ManualFogging
        {
            get { return true; }
        }

        public SideBetsRewardDto Reward { get; private set; }

        public SideBetWinPopupOperation(SideBetsRewardDto reward, IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
            Reward = reward;
        }

        public override bool HandleBackKey()
        {
            // The collect task is not awaited. Returning true marks the back key as handled while
            // collection goes on, and the controller's guard ignores repeat presses.
            Controller.CollectClicked()
                      .ConfigureAwait(false);

            return true;
        }
    }
}

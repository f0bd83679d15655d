/*
 * Hosts the level-up completion popup as an operation with no result value, marked
 * SuspendGame(false). It creates the controller and view from the factory and passes the bonus
 * info to the controller. The back key is routed to the controller's skip popup.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.Levelup.Dto;

namespace Solrivex.Features.LevelUpChallenge.UI
{
  [SuspendGame(false)]
  public class LevelUpChallengeCompleteOperation : PopupOperation<LevelUpChallengeCompleteController, LevelUpChallengeCompleteView, VoidType>
  {
    private readonly LevelUpBonusInfoDTO _bonusInfo;

    public LevelUpChallengeCompleteOperation(LevelUpBonusInfoDTO bonusInfo, IOperationContext context, IControllerFactory controllerFactory)
      : base(context, controllerFactory)
    {
      _bonusInfo = bonusInfo;
    }

    protected override void InitControllerAndView(out LevelUpChallengeCompleteController controller, out LevelUpChallengeCompleteView view)
    {
      controller = ControllerFactory.Create<LevelUpChallengeCompleteController, LevelUpChallengeCompleteView>(this);
      view = controller.View;
      controller.SetupReward(_bonusInfo);
    }

    public override bool HandleBackKey()
    {
      // The task is not awaited, so true returns at once while the skip popup and this operation's
      // completion carry on in that task.
      Controller.ShowSkipPopup();
      return true;
    }
  }
}

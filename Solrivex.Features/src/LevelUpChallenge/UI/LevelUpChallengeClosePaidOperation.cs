/*
 * Runs the paid-close level-up popup as an operation whose result is a bool. The factory creates
 * the controller and its view, and the stored bonus info is handed to the controller before the
 * base class takes them over.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Levelup.Dto;

namespace Solrivex.Features.LevelUpChallenge.UI
{
  public class LevelUpChallengeClosePaidOperation : PopupOperation<LevelUpChallengeClosePaidController, LevelUpChallengeClosePaidView, bool>
  {
    private LevelUpBonusInfoDTO _bonusInfo;

    public LevelUpChallengeClosePaidOperation(LevelUpBonusInfoDTO bonusInfo, IOperationContext context, IControllerFactory controllerFactory)
      : base(context, controllerFactory)
    {
      _bonusInfo = bonusInfo;
    }

    protected override void InitControllerAndView(out LevelUpChallengeClosePaidController controller, out LevelUpChallengeClosePaidView view)
    {
      controller = ControllerFactory.Create<LevelUpChallengeClosePaidController, LevelUpChallengeClosePaidView>(this);
      view = controller.View;
      controller.SetupReward(_bonusInfo);
    }

    public override bool HandleBackKey()
    {
      // Back counts as declining, so the result is false; returning true reports the key as
      // handled.
      Complete(false);
      return true;
    }
  }
}

/*
 * Controls the level-up challenge item inside the inbox popup. Pressing OK completes the parent
 * inbox popup's operation, and the result is a flow action description keyed
 * "level_up_challenge_lotto".
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.LevelUpChallenge.UI
{
  public class LevelUpChallengeCompletedInboxController : BaseInBoxItemViewController<LevelUpChallengeCompletedInboxView>
  {
    /// <summary>
    /// The inbox popup that holds this item; its operation is the one completed, not one owned by
    /// this item.
    /// </summary>
    private readonly InboxPopupController _parentController;

    public LevelUpChallengeCompletedInboxController(
      InboxPopupController parentController,
      LevelUpChallengeCompletedInboxView view)
      : base(view)
    {
      _parentController = parentController;
      SetupEventHandler(act => view.OkBtnClicked += act, act => view.OkBtnClicked -= act, OnOkButtonClicked);
    }

    private async Task OnOkButtonClicked()
    {
      _parentController.Operation.Complete(new FlowActionDescription("level_up_challenge_lotto"));
    }

    protected override void OnStart()
    {
      base.OnStart();
    }
  }
}

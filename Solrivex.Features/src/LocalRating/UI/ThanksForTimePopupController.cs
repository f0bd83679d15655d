/*
 * Shows the last popup of the rating survey and completes its operation with no value when the
 * close button is pressed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.LocalRating.ClientEvents;

namespace Solrivex.Features.LocalRating.UI
{
  /// <summary>
  /// Only the close button is wired, because this popup only thanks the player and then closes.
  /// </summary>
  public class ThanksForTimePopupController : OperationControllerBase<ThanksForTimePopupOperation, ThanksForTimePopupView>
  {
    private readonly ILobbyService _lobbyService;
    private readonly ILocalRatingClientEvents _localRatingClientEvents;

    public ThanksForTimePopupController(
      ThanksForTimePopupView view,
      ThanksForTimePopupOperation operation,
      ILobbyService lobbyService,
      ILocalRatingClientEvents localRatingClientEvents)
      : base(view, operation)
    {
      _lobbyService = lobbyService;
      _localRatingClientEvents = localRatingClientEvents;
    }

    protected override void OnInitialize()
    {
      SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked, true);
      // The root is shown only after the close handler is wired, so the popup cannot be closed
      // before its handler exists.
      View.RootModes_show();
    }

    private void CloseClicked()
    {
      // For an "end" question, LocalRatingAction awaits this operation, and the rating date is
      // saved only after this completion.
      Operation.Complete(VoidType.Value);
    }
  }
}

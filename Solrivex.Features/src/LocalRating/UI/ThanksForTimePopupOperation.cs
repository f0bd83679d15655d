/*
 * Popup operation for the closing thanks screen of the rating survey, with no result value. Back
 * completes it with VoidType unless it is already completed, and it always reports the key as
 * handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.LocalRating.ClientEvents;

namespace Solrivex.Features.LocalRating.UI
{
  public class ThanksForTimePopupOperation : PopupOperation<ThanksForTimePopupController, ThanksForTimePopupView, VoidType>
  {
    private readonly ILocalRatingClientEvents _clientEvents;

    public ThanksForTimePopupOperation(IOperationContext context, IControllerFactory controllerFactory, ILocalRatingClientEvents clientEvents)
      : base(context, controllerFactory)
    {
      _clientEvents = clientEvents;
    }

    public override bool HandleBackKey()
    {
      if (!IsCompleted)
      {
        Complete(VoidType.Value);
      }

      return true;
    }
  }
}

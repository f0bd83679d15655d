/*
 * Popup operation for one feedback question. It keeps the question for its controller to answer,
 * and its result is the next question or null. Back completes it with null and always reports the
 * key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.LocalRating.ClientEvents;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Features.LocalRating.UI
{
  public class ShareFeedbackPopupOperation : PopupOperation<ShareFeedbackPopupController, ShareFeedbackPopupView, SurveyQuestionDto>
  {
    private readonly ILocalRatingClientEvents _clientEvents;

    public SurveyQuestionDto Question { get; private set; }

    public ShareFeedbackPopupOperation(SurveyQuestionDto question, IOperationContext context, IControllerFactory controllerFactory, ILocalRatingClientEvents clientEvents)
      : base(context, controllerFactory)
    {
      Question = question;
      _clientEvents = clientEvents;
    }

    public override bool HandleBackKey()
    {
      // The guard skips a second completion when a button has already finished the operation.
      if (!IsCompleted)
      {
        Complete(null);
      }

      return true;
    }
  }
}

/*
 * Handles one yes/no survey question in the feedback popup. Yes and No send the answer to the
 * lobby service, and the operation completes with the next question that comes back. Close
 * completes with null. Null is also the result when the answer request throws, after the failure
 * is tracked with the survey key, so LocalRatingAction stops asking.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.LocalRating.ClientEvents;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Features.LocalRating.UI
{
  public class ShareFeedbackPopupController : OperationControllerBase<ShareFeedbackPopupOperation, ShareFeedbackPopupView>
  {
    private readonly ILobbyService _lobbyService;
    private readonly ILocalRatingClientEvents _localRatingClientEvents;

    public ShareFeedbackPopupController(
      ShareFeedbackPopupView view,
      ShareFeedbackPopupOperation operation,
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
      SetupEventHandler(act => View.NoBtnClicked += act,     act => View.NoBtnClicked -= act,        NoClicked, false);
      SetupEventHandler(act => View.YesBtnClicked += act,    act => View.YesBtnClicked -= act,       YesClicked, false);
      View.RootModes_show();
    }

    private async Task YesClicked()
    {
      await ProcessToNextQuestion("yes").ConfigureAwait(false);
    }

    private async Task NoClicked()
    {
      await ProcessToNextQuestion("no").ConfigureAwait(false);
    }

    private async Task ProcessToNextQuestion(string answer)
    {
      try
      {
        // Copies QuestionKey, SurveyKey and Uuid from the question the operation was started with;
        // answer is "yes" or "no".
        var newQuestion = await _lobbyService.SurveyAnswer(new SurveyAnswerRequest
        {
          Answer = answer,
          QuestionKey = Operation.Question.QuestionKey,
          SurveyKey = Operation.Question.SurveyKey,
          Uuid = Operation.Question.Uuid
        }).ConfigureAwait(false);

        // newQuestion may be null; LocalRatingAction treats that the same as a close and ends the
        // chain.
        Operation.Complete(newQuestion);
      }
      catch (Exception e)
      {
        _localRatingClientEvents.TrackFailed(e.ToString(), Operation.Question.SurveyKey);
        Operation.Complete(null);
      }
    }

    /// <summary>
    /// A close sends no answer to the service and simply ends this popup with a null result.
    /// </summary>
    private void CloseClicked()
    {
      Operation.Complete(null);
    }
  }
}

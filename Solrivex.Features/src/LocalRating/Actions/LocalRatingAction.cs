/*
 * Flow action registered as "local_rating" that may show an in-app rating survey. It runs only
 * when the feature flag is on and the cooldown since the stored rating date has passed. It then
 * asks the lobby service for the first survey question and walks the answer chain: "improve" shows
 * the feedback popup and recurses on the question that popup returns, and "end" shows the thanks
 * popup. The rating date is saved only after a question with a survey key was handled, and any
 * exception from the chain is sent to analytics as a failure.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Features.LocalRating.ClientEvents;
using Solrivex.Features.LocalRating.UI;
using Solrivex.Network.Api.UserService.Dto;
using MetroLog;

namespace Solrivex.Features.LocalRating.Actions
{
  [FlowAction("local_rating")]
  public class LocalRatingAction : IFlowAction
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LocalRatingAction>();

    private readonly IClientProperties _clientProperties;
    private readonly ISettingsManager _settingsManager;
    private readonly ILobbyService _lobbyService;

    private readonly ILocalRatingClientEvents _localRatingClientEvents;

    private const string SessionName = "LocalRating";
    private const string RateDateKey = "rate_date";

    public LocalRatingAction(IClientProperties clientProperties, ISettingsManager settingsManager, ILobbyService lobbyService, ILocalRatingClientEvents localRatingClientEvents)
    {
      _clientProperties = clientProperties;
      _settingsManager = settingsManager;
      _lobbyService = lobbyService;
      _localRatingClientEvents = localRatingClientEvents;
    }

    public async Task Execute(IExecutionEnvironment environment)
    {
      if (!_clientProperties.Get("features.localRating.enabled", false))
      {
        return;
      }

      var settingsSection = _settingsManager.GetMainSection(SessionName);
      // The fallback for a missing key lies far in the past, so a first run passes the cooldown
      // check below.
      var rateDateString = settingsSection.GetSafe(RateDateKey, "20160101");
      // A stored value that does not parse as yyyyMMdd ends the action quietly, without showing
      // anything or resetting the key.
      if (!DateTime.TryParseExact(rateDateString, "yyyyMMdd", CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeLocal, out var rateDate))
      {
        return;
      }

      // The parsed date is local midnight of the stored day. With the default of 10 days, a date
      // saved 7 days ago gives 7 < 10 and the action returns, while one saved 12 days ago goes on
      // to the survey.
      if ((DateTime.Now - rateDate).TotalDays < _clientProperties.Get("localRating.cooldownDays", 10))
      {
        return;
      }

      try
      {
        var question = await _lobbyService.SurveyStartRating().ConfigureAwait(false);
        // A null question or one without a survey key shows nothing and leaves the rate date
        // untouched, so the next run asks again.
        if (question?.SurveyKey != null)
        {
          await StartQuestionOperation(environment, question).ConfigureAwait(false);
          // Written in invariant yyyyMMdd so the parse above reads it back. If the chain throws,
          // the catch skips this line and the date is not updated.
          settingsSection.Set(RateDateKey, DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        }
      }
      catch (Exception e)
      {
        _localRatingClientEvents.TrackFailed(e.ToString());
      }
    }

    private async Task StartQuestionOperation(IExecutionEnvironment environment, SurveyQuestionDto question)
    {
      var questionType = question.Type;
      switch (questionType)
      {
        case "improve":
          var operation = await environment.Context.StartOperation<ShareFeedbackPopupOperation>(question).ConfigureAwait(false);

          // A null result task or a null result ends the chain. The feedback popup gives null on
          // close, on back, after a failed answer request, or when the service returns no next
          // question.
          var nextQuestion = operation.ResultTask?.Result;
          if (operation.IsCompleted && nextQuestion != null)
          {
            // start the next question recursively
            await StartQuestionOperation(environment, nextQuestion);
          }
          break;
        case "end":
          await environment.Context.StartOperation<ThanksForTimePopupOperation>(question).ConfigureAwait(false);
          break;

        default:
          // Unknown types are only logged; StartQuestionOperation then returns normally, so the
          // caller still saves the rate date.
          Log.Error($"Question.type = {question.Type} is not implemented");
          break;
      }
    }
  }
}

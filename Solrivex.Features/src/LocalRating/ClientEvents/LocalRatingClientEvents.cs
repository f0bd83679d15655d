/*
 * Sends local-rating analytics events. Each method builds a FluentClientEvent with the same name
 * and type, sets the event value for displayed, finished or closed, or failed, and attaches the
 * survey id as the feature id before passing the event to the analytics service.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Util;

namespace Solrivex.Features.LocalRating.ClientEvents
{
  public class LocalRatingClientEvents : ILocalRatingClientEvents
  {
    private const string EventName = "local_rating";
    private const string EventType = "local_rating";
    private const string EventValueDisplayed = "displayed";
    private const string EventValueClosed = "closed";
    private const string EventValueFinished = "finished";
    private const string EventValueFailed = "failed";

    private readonly IAnalyticsService _analyticsService;

    public LocalRatingClientEvents(IAnalyticsService analyticsService)
    {
      _analyticsService = analyticsService;
    }

    public void TrackDisplayed(string surveyId)
    {
      var e = new FluentClientEvent(EventName, EventType)
        .WithEventValue(EventValueDisplayed)
        .WithFeatureId(surveyId);
      _analyticsService.TrackEvent(e);
    }

    public void TrackClosed(bool finished, string surveyId)
    {
      var e = new FluentClientEvent(EventName, EventType)
        .WithEventValue(finished ? EventValueFinished : EventValueClosed)
        .WithFeatureId(surveyId);
      _analyticsService.TrackEvent(e);
    }

    /// <summary>
    /// surveyId defaults to null so that failures before any survey is known can still be tracked,
    /// as LocalRatingAction does. The error text goes into the additional params.
    /// </summary>
    public void TrackFailed(string error, string surveyId = null)
    {
      var e = new FluentClientEvent(EventName, EventType)
        .WithEventValue(EventValueFailed)
        .WithAdditionalParams(error)
        .WithFeatureId(surveyId);
      _analyticsService.TrackEvent(e);
    }
  }
}

/*
 * Builds campaign_segmentation client events with FluentClientEvent and hands each one to the
 * injected analytics service. The two delay methods send the delay as whole milliseconds in
 * invariant culture, with the campaign as additional parameters. The two auth-type methods send
 * the auth type as value, the background type as additional parameters, an auth_exists or new_auth
 * subfeature and the auth id as feature id. Three methods pass ensureAuthorized true and
 * forceFlush false; RequestedAuthType passes the reverse.
 */
using System;
using System.Globalization;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.CampaignSegmentation
{
  public class CampaignSegmentationClientEvents : ICampaignSegmentationClientEvents
  {
    private readonly IAnalyticsService _analyticsService;
    public const string EventType = "campaign_segmentation";
    private const string AuthorizationDelayByGcerEventName = "authorization_delay_by_gcer";
    private const string StartupDelayByGcerEventName = "startup_delay_by_gcer";
    private const string RequestedAuthTypeEventName = "requested_auth_type";
    private const string AuthTypeEventName = "auth_type";

    public CampaignSegmentationClientEvents(IAnalyticsService analyticsService)
    {
      _analyticsService = analyticsService;
    }

    public void AuthorizationDelayByGcer(TimeSpan delay, string campaign)
    {
      // Casting TotalMilliseconds to int drops the fraction, so a delay of 1250.7 ms is sent as
      // 1250.
      _analyticsService.TrackEvent(new FluentClientEvent(EventType, AuthorizationDelayByGcerEventName)
      .WithEventValue(((int)delay.TotalMilliseconds).ToString(CultureInfo.InvariantCulture))
      .WithAdditionalParams(campaign), true, false);
    }

    public void StartupDelayByGcer(TimeSpan delay, string campaign)
    {
      _analyticsService.TrackEvent(new FluentClientEvent(EventType, StartupDelayByGcerEventName)
      .WithEventValue(((int)delay.TotalMilliseconds).ToString(CultureInfo.InvariantCulture))
      .WithAdditionalParams(campaign), true, false);
    }

    public void RequestedAuthType(string authType, string backgroundType, bool authExists, string authId)
    {
      // This is the only method here that passes ensureAuthorized false and forceFlush true.
      _analyticsService.TrackEvent(new FluentClientEvent(EventType, RequestedAuthTypeEventName)
      .WithEventValue(authType)
      .WithAdditionalParams(backgroundType)
      .WithSubfeature(authExists ? "auth_exists" : "new_auth")
      .WithFeatureId(authId), false, true);
    }

    public void DelayAuthType(string authType, string backgroundType, bool authExists, string authId)
    {
      _analyticsService.TrackEvent(new FluentClientEvent(EventType, AuthTypeEventName)
      .WithEventValue(authType)
      .WithAdditionalParams(backgroundType)
      .WithSubfeature(authExists ? "auth_exists" : "new_auth")
      .WithFeatureId(authId), true, false);
    }
  }
}

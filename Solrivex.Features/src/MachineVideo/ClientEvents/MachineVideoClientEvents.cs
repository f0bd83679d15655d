/*
 * Builds analytics events of type "machine_video" for the machine video feature and sends each one
 * through the injected IAnalyticsService. Play-button-displayed, download-failed and
 * download-completed are sent at most once per machine Id for the life of this instance; the hash
 * sets remember which Ids have already been sent. Play-button clicks and popup events are sent on
 * every call. Failed and completed downloads are tracked in separate sets, so one machine can
 * report both.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.MachineVideo.ClientEvents
{
    public class MachineVideoClientEvents : IMachineVideoClientEvents
    {
        /// <summary>
        /// Every event built here uses this type and one of the three event names below; the name
        /// and value together identify the action.
        /// </summary>
        private const string EventType = "machine_video";
        private const string EventNameDownload = "video_download";
        private const string EventNamePlayButton = "play_button";
        private const string EventNameVideoPopup = "video_popup";
        /// <summary>
        /// Same text as the popup's "displayed" value, but the two are kept apart by their event
        /// names, play_button and video_popup.
        /// </summary>
        private const string EventValuePlayButtonDisplayed = "displayed";
        private const string EventValuePlayButtonClicked = "clicked";
        
        private const string EventValueDownloadFailed = "failed";
        private const string EventValueDownloadCompleted = "completed";
        
        private const string EventValueVideoPopupDisplayed = "displayed";
        private const string EventValueVideoPopupClosed = "closed";
        
        private const string EventValueVideoPopupFailed = "failed";
        
        private readonly IAnalyticsService _analytics;
        /// <summary>
        /// Machine Ids whose play button has already been reported; the set only grows, so a button
        /// shown again on a later screen is not re-sent.
        /// </summary>
        private readonly HashSet<string> _displayedButtons = new HashSet<string>();
        private readonly HashSet<string> _failedDownloads = new HashSet<string>();
        private readonly HashSet<string> _completedDownloads = new HashSet<string>();

        public MachineVideoClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        }

        public void TrackPlayButtonDisplayed(Machine machine)
        {
            // Dereferences machine.Id, so a null machine raises NullReferenceException here,
            // unlike the click and popup-failed methods.
            if (!_displayedButtons.Contains(machine.Id))
            {
                _displayedButtons.Add(machine.Id);
                _analytics.TrackEvent(
                    new FluentClientEvent(EventType, EventNamePlayButton).WithFeatureId(machine.Id)
                        .WithEventValue(EventValuePlayButtonDisplayed));
            }
        }

        public void TrackVideoDownloadFailed(Machine machine, string error)
        {
            if (!_failedDownloads.Contains(machine.Id))
            {
                _failedDownloads.Add(machine.Id);
                _analytics.TrackEvent(
                    new FluentClientEvent(EventType, EventNameDownload).WithFeatureId(machine.Id)
                        .WithEventValue(EventValueDownloadFailed)
                        .WithAdditionalParams(error));
            }
        }
        
        /// <summary>
        /// Reports one completion per machine Id, with the elapsed time as a whole number of
        /// milliseconds.
        /// </summary>
        public void TrackVideoDownloadCompleted(Machine machine, TimeSpan time)
        {
            if (!_completedDownloads.Contains(machine.Id))
            {
                _completedDownloads.Add(machine.Id);
                _analytics.TrackEvent(
                    new FluentClientEvent(EventType, EventNameDownload).WithFeatureId(machine.Id)
                        .WithEventValue(EventValueDownloadCompleted)
                        .WithAdditionalParams(((long)time.TotalMilliseconds).ToString()));
            }
        }

        /// <summary>
        /// Uses machine?.Id, so a null machine still sends a click event, with a null feature id.
        /// </summary>
        public void TrackPlayButtonClicked(Machine machine)
        {
            _analytics.TrackEvent(
                new FluentClientEvent(EventType, EventNamePlayButton).WithFeatureId(machine?.Id)
                    .WithEventValue(EventValuePlayButtonClicked));
        }
        
        public void TrackVideoPopupDisplayed(Machine machine)
        {
            _analytics.TrackEvent(
                new FluentClientEvent(EventType, EventNameVideoPopup).WithFeatureId(machine.Id)
                    .WithEventValue(EventValueVideoPopupDisplayed));
        }
        
        public void TrackVideoPopupClosed(Machine machine)
        {
            _analytics.TrackEvent(
                new FluentClientEvent(EventType, EventNameVideoPopup).WithFeatureId(machine.Id)
                    .WithEventValue(EventValueVideoPopupClosed));
        }
        
        /// <summary>
        /// Accepts a null machine like the click event, because PlayMachineVideoOperation calls
        /// this when its machine is null.
        /// </summary>
        public void TrackVideoPopupFailed(Machine machine, string error)
        {
            _analytics.TrackEvent(
                new FluentClientEvent(EventType, EventNameVideoPopup).WithFeatureId(machine?.Id)
                    .WithEventValue(EventValueVideoPopupFailed)
                    .WithAdditionalParams(error));
        }
    }
}

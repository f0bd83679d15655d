/*
 * Sends analytics events for machine videos. Each event is a FluentClientEvent with the
 * "machine_video" type, an event name, the machine id as feature id and an event value.
 * Play-button display, download failure and download completion are sent at most once per machine
 * id for the lifetime of this instance, tracked in three hash sets. Button clicks and all popup
 * events are sent on every call. Error text or download duration goes in the additional params.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Lobby.Lobby.MachineVideo.ClientEvents
{
    public class MachineVideoClientEvents : IMachineVideoClientEvents
    {
        private const string EventType = "machine_video";

        private const string EventNameDownload = "video_download";
        private const string EventNamePlayButton = "play_button";
        private const string EventNameVideoPopup = "video_popup";

		private const string EventValuePlayButtonDisplayed = "displayed";
        private const string EventValuePlayButtonClicked = "clicked";

        private const string EventValueDownloadFailed = "failed";
        private const string EventValueDownloadCompleted = "completed";

        private const string EventValueVideoPopupDisplayed = "displayed";
        private const string EventValueVideoPopupClosed = "closed";
        private const string EventValueVideoPopupFailed = "failed";

        private readonly IAnalyticsService _analytics;
        /// <summary>
        /// Holds the ids of machines whose play-button display has already been reported. The id is
        /// added before the event is sent, so later calls for the same machine send nothing.
        /// </summary>
        private readonly HashSet<string> _displayedButtons = new HashSet<string>(); 
		/// <summary>
		/// Failures and completions are kept in separate sets, so one machine can report both a
		/// failed and a completed download once each.
		/// </summary>
		private readonly HashSet<string> _failedDownloads = new HashSet<string>(); 
		private readonly HashSet<string> _completedDownloads = new HashSet<string>(); 

        public MachineVideoClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        }

        public void TrackPlayButtonDisplayed(Machine machine)
        {
            if (!_displayedButtons.Contains(machine.Id))
            {
                _displayedButtons.Add(machine.Id);
                _analytics.TrackEvent(new FluentClientEvent(EventType, EventNamePlayButton).WithFeatureId(machine.Id).WithEventValue(EventValuePlayButtonDisplayed));
            }
        }

        public void TrackVideoDownloadFailed(Machine machine, string error)
        {
            if (!_failedDownloads.Contains(machine.Id))
            {
                _failedDownloads.Add(machine.Id);
                _analytics.TrackEvent(
                    new FluentClientEvent(EventType, EventNameDownload).WithFeatureId(machine.Id)
                        .WithEventValue(EventValueDownloadFailed).WithAdditionalParams(error));
            }
        }

        public void TrackVideoDownloadCompleted(Machine machine, TimeSpan time)
        {
            if (!_completedDownloads.Contains(machine.Id))
            {
                _completedDownloads.Add(machine.Id);
                _analytics.TrackEvent(
                    new FluentClientEvent(EventType, EventNameDownload).WithFeatureId(machine.Id)
                        .WithEventValue(EventValueDownloadCompleted).WithAdditionalParams(((long) time.TotalMilliseconds).ToString()));
            }
        }

        public void TrackPlayButtonClicked(Machine machine)
        {
            // machine?.Id lets a null machine through with a null feature id instead of throwing.
            _analytics.TrackEvent(new FluentClientEvent(EventType, EventNamePlayButton).WithFeatureId(machine?.Id).WithEventValue(EventValuePlayButtonClicked));
        }

        public void TrackVideoPopupDisplayed(Machine machine)
        {
            // Reads machine.Id directly, so callers must pass a non-null machine.
            _analytics.TrackEvent(new FluentClientEvent(EventType, EventNameVideoPopup).WithFeatureId(machine.Id).WithEventValue(EventValueVideoPopupDisplayed));
        }

        public void TrackVideoPopupClosed(Machine machine)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, EventNameVideoPopup).WithFeatureId(machine.Id).WithEventValue(EventValueVideoPopupClosed));
        }

        public void TrackVideoPopupFailed(Machine machine, string error)
        {
            // Tolerates a null machine. PlayMachineVideoOperation calls this before it has checked
            // its machine for null.
            _analytics.TrackEvent(new FluentClientEvent(EventType, EventNameVideoPopup).WithFeatureId(machine?.Id).WithEventValue(EventValueVideoPopupFailed).WithAdditionalParams(error));
        }
    }
}

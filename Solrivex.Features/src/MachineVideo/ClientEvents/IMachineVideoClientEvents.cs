/*
 * Analytics hooks for a machine's video feature: the play button, the video download's failure or
 * completion time, and the video popup's display, failure and close.
 */
using System;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.MachineVideo.ClientEvents
{
   public interface IMachineVideoClientEvents
    {
        void TrackPlayButtonDisplayed(Machine machine);
        void TrackVideoDownloadFailed(Machine machine, string error);
        void TrackVideoDownloadCompleted(Machine machine, TimeSpan time);
        void TrackPlayButtonClicked(Machine machine);
        void TrackVideoPopupFailed(Machine machine, string error);
        void TrackVideoPopupDisplayed(Machine machine);
        void TrackVideoPopupClosed(Machine machine);
    }
}

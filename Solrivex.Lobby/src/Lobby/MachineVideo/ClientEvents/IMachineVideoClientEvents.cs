/*
 * Tracking hooks for a machine's video: the play button is shown or clicked, the download fails or
 * completes with its elapsed time, and the popup is displayed, fails or closes.
 */
using System;

using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Lobby.Lobby.MachineVideo.ClientEvents
{
	public interface IMachineVideoClientEvents
	{
		void TrackPlayButtonDisplayed (Machine machine);
		void TrackVideoDownloadFailed (Machine machine, string error);
		void TrackVideoDownloadCompleted (Machine machine, TimeSpan time);
		void TrackPlayButtonClicked (Machine machine);
		void TrackVideoPopupFailed (Machine machine, string error);
		void TrackVideoPopupDisplayed (Machine machine);
		void TrackVideoPopupClosed (Machine machine);
	}
}

/*
 * Declares the competition feature's client event calls: resource download results with their
 * elapsed time, and popup, slide button and toast states given as the enums in this namespace.
 */
using System;

namespace Solrivex.Features.Competitions.ClientEvents
{
    public interface ICompetitionClientEvents
    {
        void DownloadFailed(string uri, TimeSpan timeSpan);
        void DownloadCompleted(string uri, TimeSpan timeSpan);
        void CompetitionInfo(CompetitionPopupValue value);
        void SlideBtn(SlideBtnEventValue value);
        void WinPopup(CompetitionWinPopupEventValue value);
        void ParticipatedPopup(CompetitionPopupValue value);
        void CompetitionToast(CompetitionToastType type);
    }
}

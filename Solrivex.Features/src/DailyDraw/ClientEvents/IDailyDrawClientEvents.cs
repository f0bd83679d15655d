/*
 * Declares daily draw tracking calls for download results with elapsed time and two click events.
 */
using System;

namespace Solrivex.Features.DailyDraw.ClientEvents
{
    public interface IDailyDrawClientEvents
    {
        void DownloadFailed(string uri, TimeSpan timeSpan);
        void DownloadCompleted(string uri, TimeSpan timeSpan);
        void InfoClicked();
        void ButtonClicked();
    }
}

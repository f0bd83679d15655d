/*
 * Temporary toast shown once all daily gifts are collected. If the refresh time is still ahead, it
 * writes the remaining time as hh:mm:ss and switches to the timer state; otherwise it shows the
 * plain all-collected state. It hides through the gift feed hide state and uses a fixed delay.
 */
using System;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.Inbox.UI.Toasts
{
    public class DailyGiftsCollectedToast : TemporaryToast
    {
        private readonly DateTime _collectGiftsRefreshTime;

        public DailyGiftsCollectedToast(DateTime collectGiftsRefreshTime)
        {
            _collectGiftsRefreshTime = collectGiftsRefreshTime;
        }

        protected override void HideToast(ToastsView view)
        {
            view.GiftFeed_hide();
        }

        protected override void ShowToast(ToastsView view)
        {
            if (_collectGiftsRefreshTime > DateTime.Now)
            {
                // Hours excludes whole days, so 1 day 2 h 3 min 4 s shows as 02:03:04. The text is
                // written once, when the toast is shown.
                var timeSpan = _collectGiftsRefreshTime - DateTime.Now;

                var hours = timeSpan.Hours.ToString("D2");
                var minutes = timeSpan.Minutes.ToString("D2");
                var seconds = timeSpan.Seconds.ToString("D2");

                view.GiftFeedTimerText.Text = $"{hours}:{minutes}:{seconds}";
                view.GiftFeed_all_collected_timer();
            }
            else
            {
                view.GiftFeed_all_collected();
            }
        }

        protected override int GetDelay(ToastConfig config)
        {
            // Fixed value; the config is ignored.
            return 4000;
        }
    }
}

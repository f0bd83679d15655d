/*
 * Temporary toast shown once all daily gifts are sent. If the refresh time is still ahead, it
 * writes the remaining time as hh:mm:ss and switches to the timer state; otherwise it shows the
 * plain all-sent state. The delay is fixed regardless of config.
 */
using System;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.Inbox.UI.Toasts
{
    public class DailyGiftsSentToast : TemporaryToast
    {
        private readonly DateTime _sentGiftsRefreshTime;

        public DailyGiftsSentToast(DateTime sentGiftsRefreshTime)
        {
            _sentGiftsRefreshTime = sentGiftsRefreshTime;
        }

        protected override void HideToast(ToastsView view)
        {
            view.SendGifts_hide();
        }

        protected override void ShowToast(ToastsView view)
        {
            if (_sentGiftsRefreshTime > DateTime.Now)
            {
                // Hours excludes whole days, so 26 h 5 min 9 s left shows as 02:05:09. The text
                // does not update after the toast is shown.
                var timeSpan = _sentGiftsRefreshTime - DateTime.Now;

                var hours = timeSpan.Hours.ToString("D2");
                var minutes = timeSpan.Minutes.ToString("D2");
                var seconds = timeSpan.Seconds.ToString("D2");

                view.SendGiftsTimerText.Text = $"{hours}:{minutes}:{seconds}";
                view.SendGifts_all_sent_timer();
            }
            else
            {
                view.SendGifts_all_sent();
            }
        }

        protected override int GetDelay(ToastConfig config)
        {
            // Fixed value; the config is ignored.
            return 4000;
        }
    }
}

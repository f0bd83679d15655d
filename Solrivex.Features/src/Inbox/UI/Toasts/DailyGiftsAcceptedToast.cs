/*
 * Temporary toast for when all daily gifts are accepted. Depending on the constructor flag it
 * shows the timer or the plain all-accepted variant, and it hides through GiftFeed_hide. It
 * returns a fixed delay of 4000 whatever the config says.
 */
using Solrivex.Features.Toasts;
using System;
using MetroLog;

namespace Solrivex.Features.Inbox.UI.Toasts
{
    public class DailyGiftsAcceptedToast : TemporaryToast
    {
        private readonly Boolean _timer;

        public DailyGiftsAcceptedToast(Boolean timer)
        {
            _timer = timer;
        }

        protected override void HideToast(ToastsView view)
        {
            view.GiftFeed_hide();
        }

        protected override void ShowToast(ToastsView view)
        {
            if (_timer)
            {
                view.GiftFeed_all_accepted_timer();
            }
            else
            {
                view.GiftFeed_all_accepted();
            }
        }

        protected override Int32 GetDelay(ToastConfig config)
        {
            return 4000;
        }
    }
}

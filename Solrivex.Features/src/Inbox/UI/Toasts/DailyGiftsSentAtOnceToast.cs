/*
 * Temporary toast for sending all gifts at once. The flag given at construction chooses between
 * the timer and plain "sent one time" states. It hides through the send-gifts hide state and uses
 * a fixed delay that ignores the config.
 */
using System;
using Solrivex.Features.Toasts;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Toasts
{
    [Obsolete]
    public class DailyGiftsSentAtOnceToast : TemporaryToast
    {
        private readonly bool _timer;

        public DailyGiftsSentAtOnceToast(bool timer)
        {
            _timer = timer;
        }

        protected override void HideToast(ToastsView view)
        {
            view.SendGifts_hide();
        }

        protected override void ShowToast(ToastsView view)
        {
            // The flag is fixed at construction, so the state chosen does not change while the
            // toast exists.
            if (_timer)
            {
                view.SendGifts_all_sent_one_time_timer();
            }
            else
            {
                view.SendGifts_all_sent_one_time();
            }
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }
    }
}

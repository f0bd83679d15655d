/*
 * Page indicator for the jackpot window's terms page. Its Selected state is read from and written
 * to the button's "dis" state. The explicit interface event passes subscriptions through to the
 * base class IndicatorBtnClicked event, so the lobby view can wire clicks through
 * ITilePageIndicator alone.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ProgressiveJackpot
{
    public class ProgressiveJackpotIndicatorView: PageIndicatorInfoViewBase, ITilePageIndicator
    {
        public ProgressiveJackpotIndicatorView(Node root)
            : base(root)
        {

        }

        public bool Selected
        {
            get
            {
                return _indicatorBtn.AnyActiveState("dis");
            }
            set
            {
                // An event is sent only when the state actually changes, so the per-frame
                // assignments from the lobby view do not re-send the same button event each frame.
                if (value != Selected)
                {
                    _indicatorBtn.SendEvent(value ? "dis" : "up");
                }
            }
        }

        public int PageNumber { get; set; }

        event System.Action ITilePageIndicator.IndicatorBtnClicked
        {
            add { IndicatorBtnClicked += value; }
            remove { IndicatorBtnClicked -= value; }
        }
    }
}

/*
 * Links a carousel page indicator button to a selected flag and a page number for the tile scroll.
 * Selection is not stored in a field: it is read from and written to the button's state machine.
 * Clicks from the base view's event reach ITilePageIndicator subscribers through the explicit
 * event.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.GameIconsScroll;
using Pulse.Events;
using Pulse.MVC;
using Pulse.Scene;
using System.Linq;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class PageIndicator : LobbyPageIndicatorViewBase, ITilePageIndicator
    {
        private int _pageNumber;

        public PageIndicator(Node root) : base(root)
        {
            TouchableArea = root.TouchableArea;
        }

        public bool Selected
        {
            get
            {
                // Selected means the button's "dis" state is active. The setter sends "dis" to
                // select and "up" to deselect, and sends nothing when the state already matches.
                return _indicatorBtn.StateMachine.AnyActiveState(st => st.Id == "dis");
            }
            set
            {
                if (value == Selected)
                    return;

                if (value)
                {
                    _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                }
                else
                {
                    _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                }
            }
        }

        public int PageNumber
        {
            get { return _pageNumber; }
            set { _pageNumber = value; }
        }

        event System.Action ITilePageIndicator.IndicatorBtnClicked
        {
            // Handlers are attached directly to the base event, so one base click reaches every
            // interface subscriber.
            add { base.IndicatorBtnClicked += value; }
            remove { base.IndicatorBtnClicked -= value; }
        }

        public void RemoveMask()
        {
            // Rebuilds the root effect from all of its interfaces except IMask, dropping only the
            // mask.
            if (_root.Effect != null)
            {
                var effectTags = _root.Effect.ImplementedInterfaces.Where(t => t != typeof(Pulse.Graphics.IMask)).ToList();
                _root.Effect = RenderSupport.EffectRegistrator.CreateEffect(effectTags);
            }
        }
    }
}

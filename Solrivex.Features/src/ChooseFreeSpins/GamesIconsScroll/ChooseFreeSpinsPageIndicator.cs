/*
 * Wraps one page dot of the choose-free-spins scroll so shared tile scroll code can use it through
 * ITilePageIndicator. Selection is read from and written to the indicator button's state machine,
 * and the page number is a plain stored value. The interface's click event is forwarded to the
 * base view's event.
 */
using System;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.Features.ChooseFreeSpins.GamesIconsScroll
{
    public class ChooseFreeSpinsPageIndicator : PopupsChooseFSGamePageIndicatorViewBase, ITilePageIndicator
    {
        private int _pageNumber;
        public ChooseFreeSpinsPageIndicator(Node root) : base(root)
        {
            TouchableArea = root.TouchableArea;
        }

        event Action ITilePageIndicator.IndicatorBtnClicked
        {
            add { base.IndicatorBtnClicked += value; }
            remove { base.IndicatorBtnClicked -= value; }
        }

        public bool Selected
        {
            get
            {
                // Selected is true exactly while the 'dis' state is active, and setting the
                // current value again sends no event.
                return _indicatorBtn.StateMachine.AnyActiveState(st => st.Id == "dis");
            }
            set
            {
                if (value == Selected)
                {
                    return;
                }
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

        public void RemoveMask()
        {
            if (_root.Effect != null)
            {
                // Rebuilds the root effect from the same interfaces minus IMask, so the dot is
                // drawn without masking. A root with no effect is left alone.
                _root.Effect = RenderSupport.EffectRegistrator.CreateEffect(_root.Effect.ImplementedInterfaces.Where(t => t != typeof(IMask)).ToList());
            }
        }
    }
}

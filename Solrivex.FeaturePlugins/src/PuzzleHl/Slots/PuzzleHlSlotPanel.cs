/*
 * Wraps an IPuzzleSlotIndicator view and turns hide, show, minimize and maximize requests into the
 * view's mode transitions and flag updates. Hide and Show choose their animated transition from
 * the indicator's IsMinimized flag, so they must see the state that Minimize and Maximize last
 * wrote. Minimize and Maximize also report the change through the client events before updating
 * the view.
 */
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.Slots
{
    public class PuzzleHlSlotPanel
    {
        private readonly IPuzzleSlotIndicator _indicator;
        private readonly IPuzzleHlClientEvents _clientEvents;

        /// <summary>
        /// Only switches the visual mode: unlike Hide(bool), it leaves IsHidden and every touchable
        /// flag as they were.
        /// </summary>
        public void Hide()
        {
            _indicator.Modes_hide();
        }
        
        public PuzzleHlSlotPanel(IPuzzleSlotIndicator indicator, IPuzzleHlClientEvents clientEvents)
        {
            _indicator = indicator;
            _clientEvents = clientEvents;

            // The controller's AnimationCompleted restores the same 970 after a chip animation has
            // lowered it.
            _indicator.DrawOrder = 970;
        }

        public void Hide(bool animated)
        {
            if (animated)
            {
                // The animated transition depends on the current size, so a minimized panel leaves
                // through the minimized variant.
                if (_indicator.IsMinimized)
                {
                    _indicator.Modes_minimize_to_minimize_bonus();
                }
                else
                {
                    _indicator.Modes_minimize_bonus();
                }
            }
            else
            {
                _indicator.Modes_hide();
            }
          
            // Flags are set after either branch, so callers such as the controller's
            // ShowViewIfNeeded and HideViewIfNeeded can rely on IsHidden afterwards.
            _indicator.IsHidden = true;
            _indicator.IsTouchable = false;
            _indicator.PanelBtn.IsTouchable = false;
            _indicator.ArrowBtn.IsTouchable = false;
        }

        public void Show(bool animated)
        {
            if (animated)
            {
                if (_indicator.IsMinimized)
                {
                    _indicator.Modes_minimize_bonus_to_minimize();
                }
                else
                {
                    _indicator.Modes_maximize_bonus();
                }
                
            }
            else
            {
                _indicator.Modes_default();
            }
            _indicator.IsHidden = false;
            _indicator.IsTouchable = true;
            _indicator.PanelBtn.IsTouchable = true;
            _indicator.ArrowBtn.IsTouchable = true;
        }

        /// <summary>
        /// Also disables PanelBtn, which only Maximize or Show turns back on.
        /// </summary>
        public void Minimize()
        {
            _clientEvents.Panel(PuzzleHlPanelEventValue.Minimized, null);
            _indicator.arrowBtn_up2();
            _indicator.Modes_minimize();
            _indicator.IsMinimized = true;
            _indicator.PanelBtn.IsTouchable = false;
        }
        
        public void Maximize()
        {
            _clientEvents.Panel(PuzzleHlPanelEventValue.Maximized, null);
            _indicator.arrowBtn_up();
            _indicator.Modes_maximize();
            _indicator.IsMinimized = false;
            _indicator.PanelBtn.IsTouchable = true;
        }
    }
}

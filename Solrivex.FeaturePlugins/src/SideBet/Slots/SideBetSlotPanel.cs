/*
 * Controls the side-bet panel's visibility and minimized state by playing mode animations from its
 * base view and keeping touch flags in line with them. Show and Hide pick an animation from the
 * animated flag and the current IsMinimized value, then set IsHidden and whether the panel and its
 * two buttons accept touches. Minimize and Maximize first report a panel event, then play arrow
 * and mode animations and record IsMinimized. Later Show and Hide calls read that value to choose
 * between the minimized and full bonus transitions.
 */
using Solrivex.FeaturePlugins.SideBet.BaseViews;
using Solrivex.FeaturePlugins.SideBet.ClientEvents;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SideBet.Slots
{
    public class SideBetSlotPanel : SideBet_panelLeftViewBase
    {
        private readonly ISideBetClientEvents _sideBetClientEvents;
        public bool IsHidden { get; private set; }
        public bool IsMinimized { get; private set; }

        public SideBetSlotPanel(Node root, ISideBetClientEvents sideBetClientEvents) :
            base(root)
        {
            _sideBetClientEvents = sideBetClientEvents;
            DrawOrder = 970;
        }

        public void Hide(bool animated = false)
        {
            if (animated)
            {
                // An animated hide takes its transition from the current minimized state, so an
                // earlier Minimize or Maximize decides which animation plays.
                if (IsMinimized)
                {
                    Modes_minimize_to_minimize_bonus();
                }
                else
                {
                    Modes_minimize_bonus();
                }
            }
            else
            {
                // A non-animated hide ignores IsMinimized and plays the same hide mode in both
                // states.
                Modes_hide();
            }

            IsHidden = true;
            // The panel and both buttons stop taking touches, so a hidden panel can't be opened or
            // minimized.
            IsTouchable = false;
            PanelBtn.IsTouchable = false;
            ArrowBtn.IsTouchable = false;
        }

        public void Show(bool animated = false)
        {
            if (animated)
            {
                if (IsMinimized)
                {
                    Modes_minimize_bonus_to_minimize();
                }
                else
                {
                    Modes_maximize_bonus();
                }
            }
            else
            {
                Modes_default();
            }

            IsHidden = false;
            // Show makes PanelBtn touchable even when IsMinimized is true, while Minimize had
            // turned it off.
            IsTouchable = true;
            PanelBtn.IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }

        public void Minimize()
        {
            // The event is sent before any animation starts, and on every call, even if the panel
            // is already minimized.
            _sideBetClientEvents.PanelEvent(SideBetPanelEventValue.Minimized);
            arrowBtn_up2();
            Modes_minimize();
            IsMinimized = true;
            // While minimized, only ArrowBtn keeps its touch state, so the arrow is the way back
            // to Maximize.
            PanelBtn.IsTouchable = false;
        }

        public void Maximize()
        {
            _sideBetClientEvents.PanelEvent(SideBetPanelEventValue.Maximized);
            arrowBtn_up();
            Modes_maximize();
            IsMinimized = false;
            PanelBtn.IsTouchable = true;
        }
    }
}

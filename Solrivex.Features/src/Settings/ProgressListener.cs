/*
 * Lets the user set a progress bar by touch. The constructor makes the bar touchable, subscribes
 * to its touch events, and uses AddOwnerhip to register a DisposeAction that removes the handler.
 * Each matching touch turns its X position into a 0–1 fraction across the indicator background and
 * writes that fraction to the bar's numeric value.
 */
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Settings
{
    internal class ProgressListener
    {
        private readonly NinePatchNode _indicatorBg;

        internal ProgressListener(ProgressBarNode progress, NinePatchNode indicatorBg)
        {
            _indicatorBg = indicatorBg;

            ProgressNode = progress;
            ProgressNode.IsTouchable = true;
            _width = ProgressNode.TouchableArea.Width;
            ProgressNode.TouchEvent += OnTouchEvent;
            ProgressNode.AddOwnerhip(new DisposeAction(() => ProgressNode.TouchEvent -= OnTouchEvent));
        }

        private void OnTouchEvent(Node node, AbstractTouchEvent touch)
        {
            // The final clause matches any TouchEvent, so cancel, up, move and plain touch events
            // all update the value.
            if (touch is CancelTouchEvent || touch is UpEvent || touch is MoveEvent || (
                                touch is TouchEvent touchEvent))
            {
                var startX = GetTouchPosition(touch) - node.TransformModel.WorldPosition.X;
                var w = _indicatorBg.NinePatchRenderer.Size.Width;
                // This removes half the gap between the touchable width and the background width,
                // so zero falls at the background's left edge. For example, a touch at 150 on a
                // node at 100 gives 50. With a touchable width of 240 and a background of 200,
                // this becomes 30, and 30/200 gives 0.15.
                startX -= (node.TouchableArea.Width - w) / 2;

                // Clamping keeps touches outside the background at exactly 0 or 1.
                ProgressNode.Numeric.Value = MathHelper.Clamp((float) startX / w, 0, 1);
            }
        }

        /// <summary>
        /// Reads X from the move or up touch when present, and otherwise from the event's base
        /// touch.
        /// </summary>
        private static int GetTouchPosition(AbstractTouchEvent touchEvent)
        {
            if (touchEvent is MoveEvent moveEvent)
            {
                return moveEvent.MoveTouch.Location.X;
            }

            if (touchEvent is UpEvent upEvent)
                return upEvent.UpTouch.Location.X;
            return touchEvent.Touch.Location.X;
        }

        public ProgressBarNode ProgressNode { get; private set; }
        private readonly int _width;
    }
}

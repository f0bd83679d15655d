/*
 * A scroll bar whose thumb follows the content and can also be dragged to scroll it.
 * UpdateScrollBarParams derives the thumb's range and the content-to-thumb factor, and
 * UpdatePosition places the thumb from the content offset. OnTouch moves the thumb by pointer
 * deltas and reports the matching content position to the ScrollBehavior through Down, Move and
 * Up. Each touch sets a flag that turns the next UpdatePosition call into a no-op, so the position
 * set by the drag is not overwritten.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Common.Scroll
{
    public class TouchableScrollBarNode : FixedScrollBarNode
    {
        protected float _tFactor;
        protected float _tDistance;

        private readonly TapBehaviour _tapBehaviour;
        private readonly ScrollBehavior _scrollBehaviour;
        private Size _contentSize;
        private Touch _prevTouch;
        private bool _isScrolling;
        private bool _skipUpdatePosition;
        /// <summary>
        /// How far the pointer must travel, in touch location units, before a drag cancels the tap.
        /// </summary>
        private const float MoveThreshold = 225;

        /// <summary>
        /// The divisor used to turn a thumb position into a content position in OnTouch, so it has
        /// to be set before touches arrive.
        /// </summary>
        public float ScrollSize;

        public TouchableScrollBarNode(Game game,
            IContentManager manager,
            AbstractSpriteRenderer spriteRenderer,
            Pulse.Direction direction,
            TapBehaviour tapBehaviour,
            ScrollBehavior scrollBehaviour,
            Size contentSize)
            : base(game, manager, spriteRenderer, direction)
        {
            _tapBehaviour = tapBehaviour;
            _scrollBehaviour = scrollBehaviour;
            _contentSize = contentSize;
        }

        protected override void UpdateScrollBarParams(Size scrollSliderSize, Size contentSize, Size viewPortSize)
        {
            var isHorizontal = Direction == Pulse.Direction.Horizontal;
            var scrollSliderLength = isHorizontal ? scrollSliderSize.Width : scrollSliderSize.Height;
            var contentLength = isHorizontal ? contentSize.Width : contentSize.Height;
            var scrollBarLength = isHorizontal ? BoundingRect.Width : BoundingRect.Height;
            var viewPortLength = isHorizontal ? viewPortSize.Width : viewPortSize.Height;
            // Thumb travel is slider length minus bar length. For example, 400 - 100 gives a thumb
            // range of 0..300. If content is shorter than the viewport the factor goes negative;
            // equal lengths give a factor of zero, so the thumb stays at the start.
            _tDistance = scrollSliderLength - scrollBarLength;
            _tFactor = (contentLength == viewPortLength) ? 0f : _tDistance / (contentLength - viewPortLength);
            _contentSize = contentSize;
        }

        public override void UpdatePosition(Vector2D contentPosition)
        {
            if (_skipUpdatePosition)
            {
                _skipUpdatePosition = false;
                return;
            }
            var isHorizontal = Direction == Pulse.Direction.Horizontal;
            // The negated content offset times _tFactor gives the thumb position: factor 0.25 and
            // offset -400 put the thumb at 100, which is then clamped to 0.._tDistance.
            var position = isHorizontal ? -contentPosition.X : -contentPosition.Y;
            position *= _tFactor;
            position = MathHelper.Clamp(position, 0, _tDistance);

            TransformModel.Position = isHorizontal ? new Vector2D(position, 0) : new Vector2D(0, position);
        }
        protected override void OnTouch(AbstractTouchEvent e)
        {
            base.OnTouch(e);
            var downEvt = e as TouchEvent;
            var moveEvt = e as MoveEvent;
            var upEvt = e as UpEvent;
            var cancel = e as CancelTouchEvent;
            var wheelEvt = e as WheelEvent;
            // Set on every touch event, so the next UpdatePosition call keeps the position this
            // touch just set.
            _skipUpdatePosition = true;
            if (_scrollBehaviour != null)
            {
                if (downEvt != null)
                {                   
                    _prevTouch = e.Touch;
                    // Maps the thumb position back to a content position as -Y / ScrollSize *
                    // content height; a thumb at 150 with ScrollSize 300 and height 1200 gives
                    // -600.
                    _scrollBehaviour.Down(new Vector2D(0, -TransformModel.Position.Y / ScrollSize * _contentSize.Height));
                    _isScrolling = false;
                }
                else if (moveEvt != null)
                {
                    // Moves and releases that come without an earlier down are ignored.
                    if (_prevTouch != null)
                    {
                        var dx = moveEvt.MoveTouch.Location.X - _prevTouch.Location.X;
                        var dy = moveEvt.MoveTouch.Location.Y - _prevTouch.Location.Y;
                        var dt = moveEvt.MoveTouch.Time - _prevTouch.Time;
                        if (!_isScrolling)
                        {
                            // Measures from the event's Touch location to the current move
                            // location. Once that reaches MoveThreshold the tap is cancelled, and
                            // the check stops until a down, up or cancel resets _isScrolling.
                            var startPoint = e.Touch.Location;
                            var currentPoint = moveEvt.MoveTouch.Location;
                            var deltaX = (startPoint.X - currentPoint.X);
                            var deltaY = (startPoint.Y - currentPoint.Y);

                            var dist = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);

                            if (dist >= MoveThreshold)
                            {
                                _tapBehaviour.Cancel();
                                _isScrolling = true;
                            }
                        }
                        // The thumb follows vertical pointer motion even before the threshold is
                        // reached, clamped to 0.._tDistance. The behavior gets only the position,
                        // with zero deltas.
                        TransformModel.Position = new Vector2D(0, MathHelper.Clamp(TransformModel.Position.Y + dy, 0, _tDistance));
                        _scrollBehaviour.Move(new Vector2D(0, -TransformModel.Position.Y / ScrollSize * _contentSize.Height), 0, 0, 0);
                        _prevTouch = moveEvt.MoveTouch;
                    }
                }
                else if (upEvt != null)
                {
                    if (_prevTouch != null)
                    {
                        var dx = upEvt.UpTouch.Location.X - _prevTouch.Location.X;
                        var dy = upEvt.UpTouch.Location.Y - _prevTouch.Location.Y;
                        var dt = upEvt.UpTouch.Time - _prevTouch.Time;
                        // The release applies its final vertical delta before reporting Up.
                        TransformModel.Position = new Vector2D(0,
                            MathHelper.Clamp(TransformModel.Position.Y + dy, 0, _tDistance));
                        _scrollBehaviour.Up(new Vector2D(0, -TransformModel.Position.Y / ScrollSize * _contentSize.Height), 0, 0, 0);
                        _prevTouch = null;
                        _isScrolling = false;
                    }
                }
                else if (cancel != null)
                {
                    if (_prevTouch != null)
                    {
                        // A cancel is reported to the behavior as Up at the current thumb
                        // position, so the content settles as it would after a release.
                        _scrollBehaviour.Up(new Vector2D(0, -TransformModel.Position.Y / ScrollSize * _contentSize.Height), 0, 0, 0);
                        _prevTouch = null;
                        _isScrolling = false;
                    }
                }
            }
            // Every touch is accepted, whatever its type and whether or not a scroll behavior is
            // set.
            e.Accept();
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TouchableScrollBarNode");
    }
}

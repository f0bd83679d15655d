/*
 * Scrolls a single content node inside this node's bounds. Touch, move, up, cancel and wheel
 * events are turned into Down/Move/Up calls on a replaceable ScrollBehavior, which reports
 * positions back through ChangePosition. That event lands in ContentOffset, which moves
 * ContentView, updates the scroll bars and raises Scroll. ScrollFinished rounds the final position
 * and hides the bars. The same touch events are also passed, in local coordinates, to a
 * TapBehaviour. Behavior parameters and handlers are attached only once the node is initialized
 * and its BoundingRect is known.
 */
using System;

namespace Pulse.Scene
{
    using Events;
    using Input;
    using Renderers;

    /// <summary>
    /// Provides the scrolling tree node
    /// </summary>
    public class ScrollNode : Node
    {
        /// <summary>
        /// Occurs when the scroll position changes
        /// </summary>
        public event Action<Vector2D> Scroll;

        /// <summary>
        /// Touch that dx, dy and time are measured from; null means no drag is under way, so move,
        /// up and cancel events are skipped by the scrolling branch.
        /// </summary>
        private Touch _prevTouch;

        private TapBehaviour _tapBehaviour;

        private ScrollBehavior _scrollBehavior;

        private IScrollBar _hBar;
        private IScrollBar _vBar;

        /// <summary>
        /// Set once the drag passes MoveThreshold; from then on ContentView stops receiving events
        /// until the drag ends.
        /// </summary>
        private bool _isScrolling;

        /// <summary>
        /// Compared with a squared distance, so it allows 15 units of travel: a move of 9 and 12
        /// gives 81 + 144 = 225, which is not above it, while 10 and 12 gives 244 and starts
        /// scrolling.
        /// </summary>
        private const float MoveThreshold = 225f;

        public const float DefaultWheelSensitivity = 1f;    //!< point to scroll for each wheel spin
        public float WheelSensitivity;              //!< point to scroll for each wheel spin

        public HAlignment HAlignmentContent;
        public VAlignment VAlignmentContent;

        /// <summary>
        /// Its TransformModel.Position is always the negated ContentOffset, and every scroll
        /// calculation in this class reads that position.
        /// </summary>
        protected Node ContentView;                     //!< the content view node

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="game">game instance</param>
        /// <param name="contentSize">the size of scrolled content</param>
        public ScrollNode(Game game, Size contentSize) :
            base(game, null)
        {
            IsTouchable = true;
            WheelSensitivity = DefaultWheelSensitivity;

            ContentView = new Node(game, null);
            ContentView.BoundingRect = new Rectangle(0, 0, contentSize.Width, contentSize.Height); //!< set the area of layout content
            AddChild(ContentView);

            // Assigning through the properties subscribes the tap handlers and stores the
            // behavior. Because the node is not initialized yet, the behavior's SetParams and
            // event hookup wait for OnInitialize.
            this.TapBehaviour = new DefaultTapBehaviour();
            ScrollBehaviour = new BounceableScrollBehavior(this.FramePulse);  //!< set the default bouncing behavior

            this.TapBehaviour.Threshold = MoveThreshold; //!< set the threshold between move and click
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // An empty bounding rect falls back to the parent's. This must run before
            // UpdateScrollBarParams and InitScrollBehavior, because both read BoundingRect.Size.
            if (BoundingRect.Equals(Rectangle.Empty))
            {
                if (Parent != null) BoundingRect = Parent.BoundingRect; // copy parent touchable area
            }

            if (TouchableArea.Equals(Rectangle.Empty)) TouchableArea = BoundingRect; // copy bounding rect

            UpdateScrollBarParams();

            InitScrollBehavior();
        }

        protected override void OnDeinitialize()
        {
            // Detaches from ChangePosition and ScrollFinished before base teardown, so late frame
            // pulses from the behavior no longer move ContentView.
            DeinitScrollBehavior();

            base.OnDeinitialize();
        }

        /// <summary>
        /// Add an element to the scrol
        /// Scrolled node will control the layout of it.
        /// </summary>
        /// <param name="item">scrolled node</param>
        public void AddContent(Node item)
        {
            if (item != null)
            {
                ContentView.AddChild(item);
            }
        }

        /// <summary>
        /// Remove an element to the scroll
        /// </summary>
        /// <param name="item">item to remove</param>
        /// <param name="mode">component removing mode</param>
        public void RemoveContent(Node item, ComponentRemoveMode mode)
        {
            if (item != null)
            {
                ContentView.RemoveChild(item, mode);
            }
        }

        /// <summary>
        /// The size of content.
        /// </summary>
        public Rectangle ContentSize
        {
            get { return ContentView.BoundingRect; }
            set
            {
                // Assigning an equal rectangle is a no-op, so alignment, bars and behavior limits
                // are recomputed only on a real change.
                if (!ContentView.BoundingRect.Equals(value))
                {
                    ContentView.BoundingRect = value;
                    UpdateAlignment();
                    UpdateScrollBarParams();

                    // Gives the behavior new limits. For example, a 300-high node with 500-high
                    // content lets the bouncing behavior scroll Y from 0 down to -200.
                    if (_scrollBehavior != null) _scrollBehavior.SetParams(BoundingRect.Size, ContentView.BoundingRect.Size);
                }
            }
        }

        /// <summary>
        /// The offset of content.
        /// </summary>
        public Vector2D ContentOffset
        {
            get 
            { 
                // Negates the content position: a position of (-10, -40) reads back as an offset
                // of (10, 40).
                return new Vector2D(-ContentView.TransformModel.Position.X, 
                                    -ContentView.TransformModel.Position.Y); 
            }
            set 
            { 
                ContentView.TransformModel.Position = new Vector2D(-value.X, 
                                                                   -value.Y);
                // The bars follow the new position before Scroll listeners run.
                UpdateScrollBars();

                if (Scroll != null) Scroll(value);
            }
        }

        /// <summary>
        /// Named method used as the ChangePosition handler, so DeinitScrollBehavior can remove the
        /// same delegate it added.
        /// </summary>
        private void SetContentOffset(Vector2D offset)
        {
            ContentOffset = offset;
        }

        /// <summary>
        /// Tap behavior
        /// </summary>
        public TapBehaviour TapBehaviour
        {
            get { return _tapBehaviour;  }
            set 
            {
                // Unsubscribes the old behavior first, so a replaced tap behavior no longer calls
                // into this node.
                if (_tapBehaviour != null)
                {
                    _tapBehaviour.PointTouch -= OnPointTouch;
                    _tapBehaviour.PointTouchUp -= OnPointTouchUp;
                }

                _tapBehaviour = value;

                if (_tapBehaviour != null)
                {
                    _tapBehaviour.PointTouch += OnPointTouch;
                    _tapBehaviour.PointTouchUp += OnPointTouchUp;
                }
            }
        }

        /// <summary>
        /// Tell to hook "OnPointTouch(Vector2D)"
        /// </summary>
        protected virtual void OnPointTouch(Vector2D point)
        {
        }

        /// <summary>
        /// Tell to hook "OnPointTouchUp(Vector2D)"
        /// </summary>
        protected virtual void OnPointTouchUp(Vector2D point)
        {
        }

        protected override void ProcessEvent(Event e)
        {
            base.ProcessEvent(e);
            // Every event passing through here is marked ignored after base processing, while
            // OnTouch marks touch events it handled as accepted.
            e.Ignore();
        }

        /// <summary>
        /// Touch events handler.
        /// Initates the correct scroll behavior method.
        /// </summary>
        protected override void OnTouch(AbstractTouchEvent e)
        {
            base.OnTouch(e);

            var touchEvent  = e as TouchEvent;
            var moveEvent   = e as MoveEvent;
            var upEvent     = e as UpEvent;
            var cancelEvent = e as CancelTouchEvent;
            var wheelEvent  = e as WheelEvent;

            // Scrolling and tap handling are independent, and either can be null.
            if (_scrollBehavior != null)
            {
                if (touchEvent != null)
                {
                    // The behavior works in content position units, the negated offset, which
                    // matches what ChangePosition later sends back through ContentOffset.
                    _prevTouch = e.Touch;
                    _scrollBehavior.Down(ContentView.TransformModel.Position);
                    _isScrolling = false;
                }
                else if (moveEvent != null)
                {
                    if (_prevTouch != null)
                    {
                        // Deltas and elapsed time are measured from the previous step of the drag,
                        // not from where the touch started.
                        var dx   = moveEvent.MoveTouch.Location.X - _prevTouch.Location.X;
                        var dy   = moveEvent.MoveTouch.Location.Y - _prevTouch.Location.Y;
                        var time = moveEvent.MoveTouch.Time - _prevTouch.Time;

                        if (IsInPoint(moveEvent.MoveTouch.Location))
                        {
                            if (!_isScrolling)
                            {
                                // Unlike dx and dy, the threshold test uses the distance between
                                // the event's Touch and MoveTouch locations.
                                Point prev = moveEvent.Touch.Location;
                                Point cur = moveEvent.MoveTouch.Location;
                                float movedX = prev.X - cur.X;
                                float movedY = prev.Y - cur.Y;

                                _isScrolling = (movedX * movedX) + (movedY * movedY) > MoveThreshold;
                                if (_isScrolling)
                                {
                                    // Once the threshold is passed, content children get a cancel
                                    // for the touch and are blocked, so a drag cannot also end as
                                    // a press on them.
                                    ContentView.SendEvent(new CancelTouchEvent(moveEvent.Touch));
                                    ContentView.BlockEvents = true;
                                    ShowScrollBars();
                                }
                            }
                            // Move is called on every in-bounds move, even before the threshold.
                            // It is then stored as the new reference touch.
                            _scrollBehavior.Move(ContentView.TransformModel.Position, dx, dy, time);
                            _prevTouch = moveEvent.MoveTouch;
                        }
                        else
                        {
                            // A move that leaves the node ends the drag as if released there,
                            // passing the last step's deltas so the behavior can keep the inertia.
                            _scrollBehavior.Up(ContentView.TransformModel.Position, dx, dy, time);
                            _isScrolling = false;
                            _prevTouch = null;
                            ContentView.BlockEvents = false;
                        }
                    }
                }
                else if (upEvent != null)
                {
                    if (_prevTouch != null)
                    {
                        var dx   = upEvent.UpTouch.Location.X - _prevTouch.Location.X;
                        var dy   = upEvent.UpTouch.Location.Y - _prevTouch.Location.Y;
                        var time = upEvent.UpTouch.Time - _prevTouch.Time;

                        // Hands the final step to the behavior. With the default bouncing behavior
                        // this starts the inertial deceleration.
                        _scrollBehavior.Up(ContentView.TransformModel.Position, dx, dy, time);
                        _prevTouch = null;
                        _isScrolling = false;
                        ContentView.BlockEvents = false;
                    }
                }
                else if (wheelEvent != null)
                {
                    if (IsInPoint(wheelEvent.Touch.Location))
                    {
                        // A wheel step cancels any drag and any touch the content held, then shows
                        // the bars until the scroll finishes.
                        _prevTouch = null;
                        ContentView.SendEvent(new CancelTouchEvent(wheelEvent.Touch));
                        ShowScrollBars();

                        float halfx = WheelSensitivity * wheelEvent.WheelDelta;
                        float halfy = halfx;

                        // For a vertical wheel over content taller than the node, halfy is cleared
                        // and halfx carries the delta. Because halfx is passed as dy below, the
                        // delta lands on the vertical axis. Otherwise the delta moves to the other
                        // axis. Horizontal wheels are handled the same way with the axes mirrored.
                        if (wheelEvent.Direction == Pulse.Direction.Vertical)
                        {
                            if (BoundingRect.Height < ContentView.BoundingRect.Height) halfy = 0f;
                            else halfx = 0f;
                        }
                        else if (wheelEvent.Direction == Pulse.Direction.Horizontal)
                        {
                            if (BoundingRect.Width < ContentView.BoundingRect.Width) halfx = 0f;
                            else halfy = 0f;
                        }

                        // Down clears any earlier velocity, and Up with dt 1 turns the delta into
                        // a fling. In the default behavior the factor is 1000 / max(1, 1) = 1000,
                        // so a delta of 120 adds a velocity of 120000.
                        _scrollBehavior.Down(ContentView.TransformModel.Position);
                        _scrollBehavior.Up(ContentView.TransformModel.Position, halfy, halfx, 1f);
                    }
                }
                else if (cancelEvent != null)
                {
                    if (_prevTouch != null)
                    {
                        // A cancelled drag still goes through Up, with no extra velocity, so the
                        // behavior leaves its dragging state and settles back into its limits.
                        _scrollBehavior.Up(ContentView.TransformModel.Position, 0f, 0f, 0f);
                        _prevTouch = null;
                        _isScrolling = false;
                        ContentView.BlockEvents = false;
                    }
                }
            }

            if (_tapBehaviour != null)
            {
                if (touchEvent != null)
                {
                    // Tap points are converted from world to this node's local space before they
                    // are handed on.
                    var tp = new Vector2D(e.Touch.Location);
                    var p = TransformWorldToLocal(tp);
                    _tapBehaviour.OnDown(p);
                }
                else if (moveEvent != null)
                {
                    var fp = new Vector2D(moveEvent.Touch.Location);
                    var p1 = TransformWorldToLocal(fp);

                    var tp = new Vector2D(moveEvent.MoveTouch.Location);
                    var p2 = TransformWorldToLocal(tp);
                    _tapBehaviour.OnMove(p1, p2);
                }
                else if (upEvent != null)
                {
                    var tp = new Vector2D(upEvent.UpTouch.Location);
                    var p = TransformWorldToLocal(tp);
                    _tapBehaviour.OnUp(p);
                }
                else if (cancelEvent != null)
                {
                    var tp = new Vector2D(cancelEvent.Touch.Location);
                    var p = TransformWorldToLocal(tp);
                    // The tap behavior has no cancel entry point, so a cancel is reported as a
                    // release at the touch location.
                    _tapBehaviour.OnUp(p);
                }
            }
            e.Accept();
        }

        /// <summary>
        /// The scrolling behavior.
        /// When set while the node is initialized performs its initialization.
        /// </summary>
        public ScrollBehavior ScrollBehaviour
        {
            get { return _scrollBehavior; }
            set 
            {
                // The old behavior is detached before replacement. The new one is attached at once
                // only if the node is already initialized; otherwise OnInitialize attaches it.
                DeinitScrollBehavior();

                _scrollBehavior = value;

                if (IsInitialized) InitScrollBehavior();
            }
        }

        private void DeinitScrollBehavior()
        {
            if (_scrollBehavior != null)
            {
                _scrollBehavior.ChangePosition   -= SetContentOffset;
                _scrollBehavior.ScrollFinished   -= OnScrollFinished;
            }
        }

        private void InitScrollBehavior()
        {
            if (_scrollBehavior != null)
            {
                // Limits are set before the handlers are attached, so the first reported position
                // already respects the current sizes.
                _scrollBehavior.SetParams(BoundingRect.Size, ContentView.BoundingRect.Size);

                _scrollBehavior.ChangePosition   += SetContentOffset;
                _scrollBehavior.ScrollFinished   += OnScrollFinished;
            }
        }

        private void OnScrollFinished()
        {
            // Snaps the content to whole units, for example -12.6 becomes -13. The position is
            // written directly, so Scroll is not raised and the bars are not repositioned for this
            // rounding.
            ContentView.TransformModel.Position = new Vector2D((float)Math.Round(ContentView.TransformModel.Position.X),
                (float)Math.Round(ContentView.TransformModel.Position.Y));

            HideScrollBars();
        }

        /// <summary>
        /// Sets an instance of the horizontal scroll bar. 
        /// Implicitly updates the control if it is set while control is initialized.
        /// </summary>
        public IScrollBar HorizontalBar
        {
            get { return _hBar; }
            set 
            { 
                _hBar = value;

                // The bar only receives sizes and position when the node is initialized; otherwise
                // OnInitialize supplies them.
                if (IsInitialized) UpdateScrollBarParams();
            }
        }

        /// <summary>
        /// Sets an instance of the vertical scroll bar. 
        /// Implicitly updates the control if it is set while control is initialized.
        /// </summary>
        public IScrollBar VerticalBar
        {
            get { return _vBar; }
            set 
            { 
                _vBar = value;

                if (IsInitialized) UpdateScrollBarParams();
            }
        }

        /// <summary>
        /// Moves only the bar positions. Sizes are refreshed in UpdateScrollBarParams when the
        /// content rect changes.
        /// </summary>
        private void UpdateScrollBars()
        {
            if (_hBar != null) _hBar.UpdatePosition(ContentView.TransformModel.Position);
            if (_vBar != null) _vBar.UpdatePosition(ContentView.TransformModel.Position);
        }

        private void ShowScrollBars()
        {
            if (_hBar != null) _hBar.Show();
            if (_vBar != null) _vBar.Show();
        }

        private void HideScrollBars()
        {
            if (_hBar != null) _hBar.Hide();
            if (_vBar != null) _vBar.Hide();
        }

        private void UpdateScrollBarParams()
        {
            if (_hBar != null)
            {
                _hBar.UpdateSize(BoundingRect.Size, ContentView.BoundingRect.Size);
                _hBar.UpdatePosition(ContentView.TransformModel.Position);
            }

            if (_vBar != null)
            {
                _vBar.UpdateSize(BoundingRect.Size, ContentView.BoundingRect.Size);
                _vBar.UpdatePosition(ContentView.TransformModel.Position);
            }
        }

        private void UpdateAlignment()
        {
            var changePos = false;
            var pos = ContentOffset;

            // Only axes where the node is larger than the content are aligned; scrollable axes
            // keep their current offset.
            if (BoundingRect.Height > ContentView.BoundingRect.Height)
            {
                changePos = true;

                switch (VAlignmentContent)
                {
                    case VAlignment.Bottom:
                        // Pushes the content down by the spare space. For example, a 300-high node
                        // with 200-high content gives an offset of -100, which puts ContentView at
                        // Y 100, so its bottom meets the node's bottom.
                        pos.Y = -(BoundingRect.Height - ContentView.BoundingRect.Height);
                        break;
                    case VAlignment.Center:
                        // Unary minus binds before the shift, so a spare space of 100 gives -100
                        // >> 1 = -50. An odd space of 101 gives -51, because the shift rounds
                        // down.
                        pos.Y = -(BoundingRect.Height - ContentView.BoundingRect.Height) >> 1;
                        break;
                    default:
                        pos.Y = 0;
                        break;
                }
            }

            if (BoundingRect.Width > ContentView.BoundingRect.Width)
            {
                changePos = true;

                switch (HAlignmentContent)
                {
                    case HAlignment.Right:
                        pos.X = -(BoundingRect.Width - ContentView.BoundingRect.Width);
                        break;
                    case HAlignment.Center:
                        pos.X = -(BoundingRect.Width - ContentView.BoundingRect.Width) >> 1;
                        break;
                    default:
                        pos.X = 0;
                        break;
                }
            }

            // Goes through ContentOffset, so the bars update and Scroll is raised only when some
            // axis was aligned.
            if (changePos) ContentOffset = pos;
        }
    }
}

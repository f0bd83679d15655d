/*
 * A touchable node that scrolls its content page by page. Touches, drags, wheel input and
 * arrow-button clicks become calls on a lazily created PagedScrollBehavior, and its position
 * changes come back through ContentOffset. Each Update checks whether the horizontal offset has
 * settled, enables or disables the arrow buttons, and keeps the page indicators in step with the
 * behavior's page starts. The current page is the page start nearest the offset's X.
 * Initialization subscribes the buttons and wires up the behavior, and deinitialization undoes
 * both.
 */
using System;
using System.Linq;
using Solrivex.Common.Scroll;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Point = Pulse.Point;
using Rectangle = Pulse.Rectangle;
using Size = Pulse.Size;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class PagedScrollNode : Node
    {
        /// <summary>
        /// This is a squared length, compared with the squared drag distance, so a drag counts as
        /// scrolling once it exceeds 15 units.
        /// </summary>
        private const float MoveThreshold = 15 * 15f;
        public const float WheelSensitivity = 2f;

        public event Action Stabilized = () => { }; 

        protected ButtonNode LeftButtun;
        protected ButtonNode RightButton;
        protected readonly ITileModelBuilder _tileModelBuilder;

		protected virtual Vector2D Position { get; set; }

        protected PagedScrollNode(Game game, IContentManager manager, ITileModelBuilder tileModelBuilder, ButtonNode leftButton, ButtonNode rightButton)
            : base(game, manager)
        {
            LeftButtun = leftButton;
            RightButton = rightButton;
            _tileModelBuilder = tileModelBuilder;

            // ContentView copies the node's bounding rect as it stands at construction.
            ContentView = new Node(game, null){ BoundingRect = BoundingRect};
            AddChild(ContentView);

            IsTouchable = true;
        }

        protected virtual IIndicatorsController CreateIndicatorsController()
        {
            return new EmptyIndicatorsController();
        }

        /// <summary>
        /// Created on first use, centered, and subscribed so that an indicator click scrolls to its
        /// page; Dispose unsubscribes only if it was ever created.
        /// </summary>
        private IIndicatorsController IndicatorsController
        {
            get
            {
                if (_indicatorsController == null)
                {
                    _indicatorsController = CreateIndicatorsController();
                    _indicatorsController.PageIndicatorsCentered = true;
                    _indicatorsController.IndicatorClicked += OnIndicatorClicked;
                }

                return _indicatorsController;    
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (_indicatorsController != null)
            {
                _indicatorsController.IndicatorClicked -= OnIndicatorClicked;
            }

            base.Dispose(disposing);
        }

        private void OnIndicatorClicked(int page)
        {
            ScrollToPage(page);
        }

        public virtual void ScrollToPage(int page)
        {
            ScrollBehavior.ScrollToPage(page);
        }

        public void SetPage(int page)
        {
            ScrollBehavior.SetPage(page);
        }

        private bool _isStable = true;
        /// <summary>
        /// Horizontal offset from the previous Update, used by CheckStability.
        /// </summary>
        private double _lastContentOffset = 0;

        public bool IsStable
        {
            get 
            {
                return _isStable;
            }
            // Stabilized fires only on a change from moving to stable, not on every stable frame.
            private set
            {
                if (value != _isStable)
                {
                    _isStable = value;
                    if (_isStable)
                    {
                        Stabilized();
                    }
                }
            }
        }
        
        public Node ContentView { get; set; }

        /// <summary>
        /// Bounds are settled before InitScrollBehavior passes their size to the scroll behavior.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            SubscribeButtons();
            UpdateBounds();
            InitScrollBehavior();
        }

        private void UpdateBounds()
        {
            // An unset bounding rect takes the parent's and stays empty without a parent; an unset
            // touch area then takes the bounding rect.
            if (BoundingRect.Equals(Rectangle.Empty))
            {
                if(Parent != null)BoundingRect = Parent.BoundingRect;
            }

            if (TouchableArea.Equals(Rectangle.Empty))
                TouchableArea = BoundingRect;
        }

        private void SubscribeButtons()
        {
            LeftButtun.Clicked += LeftClicked;
            RightButton.Clicked += RightClicked;
        }

        protected override void OnDeinitialize()
        {
            UnbsubscribeButtons();
            DeinitScrollBehavior();
            base.OnDeinitialize();
        }
        private void DeinitScrollBehavior()
        {
            // Removes the same handlers that InitScrollBehavior adds.
            if (ScrollBehavior != null)
            {
                ScrollBehavior.ChangePosition -= SetContentOffset;
                ScrollBehavior.ScrollFinished -= OnScrollFinished;
            }
        }

        protected override void ProcessEvent(Event e)
        {
            base.ProcessEvent(e);
            // After base handling the event is marked ignored, whereas OnTouch accepts every touch
            // it handles.
            e.Ignore();
        }

        private void UnbsubscribeButtons()
        {
            LeftButtun.Clicked -= LeftClicked;
            RightButton.Clicked -= RightClicked;
        }

        protected void RightClicked()
        {
            ScrollDirection(1);
        }

        protected void LeftClicked()
        {
            ScrollDirection(-1);
        }

        protected virtual void InitScrollBehavior()
        {
            if (ScrollBehavior != null)
            {
                ScrollBehavior.SetParams(BoundingRect.Size, ContentSize);
                ScrollBehavior.ChangePosition += SetContentOffset;
                ScrollBehavior.ScrollFinished += OnScrollFinished;
            }
        }

        protected virtual Size ContentSize
        {
            get { return BoundingRect.Size; }
        }

        /// <summary>
        /// The offset is the negated Position: content moved to X -300 reads as offset 300.
        /// </summary>
        public virtual Vector2D ContentOffset
        {
            get { return new Vector2D(-Position.X, -Position.Y); }
            set { Position = new Vector2D(-value.X, -value.Y); }
        }
        
        public int TargetPage => ScrollBehavior.TargetPage;

        protected virtual void SetContentOffset(Vector2D offset)
        {
            ContentOffset = offset;
        }

        protected virtual void OnScrollFinished()
        {
        }

        protected override void OnTouch(AbstractTouchEvent e)
        {
            base.OnTouch(e);
            var down = e as TouchEvent;
            var move = e as MoveEvent;
            var up = e as UpEvent;
            var cancel = e as CancelTouchEvent;
            var wheel = e as WheelEvent;

            if (ScrollBehavior == null)
            {
                e.Accept();
                return;
            }

            if (down != null)
            {
                // A press records the starting touch and resets the drag state; whether it scrolls
                // is decided later.
                _prevTouch = e.Touch;
                ScrollBehavior.Down(Position);
                _isScrolling = false;
            }
            else if (move != null)
            {
                if (_prevTouch != null)
                {
                    // Distances and time are measured from the previous touch, so each move
                    // reports only its own increment.
                    var distX = move.MoveTouch.Location.X - _prevTouch.Location.X;
                    var distY = move.MoveTouch.Location.Y - _prevTouch.Location.Y;
                    var timeDelta = move.MoveTouch.Time - _prevTouch.Time;

                    if (IsInPoint(move.MoveTouch.Location))
                    {
                        if (!_isScrolling)
                        {
                            // Scrolling starts once the total drag from the press exceeds the
                            // threshold; e.g. a drag of 10 by 12 gives 244, which is over 225. The
                            // content is then sent a cancel for this touch, and its events stay
                            // blocked until the touch ends.
                            var dragOffset = move.Touch.Location - move.MoveTouch.Location;
                            _isScrolling = dragOffset.X * dragOffset.X + dragOffset.Y * dragOffset.Y > MoveThreshold;
                            if (_isScrolling)
                            {
                                ContentView.SendEvent(new CancelTouchEvent(move.Touch));
                                ContentView.BlockEvents = true;
                            }
                        }

                        ScrollBehavior.Move(Position, distX, distY, timeDelta);
                        _prevTouch = move.MoveTouch;
                    }
                    else
                    {
                        // Moving outside the node ends the drag as a release at that point and
                        // unblocks the content.
                        ScrollBehavior.Up(Position, distX, distY, timeDelta);
                        _isScrolling = false;
                        _prevTouch = null;
                        ContentView.BlockEvents = false;
                    }
                }
            }
            else if (up != null)
            {
                // A release with no tracked touch is ignored, e.g. after the drag already left the
                // node.
                if (_prevTouch != null)
                {
                    var distX = up.UpTouch.Location.X - _prevTouch.Location.X;
                    var distY = up.UpTouch.Location.Y - _prevTouch.Location.Y;
                    var timeDelta = up.UpTouch.Time - _prevTouch.Time;

                    ScrollBehavior.Up(Position, distX, distY, timeDelta);
                    _prevTouch = null;
                    _isScrolling = false;
                    ContentView.BlockEvents = false;
                }
            }
            else if (wheel != null)
            {
                if (IsInPoint(wheel.Touch.Location))
                {
                    _prevTouch = null;
                    ContentView.SendEvent(new CancelTouchEvent(wheel.Touch));
                    // The wheel delta is doubled and passed as a press and release with time delta
                    // 1, measured from ContentView's position. A vertical wheel moves Y when the
                    // content is taller than the node and X otherwise; a horizontal wheel does the
                    // reverse. With a delta of 3, the active axis gets 6.
                    var wheelWithSensitivity = WheelSensitivity * wheel.WheelDelta;
                    var x = wheelWithSensitivity;
                    var y = wheelWithSensitivity;
                    if (wheel.Direction == Direction.Vertical)
                    {
                        if (BoundingRect.Height < ContentView.BoundingRect.Height)
                        {
                            x = 0;
                        }
                        else
                        {
                            y = 0;
                        }
                    }
                    else if (wheel.Direction == Direction.Horizontal)
                    {
                        if (BoundingRect.Width < ContentView.BoundingRect.Width)
                        {
                            y = 0;
                        }
                        else
                        {
                            x = 0;
                        }
                    }
                    ScrollBehavior.Down(ContentView.TransformModel.Position);
                    ScrollBehavior.Up(ContentView.TransformModel.Position, x, y, 1);
                }
            }
            else if (cancel != null)
            {
                if (_prevTouch != null)
                {
                    // A cancel during a tracked touch ends it with no movement.
                    ScrollBehavior.Up(Position, 0, 0, 0);
                    _prevTouch = null;
                    _isScrolling = false;
                    ContentView.BlockEvents = false;
                }
            }
            e.Accept();
        }
        
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            CheckStability();
            UpdateScrollButtons();
            // Indicators are rebuilt only when the behavior's page count changes; the nearest page
            // is then highlighted.
            IndicatorsController.CreateIndicatorsIfNeeded(ScrollBehavior.PageStarts.Count);
            IndicatorsController.UpdateIndicators(GetCurrentPage());
            
            base.Update(time, transformModel, customModels);
        }

        private void CheckStability()
        {
            // The offset counts as stable when X moved less than 2 units since the last Update;
            // e.g. 100 to 101.5 is stable, and 100 to 103 is not.
            IsStable = Math.Abs(ContentOffset.X - _lastContentOffset) < 2;
            _lastContentOffset = ContentOffset.X;
        }

        public int CurrentPage => GetCurrentPage();

        protected void ScrollDirection(int direction)
        {
            var currentPage = GetCurrentPage();
            currentPage = currentPage + direction;
            // Arrow clicks past the first or last page do nothing.
            if (currentPage < 0 || currentPage >= ScrollBehavior.PageStarts.Count) return;

            ScrollToPage(currentPage);
        }

        private bool _isScrolling;
        private PagedScrollBehavior _scrollBehavior;
        private Touch _prevTouch;
        private IIndicatorsController _indicatorsController;

        protected PagedScrollBehavior ScrollBehavior
        {
            // Built from the node's FramePulse on first access and reused after that.
            get { return _scrollBehavior ?? (_scrollBehavior = new PagedScrollBehavior(FramePulse, false)); }
        }

        public int GetCurrentPage()
        {
            // Picks the page start nearest the X offset, and the first one wins a tie; with starts
            // 0, 800 and 1600 and offset 1000, it returns page 1. With no page starts, the result
            // is page 0.
            float minDist = int.MaxValue;
            var currentPage = 0;


            for (var i = 0; i < ScrollBehavior.PageStarts.Count; i++)
            {
                var dist = Math.Abs(ScrollBehavior.PageStarts[i] - ContentOffset.X);
                if (dist < minDist)
                {
                    minDist = dist;
                    currentPage = i;
                }
            }

            return currentPage;
        }

        private void UpdateScrollButtons()
        {
            int currentPage = GetCurrentPage();

            // An arrow is sent "dis" at its end page or when there is a single page, and "up"
            // otherwise; this is checked on every Update.
            if (currentPage <= 0 || ScrollBehavior.PageStarts.Count == 1)
            {
                LeftButtun.SendEventIfNeeded("dis");
            }
            else
            {
                LeftButtun.SendEventIfNeeded("up");
            }

            if (currentPage >= ScrollBehavior.PageStarts.Count - 1 || ScrollBehavior.PageStarts.Count == 1)
            {
                RightButton.SendEventIfNeeded("dis");
            }
            else
            {
                RightButton.SendEventIfNeeded("up");
            }
        }
    }	
}

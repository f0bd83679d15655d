/*
 * Base class for a scrolling node that holds game icons in ContentView and moves them by a scroll
 * offset. OnTouch turns press, drag, release, cancel and wheel input into Down, Move and Up calls
 * on a ScrollBehavior that the subclass supplies. The behavior reports positions back through
 * ChangePosition into SetContentOffset. The left and right buttons call ScrollDirection. Each
 * Update runs the subclass hooks in a fixed order. A new layout result is handed over through a
 * pair of fields under a lock, and the nodes of the result it replaces are cleared through
 * Game.Marshal.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Scroll;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public interface IGamesScroll
    {
        Task Setup(List<GameIconModel> models, AdsBannerResponse bannerConfig, IGameIconEventsSubscriber viewCreator);
        IReadOnlyList<GameIconModel> Games { get; }
        void UpdateModel(GameIconModel model);
        void ScrollTo(string machineId);
        GameIconModel GetModelById(string machine);
    }


    public abstract class GamesScroll : Node, IGamesScroll
    {
        /// <summary>
        /// This is a squared distance, so the threshold is 15 units and no square root is needed. A
        /// drag of 10 by 12 gives 100 + 144 = 244, which is above 225 and starts scrolling; a drag
        /// of 9 by 11 gives 202 and does not.
        /// </summary>
        private const float MoveThreshold = 15f * 15f;
        /// <summary>
        /// Converts a wheel event's WheelDelta into a scroll delta; a delta of 3 becomes 6.
        /// </summary>
        public const float WheelSensitivity = 2f;

        protected ButtonNode LeftButtun;
        protected ButtonNode RightButton;
        /// <summary>
        /// When this is null, no handlers are attached and OnTouch only accepts events.
        /// </summary>
        protected abstract GameScrollBehaviorBase ScrollBehavior { get; }

        /// <summary>
        /// Guards _structureChanged and _structureUpdateResult, so the set and get methods can run
        /// on different threads.
        /// </summary>
        private readonly object _syncLock = new object();

        protected GamesScroll(
            Game game,
            IContentManager manager,
            ButtonNode leftButton,
            ButtonNode rightButton) : base(game, manager)
        {
            LeftButtun = leftButton;
            RightButton = rightButton;

            // ContentView takes this node's rectangle as it is at construction. UpdateBounds can
            // change the node's own rectangle later but leaves ContentView's rectangle unchanged.
            this.ContentView = new Node(game, null);
            this.ContentView.BoundingRect = BoundingRect;
            AddChild(ContentView);

            IsTouchable = true;
        }


        public Node ContentView { get; set; }


        /// <summary>
        /// Order matters: UpdateBounds must resolve BoundingRect before InitScrollBehavior passes
        /// its size to SetParams.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            SubscribeButtons();
            UpdateBounds();
            InitScrollBehavior();
        }

        /// <summary>
        /// An empty rectangle falls back to the parent's, and an empty touch area falls back to the
        /// resulting rectangle.
        /// </summary>
        private void UpdateBounds()
        {
            if (BoundingRect.Equals(Rectangle.Empty) && Parent != null)
            {
                BoundingRect = Parent.BoundingRect;
            }

            if (TouchableArea.Equals(Rectangle.Empty))
            {
                TouchableArea = BoundingRect;
            }
        }

        private void SubscribeButtons()
        {
            LeftButtun.Clicked += LeftClicked;
            RightButton.Clicked += RightClicked;
        }

        /// <summary>
        /// Handlers are detached before base teardown, so the buttons and the behavior stop calling
        /// into this node first.
        /// </summary>
        protected override void OnDeinitialize()
        {
            UnbsubscribeButtons();
            DeinitScrollBehavior();
            base.OnDeinitialize();
        }

        private void DeinitScrollBehavior()
        {
            if (ScrollBehavior != null)
            {
                ScrollBehavior.ChangePosition -= SetContentOffset;
                ScrollBehavior.ScrollFinished -= OnScrollFinished;
            }
        }

        protected override void ProcessEvent(Event e)
        {
            base.ProcessEvent(e);
            e.Ignore();
        }

        private void UnbsubscribeButtons()
        {
            LeftButtun.Clicked -= LeftClicked;
            RightButton.Clicked -= RightClicked;
        }


        protected void RightClicked() => ScrollDirection(1);

        protected void LeftClicked() => ScrollDirection(-1);

        /// <summary>
        /// Gives the behavior the viewport and content sizes. From then on, the behavior moves the
        /// view through ChangePosition.
        /// </summary>
        protected virtual void InitScrollBehavior()
        {
            if (ScrollBehavior != null)
            {
                ScrollBehavior.SetParams(this.BoundingRect.Size, ContentSize);
                ScrollBehavior.ChangePosition += SetContentOffset;
                ScrollBehavior.ScrollFinished += OnScrollFinished;
            }
        }

        /// <summary>
        /// Defaults to the viewport size; subclasses with larger content override it so that
        /// SetParams receives the larger size.
        /// </summary>
        protected virtual Size ContentSize => BoundingRect.Size;

        /// <summary>
        /// The offset is the negated Position: an offset of (100, 0) stores Position (-100, 0), and
        /// reading it back gives (100, 0).
        /// </summary>
        public virtual Vector2D ContentOffset
        {
            set { Position = new Vector2D(-value.X, -value.Y); }
            get { return new Vector2D(-this.Position.X, -this.Position.Y); }
        }

        protected virtual void SetContentOffset(Vector2D offset)
        {
            ContentOffset = offset;
        }

        protected virtual void OnScrollFinished()
        {
        }

        /// <summary>
        /// Tracks one pointer in _prevTouch, and each delta is measured from the previous sample.
        /// The event is accepted even when there is no ScrollBehavior.
        /// </summary>
        protected override void OnTouch(AbstractTouchEvent e)
        {
            base.OnTouch(e);

            var touchEvent = e as TouchEvent;
            var moveEvent = e as MoveEvent;
            var upEvent = e as UpEvent;
            var cancelEvent = e as CancelTouchEvent;
            var wheelEvent = e as WheelEvent;

            if (ScrollBehavior != null)
            {
                if (touchEvent != null)
                {
                    // A new press restarts tracking from the current Position and clears any drag
                    // state left from an earlier gesture.
                    this._prevTouch = e.Touch;
                    this.ScrollBehavior.Down(Position);
                    this._isScrolling = false;
                }
                else if (moveEvent != null)
                {
                    if (this._prevTouch != null)
                    {
                        var dx = moveEvent.MoveTouch.Location.X - this._prevTouch.Location.X;
                        var dy = moveEvent.MoveTouch.Location.Y - this._prevTouch.Location.Y;
                        var dt = moveEvent.MoveTouch.Time - this._prevTouch.Time;

                        // Inside the node a move continues the drag; once the pointer leaves, the
                        // drag ends as a release using the last deltas.
                        if (IsInPoint(moveEvent.MoveTouch.Location))
                        {
                            if (!_isScrolling)
                            {
                                var cur = moveEvent.Touch.Location;
                                var prev = moveEvent.MoveTouch.Location;
                                var diffX = cur.X - prev.X;
                                var diffY = cur.Y - prev.Y;
                                // The gesture becomes a scroll once the distance between the Touch
                                // and MoveTouch locations exceeds the threshold, and it stays a
                                // scroll until the release.
                                _isScrolling = diffX * diffX + diffY * diffY > MoveThreshold;
                                if (_isScrolling)
                                {
                                    // Children receive a cancel and their further events are
                                    // blocked, so an icon that got the press does not also treat
                                    // the gesture as a tap.
                                    var fakeUpTouch = new CancelTouchEvent(moveEvent.Touch);
                                    ContentView.SendEvent(fakeUpTouch);
                                    ContentView.BlockEvents = true;
                                }
                            }
                            this.ScrollBehavior.Move(Position, dx, dy, dt);
                            this._prevTouch = moveEvent.MoveTouch;
                        }
                        else
                        {
                            this.ScrollBehavior.Up(Position, dx, dy, dt);
                            this._isScrolling = false;
                            this._prevTouch = null;
                            ContentView.BlockEvents = false;
                        }
                    }
                }
                else if (upEvent != null)
                {
                    // A release with no tracked press, for example after the pointer left the
                    // area, is ignored.
                    if (this._prevTouch != null)
                    {
                        var dx = upEvent.UpTouch.Location.X - this._prevTouch.Location.X;
                        var dy = upEvent.UpTouch.Location.Y - this._prevTouch.Location.Y;
                        var dt = upEvent.UpTouch.Time - this._prevTouch.Time;
                        this.ScrollBehavior.Up(Position, dx, dy, dt);
                        this._prevTouch = null;
                        _isScrolling = false;
                        ContentView.BlockEvents = false;
                    }
                }
                else if (wheelEvent != null)
                {
                    // Each wheel step drops any tracked drag and cancels touches in ContentView
                    // before it scrolls.
                    if (IsInPoint(wheelEvent.Touch.Location))
                    {
                        _prevTouch = null;
                        this.ContentView.SendEvent(new CancelTouchEvent(wheelEvent.Touch));

                        var dx = WheelSensitivity * wheelEvent.WheelDelta;
                        var dy = dx;

                        // Only one axis keeps the delta. For a vertical wheel, dx is zeroed when
                        // the viewport is at least as tall as ContentView, and dy is zeroed
                        // otherwise. A horizontal wheel makes the same test on widths.
                        if (wheelEvent.Direction == Direction.Vertical)
                        {
                            if (this.BoundingRect.Height >= this.ContentView.BoundingRect.Height)
                            {
                                dx = 0;
                            }
                            else
                            {
                                dy = 0;
                            }
                        }
                        else if (wheelEvent.Direction == Direction.Horizontal)
                        {
                            if (this.BoundingRect.Width >= this.ContentView.BoundingRect.Width)
                            {
                                dy = 0;
                            }
                            else
                            {
                                dx = 0;
                            }
                        }

                        // Calling Down then Up with duration 1 feeds the whole step to the
                        // behavior as one release. It starts from ContentView's position rather
                        // than from Position.
                        this.ScrollBehavior.Down(this.ContentView.TransformModel.Position);
                        this.ScrollBehavior.Up(this.ContentView.TransformModel.Position, dy, dx, duration: 1);
                    }
                }
                else if (cancelEvent != null)
                {
                    // A cancel ends a tracked drag with zero deltas and zero duration.
                    if (this._prevTouch != null)
                    {
                        this.ScrollBehavior.Up(Position, 0, 0, 0f);
                        this._prevTouch = null;
                        _isScrolling = false;
                        ContentView.BlockEvents = false;
                    }
                }
            }

            e.Accept();
        }

        /// <summary>
        /// The subclass hooks run every frame in this fixed order, all of them before base.Update.
        /// </summary>
        public override void Update(Pulse.GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            UpdateStructure();
            SetUpdatedModelsData();
            UpdatePositionAndScale();
            ScrollToMachineIfNeeded();
            base.Update(time, transformModel, customModels);
        }
        #region Scroll

        private Vector2D _position;
        /// <summary>
        /// Holds the last sample of the active gesture, or null when no drag is tracked; move and
        /// up events need it to compute deltas.
        /// </summary>
        private Touch _prevTouch;

        protected virtual Vector2D Position
        {
            get { return _position; }
            set { _position = value; }
        }

        private bool _isScrolling = false;
        private bool _structureChanged = false;
        /// <summary>
        /// Holds the latest layout result. It stays stored after GetStructureChanged reads it and
        /// is only replaced by the next SetStructureChanged.
        /// </summary>
        protected StructureUpdateResult _structureUpdateResult;

        public abstract IReadOnlyList<GameIconModel> Games { get; }
        public abstract void UpdateModel(GameIconModel model);
        public abstract Task Setup(List<GameIconModel> models, AdsBannerResponse bannerConfig, IGameIconEventsSubscriber viewCreator);


        public abstract void ScrollTo(string machineId);

        public abstract GameIconModel GetModelById(string machine);

        protected abstract void ScrollDirection(int direction);
        protected abstract void ScrollToMachineIfNeeded();
        protected abstract void SetUpdatedModelsData();
        protected abstract void UpdatePositionAndScale();
        protected abstract void UpdateStructure();

        /// <summary>
        /// Swaps in the new result and raises the flag under the lock. The previous result's nodes
        /// are cleared afterwards through Game.Marshal, outside the lock.
        /// </summary>
        protected void SetStructureChanged(StructureUpdateResult structureUpdateResult)
        {
            StructureUpdateResult toClean = null;
            lock (_syncLock)
            {
                _structureChanged = true;
                if (_structureUpdateResult != null)
                {
                    toClean = _structureUpdateResult;
                }
                this._structureUpdateResult = structureUpdateResult;
            }

            if(toClean != null)
            {
                Game.Marshal(() => ClearUpdates(toClean));
            }
        }

        /// <summary>
        /// Reports and clears the flag, so each new result is reported once. res is the stored
        /// result even when the method returns false, and it is null before the first set.
        /// </summary>
        protected bool GetStructureChanged(out StructureUpdateResult res)
        {
            var result = false;
            lock (_syncLock)
            {
                result = _structureChanged;
                _structureChanged = false;
                res = _structureUpdateResult;
            }
            return result;
        }

        /// <summary>
        /// Views and indicators that are still attached are removed from their parent; those
        /// without a parent are disposed directly.
        /// </summary>
        private void ClearUpdates(StructureUpdateResult structureUpdateResult)
        {
            foreach (var tileView in structureUpdateResult.Views)
            {
                if (tileView.Parent != null)
                {
                    tileView.Parent.RemoveChild(tileView, ComponentRemoveMode.Child);
                }
                else
                {
                    tileView.Dispose();
                }
            }
            foreach (var tileView in structureUpdateResult.Indicators)
            {
                if (tileView.Parent != null)
                {
                    tileView.Parent.RemoveChild(tileView, ComponentRemoveMode.Child);
                }
                else
                {
                    tileView.Dispose();
                }
            }
        }

        #endregion


    }
}

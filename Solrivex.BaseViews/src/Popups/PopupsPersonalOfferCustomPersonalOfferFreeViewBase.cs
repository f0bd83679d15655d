/*
 * Wraps a popup's scene subtree as a view object. The constructor adopts the given root node,
 * copies its bounds, and looks up five named nodes by breadth-first search, throwing
 * ViewVerificationException if any is missing. Click events from the three buttons pass through
 * protected virtual handlers to public C# events for outside subscribers. The public trigger
 * methods send string events to a button's state machine, either through ContextMarshaller against
 * Game or directly. Dispose removes the click subscriptions before base disposal runs.
 */
#region

using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

#endregion

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Derives from Node, so the view is itself a scene node whose single added child is the
    /// wrapped root. Subclasses can override the click handlers or read the found nodes through the
    /// protected fields.
    /// </summary>
    public class PopupsPersonalOfferCustomPersonalOfferFreeViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance. It is named with the class name so that
        /// trace and info lines from any popup of this kind are grouped together.
        /// </summary>
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOfferCustomPersonalOfferFreeViewBase");

        /// <summary>
        /// Assigned in InitializeComponent before any child lookup, so SceneRoot is non-null once
        /// the constructor returns.
        /// </summary>
        protected Node _root;
        public Node SceneRoot => _root;

        #region Nodes fields
        
        /// <summary>
        /// Found by the exact scene name "PageIndicatorPlace" as a plain Node. The view itself
        /// never uses it beyond the lookup, so filling it is left to whoever reads
        /// PageIndicatorPlace.
        /// </summary>
        protected Node _pageIndicatorPlace;
        public Node PageIndicatorPlace => _pageIndicatorPlace;
        
        /// <summary>
        /// The three button fields are subscribed to in InitializeComponent and unsubscribed in
        /// Dispose, so replacing them after construction would leave the old button still wired.
        /// </summary>
        protected ButtonNode _scrollingRightBtn;
        public ButtonNode ScrollingRightBtn => _scrollingRightBtn;
        
        protected ButtonNode _scrollingLeftBtn;
        public ButtonNode ScrollingLeftBtn => _scrollingLeftBtn;
        
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn => _closeBtn;
        
        /// <summary>
        /// Found by the scene name "ItemContainer" as a plain Node.
        /// </summary>
        protected Node _itemContainer;
        public Node ItemContainer => _itemContainer;
        
        #endregion

        #region Events

        /// <summary>
        /// Raised only from the matching protected handler. The null-conditional invoke means a
        /// click with no subscribers just logs and does nothing.
        /// </summary>
        public event Action ScrollingRightBtnClicked;
        public event Action ScrollingLeftBtnClicked;
        public event Action CloseBtnClicked;

        #endregion

        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root fails
        /// before any other step. If a named child is missing, the exception leaves the constructor
        /// after root has already been added as a child.
        /// </summary>
        public PopupsPersonalOfferCustomPersonalOfferFreeViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Bounds are copied before AddChild so the wrapper occupies the same rectangle as the
            // root it contains.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, so the lookups search a root that is already parented under this view.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace line. Overrides should still reach base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize. It adds a trace line and defers to base.OnDeinitialize.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        ///     Инициализация локальных переменных
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            
            #region Fields initialization
            
            
            _pageIndicatorPlace = _root.BfSearch<Node>("PageIndicatorPlace");
            if (_pageIndicatorPlace == null)
                throw new Common.View.ViewVerificationException("Can not find field _pageIndicatorPlace");
            
            _scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
            if (_scrollingRightBtn == null)
                throw new Common.View.ViewVerificationException("Can not find field _scrollingRightBtn");
            
            _scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
            if (_scrollingLeftBtn == null)
                throw new Common.View.ViewVerificationException("Can not find field _scrollingLeftBtn");
            
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Common.View.ViewVerificationException("Can not find field _closeBtn");
            
            _itemContainer = _root.BfSearch<Node>("ItemContainer");
            if (_itemContainer == null)
                throw new Common.View.ViewVerificationException("Can not find field _itemContainer");
            
            #endregion

            #region Handlers subscribe
            
            // Обработка события нажатия кнопки ScrollingRightBtn на сцене
            _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
            
            // Обработка события нажатия кнопки ScrollingLeftBtn на сцене
            _scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
            
            // Обработка события нажатия кнопки CloseBtn на сцене
            _closeBtn.Clicked += OnCloseBtnClicked;
            
            #endregion
        }
        
        #region Events triggers
        
        
        // ButtonNode "ScrollingRightBtn" event GoToState: dis
        public void ScrollingRightBtn_dis()
        {
            // The non-Sync variant always logs and then hands the send to
            // ContextMarshaller.MarshalAsync with Game. It does not wait for the state machine to
            // process "dis".
            Log.Info("Sending event ScrollingRightBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        // ButtonNode "ScrollingRightBtn" event GoToState: dis
        public void ScrollingRightBtn_dis_Sync(bool marshal = true)
        {
            // When marshal is true, the send goes through ContextMarshaller.Marshal instead of
            // MarshalAsync. When it is false, both the log line and the marshaller are skipped,
            // and SendEvent runs on the calling thread inside this call.
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn dis");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // The direct path writes no log entry, so events sent with marshal false do not
                // appear in the info log.
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        
        // ButtonNode "ScrollingRightBtn" event GoToState: up
        public void ScrollingRightBtn_up()
        {
            Log.Info("Sending event ScrollingRightBtn up");
            // Same pattern as the "dis" trigger. Only the event string differs, here "up".
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        // ButtonNode "ScrollingRightBtn" event GoToState: up
        public void ScrollingRightBtn_up_Sync(bool marshal = true)
        {
            // The default marshal is true, so calling ScrollingRightBtn_up_Sync() with no argument
            // goes through ContextMarshaller.Marshal.
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn up");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        
        // ButtonNode "ScrollingRightBtn" event GoToState: click_sound_play
        public void ScrollingRightBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_play");
            // Sends "click_sound_play" to the right button's state machine. The string must match
            // an event name the button's state machine handles.
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        // ButtonNode "ScrollingRightBtn" event GoToState: click_sound_play
        public void ScrollingRightBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        
        
        // ButtonNode "ScrollingRightBtn" event GoToState: click_sound_default
        public void ScrollingRightBtn_click_sound_default()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_default");
            // Sends "click_sound_default" the same way. Each button event has one fire-and-forget
            // form and one Sync form.
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        // ButtonNode "ScrollingRightBtn" event GoToState: click_sound_default
        public void ScrollingRightBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        
        // ButtonNode "ScrollingLeftBtn" event GoToState: dis
        public void ScrollingLeftBtn_dis()
        {
            Log.Info("Sending event ScrollingLeftBtn dis");
            // The left-button triggers repeat the right-button set with the same four event names,
            // targeting _scrollingLeftBtn instead.
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        // ButtonNode "ScrollingLeftBtn" event GoToState: dis
        public void ScrollingLeftBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn dis");
                ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        
        // ButtonNode "ScrollingLeftBtn" event GoToState: up
        public void ScrollingLeftBtn_up()
        {
            Log.Info("Sending event ScrollingLeftBtn up");
            // Sends "up" to the left button through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        // ButtonNode "ScrollingLeftBtn" event GoToState: up
        public void ScrollingLeftBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn up");
                ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        
        // ButtonNode "ScrollingLeftBtn" event GoToState: click_sound_play
        public void ScrollingLeftBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingLeftBtn click_sound_play");
            // Sends "click_sound_play" to the left button through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        // ButtonNode "ScrollingLeftBtn" event GoToState: click_sound_play
        public void ScrollingLeftBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        
        
        // ButtonNode "ScrollingLeftBtn" event GoToState: click_sound_default
        public void ScrollingLeftBtn_click_sound_default()
        {
            Log.Info("Sending event ScrollingLeftBtn click_sound_default");
            // Sends "click_sound_default" to the left button through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        // ButtonNode "ScrollingLeftBtn" event GoToState: click_sound_default
        public void ScrollingLeftBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        
        // ButtonNode "CloseBtn" event GoToState: click_sound_play
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            // CloseBtn has only the two sound triggers. No "dis" or "up" method exists for it
            // here.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        // ButtonNode "CloseBtn" event GoToState: click_sound_play
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            // With marshal false, SendEvent on _closeBtn's state machine runs synchronously and
            // unlogged.
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        
        
        // ButtonNode "CloseBtn" event GoToState: click_sound_default
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            // Sends "click_sound_default" to CloseBtn through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        // ButtonNode "CloseBtn" event GoToState: click_sound_default
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        
        #endregion
        
        #region Events handlers

        /// <summary>
        /// Subscribed to _scrollingRightBtn.Clicked. An override that skips base will stop both the
        /// log line and the ScrollingRightBtnClicked event.
        /// </summary>
        protected virtual void OnScrollingRightBtnClicked()
        {
            Log.Info("ScrollingRightBtnClicked");
            ScrollingRightBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Subscribed to _scrollingLeftBtn.Clicked. It logs, then forwards to
        /// ScrollingLeftBtnClicked subscribers.
        /// </summary>
        protected virtual void OnScrollingLeftBtnClicked()
        {
            Log.Info("ScrollingLeftBtnClicked");
            ScrollingLeftBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Subscribed to _closeBtn.Clicked. The view itself does not close or dispose anything
        /// here; subscribers to CloseBtnClicked decide what happens.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
        #endregion

        #region IDisposable support

        /// <summary>
        /// The null checks let Dispose run after a constructor that threw partway. For example, if
        /// "CloseBtn" was missing, only the two scroll buttons had been subscribed, and _closeBtn
        /// is still null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Remove handlers
            if (_scrollingRightBtn != null)
                _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
            
            // The -= operations are harmless when the handler was never attached, so a repeated
            // Dispose only repeats no-op removals.
            if (_scrollingLeftBtn != null)
                _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
            
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            
            // Called after the handlers are removed, so no button click can reach this view while
            // base disposal runs.
            base.Dispose(disposing);
        }

        #endregion
    }
}

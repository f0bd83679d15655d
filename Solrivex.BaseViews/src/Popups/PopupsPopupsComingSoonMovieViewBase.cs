/*
 * Wraps a scene subtree for a coming-soon movie popup. The constructor attaches the supplied root,
 * copies its bounds and finds a close button and a movie holder node by name, throwing if either
 * is missing. Clicks on the close button pass through a virtual handler to the public
 * CloseBtnClicked event, and Dispose unhooks that handler. The other public methods post fixed
 * string events to the close button's state machine through ContextMarshaller's async or sync
 * call, or directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

#pragma warning disable 108 // hides inherited member (base is base)
#pragma warning disable 114 // hides inherited member (base is base)
namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// Auto-generated class: Solrivex.BaseViews.Popups.PopupsPopupsComingSoonMovieViewBase
    /// </summary>
    public class PopupsPopupsComingSoonMovieViewBase : Node {
        /// <summary>
        /// One logger is shared by every instance of this view; it takes trace lines from lifecycle
        /// methods and info lines from events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsComingSoonMovieViewBase");

        protected Node _root;
        protected ButtonNode _closeBtn;
        protected Node _movieHolder;

        public Node SceneRoot {
            get {
                return _root;
            }
        }

        public ButtonNode CloseBtn {
            get {
                return _closeBtn;
            }
        }

        public Node MovieHolder {
            get {
                return _movieHolder;
            }
        }

        public event System.Action CloseBtnClicked;

        #region Constructors
        /// <summary>
        /// Needs a non-null root, whose Game and ContentManager build the base node. The root is
        /// attached before its children are looked up. If either named node is absent, the
        /// constructor ends with ViewVerificationException.
        /// </summary>
        public PopupsPopupsComingSoonMovieViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Lifecycle events
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        #endregion

        #region Setup and search
        /// <summary>
        /// Both nodes are searched from the root itself, so the two lookups do not depend on each
        /// other. The click handler is subscribed only after both are found, so a failed lookup
        /// leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _movieHolder = _root.BfSearch<Node>("movieHolder");
            if (_movieHolder == null)
                throw new ViewVerificationException("Can not find field _movieHolder");

            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        #endregion

        #region State machine events (generated)
        /// <summary>
        /// Every event method in this class targets _closeBtn's state machine, never the root. This
        /// one logs and then hands the "hide" send to ContextMarshaller.MarshalAsync with the Game.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With the default marshal true it goes through ContextMarshaller.Marshal. Passing false
        /// sends "hide" directly in the caller's context and skips the log line.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// "up" uses the same async, sync and direct routes as "hide".
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The click-sound events use the same pattern on the same button state machine; only the
        /// event string differs.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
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

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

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

        #region local event handlers

        /// <summary>
        /// Invokes CloseBtnClicked only when it has a subscriber, because calling a null delegate
        /// throws. Subclasses that override this method must call it to keep the event firing.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }


        #endregion

        #region IDisposable
        /// <summary>
        /// Unsubscribes the handler attached in InitializeComponent before base disposal. The null
        /// check skips this step when _closeBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}

#pragma warning restore 108
#pragma warning restore 114

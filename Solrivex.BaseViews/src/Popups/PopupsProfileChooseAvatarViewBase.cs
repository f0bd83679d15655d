/*
 * Wraps a loaded scene subtree for an avatar-choosing popup and exposes its parts to other code.
 * The constructor adopts the given root as a child and copies its bounds. It then looks up named
 * nodes beneath it by type, throwing ViewVerificationException on the first one missing, and
 * subscribes to five buttons' Clicked events. Each click is logged and re-raised as a public
 * Action event through an overridable handler. The paired methods push fixed string events into
 * the close, left and right buttons' state machines, either through ContextMarshaller against Game
 * or directly, and Dispose detaches the click subscriptions before base disposal.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// The view base for the avatar popup: callers reach the found nodes through the read-only
    /// properties and react to the *Clicked events instead of subscribing to the buttons
    /// themselves.
    /// </summary>
    public class PopupsProfileChooseAvatarViewBase : Node
    {
        /// <summary>
        /// The same node passed to the constructor, stored here once InitializeComponent runs;
        /// SceneRoot returns it.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _cancelBtn;
        protected ButtonNode _confirmBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _leftBtn;
        protected ButtonNode _rightBtn;
        protected RenderTargetOutputNode _rt;
        /// <summary>
        /// Searched under _rt rather than _modes, so it must lie inside the render target output
        /// node's subtree.
        /// </summary>
        protected Node _avatarsScrollArea;

        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode CancelBtn => _cancelBtn;
        public ButtonNode ConfirmBtn => _confirmBtn;
        public ButtonNode CloseBtn => _closeBtn;
        public ButtonNode LeftBtn => _leftBtn;
        public ButtonNode RightBtn => _rightBtn;
        public RenderTargetOutputNode Rt => _rt;
        public Node AvatarsScrollArea => _avatarsScrollArea;


        /// <summary>
        /// Shared by every instance; Trace is used for lifecycle calls and Info for clicks and
        /// state-machine events.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileChooseAvatarViewBase");
        public PopupsProfileChooseAvatarViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are taken from root before it becomes a child, so this view covers the
            // same rectangle as the scene it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild. If a lookup throws, construction fails and later fields stay
            // null, which the null checks in Dispose allow for.
            InitializeComponent(root);
        }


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


        /// <summary>
        /// Lookups are nested: Modes is searched from the root, the buttons and rt from Modes, and
        /// AvatarsScrollArea from rt. Handlers are attached only after every lookup succeeds, so a
        /// missing node leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            // Find static children
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _cancelBtn = _modes.BfSearch<ButtonNode>("CancelBtn");
            if (_cancelBtn == null)
                throw new ViewVerificationException("Can not find field _cancelBtn");
            _confirmBtn = _modes.BfSearch<ButtonNode>("ConfirmBtn");
            if (_confirmBtn == null)
                throw new ViewVerificationException("Can not find field _confirmBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _leftBtn = _modes.BfSearch<ButtonNode>("LeftBtn");
            if (_leftBtn == null)
                throw new ViewVerificationException("Can not find field _leftBtn");
            _rightBtn = _modes.BfSearch<ButtonNode>("RightBtn");
            if (_rightBtn == null)
                throw new ViewVerificationException("Can not find field _rightBtn");
            _rt = _modes.BfSearch<RenderTargetOutputNode>("rt");
            if (_rt == null)
                throw new ViewVerificationException("Can not find field _rt");
            _avatarsScrollArea = _rt.BfSearch<Node>("AvatarsScrollArea");
            if (_avatarsScrollArea == null)
                throw new ViewVerificationException("Can not find field _avatarsScrollArea");

            // Register event handlers
            _cancelBtn.Clicked += OnCancelBtnClicked;
            _confirmBtn.Clicked += OnConfirmBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _leftBtn.Clicked += OnLeftBtnClicked;
            _rightBtn.Clicked += OnRightBtnClicked;
        }


        /// <summary>
        /// Fire-and-forget form: the hover event goes through ContextMarshaller.MarshalAsync, and
        /// this method does not wait for it.
        /// </summary>
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }


        /// <summary>
        /// With marshal true the event goes through ContextMarshaller.Marshal. With false it is
        /// sent directly on the calling thread and not logged, which suits callers already on the
        /// game's context.
        /// </summary>
        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }


        /// <summary>
        /// Same pattern as the hover pair, sending "hide" to the close button's state machine.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }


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
        /// Same pattern, sending "up" to the close button's state machine.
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
        /// The left and right buttons get "dis" and "up" pairs, but no hover or hide methods.
        /// </summary>
        public void LeftBtn_dis()
        {
            Log.Info("Sending event LeftBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _leftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }


        public void LeftBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LeftBtn dis");
                ContextMarshaller.Marshal(Game, () => _leftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _leftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }


        /// <summary>
        /// Sends "up" to the left button's state machine asynchronously, like CloseBtn_up.
        /// </summary>
        public void LeftBtn_up()
        {
            Log.Info("Sending event LeftBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _leftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }


        public void LeftBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LeftBtn up");
                ContextMarshaller.Marshal(Game, () => _leftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _leftBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }


        /// <summary>
        /// Mirror of the LeftBtn_dis pair for the right button.
        /// </summary>
        public void RightBtn_dis()
        {
            Log.Info("Sending event RightBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _rightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }


        public void RightBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RightBtn dis");
                ContextMarshaller.Marshal(Game, () => _rightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _rightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }


        public void RightBtn_up()
        {
            Log.Info("Sending event RightBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _rightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }


        public void RightBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RightBtn up");
                ContextMarshaller.Marshal(Game, () => _rightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _rightBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }


        /// <summary>
        /// Raised from OnCancelBtnClicked; with no subscribers a click is only logged.
        /// </summary>
        public event Action CancelBtnClicked;
        /// <summary>
        /// Virtual so a subclass can intercept the click; an override that does not call base stops
        /// CancelBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCancelBtnClicked()
        {
            Log.Info("CancelBtnClicked");
            if (CancelBtnClicked != null)
            {
                CancelBtnClicked();
            }
        }


        public event Action ConfirmBtnClicked;
        /// <summary>
        /// Same forwarding pattern as OnCancelBtnClicked, for ConfirmBtnClicked.
        /// </summary>
        protected virtual void OnConfirmBtnClicked()
        {
            Log.Info("ConfirmBtnClicked");
            if (ConfirmBtnClicked != null)
            {
                ConfirmBtnClicked();
            }
        }


        public event Action CloseBtnClicked;
        /// <summary>
        /// Forwards the close button's click; the Close hover, hide and up methods only drive its
        /// visual states and do not raise this.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }


        public event Action LeftBtnClicked;
        /// <summary>
        /// Forwards LeftBtn clicks; sending "dis" does not remove this subscription, so the event
        /// still fires if the button reports a click.
        /// </summary>
        protected virtual void OnLeftBtnClicked()
        {
            Log.Info("LeftBtnClicked");
            if (LeftBtnClicked != null)
            {
                LeftBtnClicked();
            }
        }


        public event Action RightBtnClicked;
        /// <summary>
        /// Same forwarding as OnLeftBtnClicked, for the right button.
        /// </summary>
        protected virtual void OnRightBtnClicked()
        {
            Log.Info("RightBtnClicked");
            if (RightBtnClicked != null)
            {
                RightBtnClicked();
            }
        }


        /// <summary>
        /// Unsubscribes the same handler methods InitializeComponent attached, skipping any field
        /// that was never assigned, then lets the base class dispose the node tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_cancelBtn != null)
                _cancelBtn.Clicked -= OnCancelBtnClicked;
            if (_confirmBtn != null)
                _confirmBtn.Clicked -= OnConfirmBtnClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_leftBtn != null)
                _leftBtn.Clicked -= OnLeftBtnClicked;
            if (_rightBtn != null)
                _rightBtn.Clicked -= OnRightBtnClicked;
            base.Dispose(disposing);
        }
    }
}

/*
 * Wraps a scene subtree as a popup view with a text node and two buttons. The constructor copies
 * the given root's bounds, attaches the root as a child, then finds three named nodes beneath it,
 * throwing a ViewVerificationException if any is absent. Clicks on the two button nodes are
 * re-raised as this view's OkBtnClicked and CloseBtnClicked events through overridable handlers.
 * The remaining public methods send named string events into a button's state machine, either
 * through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly, and
 * Dispose detaches the click handlers before base disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using System;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;

    public class PopupsCompensationCompensationViewBase : Node
    {
        /// <summary>
        /// Assigned once in InitializeComponent and exposed read-only through the properties below;
        /// protected so subclasses can reach the nodes directly.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _compensationText;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public Node SceneRoot => _root;
        public BitmapTextNode CompensationText => _compensationText;
        public ButtonNode OkBtn => _okBtn;
        public ButtonNode CloseBtn => _closeBtn;

        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationViewBase");

        /// <summary>
        /// The root's bounds are copied before AddChild, and InitializeComponent runs last, so the
        /// lookups search a subtree that is already attached. If a lookup throws, the root has
        /// already been added as a child.
        /// </summary>
        public PopupsCompensationCompensationViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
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
        /// Nodes are found by breadth-first search on exact names, so these strings must match the
        /// node names in the loaded scene. Handlers are subscribed only after all three lookups
        /// succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText") ?? throw new Common.View.ViewVerificationException("Can not find field _compensationText");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn") ?? throw new Common.View.ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn") ?? throw new Common.View.ViewVerificationException("Can not find field _closeBtn");
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Hands the send to MarshalAsync and returns without waiting for the state machine to
        /// receive the event.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal on the game; with
        /// marshal false the event goes straight to the state machine on the caller's thread and
        /// nothing is logged.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same pattern as the click_sound_play pair; only the event string differs.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The close button's state machine gets the plain string event "hide"; its meaning is
        /// defined by that state machine, not here.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the close button using the same asynchronous marshalling as the other
        /// methods without the _Sync suffix.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The close button has its own click sound events, separate from those of the OK button.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Raises the public event only when it has subscribers; an override that does not call
        /// this base method stops OkBtnClicked from firing.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Same forwarding rule as OnOkBtnClicked, for the close button.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Detaching the handlers means the button nodes no longer refer to this view's handler
        /// methods; the null checks skip buttons whose fields were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}

/*
 * Wraps a loaded scene subtree as a popup view. The constructor takes a root node, copies its
 * bounds, attaches it as a child, and then looks up the "CompensationText" text node and the
 * "OkBtn" and "CloseBtn" buttons inside it by name and type. A button click travels from the
 * ButtonNode's Clicked event through a protected virtual handler and out through the public
 * OkBtnClicked or CloseBtnClicked event. In the other direction, callers drive the buttons by
 * sending named string events to each button's StateMachine, either through ContextMarshaller or
 * directly. Dispose detaches the handlers that InitializeComponent attached.
 */
#pragma warning disable 1591

namespace Solrivex.BaseViews.Popups
{
    using System;
    using System.Dynamic;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// Based view for <see cref="PopupsCompensationCompensationBWMegaView"/>
    /// </summary>
    public class PopupsCompensationCompensationBWMegaViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger is shared by every instance and named after this class. Lifecycle steps log
        /// at Trace level, and event sends and clicks log at Info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsCompensationCompensationBWMegaViewBase));

        /// <summary>
        /// The "SceneRoot" node itself.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// The "CompensationText" node itself.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _compensationText;

        /// <summary>
        /// The "OkBtn" button node itself.
        /// </summary>
        protected Pulse.Scene.ButtonNode _okBtn;

        /// <summary>
        /// The "CloseBtn" button node itself.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;

        /// <summary>
        /// The "SceneRoot" node itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;

        /// <summary>
        /// The "CompensationText" node itself.
        /// </summary>
        public Pulse.Scene.BitmapTextNode CompensationText =>_compensationText;

        /// <summary>
        /// The "OkBtn" button node itself.
        /// </summary>
        public Pulse.Scene.ButtonNode OkBtn => _okBtn;

        /// <summary>
        /// The "CloseBtn" button node itself.
        /// </summary>
        public Pulse.Scene.ButtonNode CloseBtn =>_closeBtn;
        /// <summary>
        /// Raised by OnOkBtnClicked each time the OkBtn node reports a click. With no subscribers,
        /// the click is only logged.
        /// </summary>
        public event Action OkBtnClicked;

        /// <summary>
        /// Raised by OnCloseBtnClicked for each click of the CloseBtn node.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// The constructor.
        /// </summary>
        public PopupsCompensationCompensationBWMegaViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            // The base constructor has already read root.Game and root.ContentManager, so a null
            // root fails there, before this line runs.
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups. If InitializeComponent then throws, the
            // root is already a child of this node.
            AddChild(root);
            // All three lookups must succeed before any Clicked handler is attached. A node that
            // is missing or of the wrong type throws ViewVerificationException out of this
            // constructor, with no handlers subscribed.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a Trace entry around the base initialization. OnDeinitialize below does the
        /// same for teardown.
        /// </summary>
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
        /// Method to initialize @this within a given node and mapped to all of composite parts: 'CompensationText', 'OkBtn', 'CloseBtn', ...
        /// </summary>
        private void  InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _compensationText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("CompensationText") ?? throw new Solrivex.Common.View.ViewVerificationException("Can not find field _compensationText") ;
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn") ?? throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn") ;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn") ?? throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn") ;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Hands ContextMarshaller.MarshalAsync a lambda that sends "click_sound_play" to OkBtn's
        /// state machine. The lambda reads _okBtn when it runs, not when this method is called.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true, the send is logged and goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With marshal false, it runs on the calling thread and nothing is
        /// logged.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Same shape as the play sender, with "click_sound_default" as the event payload.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// CloseBtn has four sender pairs: "hide", "up", "click_sound_play" and
        /// "click_sound_default". Each pair is built like OkBtn's, as a MarshalAsync method plus a
        /// _Sync method.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// A call with no argument takes marshal = true, so it logs and goes through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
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
            if(marshal)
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
        /// Protected virtual so a subclass can react to OkBtn clicks. An override that does not
        /// call base.OnOkBtnClicked stops OkBtnClicked from being raised.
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
        /// Same contract as OnOkBtnClicked, but for CloseBtn and the CloseBtnClicked event.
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
        /// Unsubscribes both handlers before base disposal, so the buttons no longer hold delegates
        /// that point back at this view. Each field is null-checked first.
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
#pragma warning restore 1591

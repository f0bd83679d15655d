/*
 * Wraps a scene subtree as a popup view. The constructor takes over the given root node and looks
 * up a text node and three buttons in it by name. It throws ViewVerificationException if any of
 * them is absent. Clicks on the three buttons are passed through protected virtual handlers to
 * public events, and Dispose removes those handler subscriptions. Public methods send named string
 * events to the close and ok buttons' state machines, either through ContextMarshaller with the
 * game or straight from the caller.
 */
using Pulse;
using Pulse.Scene;
using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationCompensationBWInboxViewBase : Node
    {
        /// <summary>
        /// Holds the subtree passed to the constructor. Every named lookup searches beneath it, and
        /// SceneRoot exposes it.
        /// </summary>
        protected Node                 _root;
        protected BitmapTextNode       _compensationText;
        protected ButtonNode           _closeBtn;
        protected ButtonNode           _okBtn;
        protected ButtonNode           _infoBtn;
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode CompensationText { get { return _compensationText; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }

        /// <summary>
        /// Raised only from OnCloseBtnClicked, so it fires only while the view still holds its
        /// subscription to the button's Clicked event.
        /// </summary>
        public event Action CloseBtnClicked;

        public event Action OkBtnClicked;

        public event Action InfoBtnClicked;



        /// <summary>
        /// The base receives the root's Game and ContentManager, so the wrapper shares them with
        /// the subtree. The bounds are copied and the root is attached before InitializeComponent
        /// runs. A missing child therefore throws after the root has already been added as a child.
        /// </summary>
        public PopupsCompensationCompensationBWInboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup is checked before the next one runs, and the Clicked subscriptions come only
        /// after all four nodes are found. A failed lookup thus leaves no handlers attached.
        /// InfoBtn gets a click handler but has no state-machine send methods.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText"); if (_compensationText == null) throw new ViewVerificationException("Can not find field _compensationText");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn"); if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn"); if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn"); if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        /// <summary>
        /// Hands the send to ContextMarshaller.MarshalAsync with Game. The lambda reads _closeBtn
        /// when it runs, not when it is handed over.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_play")));
        }
        /// <summary>
        /// When marshal is true, logs and routes the send through ContextMarshaller.Marshal. When
        /// it is false, skips both the log and the marshalling and sends from the caller's own
        /// thread.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_default"));
            }
        }
        /// <summary>
        /// Follows the same pattern as the other async senders, with the event string "hide".
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("hide")));
        }
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("hide"));
            }
        }
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("up")));
        }
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("up"));
            }
        }
        /// <summary>
        /// The ok button has only the click_sound senders. Hide and up exist only for the close
        /// button.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_play")));
        }
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_play"));
            }
        }
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_default")));
        }
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_default"));
            }
        }
        /// <summary>
        /// Logs each click, then raises the event only if it has subscribers. A subclass that
        /// overrides this without calling base stops CloseBtnClicked from firing.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover fields left unassigned when InitializeComponent threw partway.
        /// Unsubscribing before base.Dispose stops the buttons from calling back into this view
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
			base.Dispose(disposing);
        }

        /// <summary>
        /// A single static logger is shared by every instance and named after this class. Trace and
        /// Info calls throughout go through it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationBWInboxViewBase");
    }
}

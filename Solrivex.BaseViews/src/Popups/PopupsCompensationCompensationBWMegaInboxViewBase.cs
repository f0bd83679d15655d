/*
 * Turns a loaded scene subtree into a popup view with one text node and three buttons.
 * Construction adopts the root, copies its bounds and resolves each child by name and type, and it
 * throws ViewVerificationException when one is missing. Button Clicked events reach public events
 * through overridable handlers, and Dispose detaches those handlers. The close and ok buttons can
 * be sent string events such as "hide" or "up" through ContextMarshaller, either MarshalAsync or
 * Marshal, or directly when the caller skips marshalling.
 */
using Pulse;
using Pulse.Scene;
using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationCompensationBWMegaInboxViewBase : Node
    {
        /// <summary>
        /// The adopted subtree. CompensationText and the buttons are found inside it, and SceneRoot
        /// returns it.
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

        public event Action CloseBtnClicked;

        public event Action OkBtnClicked;

        /// <summary>
        /// Fires only through OnInfoBtnClicked. No method here sends state-machine events to the
        /// info button.
        /// </summary>
        public event Action InfoBtnClicked;



        /// <summary>
        /// Uses the root's own Game and ContentManager for the base node. BoundingRect and AddChild
        /// precede the lookups, so an exception from InitializeComponent happens with the root
        /// already parented.
        /// </summary>
        public PopupsCompensationCompensationBWMegaInboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Stores the root, then resolves the four nodes in order, throwing at the first one not
        /// found. Handlers are wired only once all lookups succeed, so a throw leaves the buttons
        /// without subscriptions from this view.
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
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            // ContextMarshaller.MarshalAsync receives Game and a lambda that reads _closeBtn at
            // the time it executes.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("click_sound_play")));
        }
        /// <summary>
        /// A true marshal logs and goes through ContextMarshaller.Marshal. A false marshal sends
        /// immediately on the calling thread with no log line.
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
        /// <summary>
        /// Sends the event string "up". As with the other close-button senders, the async and Sync
        /// forms differ only in how the send is dispatched.
        /// </summary>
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
        /// <summary>
        /// Mirrors the close-button click_sound_default sender but targets the ok button's state
        /// machine.
        /// </summary>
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
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        /// <summary>
        /// Logs and then invokes OkBtnClicked when at least one subscriber exists. Overrides that
        /// omit base suppress the public event.
        /// </summary>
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
        /// Each button is null-checked because lookups may have stopped early. Removing the
        /// handlers first keeps the button events from reaching this view after disposal, and
        /// base.Dispose runs last.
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
        /// Static logger shared across instances and named after this class, used for the Trace and
        /// Info messages above.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationBWMegaInboxViewBase");
    }
}

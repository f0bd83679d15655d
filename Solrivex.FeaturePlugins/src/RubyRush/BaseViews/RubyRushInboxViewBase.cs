/*
 * Wraps a loaded scene subtree as an inbox view node, resolving three buttons and five other named
 * nodes from it and exposing them through read-only properties. After every lookup succeeds,
 * InitializeComponent subscribes to the Clicked event of the close, ok and info buttons; each
 * click is logged and forwarded to the matching public event of this view. The remaining methods
 * send fixed string events to the state machines of the close button or the boosterStates node,
 * each as a MarshalAsync method and a _Sync method. Dispose detaches the three click handlers
 * before disposing the base node.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushInboxViewBase : Pulse.Scene.Node
    {
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushInboxViewBase");

        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.Node _boosterStates;
        protected Pulse.Scene.BitmapTextNode _amountFS;
        protected Pulse.Scene.Node _machineIconHolder;
        protected Pulse.Scene.BitmapTextNode _amount;
        protected Pulse.Scene.Node _boosterHolder;
        protected Pulse.Scene.ButtonNode _infoBtn;
        /// <summary>
        /// Raised from the OnXClicked methods when the matching button reports a click; subscribers
        /// run synchronously inside the button's Clicked handler.
        /// </summary>
        public event System.Action CloseBtnClicked;
        public event System.Action OkBtnClicked;
        public event System.Action InfoBtnClicked;
        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public Pulse.Scene.ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        public Pulse.Scene.ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }
        public Pulse.Scene.Node BoosterStates
        {
            get
            {
                return _boosterStates;
            }
        }
        public Pulse.Scene.BitmapTextNode AmountFS
        {
            get
            {
                return _amountFS;
            }
        }
        public Pulse.Scene.Node MachineIconHolder
        {
            get
            {
                return _machineIconHolder;
            }
        }
        public Pulse.Scene.BitmapTextNode Amount
        {
            get
            {
                return _amount;
            }
        }
        public Pulse.Scene.Node BoosterHolder
        {
            get
            {
                return _boosterHolder;
            }
        }
        public Pulse.Scene.ButtonNode InfoBtn
        {
            get
            {
                return _infoBtn;
            }
        }
        /// <summary>
        /// Same construction order as the start scene view: base node built from root's Game and
        /// ContentManager, bounds copied, root added as a child, then lookups and subscriptions. A
        /// missing node throws out of the constructor after root has already been added as a child.
        /// </summary>
        public RubyRushInboxViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// amountFS, MachineIconHolder, amount and boosterHolder are searched under boosterStates
        /// and the rest under the root, so renaming or moving boosterStates in the scene breaks
        /// four more lookups. Subscriptions come last, so if any lookup throws, no Clicked handler
        /// has been attached yet.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            }
            _boosterStates = _root.BfSearch<Pulse.Scene.Node>("boosterStates");
            if (_boosterStates == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterStates");
            }
            _amountFS = _boosterStates.BfSearch<Pulse.Scene.BitmapTextNode>("amountFS");
            if (_amountFS == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amountFS");
            }
            _machineIconHolder = _boosterStates.BfSearch<Pulse.Scene.Node>("MachineIconHolder");
            if (_machineIconHolder == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machineIconHolder");
            }
            _amount = _boosterStates.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
            }
            _boosterHolder = _boosterStates.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_boosterHolder == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterHolder");
            }
            _infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
            }
            _closeBtn.Clicked += new System.Action(OnCloseBtnClicked);
            _okBtn.Clicked += new System.Action(OnOkBtnClicked);
            _infoBtn.Clicked += new System.Action(OnInfoBtnClicked);
        }
        /// <summary>
        /// CloseBtn events: the plain method sends through MarshalAsync; the _Sync form uses
        /// Marshal, or with marshal false calls SendEvent directly on the caller's thread without
        /// logging.
        /// </summary>
        public void CloseBtn_hide()
        {
			Log.Info("Sending event CloseBtn hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        public void CloseBtn_up()
        {
			Log.Info("Sending event CloseBtn up");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// click_sound_play and click_sound_default are ordinary state machine events like hide and
        /// up; this class only sends the string and does not touch audio itself.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
			Log.Info("Sending event CloseBtn click_sound_play");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
			Log.Info("Sending event CloseBtn click_sound_default");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// boosterStates events target the container node whose children hold amountFS, amount and
        /// the two holders, not those children one by one.
        /// </summary>
        public void boosterStates_freeSpins()
        {
			Log.Info("Sending event boosterStates freeSpins");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeSpins")));
        }
        public void boosterStates_freeSpins_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event boosterStates freeSpins");
                Pulse.ContextMarshaller.Marshal(Game, () => _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeSpins")));
            }
            else
            {
                _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeSpins"));
            }
        }
        public void boosterStates_freeRespin()
        {
			Log.Info("Sending event boosterStates freeRespin");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin")));
        }
        public void boosterStates_freeRespin_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event boosterStates freeRespin");
                Pulse.ContextMarshaller.Marshal(Game, () => _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin")));
            }
            else
            {
                _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin"));
            }
        }
        public void boosterStates_default()
        {
			Log.Info("Sending event boosterStates default");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        public void boosterStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event boosterStates default");
                Pulse.ContextMarshaller.Marshal(Game, () => _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _boosterStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Logs every click, then invokes CloseBtnClicked only if it has subscribers; with none the
        /// click is just logged. Being virtual, a derived view can override it, and an override
        /// that skips the base call suppresses both the log and the public event.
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
        /// Each removal builds a new delegate from the same method on this instance; C# delegate
        /// equality compares target and method, so it removes the handler added in
        /// InitializeComponent. The null checks skip buttons that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= new System.Action(OnCloseBtnClicked);
            if (_okBtn != null) _okBtn.Clicked -= new System.Action(OnOkBtnClicked);
            if (_infoBtn != null) _infoBtn.Clicked -= new System.Action(OnInfoBtnClicked);
            // Handlers are removed before base.Dispose, so the buttons no longer call into this
            // view during or after base disposal.
            base.Dispose(disposing);
        }
    }
}

using System;
using Pulse ;
using Pulse.Components ;
using Pulse.Events ;
using Pulse.Scene ;
using Solrivex.Common.View ;
using MetroLog;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Wraps a loaded scene subtree as the login and loader view. It checks that every required
    /// node exists, forwards the two button clicks as events, and sends named string events to the
    /// state machines of the loader, connect button, label and later button.
    /// </summary>
    public class LoginLoginScreenViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _loaderStates;
        protected Pulse.Scene.ProgressBarNode _preloader;
        protected Pulse.Scene.Node _end_holder;
        protected Pulse.Scene.Node _start_holder;
        protected Pulse.Scene.ButtonNode _connectBtn;
        protected Pulse.Scene.BitmapTextNode _spinsFreeText_2;
        protected Pulse.Scene.BitmapTextNode _spinsFreeText_1;
        protected Pulse.Scene.Node _iOS10Label;
        protected Pulse.Scene.BitmapTextNode _fbConnectBonus;
        protected Pulse.Scene.BitmapTextNode _coinsLoginText;
        protected Pulse.Scene.ButtonNode _laterBtn;
        protected Pulse.Scene.MultilineBitmapTextNode _coinCount;

        /// <summary>
        /// The getters return whatever InitializeComponent found. After a successful constructor
        /// none of them is null.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.Node LoaderStates
        {
            get { return _loaderStates; }
        }

        public Pulse.Scene.ProgressBarNode Preloader
        {
            get { return _preloader; }
        }

        public Pulse.Scene.Node End_holder
        {
            get { return _end_holder; }
        }

        public Pulse.Scene.Node Start_holder
        {
            get { return _start_holder; }
        }

        public Pulse.Scene.ButtonNode ConnectBtn
        {
            get { return _connectBtn; }
        }

        public Pulse.Scene.BitmapTextNode SpinsFreeText_2
        {
            get { return _spinsFreeText_2; }
        }

        public Pulse.Scene.BitmapTextNode SpinsFreeText_1
        {
            get { return _spinsFreeText_1; }
        }

        public Pulse.Scene.Node IOS10Label
        {
            get { return _iOS10Label; }
        }

        public Pulse.Scene.BitmapTextNode FbConnectBonus
        {
            get { return _fbConnectBonus; }
        }

        public Pulse.Scene.BitmapTextNode CoinsLoginText
        {
            get { return _coinsLoginText; }
        }

        public Pulse.Scene.ButtonNode LaterBtn
        {
            get { return _laterBtn; }
        }

        public Pulse.Scene.MultilineBitmapTextNode CoinCount
        {
            get { return _coinCount; }
        }

        public event System.Action ConnectBtnClicked;
        public event System.Action LaterBtnClicked;

        /// <summary>
        /// Initializes a new instance of the LoginLoginScreenViewBase class.
        /// </summary>
        /// <param name='root'>
        /// Specified root node. The root node will be added as child node.
        /// </param>
        public LoginLoginScreenViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied before the root is attached, so this node covers the same area
            // as the scene it wraps.
            this.BoundingRect = root.BoundingRect;
			// The root is attached before any lookup. If a lookup below throws, the root has
			// already been re-parented under this node, even though construction fails.
			this.AddChild(root);

            // Throws ViewVerificationException as soon as one named node is missing. Every node
            // listed in InitializeComponent must exist in the scene under the expected parent, or
            // the view cannot be built.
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
        /// Order matters here. Each lookup searches under a node found earlier: Preloader under
        /// LoaderStates, the two holders under Preloader, and FbConnectBonus under iOS10Label.
        /// Moving a lookup above its parent's would search from a null field. CoinCount alone is
        /// searched from the root, so it may sit outside LoaderStates.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            #region Nodes lookup
			_root = root;
			_loaderStates = _root.BfSearch<Pulse.Scene.Node>("LoaderStates");
            if (_loaderStates == null) throw new ViewVerificationException("Can not find field "+"_loaderStates");
					_preloader = _loaderStates.BfSearch<Pulse.Scene.ProgressBarNode>("Preloader");
            if (_preloader == null) throw new ViewVerificationException("Can not find field "+"_preloader");
					_end_holder = _preloader.BfSearch<Pulse.Scene.Node>("end_holder");
            if (_end_holder == null) throw new ViewVerificationException("Can not find field "+"_end_holder");
					_start_holder = _preloader.BfSearch<Pulse.Scene.Node>("start_holder");
            if (_start_holder == null) throw new ViewVerificationException("Can not find field "+"_start_holder");
					_connectBtn = _loaderStates.BfSearch<Pulse.Scene.ButtonNode>("ConnectBtn");
            if (_connectBtn == null) throw new ViewVerificationException("Can not find field "+"_connectBtn");
					_spinsFreeText_2 = _loaderStates.BfSearch<Pulse.Scene.BitmapTextNode>("spinsFreeText_2");
            if (_spinsFreeText_2 == null) throw new ViewVerificationException("Can not find field "+"_spinsFreeText_2");
					_spinsFreeText_1 = _loaderStates.BfSearch<Pulse.Scene.BitmapTextNode>("spinsFreeText_1");
            if (_spinsFreeText_1 == null) throw new ViewVerificationException("Can not find field "+"_spinsFreeText_1");
					_iOS10Label = _loaderStates.BfSearch<Pulse.Scene.Node>("iOS10Label");
            if (_iOS10Label == null) throw new ViewVerificationException("Can not find field "+"_iOS10Label");
					_fbConnectBonus = _iOS10Label.BfSearch<Pulse.Scene.BitmapTextNode>("FbConnectBonus");
            if (_fbConnectBonus == null) throw new ViewVerificationException("Can not find field "+"_fbConnectBonus");
					_coinsLoginText = _loaderStates.BfSearch<Pulse.Scene.BitmapTextNode>("coinsLoginText");
            if (_coinsLoginText == null) throw new ViewVerificationException("Can not find field "+"_coinsLoginText");
					_laterBtn = _loaderStates.BfSearch<Pulse.Scene.ButtonNode>("LaterBtn");
            if (_laterBtn == null) throw new ViewVerificationException("Can not find field "+"_laterBtn");
					_coinCount = _root.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("CoinCount");
            if (_coinCount == null) throw new ViewVerificationException("Can not find field "+"_coinCount");
						#endregion

            _connectBtn.Clicked += OnConnectBtnClicked;
            _laterBtn.Clicked += OnLaterBtnClicked;
        }

        #region State Machine and events

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: buttonsOnly
        /// </summary>
        public void LoaderStates_buttonsOnly()
        {
            Log.Info("Sending event LoaderStates buttonsOnly");
            // The event name is a plain string. It has to match a transition name in the
            // LoaderStates state machine exactly, and nothing here checks that it does. This call
            // queues the send on the game thread and returns without waiting for it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttonsOnly")));
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: buttonsOnly
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LoaderStates_buttonsOnly_Sync(bool marshal = true)
        {
            // With marshal true, the send runs on the game thread through Marshal rather than
            // MarshalAsync. With false, it runs on the calling thread, which must then be the game
            // thread.
            if (marshal)
            {
                Log.Info("Sending event LoaderStates buttonsOnly");
                Pulse.ContextMarshaller.Marshal(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttonsOnly")));
            }
            else
            {
                // This path writes no log entry. Only the marshalled path logs the send.
                _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttonsOnly"));
            }
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: preloader
        /// </summary>
        public void LoaderStates_preloader()
        {
            Log.Info("Sending event LoaderStates preloader");
            // Returns at once. The state change happens later on the game thread, so code right
            // after this call cannot rely on the new state.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("preloader")));
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: preloader
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LoaderStates_preloader_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoaderStates preloader");
                Pulse.ContextMarshaller.Marshal(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("preloader")));
            }
            else
            {
                _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("preloader"));
            }
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: buttons
        /// </summary>
        public void LoaderStates_buttons()
        {
            Log.Info("Sending event LoaderStates buttons");
            // Queued like the other asynchronous sends. Two calls made in a row from one thread
            // are only ordered as far as the marshaller keeps its queue in order.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttons")));
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: buttons
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LoaderStates_buttons_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoaderStates buttons");
                Pulse.ContextMarshaller.Marshal(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttons")));
            }
            else
            {
                _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttons"));
            }
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: preparing
        /// </summary>
        public void LoaderStates_preparing()
        {
            Log.Info("Sending event LoaderStates preparing");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("preparing")));
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: preparing
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LoaderStates_preparing_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoaderStates preparing");
                Pulse.ContextMarshaller.Marshal(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("preparing")));
            }
            else
            {
                _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("preparing"));
            }
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: ready
        /// </summary>
        public void LoaderStates_ready()
        {
            Log.Info("Sending event LoaderStates ready");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("ready")));
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: ready
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LoaderStates_ready_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoaderStates ready");
                Pulse.ContextMarshaller.Marshal(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("ready")));
            }
            else
            {
                _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("ready"));
            }
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: buttonsToPreloader
        /// </summary>
        public void LoaderStates_buttonsToPreloader()
        {
            Log.Info("Sending event LoaderStates buttonsToPreloader");
            // Like the other senders, this only names a transition. Whether it is valid from the
            // current state is up to the scene's state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttonsToPreloader")));
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: buttonsToPreloader
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LoaderStates_buttonsToPreloader_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoaderStates buttonsToPreloader");
                Pulse.ContextMarshaller.Marshal(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttonsToPreloader")));
            }
            else
            {
                _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("buttonsToPreloader"));
            }
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: hide
        /// </summary>
        public void LoaderStates_hide()
        {
            Log.Info("Sending event LoaderStates hide");
            // LoaderStates and iOS10Label both accept an event called "hide", but each goes to its
            // own state machine and the two do not affect each other.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        /// <summary>
        /// Sends event to LoaderStates's StateMachine: hide
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LoaderStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoaderStates hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _loaderStates.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// Sends event to ConnectBtn's StateMachine: up2
        /// </summary>
        public void ConnectBtn_up2()
        {
            Log.Info("Sending event ConnectBtn up2");
            // Both buttons' state machines receive the events in this group directly. None of
            // these senders raises ConnectBtnClicked or LaterBtnClicked.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
        }

        /// <summary>
        /// Sends event to ConnectBtn's StateMachine: up2
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void ConnectBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ConnectBtn up2");
                Pulse.ContextMarshaller.Marshal(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
            }
            else
            {
                _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("up2"));
            }
        }

        /// <summary>
        /// Sends event to ConnectBtn's StateMachine: up
        /// </summary>
        public void ConnectBtn_up()
        {
            Log.Info("Sending event ConnectBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        /// <summary>
        /// Sends event to ConnectBtn's StateMachine: up
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void ConnectBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ConnectBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        /// <summary>
        /// Sends event to ConnectBtn's StateMachine: click_sound_play
        /// </summary>
        public void ConnectBtn_click_sound_play()
        {
            Log.Info("Sending event ConnectBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        /// <summary>
        /// Sends event to ConnectBtn's StateMachine: click_sound_play
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void ConnectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ConnectBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends event to ConnectBtn's StateMachine: click_sound_default
        /// </summary>
        public void ConnectBtn_click_sound_default()
        {
            Log.Info("Sending event ConnectBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        /// <summary>
        /// Sends event to ConnectBtn's StateMachine: click_sound_default
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void ConnectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ConnectBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _connectBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends event to iOS10Label's StateMachine: show
        /// </summary>
        public void iOS10Label_show()
        {
            Log.Info("Sending event iOS10Label show");
            // iOS10Label is the parent of FbConnectBonus, so showing or hiding it can also affect
            // that text, depending on how the scene animates it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _iOS10Label.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }

        /// <summary>
        /// Sends event to iOS10Label's StateMachine: show
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void iOS10Label_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event iOS10Label show");
                Pulse.ContextMarshaller.Marshal(Game, () => _iOS10Label.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _iOS10Label.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        /// <summary>
        /// Sends event to iOS10Label's StateMachine: hide
        /// </summary>
        public void iOS10Label_hide()
        {
            Log.Info("Sending event iOS10Label hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _iOS10Label.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        /// <summary>
        /// Sends event to iOS10Label's StateMachine: hide
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void iOS10Label_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event iOS10Label hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _iOS10Label.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _iOS10Label.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// Sends event to LaterBtn's StateMachine: click_sound_play
        /// </summary>
        public void LaterBtn_click_sound_play()
        {
            Log.Info("Sending event LaterBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _laterBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        /// <summary>
        /// Sends event to LaterBtn's StateMachine: click_sound_play
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LaterBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LaterBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _laterBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                _laterBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends event to LaterBtn's StateMachine: click_sound_default
        /// </summary>
        public void LaterBtn_click_sound_default()
        {
            Log.Info("Sending event LaterBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _laterBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        /// <summary>
        /// Sends event to LaterBtn's StateMachine: click_sound_default
        /// </summary>
        /// <param name="marshal">If true - execute code in game thread, otherwise do it in current.</param>
        public void LaterBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LaterBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _laterBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _laterBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when the scene button is clicked. It logs on every click and then raises
        /// ConnectBtnClicked only if it has subscribers. Overrides that skip the base call also
        /// skip the event.
        /// </summary>
        protected virtual void OnConnectBtnClicked(){
            Log.Info("ConnectBtnClicked");
            if (ConnectBtnClicked != null)
            {
                this.ConnectBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern as the connect handler. LaterBtnClicked is raised only when someone has
        /// subscribed.
        /// </summary>
        protected virtual void OnLaterBtnClicked(){
            Log.Info("LaterBtnClicked");
            if (LaterBtnClicked != null)
            {
                this.LaterBtnClicked();
            }
        }
        #endregion

        /// <summary>
        /// The button handlers are detached whether or not disposing is true, and before the base
        /// dispose, so a disposed view no longer forwards clicks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            {
                // The null checks cover a view whose lookups stopped before the buttons were
                // assigned.
                if (_connectBtn != null) _connectBtn.Clicked -= OnConnectBtnClicked;
                if (_laterBtn != null) _laterBtn.Clicked -= OnLaterBtnClicked;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// One shared logger for every instance, named after this class. Derived views log under
        /// this name too unless they declare their own logger.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LoginLoginScreenViewBase");
    }
}

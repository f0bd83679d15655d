/*
 * Wraps a scene subtree as a popup view with an OK button and a coin text node. The constructor
 * adds the given root as a child, then looks up the named nodes beneath it and throws
 * ViewVerificationException if any is missing. The public methods send string events to the state
 * machines of the Modes node and the OK button, either through the game's marshalling or directly.
 * OK clicks are passed on to the okBtnClicked event until Dispose detaches the handler.
 */
namespace Solrivex.FeaturePlugins.LevelMap.BaseViews {
    using System;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public class LevelUpMapPopupsCompletedPopupViewBase : Node {
        /// <summary>
        /// _root is the node passed to the constructor. _modes is searched under it, and _okBtn and
        /// _coinsText are searched under _modes, so Modes must resolve before the other two can.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _coinsText;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapPopupsCompletedPopupViewBase");

        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }

        public ButtonNode OkBtn { get { return _okBtn; } }

        public BitmapTextNode CoinsText { get { return _coinsText; } }

        /// <summary>
        /// The base node takes the root's Game and ContentManager and copies its BoundingRect, so
        /// the wrapper covers the same area as the subtree it wraps. If a lookup fails, the
        /// exception leaves the constructor.
        /// </summary>
        public LevelUpMapPopupsCompletedPopupViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in a fixed order and stop at the first missing node. The Clicked handler is
        /// attached only after every lookup succeeds, so a failed lookup leaves no subscription on
        /// the button.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _coinsText = _modes.BfSearch<BitmapTextNode>("coinsText");
            if (_coinsText == null)
                throw new ViewVerificationException("Can not find field _coinsText");
            _okBtn.Clicked += OnokBtnClicked;
        }


        /// <summary>
        /// Queues the send through Game.MarshalAsync and returns. The state machine of _modes
        /// decides what "show" does.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true, the send goes through Game.Marshal. With false, it runs at once on
        /// the calling thread and is not logged, so that path suits code already running where the
        /// state machine may be touched.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_hide() {
            Log.Info("Sending event Modes hide");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes hide");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void okBtn_play_sound() {
            Log.Info("Sending event okBtn play_sound");
            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void okBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event okBtn play_sound");
                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            } else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void okBtn_stop_sound() {
            Log.Info("Sending event okBtn stop_sound");
            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void okBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event okBtn stop_sound");
                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            } else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        public event Action okBtnClicked;
        /// <summary>
        /// When a subclass overrides this method, it must call base, or okBtnClicked subscribers
        /// are never told. With no subscribers, the click is only logged.
        /// </summary>
        protected virtual void OnokBtnClicked() {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null) {
                okBtnClicked();
            }
        }

        /// <summary>
        /// Each unsubscribe is guarded, so Dispose does not throw when a field was never assigned.
        /// Unsubscribing happens before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
    }
}

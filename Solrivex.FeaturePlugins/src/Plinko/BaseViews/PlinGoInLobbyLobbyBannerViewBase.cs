/*
 * Wraps an existing scene node tree as a lobby banner view. The constructor copies the root's
 * bounds, adds the root as a child, and resolves six named descendants into fields; if any is
 * missing it throws ViewVerificationException. The properties expose those nodes. Paired methods
 * send fixed string events to the state machines of the Modes, timerStates and openBtn nodes,
 * either through ContextMarshaller or directly. Clicks on the open button are forwarded to the
 * openBtnClicked event until Dispose detaches the handler.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using System;
using Pulse;
using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews {
    public class PlinGoInLobbyLobbyBannerViewBase : Node {
        /// <summary>
        /// These fields are assigned only in InitializeComponent and are not reassigned anywhere in
        /// this class; the public properties below return the same references.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected BitmapTextNode _levelCountTxt;
        protected ProgressBarNode _levelIndicator;
        protected Node _timerStates;
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _openBtn;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public BitmapTextNode LevelCountTxt { get { return _levelCountTxt; } }
        public ProgressBarNode LevelIndicator { get { return _levelIndicator; } }
        public Node TimerStates { get { return _timerStates; } }
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public ButtonNode OpenBtn { get { return _openBtn; } }

        /// <summary>
        /// Raised without arguments from OnopenBtnClicked, once per Clicked notification from the
        /// node found as openBtn.
        /// </summary>
        public event Action openBtnClicked;

        /// <summary>
        /// Game and ContentManager come from root, so root must not be null. Root is added before
        /// InitializeComponent runs, so a missing child throws only after root is already attached
        /// to this node.
        /// </summary>
        public PlinGoInLobbyLobbyBannerViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            this.AddChild(root);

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
        /// Lookups are nested: Modes is found from the root; levelCountTxt, levelIndicator,
        /// timerStates and openBtn are found under Modes; timerTxt is found under timerStates. Each
        /// parent must therefore resolve before its children are searched. The first missing node
        /// stops with a ViewVerificationException naming the field and leaves the later fields
        /// null. The click handler is attached only after every lookup succeeds.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (null == _modes) throw new ViewVerificationException("Can not find field _modes");
            _levelCountTxt = _modes.BfSearch<BitmapTextNode>("levelCountTxt");
            if (null == _levelCountTxt) throw new ViewVerificationException("Can not find field _levelCountTxt");
            _levelIndicator = _modes.BfSearch<ProgressBarNode>("levelIndicator");
            if (null == _levelIndicator) throw new ViewVerificationException("Can not find field _levelIndicator");
            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (null == _timerStates) throw new ViewVerificationException("Can not find field _timerStates");
            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
            if (null == _timerTxt) throw new ViewVerificationException("Can not find field _timerTxt");
            _openBtn = _modes.BfSearch<ButtonNode>("openBtn");
            if (null == _openBtn) throw new ViewVerificationException("Can not find field _openBtn");

            _openBtn.Clicked += OnopenBtnClicked;
        }
        /// <summary>
        /// Goes through ContextMarshaller.MarshalAsync. Its _Sync twin below uses
        /// ContextMarshaller.Marshal instead, and that is the only difference between the paired
        /// methods in this class.
        /// </summary>
        public void Modes_marketing() {
            Log.Info("Sending event Modes marketing");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("marketing")));
        }

        /// <summary>
        /// With marshal set to false, the event is sent straight to the Modes state machine on the
        /// caller's thread, skipping both ContextMarshaller and the log line.
        /// </summary>
        public void Modes_marketing_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes marketing");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("marketing")));
            } else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("marketing"));
            }
        }

        /// <summary>
        /// Sends "default" to the same Modes state machine that Modes_marketing targets, so the
        /// last of the two events sent decides which of them the state machine received most
        /// recently.
        /// </summary>
        public void Modes_default() {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            } else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// The string sent here is "timerStates_blink", which carries the node name as a prefix,
        /// unlike the bare names "marketing", "default" and "sound_play" used for the other nodes.
        /// The state machine receives exactly this text.
        /// </summary>
        public void timerStates_timerStates_blink() {
            Log.Info("Sending event timerStates timerStates_blink");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink")));
        }

        public void timerStates_timerStates_blink_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates timerStates_blink");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink")));
            } else {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink"));
            }
        }

        /// <summary>
        /// Sends "timerStates_default" to the timerStates node, the parent that InitializeComponent
        /// searched to find timerTxt.
        /// </summary>
        public void timerStates_timerStates_default() {
            Log.Info("Sending event timerStates timerStates_default");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default")));
        }

        public void timerStates_timerStates_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates timerStates_default");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default")));
            } else {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default"));
            }
        }

        /// <summary>
        /// The sound events go to the state machine of the openBtn node itself, not to Modes, even
        /// though openBtn was found under Modes.
        /// </summary>
        public void openBtn_sound_play() {
            Log.Info("Sending event openBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")));
        }

        public void openBtn_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event openBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")));
            } else {
                _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            }
        }

        public void openBtn_sound_stop() {
            Log.Info("Sending event openBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")));
        }

        public void openBtn_sound_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event openBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")));
            } else {
                _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Logs every click but raises openBtnClicked only when a handler is subscribed. An
        /// override that skips the base call stops the event from being raised.
        /// </summary>
        protected virtual void OnopenBtnClicked() {
            Log.Info("openBtnClicked");
            if (null != openBtnClicked) openBtnClicked();
        }

        /// <summary>
        /// Detaches OnopenBtnClicked before base disposal so the button no longer calls into this
        /// view. The null check keeps Dispose from throwing when _openBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

            if (null != _openBtn) _openBtn.Clicked -= OnopenBtnClicked;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because the field is static readonly, it is initialized before the first instance
        /// constructor runs, so the constructor's trace call can use it even though it is declared
        /// last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoInLobbyLobbyBannerViewBase");
    }
}

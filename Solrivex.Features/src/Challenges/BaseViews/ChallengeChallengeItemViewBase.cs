/*
 * Wraps a prebuilt scene tree for one challenge item: the constructor adopts the given root, finds
 * a fixed set of named descendant nodes and keeps them in protected fields with read-only
 * properties. Every lookup is scoped to a node found before it, so the tree must contain Modes,
 * ButtonModes, the two buttons and the other named nodes in the expected nesting, or construction
 * throws ViewVerificationException. After construction, callers drive the animations by invoking
 * methods that each send one fixed string as a ParamEvent to one node's StateMachine, through
 * ContextMarshaller with Game or, for the _Sync variants with marshal false, directly. Clicks on
 * the Go and Collect buttons are re-raised as this class's own events until Dispose detaches them.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Challenges.BaseViews
{
    /// <summary>
    /// Base view for the ChallengeChallengeItemViewBase scene.
    /// </summary>
    public class ChallengeChallengeItemViewBase : Node
    {
        /// <summary>
        /// One static logger shared by all instances, keyed to this type; the constructor,
        /// lifecycle hooks and Dispose log at Trace, while state-machine sends and forwarded clicks
        /// log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChallengeChallengeItemViewBase>();

        /// <summary>
        /// SceneRoot node.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Modes node.
        /// </summary>
        protected Node _modes;

        /// <summary>
        /// ButtonModes node.
        /// </summary>
        protected Node _buttonModes;

        /// <summary>
        /// GoBtn node.
        /// </summary>
        protected ButtonNode _goBtn;

        /// <summary>
        /// CollectBtn node.
        /// </summary>
        protected ButtonNode _collectBtn;

        /// <summary>
        /// winController node.
        /// </summary>
        protected Node _winController;

        /// <summary>
        /// CoinsHolder node.
        /// </summary>
        protected Node _coinsHolder;

        /// <summary>
        /// boosterAnim node.
        /// </summary>
        protected Node _boosterAnim;

        /// <summary>
        /// boosterCountController node.
        /// </summary>
        protected Node _boosterCountController;

        /// <summary>
        /// boosterCount node.
        /// </summary>
        protected BitmapTextNode _boosterCount;

        /// <summary>
        /// boosterHolder node.
        /// </summary>
        protected Node _boosterHolder;

        /// <summary>
        /// boxAnim node.
        /// </summary>
        protected Node _boxAnim;

        /// <summary>
        /// PrizeText node.
        /// </summary>
        protected BitmapTextNode _prizeText;

        /// <summary>
        /// blackout node.
        /// </summary>
        protected Node _blackout;

        /// <summary>
        /// progressText node.
        /// </summary>
        protected BitmapTextNode _progressText;

        /// <summary>
        /// progress_bar node.
        /// </summary>
        protected ProgressBarNode _progress_bar;

        /// <summary>
        /// listener node.
        /// </summary>
        protected Node _listener;

        /// <summary>
        /// challengeIcon node.
        /// </summary>
        protected Node _challengeIcon;

        /// <summary>
        /// ContestText node.
        /// </summary>
        protected MultilineBitmapTextNode _contestText;

        /// <summary>
        /// Root node accessor.
        /// </summary>
        public Node SceneRoot
        {
            // Returns the node passed to the constructor; it is the child added to this wrapper
            // and the starting point of every name lookup.
            get { return _root; }
        }

        /// <summary>
        /// Modes node accessor.
        /// </summary>
        public Node Modes
        {
            // Found directly under the root and used as the search parent for most other nodes;
            // its state machine receives startProgress, completed, transition, InProgress and
            // closed.
            get { return _modes; }
        }

        /// <summary>
        /// ButtonModes node accessor.
        /// </summary>
        public Node ButtonModes
        {
            // Found under Modes; it is the search parent of both buttons, and its state machine
            // takes collect, hide and go.
            get { return _buttonModes; }
        }

        /// <summary>
        /// GoBtn node accessor.
        /// </summary>
        public ButtonNode GoBtn
        {
            // Found under ButtonModes; its Clicked event is routed to OnGoBtnClicked and surfaces
            // to outside code as GoBtnClicked.
            get { return _goBtn; }
        }

        /// <summary>
        /// CollectBtn node accessor.
        /// </summary>
        public ButtonNode CollectBtn
        {
            // Found under ButtonModes next to GoBtn; its Clicked event is routed to
            // OnCollectBtnClicked and surfaces as CollectBtnClicked.
            get { return _collectBtn; }
        }

        /// <summary>
        /// winController node accessor.
        /// </summary>
        public Node WinController
        {
            // Found under Modes; it is the search parent of CoinsHolder, boosterAnim and boxAnim,
            // and its state machine takes one_booster and regular.
            get { return _winController; }
        }

        /// <summary>
        /// CoinsHolder node accessor.
        /// </summary>
        public Node CoinsHolder
        {
            // Found under winController; no method in this class sends it events, so it is only
            // exposed.
            get { return _coinsHolder; }
        }

        /// <summary>
        /// boosterAnim node accessor.
        /// </summary>
        public Node BoosterAnim
        {
            // Found under winController; it is the search parent of boosterCountController and
            // boosterHolder, and takes booster_anim, booster_fly and booster_static.
            get { return _boosterAnim; }
        }

        /// <summary>
        /// boosterCountController node accessor.
        /// </summary>
        public Node BoosterCountController
        {
            // Found under boosterAnim, not under winController directly; its events are
            // boosterCountController_hide and boosterCountController_default.
            get { return _boosterCountController; }
        }

        /// <summary>
        /// boosterCount node accessor.
        /// </summary>
        public BitmapTextNode BoosterCount
        {
            // Text node found under boosterCountController; nothing in this class writes its text,
            // so setting the count is up to callers.
            get { return _boosterCount; }
        }

        /// <summary>
        /// boosterHolder node accessor.
        /// </summary>
        public Node BoosterHolder
        {
            // Found under boosterAnim; exposed only, with no events sent to it here.
            get { return _boosterHolder; }
        }

        /// <summary>
        /// boxAnim node accessor.
        /// </summary>
        public Node BoxAnim
        {
            // Found under winController; it is the search parent of PrizeText and takes box_anim,
            // box_hide and box_static.
            get { return _boxAnim; }
        }

        /// <summary>
        /// PrizeText node accessor.
        /// </summary>
        public BitmapTextNode PrizeText
        {
            // Text node found under boxAnim; its content is never set by this class.
            get { return _prizeText; }
        }

        /// <summary>
        /// blackout node accessor.
        /// </summary>
        public Node Blackout
        {
            // Found under Modes; its state machine takes blackout_on, blackout_end and
            // blackout_off.
            get { return _blackout; }
        }

        /// <summary>
        /// progressText node accessor.
        /// </summary>
        public BitmapTextNode ProgressText
        {
            // Text node found under Modes, beside progress_bar; this class does not write it.
            get { return _progressText; }
        }

        /// <summary>
        /// progress_bar node accessor.
        /// </summary>
        public ProgressBarNode Progress_bar
        {
            // Progress bar found under Modes; this class neither sets nor reads its value and only
            // uses it as the search parent of listener.
            get { return _progress_bar; }
        }

        /// <summary>
        /// listener node accessor.
        /// </summary>
        public Node Listener
        {
            // Searched from progress_bar rather than from Modes, so it has to sit below the bar in
            // the scene tree to be found.
            get { return _listener; }
        }

        /// <summary>
        /// challengeIcon node accessor.
        /// </summary>
        public Node ChallengeIcon
        {
            // Found under Modes; its state machine gets the largest set of events in this class,
            // eighteen names from slot through lvlUp.
            get { return _challengeIcon; }
        }

        /// <summary>
        /// ContestText node accessor.
        /// </summary>
        public MultilineBitmapTextNode ContestText
        {
            // Multiline text node found under Modes; exposed only, with no text set here.
            get { return _contestText; }
        }

        /// <summary>
        /// GoBtn click event.
        /// </summary>
        public event Action GoBtnClicked;

        /// <summary>
        /// CollectBtn click event.
        /// </summary>
        public event Action CollectBtnClicked;

        /// <summary>
        /// Base view constructor.
        /// </summary>
        /// <param name="root">Root scene node.</param>
        public ChallengeChallengeItemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // By this point base(root.Game, root.ContentManager) has already run, so a null root
            // fails with a NullReferenceException before anything is logged.
            Log.Trace("Constructor");

            // Copies the root's bounds onto this wrapper before adopting it, so both report the
            // same rectangle.
            BoundingRect = root.BoundingRect;

            // The root becomes this node's child; all later lookups start from root, not from this
            // wrapper.
            AddChild(root);

            // Resolves every named node parent-first, for example GoBtn is searched inside
            // ButtonModes, which was itself searched inside Modes, which was found under root. The
            // first name that returns null throws ViewVerificationException out of the
            // constructor. The click subscriptions are the last step, so they are made only when
            // every lookup has succeeded.
            InitializeComponent(root);
        }
        /// <summary>
        /// Scene initialization handle.
        /// </summary>
        protected override void OnInitialize()
        {
            // Only adds a trace entry around the inherited behavior.
            Log.Trace("OnInitialize");
            // Initialization itself is left entirely to Node.
            base.OnInitialize();
        }
        /// <summary>
        /// Scene deinitialization handle.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Only adds a trace entry; the click handlers stay attached here and are removed in
            // Dispose instead.
            Log.Trace("OnDeinitialize");
            // Deinitialization itself is left entirely to Node.
            base.OnDeinitialize();
        }
        /// <summary>
        /// Component initialization.
        /// </summary>
        /// <param name="root">Root scene node.</param>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _buttonModes = _modes.BfSearch<Node>("ButtonModes");
            if (_buttonModes == null)
                throw new ViewVerificationException("Can not find field _buttonModes");

            _goBtn = _buttonModes.BfSearch<ButtonNode>("GoBtn");
            if (_goBtn == null)
                throw new ViewVerificationException("Can not find field _goBtn");

            _collectBtn = _buttonModes.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");

            _winController = _modes.BfSearch<Node>("winController");
            if (_winController == null)
                throw new ViewVerificationException("Can not find field _winController");

            _coinsHolder = _winController.BfSearch<Node>("CoinsHolder");
            if (_coinsHolder == null)
                throw new ViewVerificationException("Can not find field _coinsHolder");

            _boosterAnim = _winController.BfSearch<Node>("boosterAnim");
            if (_boosterAnim == null)
                throw new ViewVerificationException("Can not find field _boosterAnim");

            _boosterCountController = _boosterAnim.BfSearch<Node>("boosterCountController");
            if (_boosterCountController == null)
                throw new ViewVerificationException("Can not find field _boosterCountController");

            _boosterCount = _boosterCountController.BfSearch<BitmapTextNode>("boosterCount");
            if (_boosterCount == null)
                throw new ViewVerificationException("Can not find field _boosterCount");

            _boosterHolder = _boosterAnim.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null)
                throw new ViewVerificationException("Can not find field _boosterHolder");

            _boxAnim = _winController.BfSearch<Node>("boxAnim");
            if (_boxAnim == null)
                throw new ViewVerificationException("Can not find field _boxAnim");

            _prizeText = _boxAnim.BfSearch<BitmapTextNode>("PrizeText");
            if (_prizeText == null)
                throw new ViewVerificationException("Can not find field _prizeText");

            _blackout = _modes.BfSearch<Node>("blackout");
            if (_blackout == null)
                throw new ViewVerificationException("Can not find field _blackout");

            _progressText = _modes.BfSearch<BitmapTextNode>("progressText");
            if (_progressText == null)
                throw new ViewVerificationException("Can not find field _progressText");

            _progress_bar = _modes.BfSearch<ProgressBarNode>("progress_bar");
            if (_progress_bar == null)
                throw new ViewVerificationException("Can not find field _progress_bar");

            _listener = _progress_bar.BfSearch<Node>("listener");
            if (_listener == null)
                throw new ViewVerificationException("Can not find field _listener");

            _challengeIcon = _modes.BfSearch<Node>("challengeIcon");
            if (_challengeIcon == null)
                throw new ViewVerificationException("Can not find field _challengeIcon");

            _contestText = _modes.BfSearch<MultilineBitmapTextNode>("ContestText");
            if (_contestText == null)
                throw new ViewVerificationException("Can not find field _contestText");

            _goBtn.Clicked += OnGoBtnClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
        }

        #region State Machines Control

        /// <summary>
        /// Modes startProgress handler.
        /// </summary>
        public void Modes_startProgress()
        {
            // The log entry marks when the request is made, which is before the marshaller runs
            // the send.
            Log.Info("Sending event Modes startProgress");
            // The lambda reads _modes and builds the ParamEvent only when
            // ContextMarshaller.MarshalAsync invokes it with Game, so the send uses whatever
            // _modes holds at that moment.
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("startProgress")); });
        }

        /// <summary>
        /// Modes startProgress handler sync.
        /// </summary>
        public void Modes_startProgress_Sync(bool marshal = true)
        {
            // marshal defaults to true; passing false skips ContextMarshaller and the log entry.
            if (marshal)
            {
                // Only the marshalled branch logs, so direct sends leave no Info trace.
                Log.Info("Sending event Modes startProgress");
                // Same event as Modes_startProgress, but handed to ContextMarshaller.Marshal
                // instead of MarshalAsync.
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("startProgress")); });
            }
            else
            {
                // Sends within the current call, with no marshaller involved.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("startProgress"));
            }
        }
        /// <summary>
        /// Modes completed handler.
        /// </summary>
        public void Modes_completed()
        {
            // Logged at request time for the completed event on Modes.
            Log.Info("Sending event Modes completed");
            // Deferred the same way as the other async senders: the event object is created inside
            // the lambda when the marshaller runs it.
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("completed")); });
        }

        /// <summary>
        /// Modes completed handler sync.
        /// </summary>
        public void Modes_completed_Sync(bool marshal = true)
        {
            // With the default true this goes through ContextMarshaller.Marshal; false sends in
            // the caller's own call.
            if (marshal)
            {
                // Logging is tied to the marshalled path only.
                Log.Info("Sending event Modes completed");
                // Marshal rather than MarshalAsync is the only difference from Modes_completed.
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("completed")); });
            }
            else
            {
                // Unlogged direct send of completed to the Modes state machine.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("completed"));
            }
        }
        /// <summary>
        /// Modes transition handler.
        /// </summary>
        public void Modes_transition()
        {
            // Logs the transition request on Modes.
            Log.Info("Sending event Modes transition");
            // The string transition is passed exactly as written, in lower case, to the Modes
            // state machine.
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("transition")); });
        }

        /// <summary>
        /// Modes transition handler sync.
        /// </summary>
        public void Modes_transition_Sync(bool marshal = true)
        {
            // marshal chooses between ContextMarshaller.Marshal and a direct call.
            if (marshal)
            {
                // Logs only when marshalling.
                Log.Info("Sending event Modes transition");
                // Marshalled send of transition through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("transition")); });
            }
            else
            {
                // Direct send with no log entry.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("transition"));
            }
        }
        /// <summary>
        /// Modes InProgress handler.
        /// </summary>
        public void Modes_InProgress()
        {
            // Logs the InProgress request; this event name is capitalized, unlike the other Modes
            // events.
            Log.Info("Sending event Modes InProgress");
            // The capitalized string InProgress is sent as is; no case conversion happens here.
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("InProgress")); });
        }

        /// <summary>
        /// Modes InProgress handler sync.
        /// </summary>
        public void Modes_InProgress_Sync(bool marshal = true)
        {
            // Default true routes through the marshaller; false sends at once.
            if (marshal)
            {
                // Logged only on the marshalled branch.
                Log.Info("Sending event Modes InProgress");
                // Same InProgress event, passed to ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("InProgress")); });
            }
            else
            {
                // Direct, unlogged send of InProgress.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("InProgress"));
            }
        }
        /// <summary>
        /// Modes closed handler.
        /// </summary>
        public void Modes_closed()
        {
            // Logs the closed request on Modes.
            Log.Info("Sending event Modes closed");
            // Deferred send of closed; Modes is the parent of every node that receives events in
            // this class except the root.
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("closed")); });
        }

        /// <summary>
        /// Modes closed handler sync.
        /// </summary>
        public void Modes_closed_Sync(bool marshal = true)
        {
            // marshal selects the marshalled or direct path.
            if (marshal)
            {
                // Only the marshalled path logs.
                Log.Info("Sending event Modes closed");
                // Marshalled send of closed.
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("closed")); });
            }
            else
            {
                // Direct send of closed with no log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("closed"));
            }
        }
        /// <summary>
        /// ButtonModes collect handler.
        /// </summary>
        public void ButtonModes_collect()
        {
            // Targets ButtonModes, the parent of both buttons, rather than either button.
            Log.Info("Sending event ButtonModes collect");
            // Sends collect to the ButtonModes state machine through MarshalAsync with Game.
            ContextMarshaller.MarshalAsync(Game, () => { _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("collect")); });
        }

        /// <summary>
        /// ButtonModes collect handler sync.
        /// </summary>
        public void ButtonModes_collect_Sync(bool marshal = true)
        {
            // Default true marshals; false sends in the current call.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event ButtonModes collect");
                // collect sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("collect")); });
            }
            else
            {
                // Direct unlogged send of collect.
                _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("collect"));
            }
        }
        /// <summary>
        /// ButtonModes hide handler.
        /// </summary>
        public void ButtonModes_hide()
        {
            // Logs the hide request on ButtonModes.
            Log.Info("Sending event ButtonModes hide");
            // Sends hide to ButtonModes; this is a separate node from boosterCountController,
            // whose hide event has a different name.
            ContextMarshaller.MarshalAsync(Game, () => { _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// ButtonModes hide handler sync.
        /// </summary>
        public void ButtonModes_hide_Sync(bool marshal = true)
        {
            // marshal picks the path; no check is made on the node's current state.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event ButtonModes hide");
                // hide sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                // Direct send of hide without logging.
                _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// ButtonModes go handler.
        /// </summary>
        public void ButtonModes_go()
        {
            // Logs the go request on ButtonModes.
            Log.Info("Sending event ButtonModes go");
            // Sends go to ButtonModes; this only drives the state machine and does not raise
            // GoBtnClicked.
            ContextMarshaller.MarshalAsync(Game, () => { _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("go")); });
        }

        /// <summary>
        /// ButtonModes go handler sync.
        /// </summary>
        public void ButtonModes_go_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Logged on the marshalled branch only.
                Log.Info("Sending event ButtonModes go");
                // go sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("go")); });
            }
            else
            {
                // Direct unlogged send of go.
                _buttonModes.StateMachine.SendEvent(new ParamEvent<string>("go"));
            }
        }

        /// <summary>
        /// GoBtn click_sound_play handler.
        /// </summary>
        public void GoBtn_click_sound_play()
        {
            // Targets the Go button's own state machine, not ButtonModes.
            Log.Info("Sending event GoBtn click_sound_play");
            // Sends click_sound_play to _goBtn; this does not touch the Clicked event, so
            // GoBtnClicked is not raised.
            ContextMarshaller.MarshalAsync(Game, () => { _goBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        /// <summary>
        /// GoBtn click_sound_play handler sync.
        /// </summary>
        public void GoBtn_click_sound_play_Sync(bool marshal = true)
        {
            // marshal chooses between Marshal and a direct send.
            if (marshal)
            {
                // Logs only when marshalling.
                Log.Info("Sending event GoBtn click_sound_play");
                // click_sound_play sent to the Go button through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _goBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                // Direct send with no log.
                _goBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// GoBtn click_sound_default handler.
        /// </summary>
        public void GoBtn_click_sound_default()
        {
            // Logs the click_sound_default request on the Go button.
            Log.Info("Sending event GoBtn click_sound_default");
            // Sends click_sound_default to _goBtn; the Collect button has a matching pair of
            // methods with the same event names.
            ContextMarshaller.MarshalAsync(Game, () => { _goBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        /// <summary>
        /// GoBtn click_sound_default handler sync.
        /// </summary>
        public void GoBtn_click_sound_default_Sync(bool marshal = true)
        {
            // Default true marshals; false sends at once.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event GoBtn click_sound_default");
                // click_sound_default sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _goBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                // Direct unlogged send.
                _goBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// CollectBtn click_sound_play handler.
        /// </summary>
        public void CollectBtn_click_sound_play()
        {
            // Same event name as the Go button variant, but sent to the Collect button's own state
            // machine.
            Log.Info("Sending event CollectBtn click_sound_play");
            // Deferred send of click_sound_play to _collectBtn.
            ContextMarshaller.MarshalAsync(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        /// <summary>
        /// CollectBtn click_sound_play handler sync.
        /// </summary>
        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
            // marshal selects the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event CollectBtn click_sound_play");
                // Marshalled send to the Collect button.
                ContextMarshaller.Marshal(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                // Direct send without logging.
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// CollectBtn click_sound_default handler.
        /// </summary>
        public void CollectBtn_click_sound_default()
        {
            // Logs the click_sound_default request on the Collect button.
            Log.Info("Sending event CollectBtn click_sound_default");
            // Deferred send of click_sound_default to _collectBtn.
            ContextMarshaller.MarshalAsync(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        /// <summary>
        /// CollectBtn click_sound_default handler sync.
        /// </summary>
        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event CollectBtn click_sound_default");
                // Sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                // Direct unlogged send.
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// winController one_booster handler.
        /// </summary>
        public void winController_one_booster()
        {
            // Targets winController, the parent of the coin, booster and box nodes.
            Log.Info("Sending event winController one_booster");
            // Sends one_booster to the winController state machine; the child nodes' own state
            // machines get no events from this call.
            ContextMarshaller.MarshalAsync(Game, () => { _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")); });
        }

        /// <summary>
        /// winController one_booster handler sync.
        /// </summary>
        public void winController_one_booster_Sync(bool marshal = true)
        {
            // marshal chooses Marshal or a direct send.
            if (marshal)
            {
                // Logged only on the marshalled branch.
                Log.Info("Sending event winController one_booster");
                // one_booster sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")); });
            }
            else
            {
                // Direct send with no log.
                _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }
        /// <summary>
        /// winController regular handler.
        /// </summary>
        public void winController_regular()
        {
            // Logs the regular request on winController.
            Log.Info("Sending event winController regular");
            // Deferred send of regular, the second of winController's two event names.
            ContextMarshaller.MarshalAsync(Game, () => { _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")); });
        }

        /// <summary>
        /// winController regular handler sync.
        /// </summary>
        public void winController_regular_Sync(bool marshal = true)
        {
            // Default true marshals; false sends in the current call.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event winController regular");
                // regular sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")); });
            }
            else
            {
                // Direct unlogged send.
                _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        /// <summary>
        /// boosterAnim booster_anim handler.
        /// </summary>
        public void boosterAnim_booster_anim()
        {
            // Targets boosterAnim, found under winController.
            Log.Info("Sending event boosterAnim booster_anim");
            // Sends booster_anim; boosterCountController is a separate node under boosterAnim with
            // its own events.
            ContextMarshaller.MarshalAsync(Game, () => { _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_anim")); });
        }

        /// <summary>
        /// boosterAnim booster_anim handler sync.
        /// </summary>
        public void boosterAnim_booster_anim_Sync(bool marshal = true)
        {
            // marshal picks the path.
            if (marshal)
            {
                // Logs only when marshalling.
                Log.Info("Sending event boosterAnim booster_anim");
                // booster_anim sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_anim")); });
            }
            else
            {
                // Direct send without logging.
                _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_anim"));
            }
        }
        /// <summary>
        /// boosterAnim booster_fly handler.
        /// </summary>
        public void boosterAnim_booster_fly()
        {
            // Logs the booster_fly request on boosterAnim.
            Log.Info("Sending event boosterAnim booster_fly");
            // Deferred send of booster_fly to boosterAnim.
            ContextMarshaller.MarshalAsync(Game, () => { _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_fly")); });
        }

        /// <summary>
        /// boosterAnim booster_fly handler sync.
        /// </summary>
        public void boosterAnim_booster_fly_Sync(bool marshal = true)
        {
            // Default true marshals; false sends at once.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event boosterAnim booster_fly");
                // booster_fly sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_fly")); });
            }
            else
            {
                // Direct unlogged send.
                _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_fly"));
            }
        }
        /// <summary>
        /// boosterAnim booster_static handler.
        /// </summary>
        public void boosterAnim_booster_static()
        {
            // Logs the booster_static request on boosterAnim.
            Log.Info("Sending event boosterAnim booster_static");
            // Deferred send of booster_static, the third boosterAnim event.
            ContextMarshaller.MarshalAsync(Game, () => { _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_static")); });
        }

        /// <summary>
        /// boosterAnim booster_static handler sync.
        /// </summary>
        public void boosterAnim_booster_static_Sync(bool marshal = true)
        {
            // marshal chooses the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event boosterAnim booster_static");
                // Marshalled send of booster_static.
                ContextMarshaller.Marshal(Game, () => { _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_static")); });
            }
            else
            {
                // Direct send with no log.
                _boosterAnim.StateMachine.SendEvent(new ParamEvent<string>("booster_static"));
            }
        }
        /// <summary>
        /// boosterCountController boosterCountController_hide handler.
        /// </summary>
        public void boosterCountController_boosterCountController_hide()
        {
            // The node name is repeated in the method name because the event string itself starts
            // with boosterCountController_.
            Log.Info("Sending event boosterCountController boosterCountController_hide");
            // Sends boosterCountController_hide to the node that holds the boosterCount text.
            ContextMarshaller.MarshalAsync(Game, () => { _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_hide")); });
        }

        /// <summary>
        /// boosterCountController boosterCountController_hide handler sync.
        /// </summary>
        public void boosterCountController_boosterCountController_hide_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event boosterCountController boosterCountController_hide");
                // Sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_hide")); });
            }
            else
            {
                // Direct unlogged send.
                _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_hide"));
            }
        }
        /// <summary>
        /// boosterCountController boosterCountController_default handler.
        /// </summary>
        public void boosterCountController_boosterCountController_default()
        {
            // Logs the boosterCountController_default request.
            Log.Info("Sending event boosterCountController boosterCountController_default");
            // Deferred send of the default event to boosterCountController.
            ContextMarshaller.MarshalAsync(Game, () => { _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_default")); });
        }

        /// <summary>
        /// boosterCountController boosterCountController_default handler sync.
        /// </summary>
        public void boosterCountController_boosterCountController_default_Sync(bool marshal = true)
        {
            // marshal selects the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event boosterCountController boosterCountController_default");
                // Marshalled send of boosterCountController_default.
                ContextMarshaller.Marshal(Game, () => { _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_default")); });
            }
            else
            {
                // Direct send with no log.
                _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_default"));
            }
        }
        /// <summary>
        /// boxAnim box_anim handler.
        /// </summary>
        public void boxAnim_box_anim()
        {
            // Targets boxAnim, the parent of PrizeText under winController.
            Log.Info("Sending event boxAnim box_anim");
            // Sends box_anim; PrizeText's text is not changed by this call.
            ContextMarshaller.MarshalAsync(Game, () => { _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_anim")); });
        }

        /// <summary>
        /// boxAnim box_anim handler sync.
        /// </summary>
        public void boxAnim_box_anim_Sync(bool marshal = true)
        {
            // Default true marshals; false sends at once.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event boxAnim box_anim");
                // box_anim sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_anim")); });
            }
            else
            {
                // Direct unlogged send.
                _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_anim"));
            }
        }
        /// <summary>
        /// boxAnim box_hide handler.
        /// </summary>
        public void boxAnim_box_hide()
        {
            // Logs the box_hide request on boxAnim.
            Log.Info("Sending event boxAnim box_hide");
            // Deferred send of box_hide.
            ContextMarshaller.MarshalAsync(Game, () => { _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_hide")); });
        }

        /// <summary>
        /// boxAnim box_hide handler sync.
        /// </summary>
        public void boxAnim_box_hide_Sync(bool marshal = true)
        {
            // marshal chooses the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event boxAnim box_hide");
                // Marshalled send of box_hide.
                ContextMarshaller.Marshal(Game, () => { _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_hide")); });
            }
            else
            {
                // Direct send without logging.
                _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_hide"));
            }
        }
        /// <summary>
        /// boxAnim box_static handler.
        /// </summary>
        public void boxAnim_box_static()
        {
            // Logs the box_static request on boxAnim.
            Log.Info("Sending event boxAnim box_static");
            // Deferred send of box_static, the third boxAnim event.
            ContextMarshaller.MarshalAsync(Game, () => { _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_static")); });
        }

        /// <summary>
        /// boxAnim box_static handler sync.
        /// </summary>
        public void boxAnim_box_static_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event boxAnim box_static");
                // box_static sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_static")); });
            }
            else
            {
                // Direct unlogged send.
                _boxAnim.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
            }
        }
        /// <summary>
        /// blackout blackout_on handler.
        /// </summary>
        public void blackout_blackout_on()
        {
            // Targets blackout, found directly under Modes.
            Log.Info("Sending event blackout blackout_on");
            // Sends blackout_on; blackout has three events, on, end and off, each sent by its own
            // pair of methods.
            ContextMarshaller.MarshalAsync(Game, () => { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
        }

        /// <summary>
        /// blackout blackout_on handler sync.
        /// </summary>
        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            // marshal picks the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event blackout blackout_on");
                // Marshalled send of blackout_on.
                ContextMarshaller.Marshal(Game, () => { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
            }
            else
            {
                // Direct send with no log.
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }
        /// <summary>
        /// blackout blackout_end handler.
        /// </summary>
        public void blackout_blackout_end()
        {
            // Logs the blackout_end request.
            Log.Info("Sending event blackout blackout_end");
            // Deferred send of blackout_end; nothing here enforces an order between on, end and
            // off.
            ContextMarshaller.MarshalAsync(Game, () => { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_end")); });
        }

        /// <summary>
        /// blackout blackout_end handler sync.
        /// </summary>
        public void blackout_blackout_end_Sync(bool marshal = true)
        {
            // Default true marshals; false sends at once.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event blackout blackout_end");
                // blackout_end sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_end")); });
            }
            else
            {
                // Direct unlogged send.
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_end"));
            }
        }
        /// <summary>
        /// blackout blackout_off handler.
        /// </summary>
        public void blackout_blackout_off()
        {
            // Logs the blackout_off request.
            Log.Info("Sending event blackout blackout_off");
            // Deferred send of blackout_off.
            ContextMarshaller.MarshalAsync(Game, () => { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
        }

        /// <summary>
        /// blackout blackout_off handler sync.
        /// </summary>
        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            // marshal selects the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event blackout blackout_off");
                // Marshalled send of blackout_off.
                ContextMarshaller.Marshal(Game, () => { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
            }
            else
            {
                // Direct send without logging.
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

        /// <summary>
        /// challengeIcon slot handler.
        /// </summary>
        public void challengeIcon_slot()
        {
            // First of eighteen event senders for challengeIcon; each pair differs only in the
            // string sent.
            Log.Info("Sending event challengeIcon slot");
            // Sends slot to the challengeIcon state machine.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("slot")); });
        }

        /// <summary>
        /// challengeIcon slot handler sync.
        /// </summary>
        public void challengeIcon_slot_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon slot");
                // slot sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("slot")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("slot"));
            }
        }
        /// <summary>
        /// challengeIcon max_bet handler.
        /// </summary>
        public void challengeIcon_max_bet()
        {
            // Logs the max_bet request; max_bet_coins is a separate event name with its own pair
            // of methods.
            Log.Info("Sending event challengeIcon max_bet");
            // Deferred send of max_bet.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("max_bet")); });
        }

        /// <summary>
        /// challengeIcon max_bet handler sync.
        /// </summary>
        public void challengeIcon_max_bet_Sync(bool marshal = true)
        {
            // marshal chooses the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon max_bet");
                // Marshalled send of max_bet.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("max_bet")); });
            }
            else
            {
                // Direct send with no log.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("max_bet"));
            }
        }
        /// <summary>
        /// challengeIcon 777 handler.
        /// </summary>
        public void challengeIcon_777()
        {
            // The event string is 777; the method name is valid C# only because of the
            // challengeIcon_ prefix.
            Log.Info("Sending event challengeIcon 777");
            // Sends the literal string 777, not a number.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("777")); });
        }

        /// <summary>
        /// challengeIcon 777 handler sync.
        /// </summary>
        public void challengeIcon_777_Sync(bool marshal = true)
        {
            // Default true marshals; false sends at once.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon 777");
                // Sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("777")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("777"));
            }
        }
        /// <summary>
        /// challengeIcon flash_cash handler.
        /// </summary>
        public void challengeIcon_flash_cash()
        {
            // Logs the flash_cash request on challengeIcon.
            Log.Info("Sending event challengeIcon flash_cash");
            // Deferred send of flash_cash.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("flash_cash")); });
        }

        /// <summary>
        /// challengeIcon flash_cash handler sync.
        /// </summary>
        public void challengeIcon_flash_cash_Sync(bool marshal = true)
        {
            // marshal selects the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon flash_cash");
                // Marshalled send of flash_cash.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("flash_cash")); });
            }
            else
            {
                // Direct send without logging.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("flash_cash"));
            }
        }
        /// <summary>
        /// challengeIcon fast_spins handler.
        /// </summary>
        public void challengeIcon_fast_spins()
        {
            // Logs the fast_spins request on challengeIcon.
            Log.Info("Sending event challengeIcon fast_spins");
            // Deferred send of fast_spins.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("fast_spins")); });
        }

        /// <summary>
        /// challengeIcon fast_spins handler sync.
        /// </summary>
        public void challengeIcon_fast_spins_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon fast_spins");
                // fast_spins sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("fast_spins")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("fast_spins"));
            }
        }
        /// <summary>
        /// challengeIcon cup handler.
        /// </summary>
        public void challengeIcon_cup()
        {
            // Logs the cup request on challengeIcon.
            Log.Info("Sending event challengeIcon cup");
            // Deferred send of cup.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("cup")); });
        }

        /// <summary>
        /// challengeIcon cup handler sync.
        /// </summary>
        public void challengeIcon_cup_Sync(bool marshal = true)
        {
            // marshal chooses the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon cup");
                // Marshalled send of cup.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("cup")); });
            }
            else
            {
                // Direct send with no log.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("cup"));
            }
        }
        /// <summary>
        /// challengeIcon bonus handler.
        /// </summary>
        public void challengeIcon_bonus()
        {
            // Logs the bonus request; hourly_bonus is a different event with its own methods.
            Log.Info("Sending event challengeIcon bonus");
            // Deferred send of bonus.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("bonus")); });
        }

        /// <summary>
        /// challengeIcon bonus handler sync.
        /// </summary>
        public void challengeIcon_bonus_Sync(bool marshal = true)
        {
            // Default true marshals; false sends at once.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon bonus");
                // bonus sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("bonus")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
            }
        }
        /// <summary>
        /// challengeIcon hourly_bonus handler.
        /// </summary>
        public void challengeIcon_hourly_bonus()
        {
            // Logs the hourly_bonus request on challengeIcon.
            Log.Info("Sending event challengeIcon hourly_bonus");
            // Deferred send of hourly_bonus.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("hourly_bonus")); });
        }

        /// <summary>
        /// challengeIcon hourly_bonus handler sync.
        /// </summary>
        public void challengeIcon_hourly_bonus_Sync(bool marshal = true)
        {
            // marshal selects the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon hourly_bonus");
                // Marshalled send of hourly_bonus.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("hourly_bonus")); });
            }
            else
            {
                // Direct send without logging.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("hourly_bonus"));
            }
        }
        /// <summary>
        /// challengeIcon lupa handler.
        /// </summary>
        public void challengeIcon_lupa()
        {
            // Logs the lupa request; the event name is used as it stands.
            Log.Info("Sending event challengeIcon lupa");
            // Deferred send of lupa.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("lupa")); });
        }

        /// <summary>
        /// challengeIcon lupa handler sync.
        /// </summary>
        public void challengeIcon_lupa_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon lupa");
                // lupa sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("lupa")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("lupa"));
            }
        }
        /// <summary>
        /// challengeIcon vip handler.
        /// </summary>
        public void challengeIcon_vip()
        {
            // Logs the vip request on challengeIcon.
            Log.Info("Sending event challengeIcon vip");
            // Deferred send of vip.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("vip")); });
        }

        /// <summary>
        /// challengeIcon vip handler sync.
        /// </summary>
        public void challengeIcon_vip_Sync(bool marshal = true)
        {
            // marshal chooses the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon vip");
                // Marshalled send of vip.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("vip")); });
            }
            else
            {
                // Direct send with no log.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("vip"));
            }
        }
        /// <summary>
        /// challengeIcon rank handler.
        /// </summary>
        public void challengeIcon_rank()
        {
            // Logs the rank request on challengeIcon.
            Log.Info("Sending event challengeIcon rank");
            // Deferred send of rank.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("rank")); });
        }

        /// <summary>
        /// challengeIcon rank handler sync.
        /// </summary>
        public void challengeIcon_rank_Sync(bool marshal = true)
        {
            // Default true marshals; false sends at once.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon rank");
                // rank sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("rank")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("rank"));
            }
        }
        /// <summary>
        /// challengeIcon golden_bag handler.
        /// </summary>
        public void challengeIcon_golden_bag()
        {
            // Logs the golden_bag request on challengeIcon.
            Log.Info("Sending event challengeIcon golden_bag");
            // Deferred send of golden_bag.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("golden_bag")); });
        }

        /// <summary>
        /// challengeIcon golden_bag handler sync.
        /// </summary>
        public void challengeIcon_golden_bag_Sync(bool marshal = true)
        {
            // marshal selects the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon golden_bag");
                // Marshalled send of golden_bag.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("golden_bag")); });
            }
            else
            {
                // Direct send without logging.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("golden_bag"));
            }
        }
        /// <summary>
        /// challengeIcon max_bet_coins handler.
        /// </summary>
        public void challengeIcon_max_bet_coins()
        {
            // Logs the max_bet_coins request, which is distinct from max_bet.
            Log.Info("Sending event challengeIcon max_bet_coins");
            // Deferred send of max_bet_coins.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("max_bet_coins")); });
        }

        /// <summary>
        /// challengeIcon max_bet_coins handler sync.
        /// </summary>
        public void challengeIcon_max_bet_coins_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon max_bet_coins");
                // max_bet_coins sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("max_bet_coins")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("max_bet_coins"));
            }
        }
        /// <summary>
        /// challengeIcon mail handler.
        /// </summary>
        public void challengeIcon_mail()
        {
            // Logs the mail request on challengeIcon.
            Log.Info("Sending event challengeIcon mail");
            // Deferred send of mail.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("mail")); });
        }

        /// <summary>
        /// challengeIcon mail handler sync.
        /// </summary>
        public void challengeIcon_mail_Sync(bool marshal = true)
        {
            // marshal chooses the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon mail");
                // Marshalled send of mail.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("mail")); });
            }
            else
            {
                // Direct send with no log.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("mail"));
            }
        }
        /// <summary>
        /// challengeIcon xp handler.
        /// </summary>
        public void challengeIcon_xp()
        {
            // Logs the xp request on challengeIcon.
            Log.Info("Sending event challengeIcon xp");
            // Deferred send of xp.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("xp")); });
        }

        /// <summary>
        /// challengeIcon xp handler sync.
        /// </summary>
        public void challengeIcon_xp_Sync(bool marshal = true)
        {
            // Default true marshals; false sends at once.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon xp");
                // xp sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("xp")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("xp"));
            }
        }
        /// <summary>
        /// challengeIcon coin handler.
        /// </summary>
        public void challengeIcon_coin()
        {
            // Logs the coin request on challengeIcon; the CoinsHolder node receives nothing from
            // this call.
            Log.Info("Sending event challengeIcon coin");
            // Deferred send of coin.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("coin")); });
        }

        /// <summary>
        /// challengeIcon coin handler sync.
        /// </summary>
        public void challengeIcon_coin_Sync(bool marshal = true)
        {
            // marshal selects the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon coin");
                // Marshalled send of coin.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("coin")); });
            }
            else
            {
                // Direct send without logging.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }
        }
        /// <summary>
        /// challengeIcon present handler.
        /// </summary>
        public void challengeIcon_present()
        {
            // Logs the present request on challengeIcon.
            Log.Info("Sending event challengeIcon present");
            // Deferred send of present.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("present")); });
        }

        /// <summary>
        /// challengeIcon present handler sync.
        /// </summary>
        public void challengeIcon_present_Sync(bool marshal = true)
        {
            // Default true marshals; false bypasses the marshaller.
            if (marshal)
            {
                // Marshalled path only.
                Log.Info("Sending event challengeIcon present");
                // present sent through ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("present")); });
            }
            else
            {
                // Direct unlogged send.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("present"));
            }
        }
        /// <summary>
        /// challengeIcon lvlUp handler.
        /// </summary>
        public void challengeIcon_lvlUp()
        {
            // Logs the lvlUp request, the last challengeIcon event; the mixed-case name is sent
            // exactly as written.
            Log.Info("Sending event challengeIcon lvlUp");
            // Deferred send of lvlUp.
            ContextMarshaller.MarshalAsync(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("lvlUp")); });
        }

        /// <summary>
        /// challengeIcon lvlUp handler sync.
        /// </summary>
        public void challengeIcon_lvlUp_Sync(bool marshal = true)
        {
            // marshal chooses the path.
            if (marshal)
            {
                // Logged only when marshalling.
                Log.Info("Sending event challengeIcon lvlUp");
                // Marshalled send of lvlUp.
                ContextMarshaller.Marshal(Game, () => { _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("lvlUp")); });
            }
            else
            {
                // Direct send with no log.
                _challengeIcon.StateMachine.SendEvent(new ParamEvent<string>("lvlUp"));
            }
        }
        #endregion //State Machines Control

        #region Node Event Handlers

        /// <summary>
        /// GoBtn clicked handler.
        /// </summary>
        protected virtual void OnGoBtnClicked()
        {
            // Logged before the subscriber check, so every click is recorded even when nothing
            // listens; a subclass overriding this method replaces the log and the forwarding
            // unless it calls base.
            Log.Info("GoBtnClicked");
            // Raising a C# event that has no subscribers would throw NullReferenceException, so
            // the call is made only when a handler is attached.
            if (GoBtnClicked != null)
            {
                // Subscribers run synchronously, in the order they subscribed, inside the button's
                // own Clicked dispatch; an exception from one stops the rest and propagates back
                // into the button.
                GoBtnClicked();
            }
        }

        /// <summary>
        /// CollectBtn clicked handler.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            // Logged before the subscriber check, so a Collect click is recorded even with no
            // listener attached.
            Log.Info("CollectBtnClicked");
            // Guards against raising CollectBtnClicked with no subscribers, which would throw.
            if (CollectBtnClicked != null)
            {
                // Runs all subscribers in order within the Collect button's Clicked dispatch.
                CollectBtnClicked();
            }
        }

        #endregion //Node Event Handlers
        /// <summary>
        /// Dispose control implementation.
        /// </summary>
        /// <param name="disposing">Disposing flag.</param>
        protected override void Dispose(bool disposing)
        {
            // Trace entry marks the start of teardown.
            Log.Trace("Dispose");
            // The null check keeps Dispose from throwing when _goBtn is null; removing the same
            // handler the constructor added drops the button's reference back to this view.
            if (_goBtn != null)
                _goBtn.Clicked -= OnGoBtnClicked;
            // Same detach for the Collect button, guarded the same way.
            if (_collectBtn != null)
                _collectBtn.Clicked -= OnCollectBtnClicked;
            // Base cleanup runs last, after both click handlers have been removed, so Node tears
            // down with no button still wired to this view.
            base.Dispose(disposing);
        }
    }
}

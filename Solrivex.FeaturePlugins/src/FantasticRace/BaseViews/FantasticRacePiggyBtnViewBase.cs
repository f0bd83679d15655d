/*
 * Wraps a prebuilt scene node as a view. It looks up its named child nodes once, at construction,
 * and exposes them along with methods that send string events to their state machines. The
 * constructor adopts the root as a child. InitializeComponent then finds each node by name, all of
 * them nested under the Modes node, and throws ViewVerificationException at the first one missing.
 * Each event is offered twice: a plain method that hands the send to
 * ContextMarshaller.MarshalAsync, and a _Sync method that uses ContextMarshaller.Marshal or, when
 * marshal is false, sends directly. Clicks on the open button are forwarded through the
 * openBtnClicked event until Dispose unhooks the handler.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    /// <summary>
    /// A Node that holds the wrapped root as its child, so adding this view to a scene brings the
    /// whole wrapped tree with it.
    /// </summary>
    public class FantasticRacePiggyBtnViewBase : Node {
        /// <summary>
        /// Static, so one logger is shared by every instance; Trace marks lifecycle steps and Info
        /// marks each event sent.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("FantasticRacePiggyBtnViewBase");
        /// <summary>
        /// Each field is set once in InitializeComponent and is never null after a constructor that
        /// returns; they are protected so subclasses can drive the nodes directly.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _maxedOutStates;
        protected ButtonNode _openBtn;
        protected Node _saleBadgeStates;
        protected Node _multiplierFlagStates;
        protected BitmapTextNode _multiplierFlagText;
        protected Node _piggyAnim;

        /// <summary>
        /// Read-only views of the resolved nodes; no setter exists, so callers cannot replace a
        /// node after lookup.
        /// </summary>
        public Node SceneRoot { get { return _root; }}
        public Node Modes { get { return _modes; }}
        public Node MaxedOutStates { get { return _maxedOutStates; }}
        public ButtonNode OpenBtn { get { return _openBtn; }}
        public Node SaleBadgeStates { get { return _saleBadgeStates; }}
        public Node MultiplierFlagStates { get { return _multiplierFlagStates; }}
        public BitmapTextNode MultiplierFlagText { get { return _multiplierFlagText; }}
        public Node PiggyAnim { get { return _piggyAnim; }}
        /// <summary>
        /// Raised with no arguments whenever the open button's Clicked fires, provided
        /// OnopenBtnClicked is not overridden without calling base.
        /// </summary>
        public event Action openBtnClicked;

        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root fails with
        /// NullReferenceException before any other step runs.
        /// </summary>
        public FantasticRacePiggyBtnViewBase(Node root) : base (root.Game, root.ContentManager) {
            Log.Trace ("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild (root);
            // Lookup runs after AddChild, so root is already attached to this node when a missing
            // child makes the constructor throw.
            InitializeComponent (root);
        }

        /// <summary>
        /// Adds only a trace line; all real initialization is left to the base class.
        /// </summary>
        protected override void OnInitialize () {
            Log.Trace ("OnInitialize");
            base.OnInitialize ();
        }

        /// <summary>
        /// Adds only a trace line; the Clicked handler is removed in Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize () {
            Log.Trace ("OnDeinitialize");
            base.OnDeinitialize ();
        }

        /// <summary>
        /// Each lookup searches under a node found in an earlier step, so the order matters: Modes
        /// first, then its children, then nodes nested inside openBtn and multiplierFlagStates. The
        /// search names must match the scene exactly. A null result throws at once and stops the
        /// remaining lookups.
        /// </summary>
        private void InitializeComponent (Node root) {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            // Scoped to _modes rather than _root, so a node with this name that sits outside Modes
            // is not matched.
            _maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null)
                throw new ViewVerificationException("Can not find field _maxedOutStates");
            _openBtn = _modes.BfSearch<ButtonNode>("openBtn");
            if (_openBtn == null)
                throw new ViewVerificationException("Can not find field _openBtn");
            // Searched inside the button, not inside Modes, so the sale badge must be a descendant
            // of openBtn in the scene.
            _saleBadgeStates = _openBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null)
                throw new ViewVerificationException("Can not find field _saleBadgeStates");
            _multiplierFlagStates = _modes.BfSearch<Node>("multiplierFlagStates");
            if (_multiplierFlagStates == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagStates");
            // The multiplier text must sit inside multiplierFlagStates and must be a
            // BitmapTextNode; a node with a matching name but a different type does not count.
            _multiplierFlagText = _multiplierFlagStates.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagText");
            _piggyAnim = _modes.BfSearch<Node>("piggyAnim");
            if (_piggyAnim == null)
                throw new ViewVerificationException("Can not find field _piggyAnim");
            // Subscribed last, so the handler is attached only once every node has been found; a
            // failed lookup leaves no subscription to remove.
            _openBtn.Clicked += OnopenBtnClicked;
        }

        /// <summary>
        /// Fire-and-forget form: the lambda that sends "show" to the Modes state machine is handed
        /// to MarshalAsync, and the method returns nothing to wait on.
        /// </summary>
        public void Modes_show() {
            Log.Info ("Sending event Modes show");
            ContextMarshaller.MarshalAsync (Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With marshal false,
        /// SendEvent runs on the caller's own thread with no log line, so that path should only be
        /// taken where the caller is already in the right context.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event Modes show");
                ContextMarshaller.Marshal (Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
            } else {
                _modes.StateMachine.SendEvent (new ParamEvent<string> ("show"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_show, sending "hide" to the Modes state machine.
        /// </summary>
        public void Modes_hide() {
            Log.Info ("Sending event Modes hide");
            ContextMarshaller.MarshalAsync (Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
        }

        /// <summary>
        /// Sends "hide" to Modes; marshal false skips both the marshaller and the log line.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event Modes hide");
                ContextMarshaller.Marshal (Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
            } else {
                _modes.StateMachine.SendEvent (new ParamEvent<string> ("hide"));
            }
        }

        /// <summary>
        /// Sends "maxedOut_show" to the maxedOutStates state machine through MarshalAsync.
        /// </summary>
        public void maxedOutStates_maxedOut_show() {
            Log.Info ("Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.MarshalAsync (Game, () => _maxedOutStates.StateMachine.SendEvent (new ParamEvent<string> ("maxedOut_show")));
        }

        /// <summary>
        /// Sends "maxedOut_show" to maxedOutStates, through Marshal or directly when marshal is
        /// false.
        /// </summary>
        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event maxedOutStates maxedOut_show");
                ContextMarshaller.Marshal (Game, () => _maxedOutStates.StateMachine.SendEvent (new ParamEvent<string> ("maxedOut_show")));
            } else {
                _maxedOutStates.StateMachine.SendEvent (new ParamEvent<string> ("maxedOut_show"));
            }
        }

        /// <summary>
        /// Sends "maxedOut_hide" to maxedOutStates through MarshalAsync.
        /// </summary>
        public void maxedOutStates_maxedOut_hide() {
            Log.Info ("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync (Game, () => _maxedOutStates.StateMachine.SendEvent (new ParamEvent<string> ("maxedOut_hide")));
        }

        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event maxedOutStates maxedOut_hide");
                ContextMarshaller.Marshal (Game, () => _maxedOutStates.StateMachine.SendEvent (new ParamEvent<string> ("maxedOut_hide")));
            } else {
                _maxedOutStates.StateMachine.SendEvent (new ParamEvent<string> ("maxedOut_hide"));
            }
        }

        /// <summary>
        /// Targets the button's own state machine rather than Modes, sending "hide_btn".
        /// </summary>
        public void openBtn_hide_btn() {
            Log.Info ("Sending event openBtn hide_btn");
            ContextMarshaller.MarshalAsync (Game, () => _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("hide_btn")));
        }

        public void openBtn_hide_btn_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event openBtn hide_btn");
                ContextMarshaller.Marshal (Game, () => _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("hide_btn")));
            } else {
                _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("hide_btn"));
            }
        }

        /// <summary>
        /// Sends "dis" to the openBtn state machine through MarshalAsync.
        /// </summary>
        public void openBtn_dis() {
            Log.Info ("Sending event openBtn dis");
            ContextMarshaller.MarshalAsync (Game, () => _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
        }

        public void openBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event openBtn dis");
                ContextMarshaller.Marshal (Game, () => _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
            } else {
                _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the openBtn state machine through MarshalAsync.
        /// </summary>
        public void openBtn_up() {
            Log.Info ("Sending event openBtn up");
            ContextMarshaller.MarshalAsync (Game, () => _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
        }

        public void openBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event openBtn up");
                ContextMarshaller.Marshal (Game, () => _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
            } else {
                _openBtn.StateMachine.SendEvent (new ParamEvent<string> ("up"));
            }
        }

        /// <summary>
        /// Sends "sale_show" to the badge found under openBtn, so it acts on a node nested inside
        /// the button.
        /// </summary>
        public void saleBadgeStates_sale_show() {
            Log.Info ("Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync (Game, () => _saleBadgeStates.StateMachine.SendEvent (new ParamEvent<string> ("sale_show")));
        }

        public void saleBadgeStates_sale_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event saleBadgeStates sale_show");
                ContextMarshaller.Marshal (Game, () => _saleBadgeStates.StateMachine.SendEvent (new ParamEvent<string> ("sale_show")));
            } else {
                _saleBadgeStates.StateMachine.SendEvent (new ParamEvent<string> ("sale_show"));
            }
        }

        /// <summary>
        /// Sends "sale_hide" to the badge state machine through MarshalAsync.
        /// </summary>
        public void saleBadgeStates_sale_hide() {
            Log.Info ("Sending event saleBadgeStates sale_hide");
            ContextMarshaller.MarshalAsync (Game, () => _saleBadgeStates.StateMachine.SendEvent (new ParamEvent<string> ("sale_hide")));
        }

        public void saleBadgeStates_sale_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event saleBadgeStates sale_hide");
                ContextMarshaller.Marshal (Game, () => _saleBadgeStates.StateMachine.SendEvent (new ParamEvent<string> ("sale_hide")));
            } else {
                _saleBadgeStates.StateMachine.SendEvent (new ParamEvent<string> ("sale_hide"));
            }
        }

        /// <summary>
        /// Sends "flag_show" to multiplierFlagStates; the text in MultiplierFlagText is not changed
        /// by any of these methods.
        /// </summary>
        public void multiplierFlagStates_flag_show() {
            Log.Info ("Sending event multiplierFlagStates flag_show");
            ContextMarshaller.MarshalAsync (Game, () => _multiplierFlagStates.StateMachine.SendEvent (new ParamEvent<string> ("flag_show")));
        }

        public void multiplierFlagStates_flag_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event multiplierFlagStates flag_show");
                ContextMarshaller.Marshal (Game, () => _multiplierFlagStates.StateMachine.SendEvent (new ParamEvent<string> ("flag_show")));
            } else {
                _multiplierFlagStates.StateMachine.SendEvent (new ParamEvent<string> ("flag_show"));
            }
        }

        /// <summary>
        /// Sends "flag_hide" to multiplierFlagStates through MarshalAsync.
        /// </summary>
        public void multiplierFlagStates_flag_hide() {
            Log.Info ("Sending event multiplierFlagStates flag_hide");
            ContextMarshaller.MarshalAsync (Game, () => _multiplierFlagStates.StateMachine.SendEvent (new ParamEvent<string> ("flag_hide")));
        }

        public void multiplierFlagStates_flag_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event multiplierFlagStates flag_hide");
                ContextMarshaller.Marshal (Game, () => _multiplierFlagStates.StateMachine.SendEvent (new ParamEvent<string> ("flag_hide")));
            } else {
                _multiplierFlagStates.StateMachine.SendEvent (new ParamEvent<string> ("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "piggy_static" to the piggyAnim state machine through MarshalAsync.
        /// </summary>
        public void piggyAnim_piggy_static() {
            Log.Info ("Sending event piggyAnim piggy_static");
            ContextMarshaller.MarshalAsync (Game, () => _piggyAnim.StateMachine.SendEvent (new ParamEvent<string> ("piggy_static")));
        }

        public void piggyAnim_piggy_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event piggyAnim piggy_static");
                ContextMarshaller.Marshal (Game, () => _piggyAnim.StateMachine.SendEvent (new ParamEvent<string> ("piggy_static")));
            } else {
                _piggyAnim.StateMachine.SendEvent (new ParamEvent<string> ("piggy_static"));
            }
        }

        /// <summary>
        /// Sends "piggy_idle" to the piggyAnim state machine through MarshalAsync.
        /// </summary>
        public void piggyAnim_piggy_idle() {
            Log.Info ("Sending event piggyAnim piggy_idle");
            ContextMarshaller.MarshalAsync (Game, () => _piggyAnim.StateMachine.SendEvent (new ParamEvent<string> ("piggy_idle")));
        }

        public void piggyAnim_piggy_idle_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event piggyAnim piggy_idle");
                ContextMarshaller.Marshal (Game, () => _piggyAnim.StateMachine.SendEvent (new ParamEvent<string> ("piggy_idle")));
            } else {
                _piggyAnim.StateMachine.SendEvent (new ParamEvent<string> ("piggy_idle"));
            }
        }

        /// <summary>
        /// Runs as the button's Clicked handler. The null check means a click with no subscribers
        /// only logs. Because the method is virtual, an override that skips base stops the event
        /// from being raised.
        /// </summary>
        protected virtual void OnopenBtnClicked () {
            Log.Info ("openBtnClicked");
            if (openBtnClicked != null) {
                openBtnClicked();
            }
        }

        /// <summary>
        /// Unhooks the click handler before base disposal so the button no longer calls back into
        /// this view. The null check covers an instance whose _openBtn was never assigned.
        /// </summary>
        protected override void Dispose (bool disposing) {
            Log.Trace ("Dispose");
            if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;
            base.Dispose (disposing);
        }
    }
}

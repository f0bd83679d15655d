/*
 * Wraps a loaded scene subtree as a piggy-button view: it looks up named child nodes, exposes them
 * as properties and drives them by sending named string events to their state machines. The
 * constructor adopts the given root, copies its bounds, attaches it as a child and then resolves
 * every named node, so a missing node stops construction with an exception. Each state event has
 * two senders: one that goes through ContextMarshaller.MarshalAsync, and a _Sync one that uses
 * ContextMarshaller.Marshal or, when asked, sends directly. Clicks on the open button are
 * forwarded to the openBtnClicked event until Dispose unhooks them.
 */
using MetroLog;
using System;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// Subclasses get the resolved nodes through the protected fields, and can change click
    /// handling by overriding OnopenBtnClicked.
    /// </summary>
    public class GalacticAdventurePiggyBtnViewBase : Node
    {
        /// <summary>
        /// One shared logger for all instances; the senders log at Info level and the lifecycle
        /// methods at Trace level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePiggyBtnViewBase");

        /// <summary>
        /// Filled once by InitializeComponent; after a successful constructor none of these fields
        /// is null.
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
        /// Read-only access to the resolved nodes; there are no setters, so the nodes cannot be
        /// swapped after construction.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node MaxedOutStates { get { return _maxedOutStates; } }
        public ButtonNode OpenBtn { get { return _openBtn; } }
        public Node SaleBadgeStates { get { return _saleBadgeStates; } }
        public Node MultiplierFlagStates { get { return _multiplierFlagStates; } }
        public BitmapTextNode MultiplierFlagText { get { return _multiplierFlagText; } }
        public Node PiggyAnim { get { return _piggyAnim; } }

        /// <summary>
        /// Raised with no arguments each time the open button reports a click, through
        /// OnopenBtnClicked.
        /// </summary>
        public event Action openBtnClicked;

        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root fails here
        /// before any other step runs.
        /// </summary>
        public GalacticAdventurePiggyBtnViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The view takes on the bounds the root had when passed in; later changes to the
            // root's bounds are not copied.
            BoundingRect = root.BoundingRect;

            // The root is attached as a child before the lookups run, so the named nodes are found
            // inside a subtree this view already owns.
            AddChild(root);

            // Throws ViewVerificationException if any named node is missing, which aborts the
            // constructor.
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
        /// Each lookup is scoped to a node found earlier: the sale badge is searched under the open
        /// button, the flag text under the flag states, and the rest under Modes. The order of
        /// these lines therefore matters. The click handler is attached only after every lookup has
        /// succeeded, so a failed lookup leaves nothing subscribed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root = root;
            this._modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
            this._maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null) { throw new ViewVerificationException("Can not find field _maxedOutStates"); }
            this._openBtn = _modes.BfSearch<ButtonNode>("openBtn");
            if (_openBtn == null) { throw new ViewVerificationException("Can not find field _openBtn"); }
            this._saleBadgeStates = _openBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null) { throw new ViewVerificationException("Can not find field _saleBadgeStates"); }
            this._multiplierFlagStates = _modes.BfSearch<Node>("multiplierFlagStates");
            if (_multiplierFlagStates == null) { throw new ViewVerificationException("Can not find field _multiplierFlagStates"); }
            this._multiplierFlagText = _multiplierFlagStates.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagText == null) { throw new ViewVerificationException("Can not find field _multiplierFlagText"); }
            this._piggyAnim = _modes.BfSearch<Node>("piggyAnim");
            if (_piggyAnim == null) { throw new ViewVerificationException("Can not find field _piggyAnim"); }
            _openBtn.Clicked += OnopenBtnClicked;
        }

        /// <summary>
        /// Queues the "show" event through MarshalAsync; the state machine receives it inside the
        /// marshalled delegate, not in this call.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// Uses Marshal instead of MarshalAsync when marshal is true; with false the event goes
        /// straight to the state machine in this call and nothing is logged.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // This branch sends from whatever context the caller is in, so it relies on the
                // caller already being in the right context.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_show, with the "hide" event sent to the Modes node.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Targets the maxedOutStates node found under Modes; the show and hide senders differ only
        /// in the event string they send.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
        }
        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");
                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }

        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
        }
        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_hide");
                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            }
        }

        /// <summary>
        /// The event string is sent exactly as written ("spund_play"), so it must match the name
        /// the open button's state machine uses.
        /// </summary>
        public void openBtn_spund_play()
        {
            Log.Info("Sending event openBtn spund_play");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }
        public void openBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn spund_play");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        public void openBtn_spund_stop()
        {
            Log.Info("Sending event openBtn spund_stop");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }
        public void openBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn spund_stop");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Sent to the open button's own state machine and not to Modes, so it does not change the
        /// Modes state.
        /// </summary>
        public void openBtn_hide_btn()
        {
            Log.Info("Sending event openBtn hide_btn");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
        }
        public void openBtn_hide_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn hide_btn");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
            }
        }

        /// <summary>
        /// Same async pattern as the other open button senders, with the "dis" event.
        /// </summary>
        public void openBtn_dis()
        {
            Log.Info("Sending event openBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void openBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn dis");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Same async pattern, with the "up" event sent to the open button.
        /// </summary>
        public void openBtn_up()
        {
            Log.Info("Sending event openBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void openBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn up");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The sale badge node lives under the open button, because InitializeComponent looks it up
        /// there.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
        }
        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_show");
                ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            }
        }

        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
        }
        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_hide");
                ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            }
        }

        /// <summary>
        /// Shows or hides the flag container only; the text inside it is set through
        /// MultiplierFlagText, not through these events.
        /// </summary>
        public void multiplierFlagStates_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }
        public void multiplierFlagStates_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        public void multiplierFlagStates_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }
        public void multiplierFlagStates_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "piggy_static" to the piggyAnim node; piggyAnim_piggy_idle sends "piggy_idle" to
        /// the same node.
        /// </summary>
        public void piggyAnim_piggy_static()
        {
            Log.Info("Sending event piggyAnim piggy_static");
            ContextMarshaller.MarshalAsync(Game, () => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static")));
        }
        public void piggyAnim_piggy_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event piggyAnim piggy_static");
                ContextMarshaller.Marshal(Game, () => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static")));
            }
            else
            {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static"));
            }
        }

        public void piggyAnim_piggy_idle()
        {
            Log.Info("Sending event piggyAnim piggy_idle");
            ContextMarshaller.MarshalAsync(Game, () => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle")));
        }
        public void piggyAnim_piggy_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event piggyAnim piggy_idle");
                ContextMarshaller.Marshal(Game, () => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle")));
            }
            else
            {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle"));
            }
        }

        /// <summary>
        /// A subclass override that does not call base stops openBtnClicked from being raised.
        /// </summary>
        protected virtual void OnopenBtnClicked()
        {
            Log.Info("openBtnClicked");
            // Skips the call when no handler is subscribed, so a click with no listeners does
            // nothing beyond the log line.
            if (openBtnClicked != null)
            {
                openBtnClicked();
            }
        }

        /// <summary>
        /// Unhooks the click handler before the base dispose, so the button no longer calls into
        /// this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // _openBtn is null only if construction stopped before the button lookup, so this
            // check keeps Dispose from throwing on a half-built view.
            if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;

            base.Dispose(disposing);
        }
    }
}

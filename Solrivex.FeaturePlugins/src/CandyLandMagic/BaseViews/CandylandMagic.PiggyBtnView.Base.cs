/*
 * Wraps a scene subtree as a view. The constructor attaches the given root as a child, then looks
 * up seven named descendant nodes, keeps them in fields and exposes them through read-only
 * properties; construction fails with ViewVerificationException if any node is missing. Each pair
 * of public methods sends one fixed string event to one node's state machine, through
 * Game.MarshalAsync, through Game.Marshal, or directly when the Sync variant gets marshal false.
 * Clicks on the open button are forwarded to the openBtnClicked event, and Dispose detaches that
 * handler before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicPiggyBtnViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance. Trace entries mark lifecycle calls, and
        /// info entries mark each event sent through a marshalled path and each click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPiggyBtnViewBase");

        /// <summary>
        /// _root is the node passed to the constructor; the other fields are found beneath it in
        /// InitializeComponent. All of them are non-null once construction returns, because any
        /// failed lookup throws.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _openBtn;
        protected Node _saleBadgeStates;
        protected Node _maxedOutStates;
        protected Node _multiplierFlagStates;
        protected BitmapTextNode _multiplierFlagText;
        protected Node _piggyAnim;

        public Node SceneRoot { get => _root; }
        public Node Modes { get => _modes; }
        public ButtonNode OpenBtn { get => _openBtn; }
        public Node SaleBadgeStates { get => _saleBadgeStates; }
        public Node MaxedOutStates { get => _maxedOutStates; }
        public Node MultiplierFlagStates { get => _multiplierFlagStates; }
        public BitmapTextNode MultiplierFlagText { get => _multiplierFlagText; }
        public Node PiggyAnim { get => _piggyAnim; }
        /// <summary>
        /// Raised from OnopenBtnClicked each time the open button's Clicked fires; with no
        /// subscribers the click is only logged.
        /// </summary>
        public event Action openBtnClicked;


        /// <summary>
        /// root must be non-null, since its Game and ContentManager are read for the base call
        /// before any other step runs.
        /// </summary>
        public CandylandMagicPiggyBtnViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the root's bounds gives this wrapper the same rectangle as the subtree it
            // hosts.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run, so if InitializeComponent throws, the
            // root is already a child of this partly built node.
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry around the base lifecycle call; OnDeinitialize below does the
        /// same.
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
        /// The lookups run in a fixed order because some searches start from nodes found earlier:
        /// saleBadgeStates is searched under openBtn, multiplierFlagText under
        /// multiplierFlagStates, and the rest under Modes. The first missing node stops the
        /// sequence with ViewVerificationException. Later fields are then left unset and the click
        /// handler is never attached, since subscribing is the last step.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _openBtn = _modes.BfSearch<ButtonNode>("openBtn");
            if (_openBtn == null)
                throw new ViewVerificationException("Can not find field _openBtn");

            _saleBadgeStates = _openBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null)
                throw new ViewVerificationException("Can not find field _saleBadgeStates");

            _maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null)
                throw new ViewVerificationException("Can not find field _maxedOutStates");

            _multiplierFlagStates = _modes.BfSearch<Node>("multiplierFlagStates");
            if (_multiplierFlagStates == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagStates");

            _multiplierFlagText = _multiplierFlagStates.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagText");

            _piggyAnim = _modes.BfSearch<Node>("piggyAnim");
            if (_piggyAnim == null)
                throw new ViewVerificationException("Can not find field _piggyAnim");


            _openBtn.Clicked += OnopenBtnClicked;

        }


        /// <summary>
        /// Hands Game.MarshalAsync a lambda that sends "show" to the Modes state machine. The log
        /// entry is written on the calling side before the hand-off, not when the lambda runs.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true, the send goes through Game.Marshal and is logged. With marshal false,
        /// the event is sent directly on the calling thread with no logging and no marshalling.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_show, with the "hide" event sent to the same Modes state machine.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Same marshal switch as Modes_show_Sync: logging happens only on the marshalled path.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The event name is a string literal repeated in each method of the pair and in its log
        /// text, so a rename must change every copy.
        /// </summary>
        public void openBtn_spund_play()
        {
            Log.Info("Sending event openBtn spund_play");
            Game.MarshalAsync(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
        }

        /// <summary>
        /// Sends the same "spund_play" string as the method above; with marshal false it skips both
        /// Game.Marshal and the log entry.
        /// </summary>
        public void openBtn_spund_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn spund_play");
                Game.Marshal(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
            }
        }

        /// <summary>
        /// Targets the same openBtn state machine as the play pair, with the "spund_stop" event.
        /// </summary>
        public void openBtn_spund_stop()
        {
            Log.Info("Sending event openBtn spund_stop");
            Game.MarshalAsync(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
        }

        public void openBtn_spund_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn spund_stop");
                Game.Marshal(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Sends "hide_btn" to the button's own state machine, which is separate from the "hide"
        /// event that Modes_hide sends to the parent Modes node.
        /// </summary>
        public void openBtn_hide_btn()
        {
            Log.Info("Sending event openBtn hide_btn");
            Game.MarshalAsync(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
        }

        public void openBtn_hide_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn hide_btn");
                Game.Marshal(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
            }
        }

        /// <summary>
        /// Sends the literal "dis" to the openBtn state machine through Game.MarshalAsync.
        /// </summary>
        public void openBtn_dis()
        {
            Log.Info("Sending event openBtn dis");
            Game.MarshalAsync(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void openBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn dis");
                Game.Marshal(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the openBtn state machine; the Sync twin below follows the same marshal
        /// switch as the other pairs.
        /// </summary>
        public void openBtn_up()
        {
            Log.Info("Sending event openBtn up");
            Game.MarshalAsync(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void openBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn up");
                Game.Marshal(() => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Targets the badge node that was found under openBtn rather than under Modes.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            Game.MarshalAsync(() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
        }

        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_show");
                Game.Marshal(() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            }
        }

        /// <summary>
        /// Counterpart of saleBadgeStates_sale_show, sent to the same badge state machine.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            Game.MarshalAsync(() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
        }

        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_hide");
                Game.Marshal(() => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            }
        }

        /// <summary>
        /// Sends to the maxedOutStates node, which was searched directly under Modes.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            Game.MarshalAsync(() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
        }

        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");
                Game.Marshal(() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }

        /// <summary>
        /// Counterpart of maxedOutStates_maxedOut_show for the same state machine.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            Game.MarshalAsync(() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
        }

        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_hide");
                Game.Marshal(() => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            }
        }

        /// <summary>
        /// Only the flag's state changes here. MultiplierFlagText is exposed for callers to set
        /// separately, and no method in this class writes to it.
        /// </summary>
        public void multiplierFlagStates_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates flag_show");
            Game.MarshalAsync(() => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        public void multiplierFlagStates_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates flag_show");
                Game.Marshal(() => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        /// <summary>
        /// Counterpart of multiplierFlagStates_flag_show, sent to the same flag state machine.
        /// </summary>
        public void multiplierFlagStates_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates flag_hide");
            Game.MarshalAsync(() => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        public void multiplierFlagStates_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates flag_hide");
                Game.Marshal(() => _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Sends "piggy_static" to the piggyAnim node found under Modes.
        /// </summary>
        public void piggyAnim_piggy_static()
        {
            Log.Info("Sending event piggyAnim piggy_static");
            Game.MarshalAsync(() => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static")));
        }

        public void piggyAnim_piggy_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event piggyAnim piggy_static");
                Game.Marshal(() => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static")));
            }
            else
            {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_static"));
            }
        }

        /// <summary>
        /// Sends "piggy_idle" to the same piggyAnim state machine as piggyAnim_piggy_static.
        /// </summary>
        public void piggyAnim_piggy_idle()
        {
            Log.Info("Sending event piggyAnim piggy_idle");
            Game.MarshalAsync(() => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle")));
        }

        public void piggyAnim_piggy_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event piggyAnim piggy_idle");
                Game.Marshal(() => _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle")));
            }
            else
            {
                _piggyAnim.StateMachine.SendEvent(new ParamEvent<string>("piggy_idle"));
            }
        }


        /// <summary>
        /// Subscribed to _openBtn.Clicked at the end of InitializeComponent. An override that skips
        /// the base call stops openBtnClicked from being raised.
        /// </summary>
        protected virtual void OnopenBtnClicked()
        {
            Log.Info("openBtnClicked");
            openBtnClicked?.Invoke();
        }

        /// <summary>
        /// The click handler is removed before base disposal runs. The null check guards the case
        /// where _openBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_openBtn != null)
                _openBtn.Clicked -= OnopenBtnClicked;

            base.Dispose(disposing);
        }
    }
}

/*
 * Wraps a loaded scene subtree, binds a text node and a chip-type node once at construction, and
 * then exposes one pair of methods per chip event. Each pair sends the same string event to the
 * chip_type node's state machine, either queued onto the game thread or, in the _Sync form, waited
 * on or run inline. The class never writes the text node's contents; callers reach it through
 * Amount.
 */
using Solrivex.Common.View;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    /// <summary>
    /// Same scene contract as the level popup view: a BitmapTextNode named "amount" and a node
    /// named "chip_type", both searched from the root.
    /// </summary>
    public class HalloweenHlItemshalloween_hl_chips_piggyViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance, so log lines from several views of this
        /// type carry no per-instance distinction.
        /// </summary>
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_piggyViewBase");

        protected Node _root;
        /// <summary>
        /// Typed as BitmapTextNode, so the search in InitializeComponent only accepts a node of
        /// that type; nothing in this class sets its text.
        /// </summary>
        protected BitmapTextNode _amount;
        protected Node _chip_type;

        /// <summary>
        /// These getters return whatever InitializeComponent stored, and since a failed lookup
        /// throws from the constructor, a constructed view never returns null from Amount or
        /// Chip_type.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// The constructor attaches the root before binding. A missing "amount" or "chip_type"
        /// throws with the root already parented.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_piggyViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The rect is copied before AddChild, so this node takes the root's size as it was
            // before being attached.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before the base lifecycle call.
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
        /// Searches "amount" before "chip_type", and each null result throws with the field name in
        /// the message, so a scene missing both reports only _amount.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// Queues the state event and returns at once. Two quick calls apply in the order they were
        /// queued.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            // The lambda reads _chip_type when the game thread runs it, not when this method is
            // called.
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// The default marshal of true blocks until the game thread runs the send. Passing false
        /// skips both marshalling and logging.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            // Both branches build a fresh ParamEvent with the same string, so the two paths differ
            // only in which thread sends it and whether it is logged.
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }


        /// <summary>
        /// CHIP_2 follows the CHIP_3 pattern: the plain form queues and returns, the _Sync form
        /// waits or sends inline.
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }


        /// <summary>
        /// Declaration order has no effect; each chip method differs from the others only in the
        /// event string it sends.
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }


        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }


        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// As with every _Sync method here, passing false sends with no log line, so such calls
        /// leave no trace in the Info log.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

    }
}

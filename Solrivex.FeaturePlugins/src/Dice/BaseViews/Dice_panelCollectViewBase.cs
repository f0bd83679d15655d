/*
 * Wraps a loaded scene root as a view node and sets the state of its "Modes" node by sending one
 * of three string events: "collect_gold", "collect_purple" or "collect_empty". The constructor
 * copies the root's bounds, adds the root as a child, and resolves Modes through BfSearch,
 * throwing ViewVerificationException if it is not found. Each event has a sender that goes through
 * Game.MarshalAsync and a _Sync sender. The _Sync sender uses Game.Marshal or, when its flag is
 * false, reaches the state machine directly without logging.
 */
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    using Solrivex.Common.View;


    using Newtonsoft.Json;

    using Pulse;
    using Pulse.Scene;
    using Pulse.Events;

    using Events = Pulse.Events;


    using MetroLog;

    public class Dice_panelCollectViewBase : Node
    {
        protected Node _root = null;

        /// <summary>
        /// The node whose state machine receives every collect event. It is found once by the
        /// literal name "Modes" and is non-null once construction succeeds.
        /// </summary>
        protected Node _modes = null;

        public Node SceneRoot { get{ return _root; } }

        public Node Modes { get{ return _modes; } }

        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        /// <summary>
        /// Collect0Count is 3, the length of Collect0Collection. Formatting CollectFormat with each
        /// entry gives the state fields: "collect_{0}" with "gold" gives "collect_gold", with
        /// "purple" gives "collect_purple", and with "empty" gives "collect_empty".
        /// </summary>
        public readonly int Collect0Count = 3;
        public readonly string CollectFormat = "collect_{0}";
        public readonly string CollectGoldState = "collect_gold";
        public readonly string CollectPurpleState = "collect_purple";
        public readonly string CollectEmptyState = "collect_empty";
        /// <summary>
        /// The order here is gold, purple, empty. Index 1 therefore formats to "collect_purple",
        /// the event sent by Modes_collect_purple.
        /// </summary>
        public static readonly string[] Collect0Collection = new string[] {"gold","purple","empty"};

        public Dice_panelCollectViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {

            Log.Trace("Constructor");
            	// Takes the root's bounding rectangle so the wrapper matches the scene it
            	// contains.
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
        /// Stores the root and resolves Modes. A null result throws, so no instance ever exists
        /// with an unresolved _modes.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            	_root = root;
            	_modes = _root.BfSearch<Node>("Modes");
            	if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

        /// <summary>
        /// Logs, then queues the "collect_gold" send via Game.MarshalAsync; the void return offers
        /// no completion signal.
        /// </summary>
        public void Modes_collect_gold()
        {
            Log.Info("Sending event Modes collect_gold");
            	Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_gold")));
        }

        public void Modes_collect_gold_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes collect_gold");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_gold")));
            }
            else
            {
                // Direct path: the event is sent on the calling thread and the log line is
                // skipped.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_gold"));
            }
        }

        public void Modes_collect_purple()
        {
            Log.Info("Sending event Modes collect_purple");
            	Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_purple")));
        }

        public void Modes_collect_purple_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes collect_purple");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_purple")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_purple"));
            }
        }

        /// <summary>
        /// Same pattern as the gold and purple senders, with the payload "collect_empty" matching
        /// CollectEmptyState.
        /// </summary>
        public void Modes_collect_empty()
        {
            Log.Info("Sending event Modes collect_empty");
            	Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_empty")));
        }

        public void Modes_collect_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes collect_empty");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_empty")));
            }
            else
            {
                // marshal false sends "collect_empty" immediately, with no marshalling and no log
                // entry.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_empty"));
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<Dice_panelCollectViewBase>();
    }
}

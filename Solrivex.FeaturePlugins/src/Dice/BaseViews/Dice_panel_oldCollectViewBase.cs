/*
 * Wraps a loaded scene node as a view and drives its "Modes" state machine. The constructor takes
 * the root's game, content manager and bounds, adds the root as a child, then finds the "Modes"
 * node by breadth-first search. It throws ViewVerificationException if that node is missing, so a
 * view never exists without it. Each routing method sends one fixed string event to that state
 * machine, through ContextMarshaller.MarshalAsync, ContextMarshaller.Marshal, or directly.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

using MetroLog;

using Solrivex.Common;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class Dice_panel_oldCollectViewBase : Node
    {
        #region Scene bindings

        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        public readonly string SceneRootName = "Root";

        protected Node _modes;
        public Node Modes
        {
            get { return _modes; }
        }

        public readonly string ModesName = "Modes";

        #endregion

        #region Dynamic nodes

        /// <summary>
        /// Collect0Count equals the three entries of Collect0Collection. CollectFormat applied to
        /// "gold" yields "collect_gold", which matches the state names below, but the routing
        /// methods use their own literals rather than these fields.
        /// </summary>
        public readonly int Collect0Count = 3;
        public readonly string CollectFormat = "collect_{0}";
        public static readonly string[] Collect0Collection = { 
            "gold", 
            "purple", 
            "empty"
        };

        #endregion

        public readonly string CollectGoldState = "collect_gold";
        public readonly string CollectPurpleState = "collect_purple";
        public readonly string CollectEmptyState = "collect_empty";


        public Dice_panel_oldCollectViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The view copies the root's bounds before adopting the root as its child.
            BoundingRect = root.BoundingRect;

            AddChild(root);
            // Runs after AddChild. A missing "Modes" node throws from here and aborts
            // construction.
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

        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>(ModesName);

            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
        }

        #region State routing

        public void Modes_collect_gold()
        {
            Log.Info("Sending event Modes collect_gold");
            // Hands the send to ContextMarshaller.MarshalAsync for this Game. The log line is
            // written on the caller's side before the send.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_gold")));
        }

        public void Modes_collect_gold_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes collect_gold");
                // Uses ContextMarshaller.Marshal instead of the async variant; marshal defaults to
                // true.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_gold")));
            }
            else
            {
                // With marshal false the event is sent on the caller's thread and nothing is
                // logged.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_gold"));
            }
        }

        public void Modes_collect_purple()
        {
            Log.Info("Sending event Modes collect_purple");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_purple")));
        }

        public void Modes_collect_purple_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes collect_purple");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_purple")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_purple"));
            }
        }

        public void Modes_collect_empty()
        {
            Log.Info("Sending event Modes collect_empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_empty")));
        }

        public void Modes_collect_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes collect_empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("collect_empty"));
            }
        }

        #endregion

        /// <summary>
        /// One static logger is shared by all instances and named with the class name as a literal
        /// string.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Dice_panel_oldCollectViewBase");
    }
}

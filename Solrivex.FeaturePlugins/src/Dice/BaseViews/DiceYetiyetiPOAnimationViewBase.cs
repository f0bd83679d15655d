/*
 * Wraps a loaded scene root as a view node and controls its "Modes" node by sending that node's
 * state machine the string events "yeti_show" and "yeti_empty". The constructor copies the root's
 * bounds, attaches the root as a child, and finds Modes through BfSearch, throwing
 * ViewVerificationException when the search returns null. Each event has two senders. One marshals
 * asynchronously, and the other marshals through Game.Marshal or, with marshal false, sends in
 * place.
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

    public class DiceYetiyetiPOAnimationViewBase : Node
    {
        protected Node _root = null;

        /// <summary>
        /// Set once during construction; every sender dereferences it without a null check, which
        /// relies on the constructor's throw on a missing node.
        /// </summary>
        protected Node _modes = null;

        public Node SceneRoot { get{ return _root; } }

        public Node Modes { get{ return _modes; } }

        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        /// <summary>
        /// Count and collection agree: two states, and "yeti_{0}" formatted with "show" or "empty"
        /// gives the state field values "yeti_show" and "yeti_empty".
        /// </summary>
        public readonly int Yeti0Count = 2;
        public readonly string YetiFormat = "yeti_{0}";
        public readonly string YetiShowState = "yeti_show";
        public readonly string YetiEmptyState = "yeti_empty";
        public static readonly string[] Yeti0Collection = new string[] {"show","empty"};

        public DiceYetiyetiPOAnimationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {

            Log.Trace("Constructor");
            	BoundingRect = root.BoundingRect;

            AddChild(root);
            // Called after AddChild so that Modes is resolved from the root now owned by this
            // node; failure here means the constructor throws.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            // Trace only; nothing view-specific happens at initialization.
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
            	_modes = _root.BfSearch<Node>("Modes");
            	if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

        public void Modes_yeti_show()
        {
            Log.Info("Sending event Modes yeti_show");
            	Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("yeti_show")));
        }

        /// <summary>
        /// marshal defaults to true, which routes the send through Game.Marshal and logs it.
        /// </summary>
        public void Modes_yeti_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes yeti_show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("yeti_show")));
            }
            else
            {
                // Without marshalling, the event is sent from the calling thread and no log line
                // is written.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("yeti_show"));
            }
        }

        public void Modes_yeti_empty()
        {
            Log.Info("Sending event Modes yeti_empty");
            	Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("yeti_empty")));
        }

        public void Modes_yeti_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes yeti_empty");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("yeti_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("yeti_empty"));
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DiceYetiyetiPOAnimationViewBase>();
    }
}

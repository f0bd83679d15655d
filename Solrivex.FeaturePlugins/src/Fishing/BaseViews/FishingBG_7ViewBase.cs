
/*
 * Wraps a loaded scene node as a view and controls one descendant named "Modes". The constructor
 * makes the given root its child, takes the root's bounding rectangle and finds that node,
 * throwing if it is absent. Each public method sends "modes_show" or "modes_empty" to the node's
 * state machine. The event goes through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or straight from the calling thread.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingBG_7ViewBase : Node
    {
        protected Node _root;
        
        protected Node _modes;

        public Node SceneRoot => _root;

        public Node Modes => _modes;

        public FishingBG_7ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Gives the wrapper the same bounding rectangle as the scene it wraps.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);

            // Comes last, so a missing "Modes" node aborts construction with
            // ViewVerificationException before the object can be used.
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
        /// Stores the root and resolves _modes a single time by name with BfSearch. A null result
        /// becomes an exception here, rather than a null dereference in a later event call.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

        }

        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");

            ContextMarshaller.MarshalAsync(this.Game, () =>
			{
            _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
                });
        }

        // Use when you explicitly need the event-setting to happen synchronously.
        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_show");
                ContextMarshaller.Marshal(this.Game, () =>
			    {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
                });
            }
            else
            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            }
        }

        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");

            ContextMarshaller.MarshalAsync(this.Game, () =>
			{
            _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
                });
        }

        // Use when you explicitly need the event-setting to happen synchronously.
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_empty");
                ContextMarshaller.Marshal(this.Game, () =>
			    {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
                });
            }
            else
            {
            // With marshal set to false, the event is raised directly on the caller's thread and
            // nothing is logged at Info level.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            }
        }

        /// <summary>
        /// The logger is static, so it is ready before the constructor's first Trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingBG_7ViewBase");
    }
}

/*
 * Takes a scene node created elsewhere and turns it into a view that can be driven by named string
 * events on its state machine. On construction the node's game, content manager and bounds are
 * carried over, the node is added as a child and kept in _root. Each event name gets a
 * MarshalAsync sender and a _Sync sender that either goes through ContextMarshaller.Marshal or,
 * when marshal is false, calls SendEvent itself.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Content;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicFeaturesItemsgiftBox_3ViewBase : Pulse.Scene.Node
    {
        // Define logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicFeaturesItemsgiftBox_3ViewBase>();

        /// <summary>
        /// The only instance field; set during construction and shared by all sender methods.
        /// </summary>
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        // Constructor
        public ChristmasMagicFeaturesItemsgiftBox_3ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Without this copy the wrapper would keep whatever bounds the base Node starts with
            // instead of the child's.
            BoundingRect = root.BoundingRect;
            // Adding the node as a child is what places the wrapped content under this view in the
            // scene tree.
            AddChild(root);
            InitializeComponent(root);
        }

        // Node event handling
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Trace first, then the base call, so the log entry comes before any base
            // initialisation.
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
        }

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            // Every plain sender builds a fresh ParamEvent of string inside the delegate rather
            // than reusing one instance.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
            }
            else {
                // Taken only when marshal is false: no marshalling, no Info log, the event goes to
                // the state machine immediately.
                _root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
            }
        }
        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
        }

        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
            }
            else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"));
            }
        }
        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            // Sends challemge_hide; only the event string differs from Root_challemge.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
        }

        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
            }
            else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"));
            }
        }
        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// default is sent by the same three-way pattern as the other _Sync methods.
        /// </summary>
        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
            Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
    }

}

/*
 * Wraps an existing scene node and lets callers drive its state machine by sending named string
 * events to it. The constructor takes the node's game, content manager and bounds, adds the node
 * as a child and keeps it in _root, which every sender reads. Each event has a plain sender that
 * goes through ContextMarshaller.MarshalAsync, and a _Sync sender that uses
 * ContextMarshaller.Marshal or, with marshal false, sends on the calling thread.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Content;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicFeaturesItemsgiftBox_18ViewBase : Pulse.Scene.Node
    {
        // Define logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicFeaturesItemsgiftBox_18ViewBase>();

        /// <summary>
        /// Set once by InitializeComponent during construction; it is protected so that derived
        /// views can reach the wrapped node directly.
        /// </summary>
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        // Constructor
        public ChristmasMagicFeaturesItemsgiftBox_18ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // root is already dereferenced in the base constructor call, so a null root throws
            // before this line runs.
            Log.Trace("Constructor");

            // Copying the bounds makes this wrapper cover the same rectangle as the node it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // This runs after AddChild, so by the time _root is set the node is already a child of
            // this wrapper.
            InitializeComponent(root);
        }

        // Node event handling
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
        }

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            // The lambda reads _root when the marshalled delegate runs, not when this method is
            // called.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            // Only this branch writes the Info entry; a direct send with marshal false leaves
            // nothing in the log.
            if (marshal)
            {
            Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
            }
            else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
            }
        }
        /// <summary>
        /// Same pattern as Root_challemge, sending the event named challemge_show.
        /// </summary>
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
        /// <summary>
        /// Sends the event named default through the same MarshalAsync path.
        /// </summary>
        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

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

/*
 * Adapts a prebuilt scene node into a view whose methods each send one named string event into
 * that node's state machine. The constructor reuses the node's game and content manager, takes its
 * bounding rectangle, makes it a child and stores it in _root, the field all senders read. Plain
 * senders queue the send with ContextMarshaller.MarshalAsync; _Sync senders use
 * ContextMarshaller.Marshal, or call SendEvent directly if marshal is false.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Content;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicFeaturesItemsgiftBox_2ViewBase : Pulse.Scene.Node
    {
        // Define logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicFeaturesItemsgiftBox_2ViewBase>();

        /// <summary>
        /// Assigned in the constructor and read by every sender; if a derived class sets it to
        /// null, any later send throws when it runs.
        /// </summary>
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        // Constructor
        public ChristmasMagicFeaturesItemsgiftBox_2ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // A null root never gets here: the base call has already read root.Game.
            Log.Trace("Constructor");

            // Matching the child's bounds keeps the wrapper's rectangle the same size and position
            // as the node it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);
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

        /// <summary>
        /// Only stores the reference; the node has already been attached by AddChild before this is
        /// called.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            // _root is captured through this instance, so the delegate sees whatever _root holds
            // when it finally runs.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            // Logging happens only on the marshalled branch; a direct send records no Info entry.
            if (marshal)
            {
            Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
            }
            else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
            }
        }
        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            // Event name challemge_show; otherwise the same as Root_challemge.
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
        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Two ways to send default: through ContextMarshaller.Marshal when marshal is true, the
        /// default, or straight to SendEvent when it is false.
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

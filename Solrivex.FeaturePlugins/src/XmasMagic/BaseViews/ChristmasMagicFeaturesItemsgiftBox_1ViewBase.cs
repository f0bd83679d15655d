/*
 * Places a given scene node inside a new Node and offers methods that send fixed string events to
 * the node's state machine. The constructor builds on the node's own game and content manager,
 * mirrors its bounds, attaches it as a child and saves it in _root. Every event name has two
 * senders, one routed through ContextMarshaller.MarshalAsync and one _Sync variant that uses
 * ContextMarshaller.Marshal unless marshal is false, in which case SendEvent is called directly.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Content;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicFeaturesItemsgiftBox_1ViewBase : Pulse.Scene.Node
    {
        // Define logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicFeaturesItemsgiftBox_1ViewBase>();

        protected Node _root;

        /// <summary>
        /// Read-only access to the wrapped node; there is no setter, so the node can only be
        /// replaced by derived classes through _root.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        // Constructor
        public ChristmasMagicFeaturesItemsgiftBox_1ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied once here, so any later change to root.BoundingRect is not
            // reflected by this assignment.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // _root is assigned last, after the node has been added as a child; the sender methods
            // all read it.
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

            // Like OnInitialize, this only logs and then defers to the base implementation.
            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            // The string challemge is passed as it stands; the state machine matches events by
            // this exact text.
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
                // Direct path: the event is sent on the current thread without ContextMarshaller
                // and without an Info log entry.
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
            // Sends challemge_hide by the same MarshalAsync route as the other plain senders.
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
        /// With the default marshal true this goes through ContextMarshaller.Marshal; false sends
        /// default straight to the state machine.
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

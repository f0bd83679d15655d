/*
 * Holds a scene node built elsewhere and exposes one method per named event that forwards a string
 * event to that node's state machine. Construction copies the node's game, content manager and
 * bounding rectangle, adds it as a child and records it in _root for later use by the senders. The
 * senders differ only in how they reach SendEvent: through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or directly when a _Sync method is called with marshal false.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Content;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicFeaturesItemsgiftBox_19ViewBase : Pulse.Scene.Node
    {
        // Define logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicFeaturesItemsgiftBox_19ViewBase>();

        /// <summary>
        /// Holds the node passed to the constructor; SceneRoot exposes the same reference
        /// read-only.
        /// </summary>
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        // Constructor
        public ChristmasMagicFeaturesItemsgiftBox_19ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Because the base call reads root.Game and root.ContentManager, passing null fails
            // before this trace is written.
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            // The wrapped node becomes a child here, so it is part of this wrapper's subtree from
            // construction onward.
            AddChild(root);
            InitializeComponent(root);
        }

        // Node event handling
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // The override adds only a trace entry; all real initialisation is left to the base
            // class.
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
            // The event object is created inside the lambda, so a new ParamEvent is built each
            // time the marshalled delegate runs.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            // marshal defaults to true; passing false skips both ContextMarshaller and the Info
            // log entry and calls SendEvent at once.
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
            // The event string here is challemge_show; the method is otherwise identical to
            // Root_challemge.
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
            // Sends default, the fourth event name this view knows, through MarshalAsync.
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

/*
 * Wraps a loaded gift box scene node in a Node of its own and exposes methods that send named
 * string events to that root's state machine. The constructor copies the root's bounds, adds the
 * root as a child and then stores it in _root, which every send method reads. Each event comes in
 * two forms. The plain form queues the send through ContextMarshaller.MarshalAsync. The _Sync form
 * either goes through ContextMarshaller.Marshal or, with marshal false, calls the state machine
 * directly on the calling thread.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    using System.Diagnostics.CodeAnalysis;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// Gift box item view; its state events go straight to the root, which needs no child lookups
    /// and so never throws on load.
    /// </summary>
    public class ChristmasMagicFeaturesItemsgiftBox_0ViewBase : Node
    {
        /// <summary>
        /// Assigned only in InitializeComponent. Each send lambda reads this field when it runs on
        /// the game context, not when it is queued.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// The name passed to GetLogger matches the class name, so the trace and info lines from
        /// every instance share that one logger name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_0ViewBase");

        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// The base call reads Game and ContentManager from root, so a null root throws before the
        /// constructor body runs.
        /// </summary>
        public ChristmasMagicFeaturesItemsgiftBox_0ViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides only write a trace line and then defer to Node, adding no
        /// behaviour of their own.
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
        /// No child lookups are made, so construction cannot fail on a missing element; the root
        /// itself is the only event target.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

        }

        /// <summary>
        /// The event name must match the scene's state exactly as spelled, including "challemge".
        /// </summary>
        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(Game,() => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }
        /// <summary>
        /// Pass false only when already on the game context; the direct send skips the log line.
        /// </summary>
        public void Root_challemge_Sync(bool marshal = true)
        {
            // The early return after Marshal stops the direct send below from also running, so
            // each call sends the event exactly once.
            if(marshal)
            {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game,() => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
                return;
            }
            _root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
        }
        /// <summary>
        /// Like every sender here, challemge_show and challemge_hide build a new
        /// ParamEvent&lt;string&gt; on each call, so no event object is shared between sends.
        /// </summary>
        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(Game,() => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
        }
        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game,() => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
                return;
            }
            _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"));
        }
        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(Game,() => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
        }
        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game,() => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
                return;
            }
            _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"));
        }
        /// <summary>
        /// Queued on the game context; returns before the state changes.
        /// </summary>
        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game,() => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>
        /// For example, Root_default_Sync(false) called on the game context passes "default"
        /// straight to _root.StateMachine, with no marshalling and no log line.
        /// </summary>
        public void Root_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game,() => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
                return;
            }
            _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
    }
}

/*
 * Wraps a scene node tree whose only looked-up node is hook_type. The constructor adds the root as
 * a child, copies its bounds and resolves that node, throwing ViewVerificationException if it is
 * absent. Four method pairs then send the fixed events HOOK_1 to HOOK_4 to hook_type's state
 * machine. Each pair has an async form through ContextMarshaller.MarshalAsync and a _Sync form
 * through ContextMarshaller.Marshal, or a direct SendEvent when marshal is false.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingItemsfishing_hl_hooks_universal_itemViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Static logger shared by all instances; lifecycle steps go to Trace and sent events go to
        /// Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_universal_itemViewBase");
        
        /// <summary>
        /// Both fields are set in InitializeComponent; after the constructor returns, _hook_type is
        /// never null.
        /// </summary>
        protected Node _root;
        protected Node _hook_type;

        public Node SceneRoot { get { return _root; } }
        public Node Hook_type { get { return _hook_type; } }

        /// <summary>
        /// BoundingRect is copied and the root attached before the lookup, so a missing hook_type
        /// throws after the tree is already a child.
        /// </summary>
        public FishingItemsfishing_hl_hooks_universal_itemViewBase(Node root)
            :base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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
        /// A BfSearch for "hook_type" as a Node is the single check that decides whether
        /// construction succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _hook_type = _root.BfSearch<Node>("hook_type");
            if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");
        }



        /// <summary>
        /// Queues the "HOOK_4" send through MarshalAsync and returns without waiting for it to run.
        /// </summary>
        public void hook_type_HOOK_4()
        {
            Log.Info("Sending event hook_type HOOK_4");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
        }

        /// <summary>
        /// With marshal true, the send is logged and run through Marshal; with false, it runs on
        /// the caller's thread and is not logged.
        /// </summary>
        public void hook_type_HOOK_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_4");
                ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
            }
        }

        /// <summary>
        /// The HOOK_1 to HOOK_4 methods differ only in the event string; no current-state check
        /// happens here.
        /// </summary>
        public void hook_type_HOOK_2()
        {
            Log.Info("Sending event hook_type HOOK_2");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
        }

        public void hook_type_HOOK_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_2");
                ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
            }
        }

        public void hook_type_HOOK_3()
        {
            Log.Info("Sending event hook_type HOOK_3");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
        }

        public void hook_type_HOOK_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_3");
                ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
            }
        }

        public void hook_type_HOOK_1()
        {
            Log.Info("Sending event hook_type HOOK_1");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
        }

        public void hook_type_HOOK_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_1");
                ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
            }
        }
    }
}

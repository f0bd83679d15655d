/*
 * Wraps a scene node tree that shows an amount and a hook_type node. The constructor adds the root
 * as a child, copies its bounds and resolves both named nodes, throwing ViewVerificationException
 * if either is missing. There are no buttons or events; callers read Amount and Hook_type and
 * switch hook_type's state machine through four event pairs. Each pair has an async form using
 * ContextMarshaller.MarshalAsync and a _Sync form using ContextMarshaller.Marshal, or a direct
 * SendEvent call when marshal is false.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingItemsfishing_hl_hooks_successViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Static logger shared by every instance: Trace for lifecycle, Info for sent events.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_successViewBase");
        
        /// <summary>
        /// After construction both looked-up fields are non-null, because InitializeComponent
        /// throws on any missing name.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _amount;
        protected Node _hook_type;

        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node Hook_type { get { return _hook_type; } }

        /// <summary>
        /// Root is attached before the lookups, so a lookup failure throws after AddChild has
        /// already run.
        /// </summary>
        public FishingItemsfishing_hl_hooks_successViewBase(Node root)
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
        /// "amount" is looked up first, so when both nodes are missing the exception names _amount.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _hook_type = _root.BfSearch<Node>("hook_type");
            if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");
        }



        /// <summary>
        /// Hands the "HOOK_4" send to MarshalAsync and returns at once, without waiting for the
        /// state machine to handle it.
        /// </summary>
        public void hook_type_HOOK_4()
        {
            Log.Info("Sending event hook_type HOOK_4");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
        }

        /// <summary>
        /// The default marshal=true path logs and sends through Marshal; marshal=false sends on the
        /// calling thread and writes no log line.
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
        /// The four hook_type methods are identical apart from the event name, and none checks the
        /// current state before sending.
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

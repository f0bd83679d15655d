/*
 * Wraps a loaded scene subtree as a view. The constructor adds the given root node as a child,
 * copies its bounds and looks up two named descendants: a bitmap text node "amount" and a node
 * "hook_type" whose state machine picks the hook shown. Callers then switch hook_type by sending
 * it one of the string events HOOK_1 to HOOK_4. Each event has two methods: one passes the send to
 * ContextMarshaller.MarshalAsync, and a _Sync one uses ContextMarshaller.Marshal or can skip
 * marshalling. A missing named node throws ViewVerificationException during construction, so a
 * built instance starts with both fields set.
 */
using System.Collections.Concurrent;

using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features;
using MetroLog;
using Pulse;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingItemsfishing_hl_hooks_piggyViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot => _root;

        protected Pulse.Scene.BitmapTextNode _amount;
        public Pulse.Scene.BitmapTextNode Amount => _amount;

        protected Pulse.Scene.Node _hook_type;
        public Pulse.Scene.Node Hook_type => _hook_type;

        /// <summary>
        /// One static logger shared by all instances of this class, named with the class name
        /// string.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_piggyViewBase");

        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager before the body runs, so a
        /// null root fails there. The body copies the bounds, attaches root and only then resolves
        /// fields, so a failed lookup throws after root was already added as a child.
        /// </summary>
        public FishingItemsfishing_hl_hooks_piggyViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base lifecycle; overrides in subclasses should keep the
        /// base call.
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
        /// Stores root and resolves each field with BfSearch by node name; "amount" must match as a
        /// BitmapTextNode. Any lookup that returns null throws ViewVerificationException naming the
        /// missing field, which aborts the constructor.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _hook_type = _root.BfSearch<Pulse.Scene.Node>("hook_type");
            if(_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");
        }

        /// <summary>
        /// Logs, then hands a lambda to MarshalAsync with this view's Game. The lambda reads
        /// _hook_type when it runs, not when it is queued. The HOOK_2, HOOK_3 and HOOK_1 methods
        /// below repeat this with their own event string.
        /// </summary>
        public void hook_type_HOOK_4()
        {
            Log.Info("Sending event hook_type HOOK_4");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
        }

        /// <summary>
        /// marshal true logs and routes the send through ContextMarshaller.Marshal; marshal false
        /// calls SendEvent right here on the caller's thread.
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
                // This branch writes no log entry, unlike the marshalled path.
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
            }
        }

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

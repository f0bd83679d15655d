/*
 * Wraps a loaded scene node as a view and drives one child node's state machine with named string
 * events. The constructor copies the root's bounding rectangle, parents the root under this node,
 * then locates the child named "gnomeAnimStates". If that child is missing, construction fails
 * with ViewVerificationException, so later sends can use _gnomeAnimStates without a null check.
 * Each event has two senders: one queues the send through ContextMarshaller.MarshalAsync, and the
 * other goes through ContextMarshaller.Marshal or, when told not to marshal, calls the state
 * machine directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicVideoRedGmomeViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicVideoRedGmomeViewBase");

        protected Node _root;
        protected Node _gnomeAnimStates;

        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Node GnomeAnimStates
        {
            get
            {
                return _gnomeAnimStates;
            }
        }

        public CandylandMagicVideoRedGmomeViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the root's bounds before adopting it, so both report the same
            // rectangle.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild and sets both fields before the constructor returns.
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
        /// Throwing here means a missing node surfaces when the view is built rather than at the
        /// first event send.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _gnomeAnimStates = _root.BfSearch<Node>("gnomeAnimStates");
            if(_gnomeAnimStates == null) throw new ViewVerificationException("Can not find field _gnomeAnimStates");
        }

        /// <summary>
        /// The lambda reads _gnomeAnimStates when the marshalled delegate runs, not when this
        /// method is called.
        /// </summary>
        public void gnomeAnimStates_anim_action()
        {
            Log.Info("Sending event gnomeAnimStates anim_action");
            ContextMarshaller.MarshalAsync(Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_action")));
        }

        /// <summary>
        /// With marshal false, the event is sent on the calling thread with no ContextMarshaller
        /// call and no log entry.
        /// </summary>
        public void gnomeAnimStates_anim_action_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gnomeAnimStates anim_action");
                ContextMarshaller.Marshal(Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_action")));
            }
            else
            {
                _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_action"));
            }
        }

        /// <summary>
        /// Same pattern as anim_action, with only the event string changed.
        /// </summary>
        public void gnomeAnimStates_anim_idle_2()
        {
            Log.Info("Sending event gnomeAnimStates anim_idle_2");
            ContextMarshaller.MarshalAsync(Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2")));
        }

        public void gnomeAnimStates_anim_idle_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gnomeAnimStates anim_idle_2");
                ContextMarshaller.Marshal(Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2")));
            }
            else
            {
                _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2"));
            }
        }

        public void gnomeAnimStates_anim_idle_1()
        {
            Log.Info("Sending event gnomeAnimStates anim_idle_1");
            ContextMarshaller.MarshalAsync(Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1")));
        }

        /// <summary>
        /// Same two paths as the anim_action sync sender; only the event name differs.
        /// </summary>
        public void gnomeAnimStates_anim_idle_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gnomeAnimStates anim_idle_1");
                ContextMarshaller.Marshal(Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1")));
            }
            else
            {
                _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1"));
            }
        }
    }
}

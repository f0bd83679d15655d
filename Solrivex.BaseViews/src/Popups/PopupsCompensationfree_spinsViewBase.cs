/*
 * Wraps a popup scene subtree in a node and finds a count text node and a round node that is
 * driven by numbered events. Construction copies the root's bounds, attaches the root, and throws
 * ViewVerificationException if either named child is absent. The round_1, round_2 and round_3
 * methods each send the matching digit string as a ParamEvent to the round node's state machine.
 * They go through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal in the Sync
 * variants, or directly when a Sync variant is given marshal set to false.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationfree_spinsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsCompensationfree_spinsViewBase>();
        /// <summary>
        /// Корневой элемент сцены
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Корневой элемент сцены
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        protected BitmapTextNode       _count;
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        public    BitmapTextNode       Count
        {
            get { return _count; }
        }
        /// <summary>
        /// Node
        /// </summary>
        protected Node                 _round;
        /// <summary>
        /// Node
        /// </summary>
        public    Node                 Round
        {
            get { return _round; }
        }

        public PopupsCompensationfree_spinsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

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
        /// Both names are searched from the root. Because count is resolved first, if both are
        /// missing the message mentions only _count.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _count = _root.BfSearch<BitmapTextNode>("count");
            if (_count == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");

            _round = _root.BfSearch<Node>("round");
            if (_round == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round");

        }
        /// <summary>
        /// 3 () -> round 3 event
        /// </summary>
        public void round_3()
        {
            // The event name is the string "3", not a number; the method name only mirrors it. The
            // log line is written at once, and the send happens in the lambda handed to
            // MarshalAsync.
            Log.Info("Sending event round 3");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }

        /// <summary>
        /// 3 () -> round 3 event (Sync)
        /// </summary>
        public void round_3_Sync(bool marshal = true)
        {
            // The default, true, logs and routes through Marshal. Passing false sends the event
            // directly in this call and skips the log line.
            if (marshal)
            {
                Log.Info("Sending event round 3");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }

        /// <summary>
        /// 2 () -> round 2 event
        /// </summary>
        public void round_2()
        {
            // All three round methods target the same _round node; they differ only in the event
            // string sent.
            Log.Info("Sending event round 2");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }

        /// <summary>
        /// 2 () -> round 2 event (Sync)
        /// </summary>
        public void round_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event round 2");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }

        /// <summary>
        /// 1 () -> round 1 event
        /// </summary>
        public void round_1()
        {
            Log.Info("Sending event round 1");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }

        /// <summary>
        /// 1 () -> round 1 event (Sync)
        /// </summary>
        public void round_1_Sync(bool marshal = true)
        {
            // For example, round_1_Sync(false) makes one SendEvent call with "1" and writes no log
            // entry, while round_1_Sync() logs first and wraps the same call in Marshal.
            if (marshal)
            {
                Log.Info("Sending event round 1");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("1")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }
    }
}

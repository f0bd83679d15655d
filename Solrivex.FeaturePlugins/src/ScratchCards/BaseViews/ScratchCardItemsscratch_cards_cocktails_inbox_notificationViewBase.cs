/*
 * Wraps a scene node as a view built around two nodes named Modes: one found from the root and a
 * second found by searching again from that first node. Construction copies the root's bounds,
 * adds the root as a child and throws ViewVerificationException if either lookup fails. Paired
 * methods send hide, show and empty events to the outer node's state machine, either through
 * ContextMarshaller with Game or directly. The inner node is only exposed through ModesModes.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardItemsscratch_cards_cocktails_inbox_notificationViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardItemsscratch_cards_cocktails_inbox_notificationViewBase>();

        protected Node _root;
        /// <summary>
        /// First result of searching the root for Modes; every event method in this class targets
        /// it.
        /// </summary>
        protected Node _rootModes;
        /// <summary>
        /// Result of searching _rootModes, not _root, for the same name; no method here sends
        /// events to it.
        /// </summary>
        protected Node _modesModes;

        public Node SceneRoot { get { return _root; } }
        public Node RootModes { get { return _rootModes; } }
        public Node ModesModes { get { return _modesModes; } }

        public ScratchCardItemsscratch_cards_cocktails_inbox_notificationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The second lookup depends on _rootModes, so it must follow the first null check;
        /// reordering would throw NullReferenceException instead of ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Node>(@"Modes");
            if (_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Node>(@"Modes");
            if (_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
        }

        /// <summary>
        /// Hands the "hide" send to ContextMarshaller.MarshalAsync with Game; show and empty follow
        /// the same pattern.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"hide")));
        }

        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal and is
        /// logged. With false, it is sent directly on the current thread with no log. The show and
        /// empty _Sync methods match.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"hide"));
            }
        }

        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"show")));
        }

        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"show"));
            }
        }

        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"empty")));
        }

        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>(@"empty"));
            }
        }
    }
}

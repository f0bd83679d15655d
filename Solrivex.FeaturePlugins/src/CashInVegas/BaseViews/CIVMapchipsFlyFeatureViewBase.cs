/*
 * Wraps a loaded scene node as a chip-flying view and, during construction, finds a chain of three
 * nodes beneath it: Modes, then chips inside Modes, then chipHolder inside chips. Chips and
 * ChipHolder are only exposed to callers, while the four events fly, anim, fly2 and default all go
 * to the state machine of Modes. Each event has a plain method passed to
 * ContextMarshaller.MarshalAsync and a _Sync method that uses ContextMarshaller.Marshal or sends
 * directly.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Pulse;
    using Pulse.Scene;
    using Pulse.Events;
    using Pulse.Components;

    using Solrivex.Common.View;

    using MetroLog;


    public class CIVMapchipsFlyFeatureViewBase : Node
    {
        #region Protected Nodes

        protected Node _root;
        protected Node _modes;
        /// <summary>
        /// Looked up but never sent events here; kept for callers through Chips and ChipHolder.
        /// </summary>
        protected Node _chips;
        protected Node _chipHolder;
        #endregion

        #region Public Nodes
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Node Modes
        {
            get
            {
                return _modes;
            }
        }

        public Node Chips
        {
            get
            {
                return _chips;
            }
        }

        public Node ChipHolder
        {
            get
            {
                return _chipHolder;
            }
        }
        #endregion

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CIVMapchipsFlyFeatureViewBase>();

        /// <summary>
        /// Same construction order as the tooltip view: bounds copied, root attached, then lookups,
        /// so a failed lookup throws after the root is already a child.
        /// </summary>
        public CIVMapchipsFlyFeatureViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each search starts from the previous result rather than the root, so chips is only
        /// looked for inside Modes and chipHolder only inside chips. The first missing node throws,
        /// and the lookups after it are skipped.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _chips = _modes.BfSearch<Node>("chips");
            if (_chips == null) throw new ViewVerificationException("Can not find field _chips");
            _chipHolder = _chips.BfSearch<Node>("chipHolder");
            if (_chipHolder == null) throw new ViewVerificationException("Can not find field _chipHolder");
        }

        #region Sending Events

        /// <summary>
        /// Logs, then passes the send of "fly" to ContextMarshaller.MarshalAsync with the Game;
        /// anim, fly2 and default follow the same pattern.
        /// </summary>
        public void Modes_fly()
        {
            Log.Info("Sending event Modes fly");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fly")));
        }

        /// <summary>
        /// marshal=false sends on the caller's thread with no log line; otherwise
        /// ContextMarshaller.Marshal is used.
        /// </summary>
        public void Modes_fly_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes fly");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fly")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("fly"));
            }
        }

        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        public void Modes_fly2()
        {
            Log.Info("Sending event Modes fly2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fly2")));
        }

        public void Modes_fly2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes fly2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fly2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("fly2"));
            }
        }

        /// <summary>
        /// default is one more event name sent to Modes, through the same two paths as the others.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        #endregion
    }
}

/*
 * Wraps a loaded scene subtree as a panel view: it adopts the given root node as its own child and
 * resolves named nodes inside it. The constructor copies the root's bounds, attaches the root, and
 * then looks up Modes under the root and HolderEnd and HolderStart under Modes. Each paired set of
 * public methods sends one fixed string event to the Modes node's state machine, either through
 * ContextMarshaller with the Game or directly. Every event method relies on _modes, which the
 * constructor has already resolved.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Panels.ChiliChase
{
    public class PanelsChiliChaseChiliChasepepperViewBase: Pulse.Scene.Node {
      
            /// <summary>
            /// The root node passed to the constructor, which is also added as this node's child.
            /// </summary>
            protected Pulse.Scene.Node _root;
            /// <summary>
            /// The node found by the name "Modes" under _root. Its StateMachine receives every
            /// event that this class sends.
            /// </summary>
            protected Pulse.Scene.Node _modes;
            /// <summary>
            /// The node named "HolderEnd". It is searched under _modes, not under _root, so it must
            /// sit beneath Modes.
            /// </summary>
            protected Pulse.Scene.Node _holderEnd;
            protected Pulse.Scene.Node _holderStart;
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }
        public Pulse.Scene.Node HolderEnd
        {
            get { return _holderEnd; }
        }
        public Pulse.Scene.Node HolderStart
        {
            get { return _holderStart; }
        }
        
        
        /// <summary>
        /// The order here matters. The bounds and the child are set before the lookups run, so if a
        /// lookup throws, the root has already been attached by then.
        /// </summary>
        public PanelsChiliChaseChiliChasepepperViewBase(Pulse.Scene.Node root): base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // Takes the root's BoundingRect once. Later changes to the root's bounds are not
            // tracked here.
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
        /// Resolves each field with BfSearch and throws ViewVerificationException on the first
        /// null, so a missing node fails construction instead of surfacing later as a null
        /// reference. _modes has to be resolved before the holders because they are searched under
        /// it.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _holderEnd = _modes.BfSearch<Pulse.Scene.Node>("HolderEnd");
            if (_holderEnd == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderEnd");
            _holderStart = _modes.BfSearch<Pulse.Scene.Node>("HolderStart");
            if (_holderStart == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderStart");
        }
        
        
        
        
        
        /// <summary>
        /// Queues the "hot_max_bet" event through ContextMarshaller.MarshalAsync with the Game. The
        /// other methods without a suffix use the same pattern, each with its own event name.
        /// </summary>
        public void Modes_hot_max_bet()
        {
            Log.Info("Sending event Modes hot_max_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_max_bet")));
        }

        /// <summary>
        /// With marshal true, the method logs and sends through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With marshal false, it sends directly on the calling thread and writes
        /// no log entry. Every method with the _Sync suffix follows this pattern.
        /// </summary>
        public void Modes_hot_max_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes hot_max_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_max_bet")));
            }
            else {
                // Calls the state machine directly with no marshalling. It is meant for callers
                // that are already in the context that Marshal would use.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_max_bet"));
            }
        }

        
        /// <summary>
        /// Sends "medium_def_bet" to Modes in the same asynchronous, marshalled way as the other
        /// event methods.
        /// </summary>
        public void Modes_medium_def_bet()
        {
            Log.Info("Sending event Modes medium_def_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_def_bet")));
        }

        /// <summary>
        /// Sends "medium_def_bet" through Marshal when marshal is true, or directly when it is
        /// false. The direct path skips the log.
        /// </summary>
        public void Modes_medium_def_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes medium_def_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_def_bet")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_def_bet"));
            }
        }

        
        public void Modes_hot_def_bet()
        {
            Log.Info("Sending event Modes hot_def_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_def_bet")));
        }

        public void Modes_hot_def_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes hot_def_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_def_bet")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_def_bet"));
            }
        }

        
        public void Modes_mild_max_bet()
        {
            Log.Info("Sending event Modes mild_max_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_max_bet")));
        }

        public void Modes_mild_max_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes mild_max_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_max_bet")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_max_bet"));
            }
        }

        
        public void Modes_mild_def_bet()
        {
            Log.Info("Sending event Modes mild_def_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_def_bet")));
        }

        public void Modes_mild_def_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes mild_def_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_def_bet")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_def_bet"));
            }
        }

        
        public void Modes_medium_min_bet()
        {
            Log.Info("Sending event Modes medium_min_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_min_bet")));
        }

        public void Modes_medium_min_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes medium_min_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_min_bet")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_min_bet"));
            }
        }

        
        public void Modes_medium_max_bet()
        {
            Log.Info("Sending event Modes medium_max_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_max_bet")));
        }

        public void Modes_medium_max_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes medium_max_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_max_bet")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("medium_max_bet"));
            }
        }

        
        public void Modes_hot_min_bet()
        {
            Log.Info("Sending event Modes hot_min_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_min_bet")));
        }

        public void Modes_hot_min_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes hot_min_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_min_bet")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hot_min_bet"));
            }
        }

        
        public void Modes_mild_min_bet()
        {
            Log.Info("Sending event Modes mild_min_bet");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_min_bet")));
        }

        public void Modes_mild_min_bet_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes mild_min_bet");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_min_bet")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("mild_min_bet"));
            }
        }

        
        
        /// <summary>
        /// Static and readonly, so it is initialized before any constructor or event method can
        /// call Log.Trace or Log.Info, even though it is declared last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsChiliChaseChiliChasepepperViewBase");
    }
      
}
